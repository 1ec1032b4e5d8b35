namespace Singletons
{
    /// <summary>
    /// The form's strings are hidden from a reader and are not decoded here: this class holds no
    /// table and no decoder, and returns <see cref="string.Empty"/> for every id. Captions, control
    /// names and font family names on the form are therefore blank.
    /// </summary>
    internal static class ResourceStrings
    {
        public static string GetString(int id)
        {
            return string.Empty;
        }
    }
}
