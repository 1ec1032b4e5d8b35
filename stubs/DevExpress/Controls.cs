// Stand-in for DevExpress.XtraEditors.Controls (DevExpress is not available here): editor
// buttons and the look-up column descriptions. They are stored, not drawn.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The kind of a built-in editor button (the form uses Combo).</summary>
    public enum ButtonPredefines
    {
        Combo = 11
    }

    /// <summary>A button in an editor's box. The look-up's drop-down arrow is always there.</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { }
    }

    /// <summary>One column of a look-up's drop-down: a field of the data source's items.</summary>
    public class LookUpColumnInfo
    {
        public string FieldName { get; set; }

        public string Caption { get; set; }

        public bool Visible { get; set; }
    }

    /// <summary>A look-up's columns; the string indexer matches FieldName ignoring case.</summary>
    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        /// <summary>The column whose FieldName equals <paramref name="fieldName"/> ignoring case, or null.</summary>
        public LookUpColumnInfo this[string fieldName]
        {
            get
            {
                foreach (LookUpColumnInfo column in this)
                {
                    if (string.Equals(column.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return column;
                }
                return null;
            }
        }
    }
}
