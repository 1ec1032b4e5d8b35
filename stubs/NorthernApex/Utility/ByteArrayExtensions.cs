// Stand-in for NorthernApex.Utility's byte-array helpers: hex text of a byte array.
namespace NorthernApex.Utility
{
    using System.Text;

    public static class ByteArrayExtensions
    {
        /// <summary>
        /// Each byte as two upper-case hex digits, preceded by Prefix and separated by Separator:
        /// {0x0A, 0xFF}.AsString("", "") is "0AFF"; .AsString("0x", " ") is "0x0A 0xFF".
        /// A null array gives an empty string.
        /// </summary>
        public static string AsString(this byte[] Data, string Prefix, string Separator)
        {
            if (Data == null)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder(Data.Length * (2 + (Prefix ?? "").Length + (Separator ?? "").Length));

            for (int ix = 0; ix < Data.Length; ix++)
            {
                if ((ix > 0) && (Separator != null))
                {
                    sb.Append(Separator);
                }

                sb.Append(Prefix).Append(Data[ix].ToString("X2"));
            }

            return sb.ToString();
        }
    }
}
