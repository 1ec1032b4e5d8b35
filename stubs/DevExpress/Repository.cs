// Stand-in for DevExpress.XtraEditors.Repository (DevExpress is not available here): the
// `Properties` objects of the editors. Each raises Changed when a setting changes and the
// editor applies the setting at once; BeginInit/EndInit exist because the form's layout code
// calls them through ISupportInitialize.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        public event EventHandler Changed;

        public void BeginInit() { }

        public void EndInit() { }

        protected void OnChanged()
        {
            EventHandler handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }

    /// <summary>Settings of a TextEdit.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private bool readOnly;

        public RepositoryItemTextEdit()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { OnChanged(); };
        }

        /// <summary>Largest number of characters; 0 means no limit.</summary>
        public int MaxLength
        {
            get { return maxLength; }
            set { maxLength = value; OnChanged(); }
        }

        /// <summary>Hint for an empty editor (stored, not drawn).</summary>
        public string NullValuePrompt { get; set; }

        /// <summary>Blocks user edits; code can still set the text.</summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnChanged(); }
        }

        public AppearanceObject Appearance { get; private set; }
    }

    /// <summary>
    /// Settings of a LookUpEdit: the data source and which members of its items give the shown
    /// text and the value. Member names are matched against the items' properties ignoring
    /// case. Changed is raised when the source or a member changes.
    /// </summary>
    public class RepositoryItemLookUpEdit : RepositoryItemTextEdit
    {
        private object dataSource;
        private string displayMember;
        private string valueMember;

        public RepositoryItemLookUpEdit()
        {
            Buttons = new List<EditorButton>();
            Columns = new LookUpColumnInfoCollection();
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; OnChanged(); }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value; OnChanged(); }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value; OnChanged(); }
        }

        /// <summary>Text for no selection (stored, not drawn).</summary>
        public string NullText { get; set; }

        public List<EditorButton> Buttons { get; private set; }

        public LookUpColumnInfoCollection Columns { get; private set; }

        /// <summary>Replaces Columns with one column per public property of the data source's items.</summary>
        public void PopulateColumns()
        {
            Columns.Clear();
            foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(dataSource))
            {
                Columns.Add(new LookUpColumnInfo { FieldName = property.Name });
            }
        }

        /// <summary>The property of the items named <paramref name="member"/> ignoring case, or null.</summary>
        internal PropertyDescriptor ResolveMember(string member)
        {
            return string.IsNullOrEmpty(member) ? null : ListBindingHelper.GetListItemProperties(dataSource).Find(member, true);
        }
    }
}
