/*
 * Checks the forms that maintain institution types, institutions, sections, lesson categories and
 * titles. Each form is opened from a main window handler and saved with buttonX2. The result is
 * verified in the database, in a main list, or in the combo of a form that depends on it.
 * SaveAsksFor covers the rule that saving without a required combo choice shows a message, stores
 * nothing and leaves the form open. The theory on sections covers moving a section to another
 * institution, where a Yes/No prompt decides whether its existing orders follow.
 */
using System.Data;
using System.Linq;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;
using static PublicRelations.Tests.TestSupport;

namespace PublicRelations.Tests
{
    public class InstitutionsTests
    {
        static string[] Items(ComboBoxEx combo)
        {
            // GetItemText returns each item's displayed text, even when the items are rows of a
            // bound table.
            return combo.Items.Cast<object>().Select(i => combo.GetItemText(i)).ToArray();
        }

        // Saving the form with nothing chosen in the combo shows the message, stores nothing and keeps the form open.
        static void SaveAsksFor(System.Windows.Forms.Form f, string message, string table)
        {
            // The message box raised by the save is read through its messageLabel and dismissed
            // with OK before the checks below.
            Dialog<MessageBoxExForm>(() => Click(f, "buttonX2_Click"), box =>
            {
                Assert.Equal(message, box.Controls["messageLabel"].Text);
                Answer(box, System.Windows.Forms.DialogResult.OK);
            });
            Assert.Empty(Query("SELECT * FROM " + table).Rows);
            Assert.True(f.Visible);
        }

        [Fact]
        public void Type_typed_is_added_and_a_chosen_type_is_renamed()
        {
            ResetDatabase();
            Form1 main = MainWindow();
            Dialog<institution_type>(() => Click(main, "buttonItem6_Click_1"), f =>
            {
                // Typing text with nothing selected stores a new type.
                Get<ComboBoxEx>(f, "type_combo").Text = "Δήμος";
                Click(f, "buttonX2_Click");
            });
            Dialog<institution_type>(() => Click(main, "buttonItem6_Click_1"), f =>
            {
                ComboBoxEx combo = Get<ComboBoxEx>(f, "type_combo");
                // Selecting the existing type and then changing its text renames it. Only the
                // renamed type appears below, so no second row was added.
                combo.SelectedIndex = 0;
                combo.Text = "Δήμος Αθηνών";
                Click(f, "buttonX2_Click");
            });
            Dialog<institution_form>(() => Click(main, "buttonItem13_Click"), f =>
            {
                Assert.Equal(new[] { "Δήμος Αθηνών" }, Items(Get<ComboBoxEx>(f, "type_combo")));
                f.Close();
            });
            main.Close();
        }

