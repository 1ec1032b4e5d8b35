// Stand-in for DevExpress.XtraEditors.Controls (DevExpress is not available here): editor
// buttons and the look-up column descriptions. They are stored, not drawn.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The kind of a built-in editor button (what picture it shows).</summary>
    public enum ButtonPredefines
    {
        Glyph = 0,
        Close = 1,
        Right = 2,
        Left = 3,
        Up = 4,
        Down = 5,
        Ellipsis = 6,
        OK = 7,
        Undo = 8,
        Redo = 9,
        Delete = 10,
        Combo = 11,
        DropDown = 12,
        Minus = 13,
        Plus = 14,
        Search = 15,
        Clear = 16,
        SpinUp = 17,
        SpinDown = 18,
        SpinLeft = 19,
        SpinRight = 20,
        Separator = 21
    }

    /// <summary>A button in an editor's box. The look-up's drop-down arrow is always there.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Combo) { }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
            Visible = true;
            Enabled = true;
        }

        public ButtonPredefines Kind { get; set; }

        public bool Visible { get; set; }

        public bool Enabled { get; set; }

        public string Caption { get; set; }
    }

    /// <summary>An editor's buttons.</summary>
    public class EditorButtonCollection : Collection<EditorButton>
    {
        /// <summary>Adds the buttons in order; null slots of the array are skipped.</summary>
        public void AddRange(EditorButton[] buttons)
        {
            if (buttons == null) return;
            foreach (EditorButton button in buttons)
            {
                if (button != null) Add(button);
            }
        }

        protected override void InsertItem(int index, EditorButton item)
        {
            if (item == null) return;
            base.InsertItem(index, item);
        }
    }

    /// <summary>One column of a look-up's drop-down: a field of the data source's items.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() : this(null) { }

        public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName) { }

        public LookUpColumnInfo(string fieldName, string caption)
        {
            FieldName = fieldName;
            Caption = caption;
            Visible = true;
        }

        public string FieldName { get; set; }

        public string Caption { get; set; }

        public bool Visible { get; set; }

        public override string ToString() { return FieldName ?? string.Empty; }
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

        public void AddRange(LookUpColumnInfo[] columns)
        {
            if (columns == null) return;
            foreach (LookUpColumnInfo column in columns)
            {
                if (column != null) Add(column);
            }
        }

        protected override void InsertItem(int index, LookUpColumnInfo item)
        {
            if (item == null) return;
            base.InsertItem(index, item);
        }
    }
}
