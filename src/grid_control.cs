/*
 * Base control holding a read-only DevExpress grid and its single view, which the list grids
 * subclass. Subclasses attach their own DoubleClick and KeyDown handlers to gridView1. They use
 * row_id to read the focused row's key and delete_row to remove its record after confirmation.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace PublicRelations
{
    public class grid_control : System.Windows.Forms.UserControl
    {
        public DevExpress.XtraGrid.GridControl gridControl1;
        public DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        public grid_control()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            // gridControl1
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(800, 600);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // gridView1
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            // grid_control
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Name = "grid_control";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }

        //--id of the focused row, read from the given column--//
        protected int row_id(string column)
        {
            // The cell is read as text and parsed, so the column must hold whole numbers; for
            // example, a cell holding 42 gives 42.
            return int.Parse(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, column).ToString());
        }

        //--on the Delete key, asks first, then deletes the focused row's record and takes the row off the list--//
        internal void delete_row(KeyEventArgs e, string column, System.Action<DBWrapper, int> operation)
        {
            // Every key other than Delete is ignored. Negative handles mark grid rows that are not
            // data rows, so those are skipped too.
            if (e.KeyCode != Keys.Delete || gridView1.FocusedRowHandle < 0)
                return;
            DialogResult result = MessageBoxEx.Show("Θέλετε να διαγραφεί η εγγραφή;", "Διαγραφή", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                DBWrapper db = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
                db.Connect();
                operation(db, row_id(column));
                db.Disconnect();
                // The row leaves the view only after the database call returns, so the list needs
                // no reload. If the operation throws, this line is not reached and the row stays.
                gridView1.DeleteRow(gridView1.FocusedRowHandle);
            }
        }
    }
}
