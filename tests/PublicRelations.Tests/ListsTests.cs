/*
 * Exercises the six lists of the main window. Each ribbon handler loads its grid_control field and
 * writes a row count into labelItem1. A double-click opens the focused row for editing, and the
 * Delete key on the contacts list asks before removing anything. Seed gives every listed table
 * exactly two rows, so counts and single deletions are easy to see.
 */
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace PublicRelations.Tests
{
    public class ListsTests
    {
        static void Seed()
        {
            TestSupport.ResetDatabase();
            // Each table gets codes 1 and 2. The section, order and event rows point at these
            // institutions and people by code, with matching names.
            TestSupport.Execute("INSERT INTO fdetails (Spcode, Fname, Name) VALUES (1, 'Π', 'Πανεπιστήμιο Α'), (2, 'Π', 'Πανεπιστήμιο Β')");
            TestSupport.Execute("INSERT INTO section (Spcode, Focode, Name, City) VALUES (1, 1, 'Φυσικής', 'Πάτρα'), (2, 2, 'Χημείας', 'Βόλος')");
            TestSupport.Execute("INSERT INTO people (Spcode, Last, First) VALUES (1, 'Παππάς', 'Νίκος'), (2, 'Ζήσης', 'Άννα')");
            TestSupport.Execute("INSERT INTO happen (Spcode, Sppeople, Sspeople) VALUES (1, 1, 'Παππάς Νίκος'), (2, 2, 'Ζήσης Άννα')");
            TestSupport.Execute("INSERT INTO geto (Spcode, Pecode, Pename) VALUES (1, 1, 'Παππάς Νίκος'), (2, 2, 'Ζήσης Άννα')");
            TestSupport.Execute("INSERT INTO books (Spcode, Title, Author) VALUES (1, 'Φυσική', 'Α'), (2, 'Χημεία', 'Β')");
        }

        /// <summary>
        /// Each case gives the ribbon handler, the Form1 field holding the list it fills, and the
        /// expected status text for two rows.
        /// </summary>
        [Theory]
        [InlineData("buttonItem3_Click", "tmimata", "Ανακτήθηκαν 2 τμήματα")]
        [InlineData("buttonItem7_Click", "foreis", "Ανακτήθηκαν 2 φορείς")]
        [InlineData("buttonItem12_Click", "paraggelies", "Ανακτήθηκαν 2 παραγγελίες")]
        [InlineData("buttonItem11_Click", "epafes", "Ανακτήθηκαν 2 επαφές")]
        [InlineData("buttonItem9_Click", "gegonota", "Ανακτήθηκαν 2 γεγονότα")]
        [InlineData("buttonItem5_Click", "biblia", "Ανακτήθηκαν 2 βιβλία")]
        public void ListShowsRowsAndCount(string handler, string field, string status)
        {
            Seed();
            Form1 main = TestSupport.MainWindow();
            grid_control list = TestSupport.List(main, handler, field);
            Assert.Equal(2, list.gridView1.RowCount);
            Assert.Equal(status, main.labelItem1.Text);
            main.Close();
        }

        [Fact]
        public void DoubleClickOpensRowAndSavedEditShowsInList()
        {
            Seed();
            Form1 main = TestSupport.MainWindow();
            grid_control list = TestSupport.List(main, "buttonItem3_Click", "tmimata");
            // The row is found by its value, because the list's order is not assumed.
            int row = Enumerable.Range(0, 2).First(i => list.gridView1.GetRowCellValue(i, "Tmima").ToString() == "Χημείας");
            list.gridView1.FocusedRowHandle = row;
            TestSupport.Dialog<section_form>(() => TestSupport.Click(list, "gridView1_DoubleClick"), f =>
            {
                Assert.Equal("Βόλος", TestSupport.Get<TextBoxX>(f, "city_box").Text);
                TestSupport.Get<TextBoxX>(f, "section_title").Text = "Βιολογίας";
                TestSupport.Click(f, "buttonX2_Click");
            });
            // The list is reloaded and its two names are sorted before comparing, so only the
            // contents matter.
            list = TestSupport.List(main, "buttonItem3_Click", "tmimata");
            Assert.Equal(new[] { "Βιολογίας", "Φυσικής" }, Enumerable.Range(0, 2).Select(i => list.gridView1.GetRowCellValue(i, "Tmima").ToString()).OrderBy(s => s));
            main.Close();
        }

        static void Delete(grid_control list, DialogResult answer)
        {
            // The first row is focused, then the key handler is called directly with a null sender
            // and the Delete key. The confirmation box it raises is answered with the given
            // result.
            list.gridView1.FocusedRowHandle = 0;
            TestSupport.Dialog<MessageBoxExForm>(() => TestSupport.Call(list, "gridView1_KeyDown", null, new KeyEventArgs(Keys.Delete)),
                f => TestSupport.Answer(f, answer));
        }

        [Fact]
        public void DeleteAsksAndRemovesOnlyOnYes()
        {
            Seed();
            Form1 main = TestSupport.MainWindow();
            grid_control list = TestSupport.List(main, "buttonItem11_Click", "epafes");
            // Answering No leaves both the grid and the table at two rows.
            Delete(list, DialogResult.No);
            Assert.Equal(2, list.gridView1.RowCount);
            Assert.Equal(2, TestSupport.Query("SELECT * FROM people").Rows.Count);
            Delete(list, DialogResult.Yes);
            Assert.Equal(1, list.gridView1.RowCount);
            Assert.Equal(1, TestSupport.Query("SELECT * FROM people").Rows.Count);
            // The table of orders also drops to one row, so the deleted person's order goes with
            // them.
            Assert.Equal(1, TestSupport.Query("SELECT * FROM happen").Rows.Count);
            main.Close();
        }
    }
}
