// Stand-in for Janus.Windows.GridEX (Janus WinForms grid), only what HosServices uses.
// A DataGridView whose columns come from our own small XML layout:
// <GridEXLayout><RootTable><Column Key="..." DataMember="..." Caption="..." />...</RootTable></GridEXLayout>
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Janus.Windows.GridEX
{
    public enum ButtonAppearance
    {
        Regular
    }

    public enum EnterKeyBehavior
    {
        ControlEnter
    }

    public enum AlphaMode
    {
        Transparent
    }

    public enum BackgroundGradientMode
    {
        Horizontal
    }

    public enum UpdateMode
    {
        CurrentCellOrUpcomingCell
    }

    public class GridEXLayout
    {
        public string LayoutString { get; set; }
    }

    public class GridEXEditorsControlStyle
    {
        public ButtonAppearance ButtonAppearance { get; set; }
    }

    public class GridEXFormatStyle
    {
        private readonly GridEX owner;

        internal GridEXFormatStyle(GridEX owner)
        {
            this.owner = owner;
        }

        // The header back color is applied to the grid's column headers.
        public Color BackColor
        {
            get { return owner.ColumnHeadersDefaultCellStyle.BackColor; }
            set
            {
                owner.EnableHeadersVisualStyles = false;
                owner.ColumnHeadersDefaultCellStyle.BackColor = value;
            }
        }

        public AlphaMode BackColorAlphaMode { get; set; }

        /// <summary>
        /// Kept only: headers are filled with BackColor alone here, while GridEX paints a gradient
        /// towards this colour.
        /// </summary>
        public Color BackColorGradient { get; set; }

        public BackgroundGradientMode BackgroundGradientMode { get; set; }
    }

    public class GridEXColumn
    {
        private readonly GridEX owner;
        private string caption;

        internal GridEXColumn(GridEX owner, string key, string dataMember, string caption)
        {
            this.owner = owner;
            Key = key;
            DataMember = dataMember;
            this.caption = caption;
        }

        public string Key { get; }

        public string DataMember { get; }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                DataGridViewColumn col = owner.Columns[Key];
                if (col != null)
                {
                    col.HeaderText = value;
                }
            }
        }
    }

    public class GridEXColumnCollection : List<GridEXColumn>
    {
        public GridEXColumn this[string key]
        {
            get { return Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); }
        }
    }

    public class GridEXTable
    {
        public GridEXColumnCollection Columns { get; } = new GridEXColumnCollection();
    }

    public class GridEX : DataGridView
    {
        private GridEXLayout layout;
        private object dataSource;
        private CurrencyManager manager;
        private int lastRowCount;

        public GridEX()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            // Rows cannot be edited in this stub, whereas a Janus GridEX allows editing unless
            // AllowEdit is turned off.
            ReadOnly = true;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            RowHeadersWidth = 24;
            // Binding must not wait for a parent form to give the grid a binding context.
            BindingContext = new BindingContext();
            HeaderFormatStyle = new GridEXFormatStyle(this);
        }

        public event EventHandler RowCountChanged;

        public bool AcceptsEscape { get; set; }

        public bool ColumnAutoResize
        {
            get { return AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill; }
            set { AutoSizeColumnsMode = value ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        }

        public GridEXEditorsControlStyle EditorsControlStyle { get; } = new GridEXEditorsControlStyle();

        public EnterKeyBehavior EnterKeyBehavior { get; set; }

        /// <summary>
        /// Kept only: no group-by box is shown here, while GridEX shows one above the rows when
        /// this is true.
        /// </summary>
        public bool GroupByBoxVisible { get; set; }

        public GridEXFormatStyle HeaderFormatStyle { get; }

        /// <summary>
        /// Kept only: no record navigator bar is shown here, unlike GridEX.
        /// </summary>
        public bool RecordNavigator { get; set; }

        public UpdateMode UpdateMode { get; set; }

        public GridEXTable RootTable { get; } = new GridEXTable();

        // Reads the layout's root-table column list.
        public GridEXLayout DesignTimeLayout
        {
            get { return layout; }
            set
            {
                layout = value;
                RootTable.Columns.Clear();
                if (value == null || string.IsNullOrEmpty(value.LayoutString))
                {
                    return;
                }
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(value.LayoutString);
                foreach (XmlElement e in doc.SelectNodes("/GridEXLayout/RootTable/Column"))
                {
                    RootTable.Columns.Add(new GridEXColumn(this, e.GetAttribute("Key"),
                        e.GetAttribute("DataMember"), e.GetAttribute("Caption")));
                }
            }
        }

        // Binds a DataTable, showing only the layout's columns (bool data as check boxes).
        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                if (manager != null)
                {
                    manager.ListChanged -= OnListChanged;
                    manager = null;
                }
                base.DataSource = null;
                Columns.Clear();
                dataSource = value;
                DataTable table = value as DataTable;
                foreach (GridEXColumn c in RootTable.Columns)
                {
                    DataColumn dc = table != null && table.Columns.Contains(c.DataMember) ? table.Columns[c.DataMember] : null;
                    DataGridViewColumn col = dc != null && dc.DataType == typeof(bool)
                        ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                        : new DataGridViewTextBoxColumn();
                    col.Name = c.Key;
                    col.DataPropertyName = c.DataMember;
                    col.HeaderText = c.Caption;
                    Columns.Add(col);
                }
                base.DataSource = value;
                if (value != null)
                {
                    // Subscribed after the grid itself, so the rows are updated when this runs.
                    manager = BindingContext[value] as CurrencyManager;
                    if (manager != null)
                    {
                        manager.ListChanged += OnListChanged;
                    }
                }
                lastRowCount = RowCount;
                RowCountChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public new int RowCount
        {
            get { return Rows.Count; }
        }

        // The current row's value of the column with this key; null without a current row.
        public object GetValue(string key)
        {
            if (CurrentRow == null)
            {
                return null;
            }
            return CurrentRow.Cells[key].Value;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (RowCount != lastRowCount)
            {
                lastRowCount = RowCount;
                RowCountChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
