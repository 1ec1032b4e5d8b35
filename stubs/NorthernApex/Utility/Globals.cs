// Stand-in for NorthernApex.Utility.Globals: byte/uint packing helper.
namespace NorthernApex.Utility
{
    public static class Globals
    {
        /// <summary>
        /// Packs every 4 bytes from Offset into one uint, LITTLE-ENDIAN: Data[Offset] is the lowest
        /// byte (the order the stand-in reader stores a written uint into a tag block). A last
        /// group of fewer than 4 bytes is padded with zero high bytes. 48 bytes give 12 uints.
        /// </summary>
        public static uint[] byte2uint4(byte[] Data, int Offset)
        {
            int length = Data.Length - Offset;
            uint[] result = new uint[(length + 3) / 4];

            for (int ix = 0; ix < length; ix++)
            {
                result[ix / 4] |= (uint)Data[Offset + ix] << (8 * (ix % 4));
            }

            return result;
        }
    }
}
