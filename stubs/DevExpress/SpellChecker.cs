// Stand-in for DevExpress.XtraSpellChecker (DevExpress is not available here): the spell
// checker component stores its settings per control; it checks no spelling.
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.XtraSpellChecker
{
    /// <summary>Spelling options of one editor (stored only).</summary>
    public class OptionsSpelling
    {
    }

    /// <summary>
    /// Spell checker for editors. The settings given for each control are kept and can be read
    /// back; no spelling is checked and no menu is added.
    /// </summary>
    public class SpellChecker : Component
    {
        private readonly Dictionary<Control, bool> showMenu = new Dictionary<Control, bool>();
        private readonly Dictionary<Control, OptionsSpelling> options = new Dictionary<Control, OptionsSpelling>();

        public SpellChecker()
        {
            Culture = CultureInfo.CurrentCulture;
        }

        /// <summary>Creates the checker and adds it to <paramref name="container"/>.</summary>
        public SpellChecker(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public CultureInfo Culture { get; set; }

        /// <summary>The control whose editors are checked together; null: only the registered editors.</summary>
        public Control ParentContainer { get; set; }

        public void SetShowSpellCheckMenu(Control control, bool value)
        {
            if (control != null) showMenu[control] = value;
        }

        public bool GetShowSpellCheckMenu(Control control)
        {
            bool value;
            return control != null && showMenu.TryGetValue(control, out value) && value;
        }

        public void SetSpellCheckerOptions(Control control, OptionsSpelling value)
        {
            if (control != null) options[control] = value;
        }

        public OptionsSpelling GetSpellCheckerOptions(Control control)
        {
            OptionsSpelling value;
            return control != null && options.TryGetValue(control, out value) ? value : null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                showMenu.Clear();
                options.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