        [Fact]
        public void Institution_added_shows_in_the_lists_and_is_updated_from_its_list()
        {
            ResetDatabase();
            // Seeding one type gives type_combo a single item for index 0 to pick.
            Execute("INSERT INTO foreas (Spcode, Type) VALUES (5, 'Δήμος')");
            Form1 main = MainWindow();
            Dialog<institution_form>(() => Click(main, "buttonItem13_Click"), f =>
            {
                Get<TextBoxX>(f, "title_box").Text = "Δήμος Πατρέων";
                // The title is filled first, so only the missing type can trigger the message.
                SaveAsksFor(f, "Παρακαλώ επιλέξτε είδος φορέα.", "fdetails");
                Get<ComboBoxEx>(f, "type_combo").SelectedIndex = 0;
                Click(f, "buttonX2_Click");
            });
            DataRow row = ((DataTable)List(main, "buttonItem7_Click", "foreis").gridControl1.DataSource).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "Δήμος", "Δήμος Πατρέων" }, new[] { row["Ftype"], row["Name"] });
            Dialog<section_form>(() => Click(main, "buttonItem14_Click"), f =>
            {
                // The new institution is offered in the section form's combo.
                Assert.Equal(new[] { "Δήμος Πατρέων" }, Items(Get<ComboBoxEx>(f, "institution_combo")));
                f.Close();
            });
            // No row is focused before the double-click; the list holds one institution.
            Dialog<institution_form>(() => Click(Get<foreis_grid>(main, "foreis"), "gridView1_DoubleClick"), f =>
            {
                Assert.Equal("Δήμος Πατρέων", Get<TextBoxX>(f, "title_box").Text);
                Get<TextBoxX>(f, "phone_box").Text = "2610123456";
                Click(f, "buttonX2_Click");
            });
            // Focode and Fname hold the chosen type's code 5 and its name. The update added the
            // phone number and kept the rest.
            Assert.Equal("5 Δήμος Δήμος Πατρέων 2610123456", string.Join(" ", Query("SELECT Focode, Fname, Name, Phone FROM fdetails").Rows[0].ItemArray));
            main.Close();
        }

        [Fact]
        public void Section_added_shows_in_the_sections_list()
        {
            ResetDatabase();
            Execute("INSERT INTO fdetails (Spcode, Focode, Fname, Name) VALUES (7, 5, 'Δήμος', 'Δήμος Πατρέων')");
            Form1 main = MainWindow();
            Dialog<section_form>(() => Click(main, "buttonItem14_Click"), f =>
            {
                Get<TextBoxX>(f, "section_title").Text = "Τμήμα Πολιτισμού";
                // The section title is filled first, so only the missing institution triggers the
                // message.
                SaveAsksFor(f, "Παρακαλώ επιλέξτε ίδρυμα.", "section");
                Get<ComboBoxEx>(f, "institution_combo").SelectedIndex = 0;
                Click(f, "buttonX2_Click");
            });
            DataRow row = ((DataTable)List(main, "buttonItem3_Click", "tmimata").gridControl1.DataSource).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "Δήμος Πατρέων", "Τμήμα Πολιτισμού" }, new[] { row["Name"], row["Tmima"] });
            main.Close();
        }

        [Theory]
        [InlineData(true, "8 Δήμος Πύργου")]
        [InlineData(false, "7 Δήμος Πατρέων")]
        public void Section_moved_to_another_institution_moves_its_orders_only_on_yes(bool yes, string orders)
        {
            ResetDatabase();
            // Section 3 starts under institution 7. The order row refers to section 3 and carries
            // institution 7's code and name.
            Execute("INSERT INTO fdetails (Spcode, Focode, Fname, Name) VALUES (7, 5, 'Δήμος', 'Δήμος Πατρέων'), (8, 5, 'Δήμος', 'Δήμος Πύργου')");
            Execute("INSERT INTO section (Spcode, Focode, Name) VALUES (3, 7, 'Τμήμα Πολιτισμού')");
            Execute("INSERT INTO happen (Spsection, Spforeas, Ssforeas) VALUES (3, 7, 'Δήμος Πατρέων')");
            section_form form = new section_form("update", 3);
            // The form is shown modelessly, so the test can change the combo before pressing save.
            form.Show();
            ComboBoxEx combo = Get<ComboBoxEx>(form, "institution_combo");
            // SelectedValue 8 selects the second institution by code.
            combo.SelectedValue = 8;
            Dialog<MessageBoxExForm>(() => Click(form, "buttonX2_Click"), box =>
                Answer(box, yes ? System.Windows.Forms.DialogResult.Yes : System.Windows.Forms.DialogResult.No));
            // The section moves to institution 8 whichever answer is given. ToString makes the
            // check independent of the column's numeric type.
            Assert.Equal("8", Query("SELECT Focode FROM section").Rows[0][0].ToString());
            // The order's institution code and name follow the section only when Yes is answered;
            // with No they stay at 7.
            Assert.Equal(orders, string.Join(" ", Query("SELECT Spforeas, Ssforeas FROM happen").Rows[0].ItemArray));
        }

        [Fact]
        public void Lesson_category_is_stored()
        {
            ResetDatabase();
            Form1 main = MainWindow();
            Dialog<add_class>(() => Click(main, "buttonItem18_Click"), f =>
            {
                Get<TextBoxX>(f, "name_box").Text = "Μαθηματικά";
                Click(f, "buttonX2_Click");
            });
            Assert.Equal("Μαθηματικά", Query("SELECT Name FROM lessoncateg").Rows.Cast<DataRow>().Single()[0]);
            main.Close();
        }

        [Fact]
        public void Title_is_stored_among_the_titles()
        {
            ResetDatabase();
            // Removing the title first means the check below cannot pass because of a title
            // already present.
            Execute("DELETE FROM title WHERE Name = 'Διευθυντής'");
            Form1 main = MainWindow();
            Dialog<add_title>(() => Click(main, "buttonItem17_Click"), f =>
            {
                Get<TextBoxX>(f, "name_box").Text = "Διευθυντής";
                Click(f, "buttonX2_Click");
            });
            DBWrapper db = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            db.Connect();
            // The new title is read back through DBWrapper.title_list, the same lookup the
            // application uses.
            Assert.Contains("Διευθυντής", db.title_list().Rows.Cast<DataRow>().Select(r => r["Name"]));
            db.Disconnect();
            // Saving a title writes nothing into the professions table.
            Assert.Empty(Query("SELECT * FROM special").Rows);
            main.Close();
        }
    }
}
