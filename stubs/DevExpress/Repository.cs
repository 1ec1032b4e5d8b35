// Stand-in for DevExpress.XtraEditors.Repository (DevExpress is not available here): the
// `Properties` objects of the editors. Each raises Changed when a setting changes and the
// editor applies the setting at once; BeginInit/EndInit exist because the form's layout code
// calls them through ISupportInitialize.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        private int initCount;

        public event EventHandler Changed;

        public bool IsLoading { get { return initCount > 0; } }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            if (initCount == 0) OnChanged();
        }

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
        private string nullValuePrompt = string.Empty;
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
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException("value");
                maxLength = value;
                OnChanged();
            }
        }

        /// <summary>Hint for an empty editor (stored, not drawn).</summary>
        public string NullValuePrompt
        {
            get { return nullValuePrompt; }
            set { nullValuePrompt = value ?? string.Empty; OnChanged(); }
        }

        /// <summary>Blocks user edits; code can still set the text.</summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnChanged(); }
        }

        public AppearanceObject Appearance { get; private set; }
    }

    /// <summary>Settings of a MemoEdit.</summary>
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }

    /// <summary>
    /// Settings of a LookUpEdit: the data source and which members of its items give the shown
    /// text and the value. Member names are matched against the items' properties ignoring
    /// case. DataChanged is raised when the source or a member changes.
    /// </summary>
    public class RepositoryItemLookUpEdit : RepositoryItemTextEdit
    {
        private object dataSource;
        private string displayMember = string.Empty;
        private string valueMember = string.Empty;
        private string nullText = string.Empty;

        public RepositoryItemLookUpEdit()
        {
            Buttons = new EditorButtonCollection();
            Columns = new LookUpColumnInfoCollection();
        }

        public event EventHandler DataChanged;

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; OnDataChanged(); }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value ?? string.Empty; OnDataChanged(); }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? string.Empty; OnDataChanged(); }
        }

        /// <summary>Text for no selection (stored, not drawn).</summary>
        public string NullText
        {
            get { return nullText; }
            set { nullText = value ?? string.Empty; OnChanged(); }
        }

        public EditorButtonCollection Buttons { get; private set; }

        public LookUpColumnInfoCollection Columns { get; private set; }

        /// <summary>Replaces Columns with one visible column per public property of the data source's items.</summary>
        public void PopulateColumns()
        {
            Columns.Clear();
            foreach (PropertyDescriptor property in GetItemProperties())
            {
                Columns.Add(new LookUpColumnInfo(property.Name, property.DisplayName));
            }
        }

        /// <summary>The items of the data source (an IList, an IListSource or any IEnumerable).</summary>
        internal IList GetList()
        {
            object source = dataSource;
            IListSource listSource = source as IListSource;
            if (listSource != null) source = listSource.GetList();
            IList list = source as IList;
            if (list != null) return list;
            IEnumerable enumerable = source as IEnumerable;
            if (enumerable != null && !(source is string))
            {
                ArrayList items = new ArrayList();
                foreach (object item in enumerable) items.Add(item);
                return items;
            }
            return new object[0];
        }

        /// <summary>The properties of the data source's item type.</summary>
        internal PropertyDescriptorCollection GetItemProperties()
        {
            object source = dataSource;
            IListSource listSource = source as IListSource;
            if (listSource != null) source = listSource.GetList();
            ITypedList typedList = source as ITypedList;
            if (typedList != null) return typedList.GetItemProperties(null);
            Type itemType = source == null ? null : GetItemType(source.GetType());
            if (itemType != null && itemType != typeof(object)) return TypeDescriptor.GetProperties(itemType);
            IList list = GetList();
            if (list.Count > 0 && list[0] != null) return TypeDescriptor.GetProperties(list[0]);
            return new PropertyDescriptorCollection(new PropertyDescriptor[0]);
        }

        /// <summary>
        /// The property named <paramref name="member"/> ignoring case (an exact match first), or
        /// null when the name is empty or no property has it.
        /// </summary>
        internal PropertyDescriptor ResolveMember(string member)
        {
            if (string.IsNullOrEmpty(member)) return null;
            PropertyDescriptorCollection properties = GetItemProperties();
            PropertyDescriptor exact = properties.Find(member, false);
            if (exact != null) return exact;
            return properties.Find(member, true);
        }

        private static Type GetItemType(Type listType)
        {
            if (listType.IsArray) return listType.GetElementType();
            foreach (Type iface in listType.GetInterfaces())
            {
                if (iface.IsGenericType && iface.GetGenericTypeDefinition() == typeof(IList<>)) return iface.GetGenericArguments()[0];
            }
            foreach (Type iface in listType.GetInterfaces())
            {
                if (iface.IsGenericType && iface.GetGenericTypeDefinition() == typeof(IEnumerable<>)) return iface.GetGenericArguments()[0];
            }
            PropertyInfo indexer = listType.GetProperty("Item", BindingFlags.Public | BindingFlags.Instance, null, null, new[] { typeof(int) }, null);
            return indexer == null ? null : indexer.PropertyType;
        }

        private void OnDataChanged()
        {
            EventHandler handler = DataChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
