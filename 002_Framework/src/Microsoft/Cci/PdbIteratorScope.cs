/*
 * Holds an offset and length, fixed in the constructor and read through the ILocalScope
 * properties.
 */
namespace Microsoft.Cci
{
    internal sealed class PdbIteratorScope : ILocalScope
    {
        private readonly uint offset;

        private readonly uint length;

        internal PdbIteratorScope(uint offset, uint length)
        {
            this.offset = offset;
            this.length = length;
        }

        public uint Offset => offset;

        public uint Length => length;
    }
}
