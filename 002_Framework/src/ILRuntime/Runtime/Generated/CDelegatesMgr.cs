/*
 * Gives the partial class CDelegatesMgr an explicit public parameterless constructor with an empty
 * body.
 */
namespace ILRuntime.Runtime.Generated
{
    public partial class CDelegatesMgr
    {
        public CDelegatesMgr() {}
    }
}
