// Stand-in for NorthernApex.Utility's byte-array helpers: hex text of a byte array.
namespace NorthernApex.Utility
{
    using System;

    public static class ByteArrayExtensions
    {
        /// <summary>
        /// Each byte as two upper-case hex digits, preceded by Prefix and separated by Separator:
        /// {0x0A, 0xFF}.AsString("", "") is "0AFF". A null array gives an empty string.
        /// </summary>
        public static string AsString(this byte[] Data, string Prefix, string Separator)
        {
            return (Data == null) ? string.Empty : string.Join(Separator, Array.ConvertAll(Data, b => Prefix + b.ToString("X2")));
        }
    }
}
