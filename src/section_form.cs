/*
 * A dialog that creates or edits one section record tied to an institution. The constructor builds
 * the controls, binds the institution list to the combo and, in "update" mode, fills every field
 * from the row returned by section_data. Saving packs the chosen institution and the field texts
 * into a positional list and hands it to section_operations together with mode and row. When
 * editing, if the institution differs from the one loaded, it offers to pass the same list to
 * order_operations with "alter". Each database step opens its own DBWrapper connection and
 * disconnects at its end.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace PublicRelations
{
    public class section_form : DevComponents.DotNetBar.Office2007Form
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX website_box;
        private DevComponents.DotNetBar.Controls.TextBoxX fax_box;
        private DevComponents.DotNetBar.Controls.TextBoxX phone_box;
        private DevComponents.DotNetBar.Controls.TextBoxX city_box;
        private DevComponents.DotNetBar.Controls.TextBoxX notes_box;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.Controls.TextBoxX area_box;
        private DevComponents.DotNetBar.Controls.TextBoxX number_box;
        private DevComponents.DotNetBar.Controls.TextBoxX address_box;
        private DevComponents.DotNetBar.Controls.TextBoxX section_title;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx institution_combo;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX phone2_box;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX zip_label;
        private DevComponents.DotNetBar.Controls.TextBoxX zip_box;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX mail_box;
        /// <summary>
        /// Set from the constructor and passed unchanged to section_operations; "update" triggers
        /// loading an existing record, and "insert" suppresses the order prompt on save.
        /// </summary>
        public string mode;
        /// <summary>
        /// Record key given to section_data when loading and to section_operations and
        /// order_operations when saving.
        /// </summary>
        public int row;
        /// <summary>
        /// Institution the record had when the form opened, or -1 when nothing was loaded; save
        /// compares it with the current choice to detect a change.
        /// </summary>
        public int institution_id;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.mail_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.zip_label = new DevComponents.DotNetBar.LabelX();
            this.zip_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.phone2_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.institution_combo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.website_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.fax_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.phone_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.city_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.notes_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.area_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.number_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.address_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.section_title = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // groupPanel1
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.mail_box);
            this.groupPanel1.Controls.Add(this.zip_label);
            this.groupPanel1.Controls.Add(this.zip_box);
            this.groupPanel1.Controls.Add(this.phone2_box);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.institution_combo);
            this.groupPanel1.Controls.Add(this.buttonX2);
            this.groupPanel1.Controls.Add(this.buttonX1);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.website_box);
            this.groupPanel1.Controls.Add(this.fax_box);
            this.groupPanel1.Controls.Add(this.phone_box);
            this.groupPanel1.Controls.Add(this.city_box);
            this.groupPanel1.Controls.Add(this.notes_box);
            this.groupPanel1.Controls.Add(this.labelX11);
            this.groupPanel1.Controls.Add(this.labelX12);
            this.groupPanel1.Controls.Add(this.labelX13);
            this.groupPanel1.Controls.Add(this.labelX14);
            this.groupPanel1.Controls.Add(this.labelX15);
            this.groupPanel1.Controls.Add(this.labelX16);
            this.groupPanel1.Controls.Add(this.area_box);
            this.groupPanel1.Controls.Add(this.number_box);
            this.groupPanel1.Controls.Add(this.address_box);
            this.groupPanel1.Controls.Add(this.section_title);
            this.groupPanel1.Controls.Add(this.labelX17);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(826, 477);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "Στοιχεία Τμήματος";
            // labelX5
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(31, 373);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(45, 16);
            this.labelX5.TabIndex = 50;
            this.labelX5.Text = "E-Mail";
            // mail_box
            this.mail_box.Border.Class = "TextBoxBorder";
            this.mail_box.Location = new System.Drawing.Point(129, 369);
            this.mail_box.Name = "mail_box";
            this.mail_box.Size = new System.Drawing.Size(261, 20);
            this.mail_box.TabIndex = 11;
            // zip_label
            this.zip_label.BackColor = System.Drawing.Color.Transparent;
            this.zip_label.Location = new System.Drawing.Point(31, 224);
            this.zip_label.Name = "zip_label";
            this.zip_label.Size = new System.Drawing.Size(27, 16);
            this.zip_label.TabIndex = 48;
            this.zip_label.Text = "Τ.Κ";
            // zip_box
            this.zip_box.Border.Class = "TextBoxBorder";
            this.zip_box.Location = new System.Drawing.Point(129, 220);
            this.zip_box.Name = "zip_box";
            this.zip_box.Size = new System.Drawing.Size(85, 20);
            this.zip_box.TabIndex = 6;
            // phone2_box
            this.phone2_box.Location = new System.Drawing.Point(129, 279);
            this.phone2_box.Name = "phone2_box";
            this.phone2_box.Size = new System.Drawing.Size(261, 20);
            this.phone2_box.TabIndex = 8;
            // labelX4
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(31, 279);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(75, 23);
            this.labelX4.TabIndex = 45;
            this.labelX4.Text = "Τηλέφωνο 2";
            // labelX3
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(31, 123);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(54, 16);
            this.labelX3.TabIndex = 44;
            this.labelX3.Text = "Αριθμός";
            // labelX2
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(31, 28);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(75, 23);
            this.labelX2.TabIndex = 43;
            this.labelX2.Text = "Ίδρυμα";
            // institution_combo
            this.institution_combo.DisplayMember = "Text";
            this.institution_combo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.institution_combo.FormattingEnabled = true;
            this.institution_combo.ItemHeight = 14;
            this.institution_combo.Location = new System.Drawing.Point(129, 28);
            this.institution_combo.Name = "institution_combo";
            this.institution_combo.Size = new System.Drawing.Size(261, 20);
            this.institution_combo.TabIndex = 0;
            // buttonX2
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonX2.Location = new System.Drawing.Point(535, 426);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(250, 24);
            this.buttonX2.TabIndex = 15;
            this.buttonX2.Text = "Αποθήκευση";
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            // buttonX1
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonX1.Location = new System.Drawing.Point(134, 426);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(250, 24);
            this.buttonX1.TabIndex = 13;
            this.buttonX1.Text = "Ακύρωση";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // labelX1
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(465, 29);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(60, 12);
            this.labelX1.TabIndex = 39;
            this.labelX1.Text = "Σημειώσεις";
            // website_box
            this.website_box.Border.Class = "TextBoxBorder";
            this.website_box.Location = new System.Drawing.Point(129, 343);
            this.website_box.Name = "website_box";
            this.website_box.Size = new System.Drawing.Size(261, 20);
            this.website_box.TabIndex = 10;
            // fax_box
            this.fax_box.Border.Class = "TextBoxBorder";
            this.fax_box.Location = new System.Drawing.Point(129, 314);
            this.fax_box.Name = "fax_box";
            this.fax_box.Size = new System.Drawing.Size(261, 20);
            this.fax_box.TabIndex = 9;
            // phone_box
            this.phone_box.Border.Class = "TextBoxBorder";
            this.phone_box.Location = new System.Drawing.Point(129, 250);
            this.phone_box.Name = "phone_box";
            this.phone_box.Size = new System.Drawing.Size(261, 20);
            this.phone_box.TabIndex = 7;
            // city_box
            this.city_box.Border.Class = "TextBoxBorder";
            this.city_box.Location = new System.Drawing.Point(129, 186);
            this.city_box.Name = "city_box";
            this.city_box.Size = new System.Drawing.Size(261, 20);
            this.city_box.TabIndex = 5;
            // notes_box
            this.notes_box.Border.Class = "TextBoxBorder";
            this.notes_box.Location = new System.Drawing.Point(535, 25);
            this.notes_box.Multiline = true;
            this.notes_box.Name = "notes_box";
            this.notes_box.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.notes_box.Size = new System.Drawing.Size(278, 377);
            this.notes_box.TabIndex = 12;
            // labelX11
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(31, 343);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(75, 23);
            this.labelX11.TabIndex = 32;
            this.labelX11.Text = "Ιστοσελίδα";
            // labelX12
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.Location = new System.Drawing.Point(31, 314);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(75, 23);
            this.labelX12.TabIndex = 31;
            this.labelX12.Text = "Φαξ";
            // labelX13
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.Location = new System.Drawing.Point(31, 250);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(75, 23);
            this.labelX13.TabIndex = 30;
            this.labelX13.Text = "Τηλέφωνο";
            // labelX14
            this.labelX14.BackColor = System.Drawing.Color.Transparent;
            this.labelX14.Location = new System.Drawing.Point(31, 185);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(75, 21);
            this.labelX14.TabIndex = 29;
            this.labelX14.Text = "Πόλη";
            // labelX15
            this.labelX15.BackColor = System.Drawing.Color.Transparent;
            this.labelX15.Location = new System.Drawing.Point(31, 154);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(75, 23);
            this.labelX15.TabIndex = 28;
            this.labelX15.Text = "Περιοχή";
            // labelX16
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.Location = new System.Drawing.Point(31, 94);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(75, 23);
            this.labelX16.TabIndex = 27;
            this.labelX16.Text = "Διεύθυνση";
            // area_box
            this.area_box.Border.Class = "TextBoxBorder";
            this.area_box.Location = new System.Drawing.Point(129, 157);
            this.area_box.Name = "area_box";
            this.area_box.Size = new System.Drawing.Size(261, 20);
            this.area_box.TabIndex = 4;
            // number_box
            this.number_box.Border.Class = "TextBoxBorder";
            this.number_box.Location = new System.Drawing.Point(129, 119);
            this.number_box.Name = "number_box";
            this.number_box.Size = new System.Drawing.Size(85, 20);
            this.number_box.TabIndex = 3;
            // address_box
            this.address_box.Border.Class = "TextBoxBorder";
            this.address_box.Location = new System.Drawing.Point(129, 94);
            this.address_box.Name = "address_box";
            this.address_box.Size = new System.Drawing.Size(261, 20);
            this.address_box.TabIndex = 2;
            // section_title
            this.section_title.Border.Class = "TextBoxBorder";
            this.section_title.Location = new System.Drawing.Point(129, 65);
            this.section_title.Name = "section_title";
            this.section_title.Size = new System.Drawing.Size(261, 20);
            this.section_title.TabIndex = 1;
            // labelX17
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.Location = new System.Drawing.Point(31, 69);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(92, 16);
            this.labelX17.TabIndex = 22;
            this.labelX17.Text = "Τίτλος Tμήματος";
            // section_form
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(826, 477);
            this.Controls.Add(this.groupPanel1);
            this.Name = "section_form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Τμήμα";
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        //--select idrimata data--//
        public section_form(string mode1, int row1)
        {
            InitializeComponent();
            DBWrapper KratisisDB = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            KratisisDB.Connect();
            institution_combo.DataSource = KratisisDB.idrimata_list();
            institution_combo.DisplayMember = "Name";
            institution_combo.ValueMember = "sid";
            // Clearing the selection after binding means a new section starts with no institution,
            // so save refuses until the user picks one.
            institution_combo.SelectedIndex = -1;
            institution_id = -1;
            mode = mode1;
            row = row1;
            if (mode == "update")
            {
                // Expects at least one row; Rows[0] throws on an empty table.
                System.Data.DataTable section = KratisisDB.section_data(row);
                // Parsed to int so it can match the combo's sid values; the next line then records
                // the loaded institution, for example 7, for comparison on save.
                institution_combo.SelectedValue = int.Parse(section.Rows[0]["Focode"].ToString());
                institution_id = int.Parse(institution_combo.SelectedValue.ToString());
                section_title.Text = section.Rows[0]["Name"].ToString();
                address_box.Text = section.Rows[0]["Address"].ToString();
                number_box.Text = section.Rows[0]["Number"].ToString();
                city_box.Text = section.Rows[0]["City"].ToString();
                zip_box.Text = section.Rows[0]["Zip"].ToString();
                phone_box.Text = section.Rows[0]["Phone"].ToString();
                phone2_box.Text = section.Rows[0]["Phone1"].ToString();
                area_box.Text = section.Rows[0]["Area"].ToString();
                website_box.Text = section.Rows[0]["Site"].ToString();
                fax_box.Text = section.Rows[0]["Fax"].ToString();
                mail_box.Text = section.Rows[0]["Email"].ToString();
                notes_box.Text = section.Rows[0]["Memo"].ToString();
            }
            KratisisDB.Disconnect();

        }

        //--save data function--//
        private void buttonX2_Click(object sender, System.EventArgs e)
        {
            ArrayList updateArrayList = new ArrayList();
            // A section is saved only with an institution chosen. The order of the items below
            // must match what section_operations expects.
            if (institution_combo.SelectedValue == null)
            {
                MessageBoxEx.Show("Παρακαλώ επιλέξτε ίδρυμα.");
                return;
            }
            // Fourteen items in a fixed order: the institution id as an int first, then the field
            // texts, and last the institution's displayed name.
            updateArrayList.Add(int.Parse(institution_combo.SelectedValue.ToString()));
            updateArrayList.Add(section_title.Text);
            updateArrayList.Add(address_box.Text);
            updateArrayList.Add(number_box.Text);
            updateArrayList.Add(city_box.Text);
            updateArrayList.Add(zip_box.Text);
            updateArrayList.Add(area_box.Text);
            updateArrayList.Add(phone_box.Text);
            updateArrayList.Add(phone2_box.Text);
            updateArrayList.Add(website_box.Text);
            updateArrayList.Add(fax_box.Text);
            updateArrayList.Add(mail_box.Text);
            updateArrayList.Add(notes_box.Text);
            updateArrayList.Add(institution_combo.Text);

            DBWrapper KratisisDB = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            KratisisDB.Connect();
            KratisisDB.section_operations(mode, row, updateArrayList);
            
            //ask for updating of orders//
            if (institution_id != int.Parse(institution_combo.SelectedValue.ToString()) && mode != "insert")
            {
                DialogResult result = MessageBoxEx.Show("Έχετε αλλάξει τον φορέα στον οποίο ανήκει το " + section_title.Text + ". Θέλετε να πραγματοποιηθεί η αλλαγή και στις παραγγελίες;", "Ενημέρωση Παραγγελιών", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                  // Reuses the same row and list, so order_operations receives the new institution
                  // id and name in the same positions.
                  KratisisDB.order_operations("alter", row, updateArrayList);
                }
            }
            KratisisDB.Disconnect();
            // The form closes only after the database calls return; the cancel button closes
            // without writing anything.
            this.Close();
        }

        //--close button--//
        private void buttonX1_Click(object sender, System.EventArgs e)
        { this.Close(); }
    }

}
