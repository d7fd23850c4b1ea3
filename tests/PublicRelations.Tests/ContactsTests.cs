/*
 * Drives the contact card (kartela) and the two people-search forms through their event handlers
 * against a reset database, then checks the people, lessons, orders and events tables and the main
 * window's lists. Each test calls Seed and often Person, then opens forms either through a main
 * window handler or by constructing kartela in "update" mode. Combos are filled by display text,
 * boxes are filled by control name, and save or search buttons are pressed by handler name. The
 * database is the only shared state, and Seed resets it at the start of every test. Combos are
 * matched by exact text, so seeded names and picked names must agree character for character.
 */
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Xunit;
using static PublicRelations.Tests.TestSupport;

namespace PublicRelations.Tests
{
    public class ContactsTests
    {
        // An institution with a section, and a profession; titles come with the schema.
        static void Seed()
        {
            // The reset comes first so that the fixed codes 1, 5 and 7 are the only rows these
            // tests pick from. Section 5 points at institution 1 through Focode.
            ResetDatabase();
            Execute("INSERT INTO fdetails (Spcode, Fname, Name) VALUES (1, 'ΑΕΙ', 'Πανεπιστήμιο Α')");
            Execute("INSERT INTO section (Spcode, Focode, Name) VALUES (5, 1, 'Φυσικής')");
            // Profession code 7 is the one Person stores as Spspecial, with its name as Ssspecial.
            Execute("INSERT INTO special (Spcode, Name) VALUES (7, 'Φυσικός')");
        }

        static int Person()
        {
            // Contact 9 gets every foreign code and its matching display name, as the card stores
            // them, plus Spsist, A1 and ALX05, which the card has no boxes for. The title code is
            // read from the title table by name, because titles are not seeded here. If no such
            // title exists, the SELECT yields no row and nothing is inserted. The doubled quote
            // stores O'Brien.
            Execute("INSERT INTO people (Spcode, Spforeas, Ssforeas, Spsection, Sssection, Spspecial, Ssspecial, Sptitle, Sstitle, " +
                "Last, First, City, Spsist, A1, ALX05) SELECT 9, 1, 'Πανεπιστήμιο Α', 5, 'Φυσικής', 7, 'Φυσικός', Spcode, Name, " +
                "'O''Brien', 'Ann', 'Αθήνα', 3, 'a1', 'x5' FROM title WHERE Name = 'Λέκτορας'");
            // This hard-coded 9 must match the Spcode inserted above; the lesson test also queries
            // Sppeople = 9 directly.
            return 9;
        }

        static void Pick(Form f, string combo, string text)
        {
            ComboBoxEx c = Get<ComboBoxEx>(f, combo);
            // FindStringExact returns -1 when no item matches, which clears the selection instead
            // of failing. A misspelt name therefore shows up later as a wrong stored value, not
            // here.
            c.SelectedIndex = c.FindStringExact(text);
        }

        static void Type(Form f, string box, string text) { Get<TextBoxX>(f, box).Text = text; }

        /// <summary>
        /// Reading through Control lets the same helper read both combos and text boxes.
        /// </summary>
        static string Text(Form f, string box) { return Get<Control>(f, box).Text; }

        /// <summary>
        /// The cast throws if the named grid is bound to something other than a DataTable.
        /// </summary>
        static DataTable Grid(object o, string grid) { return (DataTable)Get<DevExpress.XtraGrid.GridControl>(o, grid).DataSource; }

        [Fact]
        public void NewContact_FromMainWindow_IsStoredAndListed()
        {
            Seed();
            Form1 main = MainWindow();
            Dialog<kartela>(() => Click(main, "buttonItem2_Click"), k =>
            {
                Pick(k, "institution_combo", "Πανεπιστήμιο Α");
                Pick(k, "section_combo", "Φυσικής");
                Pick(k, "profession_combo", "Φυσικός");
                Pick(k, "title_combo", "Λέκτορας");
                // The apostrophe makes the save path handle a quote character inside a stored
                // value.
                Type(k, "last_box", "O'Brien");
                Type(k, "first_box", "Ann");
                Type(k, "mobile_box", "699");
                Click(k, "buttonX2_Click");
            });
            // The join on title checks that Sptitle holds the code whose name matches the stored
            // Sstitle; both must read the picked title.
            DataRow p = Query("SELECT p.*, t.Name AS tname FROM people p JOIN title t ON t.Spcode = p.Sptitle").Rows[0];
            Assert.Equal(new object[] { 1, "Πανεπιστήμιο Α", 5, "Φυσικής", 7, "Φυσικός", "Λέκτορας", "Λέκτορας", "O'Brien", "699" },
                new object[] { p["Spforeas"], p["Ssforeas"], p["Spsection"], p["Sssection"], p["Spspecial"], p["Ssspecial"], p["Sstitle"], p["tname"], p["Last"], p["Mobile"] });
            // This handler loads the contacts list into main.epafes, where Last and First appear
            // joined by one space as Name.
            Click(main, "buttonItem11_Click");
            Assert.Equal("O'Brien Ann", ((DataTable)main.epafes.gridControl1.DataSource).Rows[0]["Name"]);
            main.Close();
        }

