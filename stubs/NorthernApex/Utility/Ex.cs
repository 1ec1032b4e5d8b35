// Stand-in for NorthernApex.Utility.Ex: readable text of an exception for logs.
namespace NorthernApex.Utility
{
    using System;

    public static class Ex
    {
        /// <summary>Type, message and stack trace of the exception and of its inner exceptions.</summary>
        public static string Stringize(Exception Exception)
        {
            return Exception.ToString();
        }
    }
}
