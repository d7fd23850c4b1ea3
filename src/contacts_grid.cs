/*
 * Contact list grid. A double-click opens kartela in "update" mode for the focused row's Spcode,
 * and the Delete key removes that contact through grid_control's delete_row.
 */
using System.Windows.Forms;

namespace PublicRelations
{
    public class contacts_grid : grid_control
    {
        public contacts_grid()
        {
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            this.gridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView1_KeyDown);
        }

        //--opens the record of the double-clicked row--//
        private void gridView1_DoubleClick(object sender, System.EventArgs e)
        {
            kartela km = new kartela("update", row_id("Spcode"));
            km.ShowDialog();
        }

        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // delete_row reads the id from the Spcode column and asks for confirmation. This
            // delegate only calls contact_operations with "delete", that id and a null list.
            delete_row(e, "Spcode", delegate(DBWrapper db, int id) { db.contact_operations("delete", id, null); });
        }
    }
}
