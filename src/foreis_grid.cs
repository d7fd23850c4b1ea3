/*
 * Institution list grid keyed by the sid column. A double-click opens institution_form in "update"
 * mode for the focused row, and the Delete key removes the row through delete_row.
 */
using System.Windows.Forms;

namespace PublicRelations
{
    public class foreis_grid : grid_control
    {
        public foreis_grid()
        {
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            this.gridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView1_KeyDown);
        }

        //--opens the record of the double-clicked row--//
        private void gridView1_DoubleClick(object sender, System.EventArgs e)
        {
            institution_form inst = new institution_form("update", row_id("sid"));
            inst.ShowDialog();
        }

        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // The key column is "sid", not "Spcode", matching the column this grid's double-click
            // reads. institution_operations receives "delete", the id and a null list.
            delete_row(e, "sid", delegate(DBWrapper db, int id) { db.institution_operations("delete", id, null); });
        }
    }
}
