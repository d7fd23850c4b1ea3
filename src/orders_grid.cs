/*
 * Wires the inherited grid view so that a double-click opens an order dialog in update mode. Key
 * presses go to delete_row together with a callback that deletes orders.
 */
using System.Windows.Forms;

namespace PublicRelations
{
    public class orders_grid : grid_control
    {
        public orders_grid()
        {
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            this.gridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView1_KeyDown);
        }

        //--opens the record of the double-clicked row--//
        private void gridView1_DoubleClick(object sender, System.EventArgs e)
        {
            order ord = new order("update", row_id("Spcode"), row_id("Sppeople"), "", 0);
            // The dialog is shown only if the order form is not already disposed once its
            // constructor returns.
            if (!ord.IsDisposed) ord.ShowDialog();
        }

        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // The callback sends a delete order operation for whatever id delete_row hands it,
            // keyed by the Spcode column.
            delete_row(e, "Spcode", delegate(DBWrapper db, int id) { db.order_operations("delete", id, null); });
        }
    }
}
