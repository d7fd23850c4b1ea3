/*
 * Covers the event form and the book form end to end. Each is saved from a main window ribbon
 * handler, seen in the matching main window list, and reopened by double-clicking that list. Boxes
 * takes a snapshot of every field an event form shows, so the saved form and the reopened form can
 * be compared as a whole. Books are also checked through DBWrapper's author_list and book_list
 * lookups.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using Xunit;
using static PublicRelations.Tests.TestSupport;

namespace PublicRelations.Tests
{
    public class EventsBooksTests
    {
        static string[] Boxes(event_form f)
        {
            // The date is formatted to the minute, so the comparison ignores seconds.
            return new[] { Get<ComboBoxEx>(f, "person_combo").Text, Get<ComboBoxEx>(f, "type_combo").Text,
                Get<DateTimeInput>(f, "event_date").Value.ToString("yyyy-MM-dd HH:mm"), Get<TextBoxX>(f, "time_box").Text,
                Get<TextBoxX>(f, "notes_box").Text, Get<TextBoxX>(f, "type_box").Text };
        }

        [Fact]
        public void Event_added_for_a_person_shows_in_the_list_and_reopens_as_saved()
        {
            ResetDatabase();
            Execute("INSERT INTO people (Spcode, Last, First) VALUES (3, 'Αλφα', 'Άννα'), (7, 'Βήτα', 'Βασίλης')");
            Form1 main = MainWindow();
            string[] saved = null;
            Dialog<event_form>(() => Click(main, "buttonItem8_Click"), f =>
            {
                // person_combo is matched by code, so value 7 selects the second seeded person,
                // which the list row below must show.
                Get<ComboBoxEx>(f, "person_combo").SelectedValue = 7;
                Get<ComboBoxEx>(f, "type_combo").SelectedIndex = 1;
                Get<DateTimeInput>(f, "event_date").Value = new DateTime(2024, 3, 15, 10, 30, 0);
                Get<TextBoxX>(f, "time_box").Text = "10:30";
                Get<TextBoxX>(f, "notes_box").Text = "Για το βιβλίο";
                Get<TextBoxX>(f, "type_box").Text = "Εξωτερικό";
                saved = Boxes(f);
                Click(f, "buttonX2_Click");
            });
            DataRow row = ((DataTable)List(main, "buttonItem9_Click", "gegonota").gridControl1.DataSource).Rows.Cast<DataRow>().Single();
            // The list shows the date in year/month/day form and the type as text, which is why
            // CDate here reads 2024/03/15.
            Assert.Equal("Βήτα Βασίλης 2024/03/15 Τηλεφώνημα", string.Join(" ", row["Pename"], row["CDate"], row["Gename"]));
            // No row is focused before the double-click; the list holds just the one event.
            Dialog<event_form>(() => Click(Get<event_grid>(main, "gegonota"), "gridView1_DoubleClick"), f =>
            {
                Assert.Equal(saved, Boxes(f));
                f.Close();
            });
            // The contact card opens the form with its person already chosen.
            using (event_form f = new event_form("insert", 0, 3, "Αλφα Άννα"))
                Assert.Equal("Αλφα Άννα", Get<ComboBoxEx>(f, "person_combo").Text);
            main.Close();
        }

        [Fact]
        public void Book_added_shows_in_the_lists_and_an_edit_is_saved()
        {
            ResetDatabase();
            Form1 main = MainWindow();
            Dialog<book_form>(() => Click(main, "buttonItem10_Click"), f =>
            {
                Get<TextBoxX>(f, "title_box").Text = "Οδύσσεια";
                Get<ComboBoxEx>(f, "author_combo").Text = "Όμηρος";
                Click(f, "buttonX2_Click");
            });
            DataRow row = ((DataTable)List(main, "buttonItem5_Click", "biblia").gridControl1.DataSource).Rows.Cast<DataRow>().Single();
            Assert.Equal("Οδύσσεια Όμηρος", row["Title"] + " " + row["Author"]);
            // The connection uses the same Program settings the application uses.
            DBWrapper db = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            db.Connect();
            // The author was typed rather than picked, yet it is stored and appears in
            // author_list. book_list finds the title by that author.
            Assert.Equal("Όμηρος", db.author_list().Rows[0]["Author"]);
            Assert.Equal("Οδύσσεια", db.book_list("Όμηρος").Rows[0]["Title"]);
            db.Disconnect();
            // The book form opened from the list must show the stored author before the title is
            // edited.
            Dialog<book_form>(() => Click(Get<books_grid>(main, "biblia"), "gridView1_DoubleClick"), f =>
            {
                Assert.Equal("Όμηρος", Get<ComboBoxEx>(f, "author_combo").Text);
                Get<TextBoxX>(f, "title_box").Text = "Ιλιάδα";
                Click(f, "buttonX2_Click");
            });
            // The edited title replaces the old one in the first books row, with the author kept.
            Assert.Equal("Ιλιάδα Όμηρος", string.Join(" ", Query("SELECT Title, Author FROM books").Rows[0].ItemArray));
            main.Close();
        }
    }
}
