// Stand-in (DevExpress is not available here): namespaces the form imports but takes nothing
// from; a `using` of a namespace compiles only when some type is in it.
namespace DevExpress.XtraEditors.DXErrorProvider
{
    internal static class NamespacePlaceholder { }
}

namespace DevExpress.XtraSpellChecker.Native
{
    internal static class NamespacePlaceholder { }
}
