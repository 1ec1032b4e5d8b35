// Stand-in (DevExpress is not available here): namespaces the form imports but takes nothing
// from. A `using` of a namespace compiles only when some type is in it.
namespace DevExpress.XtraEditors.DXErrorProvider
{
    // Placeholder so that `using DevExpress.XtraEditors.DXErrorProvider;` compiles.
    internal static class NamespacePlaceholder { }
}

namespace DevExpress.XtraSpellChecker.Native
{
    // Placeholder so that `using DevExpress.XtraSpellChecker.Native;` compiles.
    internal static class NamespacePlaceholder { }
}
