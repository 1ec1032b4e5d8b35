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
    /// <summary>How a LabelControl sizes itself once set: Default fits its width to the text, None keeps its size.</summary>
    public enum LabelAutoSizeMode
    {
        Default = 0,
        None = 1
    }

    /// <summary>Where a button's picture stands relative to its text (the form uses None).</summary>
    public enum ImageAlignToText
    {
        None = 0
    }

    /// <summary>
    /// A text label. Appearance.Font applies while Appearance.Options.UseFont is true, and
    /// Appearance.TextOptions.HAlignment while Options.UseTextOptions is true.
    /// </summary>
    public class LabelControl : Label
    {
        public LabelControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { ApplyAppearance(); };
        }

        public AppearanceObject Appearance { get; private set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            set { AutoSize = value != LabelAutoSizeMode.None; }
        }

        private void ApplyAppearance()
        {
            Appearance.ApplyFont(this);
            if (Appearance.Options.UseTextOptions)
            {
                // ContentAlignment has one bit per cell, four bits per row (TopLeft = 1,
                // MiddleLeft = 0x10, BottomLeft = 0x100): keep the row, set the column.
                int row = (int)TextAlign < 0x10 ? 0 : (int)TextAlign < 0x100 ? 4 : 8;
                TextAlign = (ContentAlignment)(1 << (row + (Appearance.TextOptions.HAlignment == HorzAlignment.Center ? 1 : 0)));
            }
        }
    }

    /// <summary>
    /// A one-line text box. EditValue sets its text; Properties holds MaxLength (0 = no limit),
    /// NullValuePrompt (stored), ReadOnly and Appearance (font while UseFont).
    /// </summary>
    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties = new RepositoryItemTextEdit();

        public TextEdit()
        {
            properties.Changed += delegate { ApplyProperties(); };
            ApplyProperties();
        }

        public RepositoryItemTextEdit Properties { get { return properties; } }

        /// <summary>The edited value: sets the text (null gives an empty text).</summary>
        public object EditValue
        {
            set { Text = Convert.ToString(value, CultureInfo.CurrentCulture); }
        }

        private void ApplyProperties()
        {
            MaxLength = properties.MaxLength == 0 ? int.MaxValue : properties.MaxLength;
            ReadOnly = properties.ReadOnly;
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
    }

    /// <summary>
    /// A drop-down list of the items of Properties.DataSource. Each entry shows the item's
    /// DisplayMember and carries its ValueMember; member names match the items' properties
    /// ignoring case. The entries are filled by this class (not by ComboBox data binding, which
    /// is unreliable under Mono) when the source or a member changes. EditValue is the
    /// ValueMember value of the selected item or null (set null: no selection); Text is the shown
    /// text of the selected item or "".
    /// </summary>
    public class LookUpEdit : ComboBox
    {
        private readonly RepositoryItemLookUpEdit properties = new RepositoryItemLookUpEdit();

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            properties.Changed += delegate { FillItems(); };
        }

        public RepositoryItemLookUpEdit Properties { get { return properties; } }

        public object EditValue
        {
            get { return SelectedItem == null ? null : ((Entry)SelectedItem).Value; }
            set
            {
                int index = -1;
                for (int i = 0; i < Items.Count && index < 0; i++)
                {
                    if (value != null && Equals(((Entry)Items[i]).Value, value)) index = i;
                }
                SelectedIndex = index;
            }
        }

        public override string Text
        {
            get { return SelectedItem == null ? string.Empty : SelectedItem.ToString(); }
        }

        private void FillItems()
        {
            PropertyDescriptor display = properties.ResolveMember(properties.DisplayMember);
            PropertyDescriptor value = properties.ResolveMember(properties.ValueMember);
            Items.Clear();
            foreach (object item in properties.DataSource as IEnumerable ?? new object[0])
            {
                object shown = display == null ? item : display.GetValue(item);
                Items.Add(new Entry { Display = Convert.ToString(shown, CultureInfo.CurrentCulture), Value = value == null ? item : value.GetValue(item) });
            }
        }

        /// <summary>One drop-down entry: its shown text and its value.</summary>
        private sealed class Entry
        {
            public string Display;
            public object Value;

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
        }

        public AppearanceObject Appearance { get; private set; }

        public SimpleButtonImageOptions ImageOptions { get; private set; }
    }
}
