// Stand-in for NormalDataGrid of the WPFDataUserControl library, which no registry serves: a data grid
// that shows a DataTable, one column per table column, with a context menu.
namespace WPFDataUserControl
{
    using System.Data;
    using System.Windows.Controls;
    using System.Windows.Data;

    public class NormalDataGrid : UserControl
    {
        public NormalDataGrid()
        {
            this.DataGrid = new DataGrid { AutoGenerateColumns = false, IsReadOnly = true };
            this.Content = this.DataGrid;
        }

        public DataGrid DataGrid { get; private set; }

        public DataTable MyDataTable
        {
            get
            {
                return ((DataView)this.DataGrid.ItemsSource).Table;
            }
            set
            {
                this.DataGrid.Columns.Clear();
                foreach (DataColumn column in value.Columns)
                {
                    this.DataGrid.Columns.Add(new DataGridTextColumn { Header = column.ColumnName, Binding = new Binding("[" + column.ColumnName + "]") });
                }
                this.DataGrid.ItemsSource = value.DefaultView;
            }
        }

        public ContextMenu MyContextMenu
        {
            get { return this.DataGrid.ContextMenu; }
            set { this.DataGrid.ContextMenu = value; }
        }
    }
}
