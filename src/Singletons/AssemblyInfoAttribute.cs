namespace Singletons
{
    /// <summary>
    /// Defines the <see cref="AssemblyInfoAttribute" />.
    /// </summary>
    internal class AssemblyInfoAttribute : System.Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AssemblyInfoAttribute"/> class.
        /// </summary>
        /// <param name="str">The str<see cref="string"/>.</param>
        public AssemblyInfoAttribute(string str) {
        }
    }
}
