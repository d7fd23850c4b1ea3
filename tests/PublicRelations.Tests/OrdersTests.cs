/*
 * Tests the order form in its insert, add and update modes, reopening an order from the orders
 * list, and the order search form with its print preview and xls export. Seed lays out two
 * institutions, three sections, two contacts, their lessons and two books. Order writes a complete
 * happen row directly, while Fill sets matching values through the form, so AssertStored can
 * compare one expected row in every mode. Found reads results only while panel1 is visible. The
 * export test locates its output by comparing the desktop's pr_*.xls files before and after.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using NPOI.HSSF.UserModel;
using Xunit;
using static PublicRelations.Tests.TestSupport;

namespace PublicRelations.Tests
{
    public class OrdersTests
    {
        /// <summary>
        /// This is the date Fill sets and Order writes. AssertStored reads it back as text through
        /// CAST AS CHAR, so the comparison is to the second.
        /// </summary>
        static readonly DateTime When = new DateTime(2024, 3, 5, 10, 20, 30);

        // Two institutions with sections, a contact at each, their lessons, and two authors' books.
        static void Seed()
        {
            ResetDatabase();
            Execute("INSERT INTO fdetails (Spcode, Fname, Name) VALUES (11, 'ΑΕΙ', 'Πανεπιστήμιο Αθηνών'), (12, 'ΑΕΙ', 'Πολυτεχνείο Κρήτης')");
            Execute("INSERT INTO section (Spcode, Focode, Name) VALUES (21, 11, 'Τμήμα Φυσικής'), (22, 11, 'Τμήμα Χημείας'), (23, 12, 'Τμήμα Μηχανικών')");
            Execute("INSERT INTO people (Spcode, Spforeas, Spsection, Ssforeas, Sssection, Last, First) VALUES " +
                "(31, 11, 21, 'Πανεπιστήμιο Αθηνών', 'Τμήμα Φυσικής', 'Αλεξίου', 'Νίκος'), (32, 12, 23, 'Πολυτεχνείο Κρήτης', 'Τμήμα Μηχανικών', 'Βλάχου', 'Άννα')");
            Execute("INSERT INTO lessons (Spcode, Sppeople, NAME) VALUES (41, 31, 'Μηχανική'), (42, 32, 'Στατική')");
            Execute("INSERT INTO books (Spcode, Title, Author) VALUES (51, 'Φυσική Ι', 'Αντωνίου'), (52, 'Χημεία ΙΙ', 'Ζαχαρίου')");
        }

        static void Order(int id, string year, string fek, string da, string foreas, string section, string author, string book, string semester)
        {
            // The person, lesson and the codes 21 and 11 are the same in every order; only the
            // names and criteria passed in differ. The institution and section criteria can
            // therefore only tell orders apart by their stored names.
            Execute("INSERT INTO happen (Spcode, Sppeople, Splessons, Sspeople, Sslessons, Date, Mem1, A1, A2, A3, A4, A5, A6, A7, A8, A9, S1, S2, S3, A12, A13, A15, A16, Spsection, Spforeas, Sssection, Ssforeas) " +
                $"VALUES ({id}, 31, 41, 'Αλεξίου Νίκος', 'Μηχανική', '2024-03-05 10:20:30', 'σημείωση', '{author}', '40', '{semester}', '20', '12.5', '{book}', '{da}', '{fek}', 'Α', '1', '1', '1', 'Τ-9', '{year}', '1', '2', 21, 11, '{section}', '{foreas}')");
        }

        // The order's own fields, the same in every mode.
        static void Fill(order f)
        {
            // Index 0 in each combo must be lesson Μηχανική, author Αντωνίου and book Φυσική Ι,
            // the values AssertStored expects.
            Get<ComboBoxEx>(f, "class_combo").SelectedIndex = 0;
            Get<ComboBoxEx>(f, "author_combo").SelectedIndex = 0;
            Get<ComboBoxEx>(f, "book_combo").SelectedIndex = 0;
            string[] boxes = { "year_box", "copies_box", "fek_box", "fek_price_box", "retail_price", "semester_box", "pricing_type", "invoice_number", "timologio_number", "invoice_row", "timologio_row", "order_notes" };
            string[] values = { "2024", "40", "ΦΕΚ-7", "12.5", "20", "3", "Α", "ΔΑ-15", "Τ-9", "1", "2", "σημείωση" };
            // The two arrays are parallel: value i goes into box i. Tracing them into
            // AssertStored, invoice_number "ΔΑ-15" lands in A7 and fek_box "ΦΕΚ-7" lands in A8.
            for (int i = 0; i < boxes.Length; i++) Get<TextBoxX>(f, boxes[i]).Text = values[i];
            // The three ticked boxes are stored as "1" in S1, S2 and S3.
            foreach (string box in new[] { "ministry_box", "decision_box", "paystate_box" }) Get<CheckBoxX>(f, box).Checked = true;
            Get<DateTimeInput>(f, "order_date").Value = When;
        }

        static void AssertStored(int copies)
        {
            // Single fails if a save wrote a second order instead of updating the first.
            DataRow r = Query("SELECT *, CAST(Date AS CHAR) AS D FROM happen").Rows.Cast<DataRow>().Single();
            // Copies (A2) is the only value that varies between tests: 40 when filled by Fill, 55
            // after the update test's edit.
            Assert.Equal(new object[] { 31, 41, "Αλεξίου Νίκος", "Μηχανική", "2024-03-05 10:20:30", "σημείωση", "Αντωνίου", copies.ToString(), "3", "20", "12.5", "Φυσική Ι", "ΔΑ-15", "ΦΕΚ-7", "Α", "1", "1", "1", "Τ-9", "2024", "1", "2", 21, 11, "Τμήμα Φυσικής", "Πανεπιστήμιο Αθηνών" },
                new[] { "Sppeople", "Splessons", "Sspeople", "Sslessons", "D", "Mem1", "A1", "A2", "A3", "A4", "A5", "A6", "A7", "A8", "A9", "S1", "S2", "S3", "A12", "A13", "A15", "A16", "Spsection", "Spforeas", "Sssection", "Ssforeas" }.Select(c => r[c]).ToArray());
        }

        [Fact]
        public void Insert_from_the_ribbon_stores_the_order_of_the_first_contact_chosen()
        {
            Seed();
            Form1 main = MainWindow();
            // The stopwatch starts before the click, so the limit covers opening the form up to
            // the point its steps start running.
            System.Diagnostics.Stopwatch opening = System.Diagnostics.Stopwatch.StartNew();
            Dialog<order>(() => Click(main, "buttonItem4_Click"), f =>
            {
                Assert.True(opening.Elapsed.TotalSeconds < 20, "the form took " + opening.Elapsed + " to open");
                // The first contact in the combo must be person 31, whose lesson and names
                // AssertStored expects.
                Get<ComboBoxEx>(f, "last_name_combo").SelectedIndex = 0;
                Fill(f);
                Click(f, "buttonX3_Click");
            });
            AssertStored(40);
            main.Close();
        }

        [Fact]
        public void Add_from_a_contact_card_stores_the_order()
        {
            Seed();
            // In "add" mode the person (31, with the displayed name) and institution 11 come from
            // the constructor, so no contact is picked.
            order ord = new order("add", 0, 31, "Αλεξίου Νίκος", 11);
            Dialog<order>(() => ord.ShowDialog(), f =>
            {
                Fill(f);
                Click(f, "buttonX3_Click");
            });
            AssertStored(40);
        }

        // The main window's orders list, showing order 61.
        static orders_grid OrdersList(out Form1 main)
        {
            // Main is passed out so the caller can close it after using the list.
            Seed();
            Order(61, "2024", "ΦΕΚ-7", "ΔΑ-15", "Πανεπιστήμιο Αθηνών", "Τμήμα Φυσικής", "Αντωνίου", "Φυσική Ι", "3");
            main = MainWindow();
            Click(main, "buttonItem12_Click");
            return Get<orders_grid>(main, "paraggelies");
        }

        [Fact]
        public void Update_from_the_list_reopens_the_order_and_keeps_every_field()
        {
            orders_grid list = OrdersList(out Form1 main);
            // Row 0 of the list is order 61.
            Assert.Equal(61, ((DataTable)list.gridControl1.DataSource).Rows[0]["Spcode"]);
            list.gridView1.FocusedRowHandle = 0;
            Dialog<order>(() => Click(list, "gridView1_DoubleClick"), f =>
            {
                // The date must round-trip exactly, including seconds.
                Assert.Equal(When, Get<DateTimeInput>(f, "order_date").Value);
                Assert.Equal(new[] { "Αλεξίου Νίκος", "Μηχανική", "Πανεπιστήμιο Αθηνών", "Τμήμα Φυσικής", "Αντωνίου", "Φυσική Ι", "2024", "ΦΕΚ-7", "ΔΑ-15", "σημείωση" },
                    new[] { "last_name_combo", "class_combo", "inst_box", "section_box", "author_combo", "book_combo" }.Select(c => Get<ComboBoxEx>(f, c).Text)
                    .Concat(new[] { "year_box", "fek_box", "invoice_number", "order_notes" }.Select(c => Get<TextBoxX>(f, c).Text)).ToArray());
                Assert.True(Get<CheckBoxX>(f, "paystate_box").Checked);
                // Only copies is changed, so everything else must be stored unchanged with copies
                // 55.
                Get<TextBoxX>(f, "copies_box").Text = "55";
                Click(f, "buttonX3_Click");
            });
            AssertStored(55);
            main.Close();
        }

        [Fact]
        public void Opening_from_the_list_an_order_that_is_gone_shows_the_message_and_keeps_the_list()
        {
            orders_grid list = OrdersList(out Form1 main);
            // The order is deleted while the list still shows it.
            Execute("DELETE FROM happen");
            list.gridView1.FocusedRowHandle = 0;
            string shown = null;
            Dialog<MessageBoxExForm>(() => Click(list, "gridView1_DoubleClick"), box =>
            {
                shown = box.Controls["messageLabel"].Text;
                Answer(box, DialogResult.OK);
            });
            Assert.Equal("Η παραγγελία που επιλέξατε δεν βρέθηκε. Πιθανών να έχει διαγραφτεί", shown);
            // No order form is left open, and the list survives the failed lookup.
            Assert.Empty(Application.OpenForms.OfType<order>());
            Assert.False(list.IsDisposed);
            main.Close();
        }

        static int[] Found(search_orders s)
        {
            Click(s, "buttonX1_Click");
            DataTable found = (DataTable)Get<order_search_grid>(s, "orders_grid").gridControl1.DataSource;
            // When panel1 is hidden, an empty array is returned whatever the grid still holds from
            // the last search. Codes are sorted so row order does not matter.
            return Get<System.Windows.Forms.Panel>(s, "panel1").Visible ? found.Rows.Cast<DataRow>().Select(r => (int)r["Spcode"]).OrderBy(i => i).ToArray() : new int[0];
        }

        // Runs the search form from the ribbon with orders 61 (sought), 62 (same institution, other section), 63 (nothing alike).
        static void Search(Action<search_orders> act)
        {
            Seed();
            Order(61, "2024", "ΦΕΚ-7", "ΔΑ-15", "Πανεπιστήμιο Αθηνών", "Τμήμα Φυσικής", "Αντωνίου", "Φυσική Ι", "3");
            Order(62, "2019", "ΦΕΚ-9", "ΔΑ-22", "Πανεπιστήμιο Αθηνών", "Τμήμα Χημείας", "Ζαχαρίου", "Χημεία ΙΙ", "5");
            Order(63, "2018", "ΝΟΜ-1", "ΠΡ-4", "Πολυτεχνείο Κρήτης", "Τμήμα Μηχανικών", "Ζαχαρίου", "Στατική", "6");
            Form1 main = MainWindow();
            // The search form is closed after the steps run, so the dialog ends before main is
            // closed.
            Dialog<search_orders>(() => Click(main, "buttonItem15_Click"), s => { act(s); s.Close(); });
            main.Close();
        }

        [Fact]
        public void Search_finds_by_each_criterion_and_leaves_out_the_rest()
        {
            Search(s =>
            {
                using (Form other = new Form())
                {
                    // A new Form is 300 pixels high by default. Showing and activating one here
                    // checks that the search grows its own form to 900 and leaves the active form
                    // alone.
                    other.Show();
                    Activate(other);
                    Get<TextBoxX>(s, "year_box").Text = "2024";
                    Assert.Equal(new[] { 61 }, Found(s));
                    Assert.Equal(new[] { 900, 300 }, new[] { s.Height, other.Height });
                    Get<TextBoxX>(s, "year_box").Text = "";
                }
                // Each criterion is set alone, checked and cleared before the next one, so
                // criteria never combine. The book text "Φυσική" is only part of the title "Φυσική
                // Ι".
                foreach (var c in new[] { new[] { "year_box", "2024" }, new[] { "fek_box", "ΦΕΚ-7" }, new[] { "da_box", "ΔΑ-15" }, new[] { "author_combo", "Αντωνίου" }, new[] { "book_combo", "Φυσική" }, new[] { "semester_box", "3" } })
                {
                    Control box = Get<Control>(s, c[0]);
                    box.Text = c[1];
                    Assert.Equal(new[] { 61 }, Found(s));
                    box.Text = "";
                }
                ComboBoxEx inst = Get<ComboBoxEx>(s, "inst_box");
                // Institution index 0 finds 61 and 62. Adding section index 0 narrows the result
                // to 61.
                inst.SelectedIndex = 0;
                Assert.Equal(new[] { 61, 62 }, Found(s));
                Get<ComboBoxEx>(s, "section_box").SelectedIndex = 0;
                Assert.Equal(new[] { 61 }, Found(s));
                inst.SelectedIndex = 1;
                Get<TextBoxX>(s, "year_box").Text = "2024";
                // The other institution combined with year 2024 matches no order. Found returns
                // empty, and the label shows the no-results message.
                Assert.Empty(Found(s));
                Assert.Equal("Δεν καταχωρήσεις με τα στοιχεία που δώσατε", Get<LabelItem>(s, "labelItem1").Text);
            });
        }

        [Fact]
        public void Print_shows_a_preview_of_the_found_orders()
        {
            Search(s =>
            {
                Get<TextBoxX>(s, "year_box").Text = "2024";
                Assert.Equal(new[] { 61 }, Found(s));
                Click(s, "print_button_Click");
                // The preview is found among the open forms; Single fails if none or several
                // opened.
                PrintPreviewDialog preview = Application.OpenForms.OfType<PrintPreviewDialog>().Single();
                Assert.True(preview.Visible);
                Assert.NotNull(preview.Document);
                preview.Close();
            });
        }

        [Fact]
        public void Export_writes_the_found_orders_to_an_xls_on_the_desktop()
        {
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // The files present before the run are recorded so an older export cannot be mistaken
            // for this one.
            string[] before = Directory.GetFiles(desktop, "pr_*.xls");
            Search(s =>
            {
                Get<TextBoxX>(s, "year_box").Text = "2024";
                Found(s);
                Click(s, "export_button_Click");
            });
            string file = Directory.GetFiles(desktop, "pr_*.xls").Except(before).Single();
            using (FileStream stream = File.OpenRead(file))
            {
                var sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                // LastRowNum 1 means a header row plus one data row. Cell 0 holds the Spcode
                // header and order 61, and cell 3 holds its book title.
                Assert.Equal(1, sheet.LastRowNum);
                Assert.Equal("Spcode", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal(61, sheet.GetRow(1).GetCell(0).NumericCellValue);
                Assert.Equal("Φυσική Ι", sheet.GetRow(1).GetCell(3).StringCellValue);
            }
            // The export is removed from the desktop after it has been checked.
            File.Delete(file);
        }
    }
}
