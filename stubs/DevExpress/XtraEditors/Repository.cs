// Stand-in for the DevExpress WinForms controls, built on plain Windows Forms for this program.
// The "Properties" objects of the editors.
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor; the editor applies them whenever one changes.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        internal event EventHandler Changed;

        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => OnChanged();
        }

        public AppearanceObject Appearance { get; private set; }

        public void BeginInit() { }

        public void EndInit()
        {
            OnChanged();
        }

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private char passwordChar;

        public char PasswordChar
        {
            get { return passwordChar; }
            set { passwordChar = value; OnChanged(); }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle = TextEditStyles.Standard;

        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
        }

        public EditorButtonCollection Buttons { get; private set; }

        /// <summary>DisableTextEditor: the value can only be picked from the drop-down.</summary>
        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; OnChanged(); }
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            Items = new ComboBoxItemCollection();
        }

        public ComboBoxItemCollection Items { get; private set; }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemCheckedComboBoxEdit()
        {
            Items = new CheckedListBoxItemCollection();
        }

        public CheckedListBoxItemCollection Items { get; private set; }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemDateEdit()
        {
            CalendarTimeProperties = new RepositoryItemTimeEdit();
            DisplayFormat = new FormatInfo();
            EditFormat = new FormatInfo();
        }

        public RepositoryItemTimeEdit CalendarTimeProperties { get; private set; }

        /// <summary>Format of the shown date (empty: yyyy-MM-dd).</summary>
        public FormatInfo DisplayFormat { get; private set; }

        /// <summary>Format the typed date is read with first.</summary>
        public FormatInfo EditFormat { get; private set; }

        public string EditMask { get; set; }
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemButtonEdit
    {
        private object dataSource;

        public RepositoryItemGridLookUpEdit()
        {
            NullText = "";
        }

        /// <summary>A DataTable (or DataView) whose rows the drop-down lists.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; OnChanged(); }
        }

        public string ValueMember { get; set; }

        public string DisplayMember { get; set; }

        /// <summary>Its visible columns (order and captions) are the drop-down's columns.</summary>
        public GridView PopupView { get; set; }

        /// <summary>Text shown while the value is empty.</summary>
        public string NullText { get; set; }
    }
}
