// Stand-in for DevExpress.XtraSpellChecker (DevExpress is not available here): the spell checker
// component and its options take the form's settings; no spelling is checked.
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.XtraSpellChecker
{
    /// <summary>Spelling options of one editor.</summary>
    public class OptionsSpelling
    {
    }

    /// <summary>Spell checker for editors; it checks nothing and adds no menu.</summary>
    public class SpellChecker : Component
    {
        public SpellChecker(IContainer container)
        {
            container.Add(this);
        }

        public CultureInfo Culture { get; set; }

        public Control ParentContainer { get; set; }

        public void SetShowSpellCheckMenu(Control control, bool value) { }

        public void SetSpellCheckerOptions(Control control, OptionsSpelling value) { }
    }
}
