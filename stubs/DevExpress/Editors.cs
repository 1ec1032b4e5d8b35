// Stand-in for the DevExpress.XtraEditors editors (DevExpress is not available here): thin
// subclasses of the WinForms controls with the members the form uses. LabelControl : Label,
// TextEdit : TextBox, MemoEdit : TextEdit, LookUpEdit : ComboBox (drop-down list),
// SimpleButton : Button.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>How a LabelControl sizes itself to its text.</summary>
    public enum LabelAutoSizeMode
    {
        /// <summary>Grows and shrinks horizontally to fit the text (as Horizontal).</summary>
        Default = 0,
        /// <summary>Keeps the size it is given.</summary>
        None = 1,
        /// <summary>Fits the width to the text on one line.</summary>
        Horizontal = 2,
        /// <summary>Keeps its width, wraps the text and fits the height to it.</summary>
        Vertical = 3
    }

    /// <summary>Where a button's picture stands relative to its text.</summary>
    public enum ImageAlignToText
    {
        None = 0,
        LeftTop = 1,
        LeftCenter = 2,
        LeftBottom = 3,
        RightTop = 4,
        RightCenter = 5,
        RightBottom = 6,
        TopLeft = 7,
        TopCenter = 8,
        TopRight = 9,
        BottomLeft = 10,
        BottomCenter = 11,
        BottomRight = 12
    }

    /// <summary>
    /// A text label. Appearance.Font applies while Appearance.Options.UseFont is true, and
    /// Appearance.TextOptions.HAlignment while Options.UseTextOptions is true. By default the
    /// label fits its width to its text (AutoSizeMode).
    /// </summary>
    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;
        private bool fittingHeight;

        public LabelControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { ApplyAppearance(); };
            ApplyAutoSizeMode();
        }

        public AppearanceObject Appearance { get; private set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; ApplyAutoSizeMode(); }
        }

        private void ApplyAppearance()
        {
            Appearance.ApplyFont(this);
            if (Appearance.Options.UseTextOptions)
            {
                TextAlign = WithHorizontal(TextAlign, Appearance.TextOptions.HAlignment);
            }
            FitHeight();
        }

        private void ApplyAutoSizeMode()
        {
            switch (autoSizeMode)
            {
                case LabelAutoSizeMode.None:
                    AutoSize = false;
                    break;
                case LabelAutoSizeMode.Vertical:
                    AutoSize = false;
                    FitHeight();
                    break;
                default:
                    AutoSize = true;
                    break;
            }
        }

        /// <summary>In Vertical mode, sets the height that the wrapped text needs at the current width.</summary>
        private void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical || fittingHeight || Width <= 0) return;
            fittingHeight = true;
            try
            {
                int textWidth = Math.Max(1, Width - Padding.Horizontal);
                Size needed = TextRenderer.MeasureText(string.IsNullOrEmpty(Text) ? " " : Text, Font,
                    new Size(textWidth, int.MaxValue), TextFormatFlags.WordBreak);
                int height = needed.Height + Padding.Vertical;
                if (height != Height) Height = height;
            }
            finally
            {
                fittingHeight = false;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitHeight();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitHeight();
        }

        private static ContentAlignment WithHorizontal(ContentAlignment current, HorzAlignment alignment)
        {
            int row;
            switch (current)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    row = 0;
                    break;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    row = 1;
                    break;
                default:
                    row = 2;
                    break;
            }
            int column = alignment == HorzAlignment.Center ? 1 : alignment == HorzAlignment.Far ? 2 : 0;
            // ContentAlignment: one bit per cell, four bits per row of which three are used
            // (TopLeft = 1, MiddleLeft = 0x10, BottomLeft = 0x100, BottomRight = 0x400).
            return (ContentAlignment)(1 << (row * 4 + column));
        }
    }

    /// <summary>
    /// A one-line text box. EditValue is its text; Properties holds MaxLength (0 = no limit),
    /// NullValuePrompt (stored), ReadOnly and Appearance (font while UseFont).
    /// </summary>
    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties;

        public TextEdit()
        {
            properties = CreateProperties();
            properties.Changed += delegate { ApplyProperties(); };
            ApplyProperties();
        }

        public RepositoryItemTextEdit Properties { get { return properties; } }

        /// <summary>The edited value: the text (set: null gives an empty text).</summary>
        public object EditValue
        {
            get { return Text; }
            set { Text = value == null ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture); }
        }

        protected virtual RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemTextEdit();
        }

        private void ApplyProperties()
        {
            int maxLength = properties.MaxLength == 0 ? int.MaxValue : properties.MaxLength;
            if (MaxLength != maxLength) MaxLength = maxLength;
            if (ReadOnly != properties.ReadOnly) ReadOnly = properties.ReadOnly;
            properties.Appearance.ApplyFont(this);
        }
    }

    /// <summary>A multi-line text box with a vertical scroll bar and word wrap.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            WordWrap = true;
            ScrollBars = ScrollBars.Vertical;
        }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        protected override RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemMemoEdit();
        }
    }

    /// <summary>
    /// A drop-down list of the items of Properties.DataSource. Each entry shows the item's
    /// DisplayMember and carries its ValueMember; member names match the items' properties
    /// ignoring case. The entries are filled by this class (not by ComboBox data binding) when
    /// the source or a member changes. EditValue is the ValueMember value of the selected item
    /// or null (set null: no selection); Text is the shown text of the selected item or "".
    /// </summary>
    public class LookUpEdit : ComboBox
    {
        private readonly RepositoryItemLookUpEdit properties;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            properties = new RepositoryItemLookUpEdit();
            properties.Changed += delegate { properties.Appearance.ApplyFont(this); };
            properties.DataChanged += delegate { FillItems(); };
        }

        public RepositoryItemLookUpEdit Properties { get { return properties; } }

        /// <summary>The ValueMember value of the selected item, or null when none is selected.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get
            {
                Entry entry = SelectedItem as Entry;
                return entry == null ? null : entry.Value;
            }
            set
            {
                int index = value == null ? -1 : IndexOfValue(value);
                if (SelectedIndex != index) SelectedIndex = index;
            }
        }

        /// <summary>The shown text of the selected item, or "" when none is selected.</summary>
        public override string Text
        {
            get
            {
                Entry entry = SelectedItem as Entry;
                return entry == null ? string.Empty : entry.Display;
            }
            set
            {
                int index = -1;
                for (int i = 0; i < Items.Count; i++)
                {
                    Entry entry = Items[i] as Entry;
                    if (entry != null && entry.Display == value) { index = i; break; }
                }
                if (SelectedIndex != index) SelectedIndex = index;
            }
        }

        /// <summary>Rebuilds the entries from the data source and keeps the selected value when it is still there.</summary>
        private void FillItems()
        {
            object selected = EditValue;
            PropertyDescriptor display = properties.ResolveMember(properties.DisplayMember);
            PropertyDescriptor value = properties.ResolveMember(properties.ValueMember);
            IList list = properties.GetList();
            BeginUpdate();
            try
            {
                SelectedIndex = -1;
                Items.Clear();
                foreach (object item in list)
                {
                    if (item == null) continue;
                    object shown = display == null ? item : display.GetValue(item);
                    string text = shown == null ? string.Empty : Convert.ToString(shown, CultureInfo.CurrentCulture);
                    Items.Add(new Entry(item, text ?? string.Empty, value == null ? item : value.GetValue(item)));
                }
            }
            finally
            {
                EndUpdate();
            }
            if (selected != null) EditValue = selected;
        }

        private int IndexOfValue(object value)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                Entry entry = Items[i] as Entry;
                if (entry != null && ValuesEqual(entry.Value, value)) return i;
            }
            return -1;
        }

        /// <summary>Equal values, also across numeric types (a long 5 equals an int 5).</summary>
        private static bool ValuesEqual(object stored, object given)
        {
            if (Equals(stored, given)) return true;
            if (stored == null || given == null) return false;
            if (stored is IConvertible && given is IConvertible)
            {
                try
                {
                    return Equals(stored, Convert.ChangeType(given, stored.GetType(), CultureInfo.InvariantCulture));
                }
                catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException)
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>One drop-down entry: the source item, its shown text and its value.</summary>
        private sealed class Entry
        {
            public Entry(object item, string display, object value)
            {
                Item = item;
                Display = display;
                Value = value;
            }

            public object Item { get; private set; }

            public string Display { get; private set; }

            public object Value { get; private set; }

            public override string ToString() { return Display; }
        }
    }

    /// <summary>Picture settings of a SimpleButton (stored; SVG pictures are not drawn).</summary>
    public class SimpleButtonImageOptions
    {
        public ImageAlignToText ImageToTextAlignment { get; set; }

        public SvgImage SvgImage { get; set; }
    }

    /// <summary>A push button whose Appearance.Font applies while Appearance.Options.UseFont is true.</summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { Appearance.ApplyFont(this); };
            ImageOptions = new SimpleButtonImageOptions();
            UseVisualStyleBackColor = true;
        }

        public AppearanceObject Appearance { get; private set; }

        public SimpleButtonImageOptions ImageOptions { get; private set; }
    }
}
