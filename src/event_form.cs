/*
 * Form that adds or edits one event. The constructor binds the person and event-type combos to
 * lists from the database, clears both selections and preselects a person when one is given. In
 * "update" mode it then overwrites every field from the stored row. Save builds an eight-item
 * positional list of ids, the formatted date and texts, and hands it with the kept mode and row to
 * event_operations.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PublicRelations
{
    public class event_form : Office2007Form
    {
        private IContainer components = null;
        private GroupPanel groupPanel1;
        private LabelX labelX1;
        private LabelX labelX2;
        private LabelX labelX3;
        private LabelX labelX4;
        private LabelX labelX5;
        private LabelX labelX6;
        private ComboBoxEx person_combo;
        private ComboBoxEx type_combo;
        private DateTimeInput event_date;
        private TextBoxX time_box;
        private TextBoxX type_box;
        private TextBoxX notes_box;
        private ButtonX buttonX2;
        private ButtonX buttonX1;

        public string mode;
        public int row;

        /// <summary>
        /// mode1 "update" loads event row1 into the fields; a person_id other than 0 selects that
        /// person for a new event.
        /// </summary>
        public event_form(string mode1, int row1, int person_id, string person_name)
        {
            this.InitializeComponent();
            this.mode = mode1;
            this.row = row1;
            DBWrapper dbWrapper = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            dbWrapper.Connect();
            this.person_combo.DataSource = dbWrapper.people_names();
            this.person_combo.DisplayMember = "Name";
            this.person_combo.ValueMember = "Spcode";
            // Clears the first item that binding selects, so a new event starts with no person
            // chosen.
            this.person_combo.SelectedIndex = -1;
            this.type_combo.DataSource = dbWrapper.event_type_list();
            this.type_combo.DisplayMember = "Name";
            this.type_combo.ValueMember = "Spcode";
            this.type_combo.SelectedIndex = -1;
            // This runs before the update branch, so in "update" mode the stored Pecode replaces
            // this preset.
            if (person_id != 0)
                this.person_combo.SelectedValue = person_id;

            if (this.mode == "update")
            {
                DataTable dataTable = dbWrapper.get_event(this.row);
                this.person_combo.SelectedValue = dataTable.Rows[0]["Pecode"];
                this.type_combo.SelectedValue = dataTable.Rows[0]["Gecode"];
                // EDate is turned into text and parsed again with the current culture. A null cell
                // becomes an empty string, and Parse then throws.
                this.event_date.Value = DateTime.Parse(dataTable.Rows[0]["EDate"].ToString());
                // The time stays free text: ETime is shown as stored, and time_box is saved as
                // typed without parsing.
                this.time_box.Text = dataTable.Rows[0]["ETime"].ToString();
                this.notes_box.Text = dataTable.Rows[0]["M01"].ToString();
                this.type_box.Text = dataTable.Rows[0]["Type"].ToString();
            }
            dbWrapper.Disconnect();
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            ArrayList arr = new ArrayList();
            // Positional: the order must match what event_operations reads.
            arr.Add(int.Parse(this.person_combo.SelectedValue.ToString()));
            // Both ids come from SelectedValue, which is the bound Spcode. With no item chosen it
            // is null, and ToString throws before any connection is opened.
            arr.Add(int.Parse(this.type_combo.SelectedValue.ToString()));
            // Zero-padded 24-hour pattern. The ':' in a custom format is the current culture's
            // time separator, not a fixed character.
            arr.Add(this.event_date.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            // The shown names of person and type are sent after their ids, so the list carries
            // both the key and the displayed text of each.
            arr.Add(this.person_combo.Text);
            arr.Add(this.type_combo.Text);
            arr.Add(this.time_box.Text);
            arr.Add(this.notes_box.Text);
            arr.Add(this.type_box.Text);

            DBWrapper dbWrapper = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            dbWrapper.Connect();
            // In "insert" use, row is whatever value the caller passed to the constructor.
            dbWrapper.event_operations(this.mode, this.row, arr);
            dbWrapper.Disconnect();
            this.Close();
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupPanel1 = new GroupPanel();
            this.labelX1 = new LabelX();
            this.labelX2 = new LabelX();
            this.labelX3 = new LabelX();
            this.labelX4 = new LabelX();
            this.labelX5 = new LabelX();
            this.labelX6 = new LabelX();
            this.person_combo = new ComboBoxEx();
            this.type_combo = new ComboBoxEx();
            this.event_date = new DateTimeInput();
            this.time_box = new TextBoxX();
            this.type_box = new TextBoxX();
            this.notes_box = new TextBoxX();
            this.buttonX2 = new ButtonX();
            this.buttonX1 = new ButtonX();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.person_combo);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.type_combo);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.event_date);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.time_box);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.type_box);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.notes_box);
            this.groupPanel1.Controls.Add(this.buttonX2);
            this.groupPanel1.Controls.Add(this.buttonX1);
            this.groupPanel1.Dock = DockStyle.Fill;
            this.groupPanel1.Location = new Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new Size(400, 330);
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "Στοιχεία Γεγονότος";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = Color.Transparent;
            this.labelX1.Location = new Point(13, 17);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(90, 23);
            this.labelX1.Text = "Πρόσωπο";
            // 
            // person_combo
            // 
            this.person_combo.DrawMode = DrawMode.OwnerDrawFixed;
            this.person_combo.FormattingEnabled = true;
            this.person_combo.ItemHeight = 14;
            this.person_combo.Location = new Point(111, 17);
            this.person_combo.Name = "person_combo";
            this.person_combo.Size = new Size(261, 20);
            this.person_combo.TabIndex = 0;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = Color.Transparent;
            this.labelX2.Location = new Point(13, 46);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new Size(90, 23);
            this.labelX2.Text = "Είδος Γεγονότος";
            // 
            // type_combo
            // 
            this.type_combo.DrawMode = DrawMode.OwnerDrawFixed;
            this.type_combo.FormattingEnabled = true;
            this.type_combo.ItemHeight = 14;
            this.type_combo.Location = new Point(111, 46);
            this.type_combo.Name = "type_combo";
            this.type_combo.Size = new Size(261, 20);
            this.type_combo.TabIndex = 1;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = Color.Transparent;
            this.labelX3.Location = new Point(13, 75);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new Size(90, 23);
            this.labelX3.Text = "Ημερομηνία";
            // 
            // event_date
            // 
            this.event_date.BackgroundStyle.Class = "DateTimeInputBackground";
            this.event_date.ButtonDropDown.Visible = true;
            this.event_date.Location = new Point(111, 75);
            this.event_date.Name = "event_date";
            this.event_date.Size = new Size(120, 20);
            this.event_date.TabIndex = 2;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = Color.Transparent;
            this.labelX4.Location = new Point(13, 104);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new Size(90, 23);
            this.labelX4.Text = "Ώρα";
            // 
            // time_box
            // 
            this.time_box.Border.Class = "TextBoxBorder";
            this.time_box.Location = new Point(111, 104);
            this.time_box.Name = "time_box";
            this.time_box.Size = new Size(120, 20);
            this.time_box.TabIndex = 3;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = Color.Transparent;
            this.labelX5.Location = new Point(13, 133);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new Size(90, 23);
            this.labelX5.Text = "Τύπος";
            // 
            // type_box
            // 
            this.type_box.Border.Class = "TextBoxBorder";
            this.type_box.Location = new Point(111, 133);
            this.type_box.Name = "type_box";
            this.type_box.Size = new Size(261, 20);
            this.type_box.TabIndex = 4;
            // 
            // labelX6
            // 
            this.labelX6.BackColor = Color.Transparent;
            this.labelX6.Location = new Point(13, 162);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new Size(90, 23);
            this.labelX6.Text = "Σημειώσεις";
            // 
            // notes_box
            // 
            this.notes_box.Border.Class = "TextBoxBorder";
            this.notes_box.Location = new Point(111, 162);
            this.notes_box.Multiline = true;
            this.notes_box.Name = "notes_box";
            this.notes_box.ScrollBars = ScrollBars.Vertical;
            this.notes_box.Size = new Size(261, 100);
            this.notes_box.TabIndex = 5;
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX2.Location = new Point(202, 275);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new Size(170, 23);
            this.buttonX2.TabIndex = 7;
            this.buttonX2.Text = "Αποθήκευση";
            this.buttonX2.Click += new EventHandler(this.buttonX2_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX1.Location = new Point(13, 275);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new Size(170, 23);
            this.buttonX1.TabIndex = 6;
            this.buttonX1.Text = "Ακύρωση";
            this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
            // 
            // event_form
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 330);
            this.Controls.Add(this.groupPanel1);
            this.Name = "event_form";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Γεγονός";
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
