/*
 * Book list grid. A double-click opens book_form in "update" mode for the focused row's Spcode and
 * waits for it as a modal dialog.
 */
namespace PublicRelations
{
    public class books_grid : grid_control
    {
        public books_grid()
        {
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
        }

        //--opens the record of the double-clicked row--//
        private void gridView1_DoubleClick(object sender, System.EventArgs e)
        {
            book_form bf = new book_form("update", row_id("Spcode"));
            bf.ShowDialog();
        }
    }
}
