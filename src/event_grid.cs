/*
 * Event list grid. A double-click opens event_form in "update" mode, passing the focused row's
 * Spcode, its Pecode as the person id and its Pename text, and shows the form modally.
 */
namespace PublicRelations
{
    public class event_grid : grid_control
    {
        public event_grid()
        {
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
        }

        //--opens the record of the double-clicked row--//
        private void gridView1_DoubleClick(object sender, System.EventArgs e)
        {
            event_form gg = new event_form("update", row_id("Spcode"), row_id("Pecode"), gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Pename").ToString());
            gg.ShowDialog();
        }
    }
}
