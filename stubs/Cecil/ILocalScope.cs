// Stand-in for the Mono.Cecil PDB reader bundled with ILRuntime (not here): the interface the
// copied Microsoft/Cci/PdbIteratorScope.cs implements.
namespace Microsoft.Cci
{
    public interface ILocalScope
    {
        uint Offset { get; }
        uint Length { get; }
    }
}