        [Fact]
        public void Card_ShowsTheStoredPerson_AndSavesAnEdit_KeepingColumnsItHasNoBoxFor()
        {
            Seed();
            int id = Person();
            Dialog<kartela>(() => new kartela("update", id).ShowDialog(), k =>
            {
                // Every value shown here comes from the row Person stored, including city_box.
                Assert.Equal(new[] { "Πανεπιστήμιο Α", "Φυσικής", "Φυσικός", "Λέκτορας", "O'Brien", "Ann", "Αθήνα" },
                    new[] { Text(k, "institution_combo"), Text(k, "section_combo"), Text(k, "profession_combo"),
                        Text(k, "title_combo"), Text(k, "last_box"), Text(k, "first_box"), Text(k, "city_box") });
                Type(k, "city_box", "Πάτρα");
                Click(k, "buttonX2_Click");
            });
            DataRow p = Query("SELECT * FROM people").Rows[0];
            // Spsist, A1 and ALX05 have no box on the card, and Spsection was never touched. Their
            // seeded values (3, "a1", "x5", 5) prove the update writes back only what the card
            // shows.
            Assert.Equal(new object[] { "Πάτρα", "O'Brien", 5, 3, "a1", "x5" },
                new object[] { p["City"], p["Last"], p["Spsection"], p["Spsist"], p["A1"], p["ALX05"] });
        }

        [Fact]
        public void Card_AddsRenamesAndDeletesALesson()
        {
            Seed();
            int id = Person();
            Dialog<kartela>(() => new kartela("update", id).ShowDialog(), k =>
            {
                // buttonX3 adds the typed lesson, buttonX4 renames the focused row and buttonX5
                // deletes it. That is why the focus is set to row 0 before the rename and before
                // the delete.
                var view = Get<DevExpress.XtraGrid.Views.Grid.GridView>(k, "lessons_view");
                Type(k, "lesson_box", "Μηχανική");
                Click(k, "buttonX3_Click");
                Assert.Equal("Μηχανική", Grid(k, "lessons_grid").Rows[0]["NAME"]);
                view.FocusedRowHandle = 0;
                Type(k, "lesson_box", "Οπτική");
                Click(k, "buttonX4_Click");
                // The rename is checked in the table itself, using person 9, because the grid
                // alone would not prove it was stored.
                Assert.Equal("Οπτική", Query("SELECT NAME FROM lessons WHERE Sppeople = 9").Rows[0][0]);
                view.FocusedRowHandle = 0;
                Click(k, "buttonX5_Click");
                Assert.Empty(Grid(k, "lessons_grid").Rows);
                k.Close();
            });
            // The lesson stays deleted after the card closes; closing does not restore it.
            Assert.Empty(Query("SELECT * FROM lessons").Rows);
        }

