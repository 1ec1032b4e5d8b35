// Stand-in for NorthernApex.Utility.Ex: readable text of an exception for logs.
namespace NorthernApex.Utility
{
    using System;
    using System.Text;

    public static class Ex
    {
        /// <summary>
        /// Type, message and stack trace of the exception, then of each inner exception (all the
        /// inner exceptions of an AggregateException), each after an "---> Inner exception" line.
        /// </summary>
        public static string Stringize(Exception Exception)
        {
            if (Exception == null)
            {
                return "(no exception)";
            }

            StringBuilder sb = new StringBuilder();
            Append(sb, Exception, 0);
            return sb.ToString();
        }

        private static void Append(StringBuilder sb, Exception ex, int depth)
        {
            if (depth > 0)
            {
                sb.AppendLine();
                sb.AppendLine("---> Inner exception (" + depth + "):");
            }

            sb.Append(ex.GetType().FullName).Append(": ").Append(ex.Message);

            if (!string.IsNullOrEmpty(ex.StackTrace))
            {
                sb.AppendLine();
                sb.Append(ex.StackTrace);
            }

            if (depth > 20)
            {
                return;
            }

            AggregateException aggregate = ex as AggregateException;

            if (aggregate != null)
            {
                foreach (Exception inner in aggregate.InnerExceptions)
                {
                    Append(sb, inner, depth + 1);
                }
            }
            else if (ex.InnerException != null)
            {
                Append(sb, ex.InnerException, depth + 1);
            }
        }
    }
}
