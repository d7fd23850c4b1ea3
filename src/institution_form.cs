/*
 * A dialog that creates or edits one institution record, depending on the mode string it is given.
 * The constructor opens a DBWrapper connection and binds the type combo to the institution types.
 * In "update" mode it also fills every box from the first row returned for the given row id, then
 * disconnects. The save handler packs the type code, the type text and twelve box values into an
 * ArrayList in a fixed order. It passes that list, with mode and row, to foreas_operations and
 * then closes the form. Each database use opens its own connection and disconnects in a finally
 * block.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PublicRelations
{
    public class institution_form : Office2007Form
    {
        private IContainer components = null;
        private GroupPanel groupPanel2;
        private TextBoxX website_box;
        private TextBoxX fax_box;
        private TextBoxX phone_box;
        private TextBoxX city_box;
        private TextBoxX area_box;
        private TextBoxX notes_box;
        private LabelX labelX10;
        private LabelX labelX9;
        private LabelX labelX8;
        private LabelX labelX7;
        private LabelX labelX6;
        private LabelX labelX5;
        private TextBoxX address_box;
        private TextBoxX number_box;
        private TextBoxX title_box;
        private LabelX labelX4;
        private LabelX labelX3;
        private ComboBoxEx type_combo;
        private ButtonX buttonX2;
        private ButtonX buttonX1;
        private LabelX labelX1;
        private LabelX zip_label;
        private TextBoxX zip_box;
        private TextBoxX phone2_box;
        private LabelX labelX11;
        private TextBoxX mail_box;
        private LabelX labelX2;
        private LabelX labelX12;
        
        /// <summary>
        /// Only the exact value "update" loads an existing record; any other value opens the form
        /// blank and is still passed unchanged to foreas_operations on save.
        /// </summary>
        public string mode;
        /// <summary>
        /// Record id read in update mode and forwarded with every save, whatever the mode.
        /// </summary>
        public int row;

        public institution_form(string mode1, int row1)
        {
            this.InitializeComponent();
            this.mode = mode1;
            this.row = row1;
            DBWrapper dbWrapper = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            dbWrapper.Connect();
            try
            {
                this.type_combo.DataSource = dbWrapper.institution_types();
                this.type_combo.DisplayMember = "Type";
                // Spcode becomes SelectedValue, which the save handler later parses as an int;
                // these bindings replace the "Text" DisplayMember set in InitializeComponent.
                this.type_combo.ValueMember = "Spcode";
                this.type_combo.SelectedIndex = -1;

                if (this.mode == "update")
                {
                    // Only Rows[0] is read, so an id that returns no rows throws here; the finally
                    // block still disconnects.
                    DataTable institution = dbWrapper.get_institution(this.row);
                    // Focode is matched against the Spcode values bound above to pick the record's
                    // current type.
                    this.type_combo.SelectedValue = institution.Rows[0]["Focode"];
                    this.title_box.Text = institution.Rows[0]["Name"].ToString();
                    this.address_box.Text = institution.Rows[0]["Address"].ToString();
                    this.number_box.Text = institution.Rows[0]["Number"].ToString();
                    this.city_box.Text = institution.Rows[0]["City"].ToString();
                    this.zip_box.Text = institution.Rows[0]["Zip"].ToString();
                    this.phone_box.Text = institution.Rows[0]["Phone"].ToString();
                    this.phone2_box.Text = institution.Rows[0]["Phone1"].ToString();
                    this.area_box.Text = institution.Rows[0]["Area"].ToString();
                    this.website_box.Text = institution.Rows[0]["Site"].ToString();
                    this.fax_box.Text = institution.Rows[0]["Fax"].ToString();
                    this.mail_box.Text = institution.Rows[0]["Email"].ToString();
                    this.notes_box.Text = institution.Rows[0]["Memo"].ToString();
                }
            }
            finally
            {
                dbWrapper.Disconnect();
            }
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            ArrayList arr = new ArrayList();
            // The constructor clears the selection, so a new record asks for a type before it is
            // saved. The value must also parse as an int.
            if (this.type_combo.SelectedValue == null)
            {
                MessageBoxEx.Show("Παρακαλώ επιλέξτε είδος φορέα.");
                return;
            }
            // The list is built in a fixed order: numeric type code, displayed type text, then
            // title, address, number, city, zip, both phones, area, website, fax, e-mail and
            // notes.
            arr.Add(int.Parse(this.type_combo.SelectedValue.ToString()));
            arr.Add(this.type_combo.Text);
            arr.Add(this.title_box.Text);
            arr.Add(this.address_box.Text);
            arr.Add(this.number_box.Text);
            arr.Add(this.city_box.Text);
            arr.Add(this.zip_box.Text);
            arr.Add(this.phone_box.Text);
            arr.Add(this.phone2_box.Text);
            arr.Add(this.area_box.Text);
            arr.Add(this.website_box.Text);
            arr.Add(this.fax_box.Text);
            arr.Add(this.mail_box.Text);
            arr.Add(this.notes_box.Text);

            DBWrapper dbWrapper = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            dbWrapper.Connect();
            try
            {
                // If this throws, Disconnect still runs, but Close below is skipped, so the form
                // stays open with the user's input.
                dbWrapper.foreas_operations(this.mode, this.row, arr);
            }
            finally
            {
                dbWrapper.Disconnect();
            }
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

        /// <summary>
        /// Builds the panel, boxes and labels, and wires the save and cancel Click handlers. The
        /// constructor calls it before binding data, so every control exists by then.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupPanel2 = new GroupPanel();
            this.labelX12 = new LabelX();
            this.phone2_box = new TextBoxX();
            this.labelX11 = new LabelX();
            this.mail_box = new TextBoxX();
            this.labelX2 = new LabelX();
            this.zip_label = new LabelX();
            this.zip_box = new TextBoxX();
            this.labelX1 = new LabelX();
            this.buttonX2 = new ButtonX();
            this.buttonX1 = new ButtonX();
            this.type_combo = new ComboBoxEx();
            this.website_box = new TextBoxX();
            this.fax_box = new TextBoxX();
            this.phone_box = new TextBoxX();
            this.city_box = new TextBoxX();
            this.area_box = new TextBoxX();
            this.notes_box = new TextBoxX();
            this.labelX10 = new LabelX();
            this.labelX9 = new LabelX();
            this.labelX8 = new LabelX();
            this.labelX7 = new LabelX();
            this.labelX6 = new LabelX();
            this.labelX5 = new LabelX();
            this.address_box = new TextBoxX();
            this.number_box = new TextBoxX();
            this.title_box = new TextBoxX();
            this.labelX4 = new LabelX();
            this.labelX3 = new LabelX();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.labelX12);
            this.groupPanel2.Controls.Add(this.phone2_box);
            this.groupPanel2.Controls.Add(this.labelX11);
            this.groupPanel2.Controls.Add(this.mail_box);
            this.groupPanel2.Controls.Add(this.labelX2);
            this.groupPanel2.Controls.Add(this.zip_label);
            this.groupPanel2.Controls.Add(this.zip_box);
            this.groupPanel2.Controls.Add(this.labelX1);
            this.groupPanel2.Controls.Add(this.buttonX2);
            this.groupPanel2.Controls.Add(this.buttonX1);
            this.groupPanel2.Controls.Add(this.type_combo);
            this.groupPanel2.Controls.Add(this.website_box);
            this.groupPanel2.Controls.Add(this.fax_box);
            this.groupPanel2.Controls.Add(this.phone_box);
            this.groupPanel2.Controls.Add(this.city_box);
            this.groupPanel2.Controls.Add(this.area_box);
            this.groupPanel2.Controls.Add(this.notes_box);
            this.groupPanel2.Controls.Add(this.labelX10);
            this.groupPanel2.Controls.Add(this.labelX9);
            this.groupPanel2.Controls.Add(this.labelX8);
            this.groupPanel2.Controls.Add(this.labelX7);
            this.groupPanel2.Controls.Add(this.labelX6);
            this.groupPanel2.Controls.Add(this.labelX5);
            this.groupPanel2.Controls.Add(this.address_box);
            this.groupPanel2.Controls.Add(this.number_box);
            this.groupPanel2.Controls.Add(this.title_box);
            this.groupPanel2.Controls.Add(this.labelX4);
            this.groupPanel2.Controls.Add(this.labelX3);
            this.groupPanel2.Dock = DockStyle.Fill;
            this.groupPanel2.Location = new Point(0, 0);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new Size(697, 341);
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.TabIndex = 4;
            this.groupPanel2.Text = "Στοιχεία Φορέα";
            // 
            // labelX12
            // 
            this.labelX12.BackColor = Color.Transparent;
            this.labelX12.Location = new Point(378, 17);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new Size(62, 18);
            this.labelX12.TabIndex = 52;
            this.labelX12.Text = "Σημειώσεις";
            // 
            // phone2_box
            // 
            this.phone2_box.Border.Class = "TextBoxBorder";
            this.phone2_box.Location = new Point(262, 194);
            this.phone2_box.Name = "phone2_box";
            this.phone2_box.Size = new Size(110, 20);
            this.phone2_box.TabIndex = 8;
            // 
            // labelX11
            // 
            this.labelX11.BackColor = Color.Transparent;
            this.labelX11.Location = new Point(221, 194);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new Size(53, 23);
            this.labelX11.TabIndex = 50;
            this.labelX11.Text = "Τηλ. 2";
            // 
            // mail_box
            // 
            this.mail_box.Border.Class = "TextBoxBorder";
            this.mail_box.Location = new Point(262, 223);
            this.mail_box.Name = "mail_box";
            this.mail_box.Size = new Size(110, 20);
            this.mail_box.TabIndex = 10;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = Color.Transparent;
            this.labelX2.Location = new Point(221, 225);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new Size(42, 18);
            this.labelX2.TabIndex = 48;
            this.labelX2.Text = "E-mail";
            // 
            // zip_label
            // 
            this.zip_label.BackColor = Color.Transparent;
            this.zip_label.Location = new Point(247, 112);
            this.zip_label.Name = "zip_label";
            this.zip_label.Size = new Size(27, 16);
            this.zip_label.TabIndex = 47;
            this.zip_label.Text = "Τ.Κ.";
            // 
            // zip_box
            // 
            this.zip_box.Border.Class = "TextBoxBorder";
            this.zip_box.Location = new Point(280, 110);
            this.zip_box.Name = "zip_box";
            this.zip_box.Size = new Size(92, 20);
            this.zip_box.TabIndex = 4;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = Color.Transparent;
            this.labelX1.Location = new Point(13, 109);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(27, 16);
            this.labelX1.TabIndex = 45;
            this.labelX1.Text = "Αρ.";
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX2.Location = new Point(422, 289);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new Size(250, 23);
            this.buttonX2.TabIndex = 14;
            this.buttonX2.Text = "Αποθήκευση";
            this.buttonX2.Click += new EventHandler(this.buttonX2_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX1.Location = new Point(13, 285);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new Size(250, 23);
            this.buttonX1.TabIndex = 13;
            this.buttonX1.Text = "Ακύρωση";
            this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
            // 
            // type_combo
            // 
            this.type_combo.DisplayMember = "Text";
            this.type_combo.DrawMode = DrawMode.OwnerDrawFixed;
            this.type_combo.FormattingEnabled = true;
            this.type_combo.ItemHeight = 14;
            this.type_combo.Location = new Point(111, 17);
            this.type_combo.Name = "type_combo";
            this.type_combo.Size = new Size(261, 20);
            this.type_combo.TabIndex = 0;
            // 
            // website_box
            // 
            this.website_box.Border.Class = "TextBoxBorder";
            this.website_box.Location = new Point(111, 252);
            this.website_box.Name = "website_box";
            this.website_box.Size = new Size(261, 20);
            this.website_box.TabIndex = 11;
            // 
            // fax_box
            // 
            this.fax_box.Border.Class = "TextBoxBorder";
            this.fax_box.Location = new Point(111, 223);
            this.fax_box.Name = "fax_box";
            this.fax_box.Size = new Size(104, 20);
            this.fax_box.TabIndex = 9;
            // 
            // phone_box
            // 
            this.phone_box.Border.Class = "TextBoxBorder";
            this.phone_box.Location = new Point(111, 194);
            this.phone_box.Name = "phone_box";
            this.phone_box.Size = new Size(104, 20);
            this.phone_box.TabIndex = 7;
            // 
            // city_box
            // 
            this.city_box.Border.Class = "TextBoxBorder";
            this.city_box.Location = new Point(111, 165);
            this.city_box.Name = "city_box";
            this.city_box.Size = new Size(261, 20);
            this.city_box.TabIndex = 6;
            // 
            // area_box
            // 
            this.area_box.Border.Class = "TextBoxBorder";
            this.area_box.Location = new Point(111, 136);
            this.area_box.Name = "area_box";
            this.area_box.Size = new Size(261, 20);
            this.area_box.TabIndex = 5;
            // 
            // notes_box
            // 
            this.notes_box.Border.Class = "TextBoxBorder";
            this.notes_box.Location = new Point(442, 17);
            this.notes_box.Multiline = true;
            this.notes_box.Name = "notes_box";
            this.notes_box.ScrollBars = ScrollBars.Vertical;
            this.notes_box.Size = new Size(230, 244);
            this.notes_box.TabIndex = 12;
            // 
            // labelX10
            // 
            this.labelX10.BackColor = Color.Transparent;
            this.labelX10.Location = new Point(13, 254);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new Size(75, 23);
            this.labelX10.TabIndex = 14;
            this.labelX10.Text = "Ιστοσελίδα";
            // 
            // labelX9
            // 
            this.labelX9.BackColor = Color.Transparent;
            this.labelX9.Location = new Point(13, 225);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new Size(75, 23);
            this.labelX9.TabIndex = 13;
            this.labelX9.Text = "Φαξ";
            // 
            // labelX8
            // 
            this.labelX8.BackColor = Color.Transparent;
            this.labelX8.Location = new Point(13, 196);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new Size(75, 23);
            this.labelX8.TabIndex = 12;
            this.labelX8.Text = "Τηλέφωνο";
            // 
            // labelX7
            // 
            this.labelX7.BackColor = Color.Transparent;
            this.labelX7.Location = new Point(13, 167);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new Size(75, 23);
            this.labelX7.TabIndex = 11;
            this.labelX7.Text = "Πόλη";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = Color.Transparent;
            this.labelX6.Location = new Point(13, 138);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new Size(75, 23);
            this.labelX6.TabIndex = 10;
            this.labelX6.Text = "Περιοχή";
            // 
            // labelX5
            // 
            this.labelX5.BackColor = Color.Transparent;
            this.labelX5.Location = new Point(13, 79);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new Size(75, 23);
            this.labelX5.TabIndex = 9;
            this.labelX5.Text = "Διεύθυνση";
            // 
            // address_box
            // 
            this.address_box.Border.Class = "TextBoxBorder";
            this.address_box.Location = new Point(111, 78);
            this.address_box.Name = "address_box";
            this.address_box.Size = new Size(261, 20);
            this.address_box.TabIndex = 2;
            // 
            // number_box
            // 
            this.number_box.Border.Class = "TextBoxBorder";
            this.number_box.Location = new Point(111, 108);
            this.number_box.Name = "number_box";
            this.number_box.Size = new Size(58, 20);
            this.number_box.TabIndex = 3;
            // 
            // title_box
            // 
            this.title_box.Border.Class = "TextBoxBorder";
            this.title_box.Location = new Point(111, 49);
            this.title_box.Name = "title_box";
            this.title_box.Size = new Size(261, 20);
            this.title_box.TabIndex = 1;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = Color.Transparent;
            this.labelX4.Location = new Point(13, 46);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new Size(75, 23);
            this.labelX4.TabIndex = 4;
            this.labelX4.Text = "Τίτλος Φορέα";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = Color.Transparent;
            this.labelX3.Location = new Point(13, 17);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new Size(75, 23);
            this.labelX3.TabIndex = 3;
            this.labelX3.Text = "Είδος Φορέα";
            // 
            // institution_form
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(697, 341);
            this.Controls.Add(this.groupPanel2);
            this.Name = "institution_form";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "institution_form";
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