        [Fact]
        public void Card_MakesAnOrderAndAnEvent_ShownInItsListsAndTheMainLists()
        {
            Seed();
            int id = Person();
            Dialog<kartela>(() => new kartela("update", id).ShowDialog(), k =>
            {
                // The order is saved straight away without filling any field. The card's person
                // alone is what the lists below are expected to show.
                Dialog<order>(() => Click(k, "buttonX6_Click"), o => Click(o, "buttonX3_Click"));
                Dialog<event_form>(() => Click(k, "buttonX7_Click"), ev =>
                {
                    // The event type is the only field set before saving.
                    Get<ComboBoxEx>(ev, "type_combo").SelectedIndex = 0;
                    Click(ev, "buttonX2_Click");
                });
                // The two grids name the person column differently: Sspeople for orders and Pename
                // for events.
                Assert.Equal("O'Brien Ann", Grid(k, "orders_grid").Rows[0]["Sspeople"]);
                Assert.Equal("O'Brien Ann", Grid(k, "events_grid").Rows[0]["Pename"]);
                k.Close();
            });
            Form1 main = MainWindow();
            Click(main, "buttonItem12_Click");
            Assert.Equal("O'Brien Ann", ((DataTable)main.paraggelies.gridControl1.DataSource).Rows[0]["Sspeople"]);
            Click(main, "buttonItem9_Click");
            Assert.Equal("O'Brien Ann", ((DataTable)main.gegonota.gridControl1.DataSource).Rows[0]["Pename"]);
            main.Close();
        }

        [Fact]
        public void SimpleSearch_FindsByLastName_NobodyOrEveryone_AndOpensTheCard()
        {
            Seed();
            Person();
            // The second person has only Last set. It must stay out of the "O'Br" search but
            // appear when the text is empty.
            Execute("INSERT INTO people (Last) VALUES ('Παππάς')");
            Form1 main = MainWindow();
            Dialog<simple_search>(() => Click(main, "buttonItem16_Click"), s =>
            {
                ComboBoxEx last = Get<ComboBoxEx>(s, "last_combo");
                // A partial prefix that contains an apostrophe must still match O'Brien.
                last.Text = "O'Br";
                Click(s, "buttonX1_Click");
                Assert.Equal("O'Brien Ann", Grid(s, "gridControl1").Rows[0]["Name"]);
                Assert.Single(Grid(s, "gridControl1").Rows);
                last.Text = "Κανείς";
                Click(s, "buttonX1_Click");
                Assert.Empty(Grid(s, "gridControl1").Rows);
                // Empty search text returns both people.
                last.Text = "";
                Click(s, "buttonX1_Click");
                Assert.Equal(2, Grid(s, "gridControl1").Rows.Count);
                // Row 0 is focused before the double-click, and the card is expected to show
                // O'Brien, so that person must come first in the result.
                Get<DevExpress.XtraGrid.Views.Grid.GridView>(s, "gridView1").FocusedRowHandle = 0;
                Dialog<kartela>(() => Click(s, "gridView1_DoubleClick"), k =>
                {
                    Assert.Equal("O'Brien", Text(k, "last_box"));
                    k.Close();
                });
                s.Close();
            });
            main.Close();
        }

        [Fact]
        public void XtraSearch_MatchesEveryCriterion_AndOpensTheCard()
        {
            Seed();
            Person();
            // This second row shares the institution name but nothing else, so it drops out once
            // every criterion is set.
            Execute("INSERT INTO people (Last, Ssforeas) VALUES ('Παππάς', 'Πανεπιστήμιο Α')");
            Form1 main = MainWindow();
            Dialog<xtra_people_search>(() => Click(main, "buttonItem1_Click_1"), s =>
            {
                Pick(s, "institution_combo", "Πανεπιστήμιο Α");
                Pick(s, "section_combo", "Φυσικής");
                Pick(s, "profession_combo", "Φυσικός");
                Pick(s, "title_combo", "Λέκτορας");
                Type(s, "last_box", "O'B");
                Type(s, "first_box", "Ann");
                Type(s, "city_box", "Αθ");
                Click(s, "buttonX1_Click");
                Assert.Single(Grid(s, "gridControl1").Rows);
                // Changing only the city empties the result, which shows the criteria are combined
                // so that all must match.
                Type(s, "city_box", "Πάτρα");
                Click(s, "buttonX1_Click");
                Assert.Empty(Grid(s, "gridControl1").Rows);
                Type(s, "city_box", "");
                Click(s, "buttonX1_Click");
                Get<DevExpress.XtraGrid.Views.Grid.GridView>(s, "gridView1").FocusedRowHandle = 0;
                Dialog<kartela>(() => Click(s, "gridView1_DoubleClick"), k =>
                {
                    // The card opened from the result shows the section, which the search grid
                    // itself does not assert.
                    Assert.Equal("Φυσικής", Text(k, "section_combo"));
                    k.Close();
                });
                s.Close();
            });
            main.Close();
        }
    }
}
