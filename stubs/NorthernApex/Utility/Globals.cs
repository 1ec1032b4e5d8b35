// Stand-in for NorthernApex.Utility.Globals: byte/uint packing helpers.
namespace NorthernApex.Utility
{
    using System;

    public static class Globals
    {
        /// <summary>
        /// Packs every 4 bytes from Offset into one uint, LITTLE-ENDIAN: Data[Offset] is the lowest
        /// byte (the order an ISO 15693 block's bytes are sent, and the order the stand-in reader
        /// stores a written uint into a tag block). A last group of fewer than 4 bytes is padded
        /// with zero high bytes. 48 bytes give 12 uints.
        /// </summary>
        public static uint[] byte2uint4(byte[] Data, int Offset)
        {
            if (Data == null)
            {
                throw new ArgumentNullException("Data");
            }

            if ((Offset < 0) || (Offset > Data.Length))
            {
                throw new ArgumentOutOfRangeException("Offset");
            }

            int length = Data.Length - Offset;
            uint[] result = new uint[(length + 3) / 4];

            for (int ix = 0; ix < length; ix++)
            {
                result[ix / 4] |= (uint)Data[Offset + ix] << (8 * (ix % 4));
            }

            return result;
        }

        /// <summary>The reverse of byte2uint4: each uint as 4 bytes, lowest byte first.</summary>
        public static byte[] uint2byte4(uint[] Data)
        {
            if (Data == null)
            {
                throw new ArgumentNullException("Data");
            }

            byte[] result = new byte[Data.Length * 4];

            for (int ix = 0; ix < result.Length; ix++)
            {
                result[ix] = (byte)(Data[ix / 4] >> (8 * (ix % 4)));
            }

            return result;
        }
    }
}
