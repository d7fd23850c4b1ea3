// Stand-in for DevExpress XtraGrid: a GridControl that hosts a read-only Windows Forms DataGridView,
// and the views (BaseView, ColumnView, GridView) the project calls, reading that hosted grid.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class ViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views) Add(view);
        }
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        private readonly DataGridView grid;
        private BaseView mainView;

        public GridControl()
        {
            grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            Controls.Add(grid);
            // Own binding context, so the hosted grid fills its rows even before the control is on a form.
            BindingContext = new BindingContext();
            ViewCollection = new ViewCollection();
        }

        internal DataGridView Grid { get { return grid; } }

        public object DataSource
        {
            get { return grid.DataSource; }
            set { grid.DataSource = value; }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null && value.GridControl != this) value.GridControl = this;
            }
        }

        public ViewCollection ViewCollection { get; private set; }

        public bool IsPrintingAvailable { get { return true; } }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                GridControl old = gridControl;
                gridControl = value;
                OnGridControlChanged(old, value);
                if (value != null && value.MainView == null) value.MainView = this;
            }
        }

        protected virtual void OnGridControlChanged(GridControl oldControl, GridControl newControl) { }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ColumnView : BaseView
    {
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsPrint { public bool UsePrintStyles { get; set; } }
    public class GridOptionsBehavior { public bool Editable { get; set; } = true; }

    public class GridView : ColumnView
    {
        public GridView()
        {
            OptionsPrint = new GridOptionsPrint();
            OptionsBehavior = new GridOptionsBehavior();
        }

        public GridOptionsPrint OptionsPrint { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }

        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;

        private DataGridView Grid { get { return GridControl == null ? null : GridControl.Grid; } }

        protected override void OnGridControlChanged(GridControl oldControl, GridControl newControl)
        {
            if (oldControl != null)
            {
                oldControl.Grid.CellDoubleClick -= OnGridCellDoubleClick;
                oldControl.Grid.KeyDown -= OnGridKeyDown;
            }
            if (newControl != null)
            {
                newControl.Grid.CellDoubleClick += OnGridCellDoubleClick;
                newControl.Grid.KeyDown += OnGridKeyDown;
            }
        }

        private void OnGridCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && DoubleClick != null) DoubleClick(this, EventArgs.Empty);
        }

        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            if (KeyDown != null) KeyDown(this, e);
        }

        public int RowCount { get { return Grid == null ? 0 : Grid.Rows.Count; } }

        public int FocusedRowHandle
        {
            get { return Grid == null || Grid.CurrentCell == null ? -1 : Grid.CurrentCell.RowIndex; }
            set
            {
                DataGridView grid = Grid;
                if (grid == null) return;
                if (value < 0 || value >= grid.Rows.Count) { grid.CurrentCell = null; return; }
                foreach (DataGridViewCell cell in grid.Rows[value].Cells)
                {
                    if (cell.Visible) { grid.CurrentCell = cell; return; }
                }
            }
        }

        public void BestFitColumns()
        {
            if (Grid != null) Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        public DataRow GetDataRow(int rowHandle)
        {
            DataGridView grid = Grid;
            if (grid == null || rowHandle < 0 || rowHandle >= grid.Rows.Count) return null;
            DataRowView rowView = grid.Rows[rowHandle].DataBoundItem as DataRowView;
            return rowView == null ? null : rowView.Row;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            DataRow row = GetDataRow(rowHandle);
            return row == null ? null : row[fieldName];
        }

        public void DeleteRow(int rowHandle)
        {
            DataRow row = GetDataRow(rowHandle);
            if (row != null) row.Delete();
        }
    }
}
