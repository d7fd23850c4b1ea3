/*
 * Contact card form: the constructor fills the institution, profession and title lists and, when
 * mode is "update", loads the person given by row into the boxes and into the lessons, orders and
 * events grids. Choosing an institution reloads its sections. Saving packs every box, plus the
 * loaded columns the card has no box for, into one positional list for contact_operations. The
 * right panel edits lessons in place and opens order and event dialogs, and after each change
 * load_lists rebinds all three grids. Every database step opens and disconnects its own DBWrapper.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace PublicRelations
{
    public class kartela : DevComponents.DotNetBar.Office2007Form
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private DevComponents.DotNetBar.ButtonX buttonX4;
        private DevComponents.DotNetBar.ButtonX buttonX5;
        private DevComponents.DotNetBar.ButtonX buttonX6;
        private DevComponents.DotNetBar.ButtonX buttonX7;
        private DevComponents.DotNetBar.Controls.ComboBoxEx institution_combo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx section_combo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx profession_combo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx title_combo;
        private DevComponents.DotNetBar.Controls.TextBoxX last_box;
        private DevComponents.DotNetBar.Controls.TextBoxX first_box;
        private DevComponents.DotNetBar.Controls.TextBoxX thesi_box;
        private DevComponents.DotNetBar.Controls.TextBoxX address_box;
        private DevComponents.DotNetBar.Controls.TextBoxX number_box;
        private DevComponents.DotNetBar.Controls.TextBoxX city_box;
        private DevComponents.DotNetBar.Controls.TextBoxX area_box;
        private DevComponents.DotNetBar.Controls.TextBoxX zip_box;
        private DevComponents.DotNetBar.Controls.TextBoxX phone_box;
        private DevComponents.DotNetBar.Controls.TextBoxX phone2_box;
        private DevComponents.DotNetBar.Controls.TextBoxX mobile_box;
        private DevComponents.DotNetBar.Controls.TextBoxX fax_box;
        private DevComponents.DotNetBar.Controls.TextBoxX mail_box;
        private DevComponents.DotNetBar.Controls.TextBoxX notes_box;
        private DevComponents.DotNetBar.Controls.TextBoxX lesson_box;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevExpress.XtraGrid.GridControl lessons_grid;
        private DevExpress.XtraGrid.Views.Grid.GridView lessons_view;
        private DevExpress.XtraGrid.GridControl orders_grid;
        private DevExpress.XtraGrid.Views.Grid.GridView orders_view;
        private DevExpress.XtraGrid.GridControl events_grid;
        private DevExpress.XtraGrid.Views.Grid.GridView events_view;
        /// <summary>
        /// Only the value "update" is tested here: it loads the person and enables the right panel,
        /// and any other value is treated as a new contact; it is also handed on unchanged to
        /// contact_operations.
        /// </summary>
        public string mode;
        /// <summary>
        /// Key of the person, passed to person_data, to the three grid queries, to
        /// contact_operations and to the lesson, order and event calls.
        /// </summary>
        public int row;
        // the loaded person; its columns without a box are saved back unchanged
        private DataTable person;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four combos show Name and carry Spcode as their value, which the constructor relies
        /// on when it sets only DataSource. The left panel holds the contact fields in 28-pixel
        /// steps. The right panel fills the rest with three read-only grids, and double-click is
        /// wired only for the orders and events views.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX4 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX5 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX6 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX7 = new DevComponents.DotNetBar.ButtonX();
            this.institution_combo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.section_combo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.profession_combo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.title_combo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.last_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.first_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.thesi_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.address_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.number_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.city_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.area_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.zip_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.phone_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.phone2_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.mobile_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.fax_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.mail_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.notes_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lesson_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.lessons_grid = new DevExpress.XtraGrid.GridControl();
            this.lessons_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.orders_grid = new DevExpress.XtraGrid.GridControl();
            this.orders_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.events_grid = new DevExpress.XtraGrid.GridControl();
            this.events_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupPanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // groupPanel1
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.labelX1, this.institution_combo, this.labelX2, this.section_combo,
                this.labelX3, this.profession_combo, this.labelX4, this.title_combo,
                this.labelX5, this.last_box, this.labelX6, this.first_box,
                this.labelX7, this.thesi_box, this.labelX8, this.address_box,
                this.labelX9, this.number_box, this.labelX10, this.city_box,
                this.labelX11, this.area_box, this.labelX12, this.zip_box,
                this.labelX13, this.phone_box, this.labelX14, this.phone2_box,
                this.labelX15, this.mobile_box, this.labelX16, this.fax_box,
                this.labelX17, this.mail_box, this.labelX18, this.notes_box,
                this.buttonX1, this.buttonX2});
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(390, 640);
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "Στοιχεία Επαφής";
            // labelX1
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(15, 10);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(90, 20);
            this.labelX1.Text = "Ίδρυμα";
            // institution_combo
            this.institution_combo.DisplayMember = "Name";
            this.institution_combo.ValueMember = "Spcode";
            this.institution_combo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.institution_combo.FormattingEnabled = true;
            this.institution_combo.ItemHeight = 14;
            this.institution_combo.Location = new System.Drawing.Point(110, 10);
            this.institution_combo.Name = "institution_combo";
            this.institution_combo.Size = new System.Drawing.Size(260, 20);
            this.institution_combo.TabIndex = 0;
            // labelX2
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(15, 38);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(90, 20);
            this.labelX2.Text = "Τμήμα";
            // section_combo
            this.section_combo.DisplayMember = "Name";
            this.section_combo.ValueMember = "Spcode";
            this.section_combo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.section_combo.FormattingEnabled = true;
            this.section_combo.ItemHeight = 14;
            this.section_combo.Location = new System.Drawing.Point(110, 38);
            this.section_combo.Name = "section_combo";
            this.section_combo.Size = new System.Drawing.Size(260, 20);
            this.section_combo.TabIndex = 1;
            // labelX3
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(15, 66);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(90, 20);
            this.labelX3.Text = "Επάγγελμα";
            // profession_combo
            this.profession_combo.DisplayMember = "Name";
            this.profession_combo.ValueMember = "Spcode";
            this.profession_combo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.profession_combo.FormattingEnabled = true;
            this.profession_combo.ItemHeight = 14;
            this.profession_combo.Location = new System.Drawing.Point(110, 66);
            this.profession_combo.Name = "profession_combo";
            this.profession_combo.Size = new System.Drawing.Size(260, 20);
            this.profession_combo.TabIndex = 2;
            // labelX4
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(15, 94);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(90, 20);
            this.labelX4.Text = "Τίτλος";
            // title_combo
            this.title_combo.DisplayMember = "Name";
            this.title_combo.ValueMember = "Spcode";
            this.title_combo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.title_combo.FormattingEnabled = true;
            this.title_combo.ItemHeight = 14;
            this.title_combo.Location = new System.Drawing.Point(110, 94);
            this.title_combo.Name = "title_combo";
            this.title_combo.Size = new System.Drawing.Size(260, 20);
            this.title_combo.TabIndex = 3;
            // labelX5
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(15, 122);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(90, 20);
            this.labelX5.Text = "Επώνυμο";
            // last_box
            this.last_box.Border.Class = "TextBoxBorder";
            this.last_box.Location = new System.Drawing.Point(110, 122);
            this.last_box.Name = "last_box";
            this.last_box.Size = new System.Drawing.Size(260, 20);
            this.last_box.TabIndex = 4;
            // labelX6
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(15, 150);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(90, 20);
            this.labelX6.Text = "Όνομα";
            // first_box
            this.first_box.Border.Class = "TextBoxBorder";
            this.first_box.Location = new System.Drawing.Point(110, 150);
            this.first_box.Name = "first_box";
            this.first_box.Size = new System.Drawing.Size(260, 20);
            this.first_box.TabIndex = 5;
            // labelX7
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(15, 178);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(90, 20);
            this.labelX7.Text = "Θέση";
            // thesi_box
            this.thesi_box.Border.Class = "TextBoxBorder";
            this.thesi_box.Location = new System.Drawing.Point(110, 178);
            this.thesi_box.Name = "thesi_box";
            this.thesi_box.Size = new System.Drawing.Size(260, 20);
            this.thesi_box.TabIndex = 6;
            // labelX8
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(15, 206);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(90, 20);
            this.labelX8.Text = "Διεύθυνση";
            // address_box
            this.address_box.Border.Class = "TextBoxBorder";
            this.address_box.Location = new System.Drawing.Point(110, 206);
            this.address_box.Name = "address_box";
            this.address_box.Size = new System.Drawing.Size(260, 20);
            this.address_box.TabIndex = 7;
            // labelX9
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(15, 234);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(90, 20);
            this.labelX9.Text = "Αριθμός";
            // number_box
            this.number_box.Border.Class = "TextBoxBorder";
            this.number_box.Location = new System.Drawing.Point(110, 234);
            this.number_box.Name = "number_box";
            this.number_box.Size = new System.Drawing.Size(85, 20);
            this.number_box.TabIndex = 8;
            // labelX10
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.Location = new System.Drawing.Point(15, 262);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(90, 20);
            this.labelX10.Text = "Πόλη";
            // city_box
            this.city_box.Border.Class = "TextBoxBorder";
            this.city_box.Location = new System.Drawing.Point(110, 262);
            this.city_box.Name = "city_box";
            this.city_box.Size = new System.Drawing.Size(260, 20);
            this.city_box.TabIndex = 9;
            // labelX11
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(15, 290);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(90, 20);
            this.labelX11.Text = "Περιοχή";
            // area_box
            this.area_box.Border.Class = "TextBoxBorder";
            this.area_box.Location = new System.Drawing.Point(110, 290);
            this.area_box.Name = "area_box";
            this.area_box.Size = new System.Drawing.Size(260, 20);
            this.area_box.TabIndex = 10;
            // labelX12
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.Location = new System.Drawing.Point(15, 318);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(90, 20);
            this.labelX12.Text = "Τ.Κ";
            // zip_box
            this.zip_box.Border.Class = "TextBoxBorder";
            this.zip_box.Location = new System.Drawing.Point(110, 318);
            this.zip_box.Name = "zip_box";
            this.zip_box.Size = new System.Drawing.Size(85, 20);
            this.zip_box.TabIndex = 11;
            // labelX13
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.Location = new System.Drawing.Point(15, 346);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(90, 20);
            this.labelX13.Text = "Τηλέφωνο";
            // phone_box
            this.phone_box.Border.Class = "TextBoxBorder";
            this.phone_box.Location = new System.Drawing.Point(110, 346);
            this.phone_box.Name = "phone_box";
            this.phone_box.Size = new System.Drawing.Size(260, 20);
            this.phone_box.TabIndex = 12;
            // labelX14
            this.labelX14.BackColor = System.Drawing.Color.Transparent;
            this.labelX14.Location = new System.Drawing.Point(15, 374);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(90, 20);
            this.labelX14.Text = "Τηλέφωνο 2";
            // phone2_box
            this.phone2_box.Border.Class = "TextBoxBorder";
            this.phone2_box.Location = new System.Drawing.Point(110, 374);
            this.phone2_box.Name = "phone2_box";
            this.phone2_box.Size = new System.Drawing.Size(260, 20);
            this.phone2_box.TabIndex = 13;
            // labelX15
            this.labelX15.BackColor = System.Drawing.Color.Transparent;
            this.labelX15.Location = new System.Drawing.Point(15, 402);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(90, 20);
            this.labelX15.Text = "Κινητό";
            // mobile_box
            this.mobile_box.Border.Class = "TextBoxBorder";
            this.mobile_box.Location = new System.Drawing.Point(110, 402);
            this.mobile_box.Name = "mobile_box";
            this.mobile_box.Size = new System.Drawing.Size(260, 20);
            this.mobile_box.TabIndex = 14;
            // labelX16
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.Location = new System.Drawing.Point(15, 430);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(90, 20);
            this.labelX16.Text = "Φαξ";
            // fax_box
            this.fax_box.Border.Class = "TextBoxBorder";
            this.fax_box.Location = new System.Drawing.Point(110, 430);
            this.fax_box.Name = "fax_box";
            this.fax_box.Size = new System.Drawing.Size(260, 20);
            this.fax_box.TabIndex = 15;
            // labelX17
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.Location = new System.Drawing.Point(15, 458);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(90, 20);
            this.labelX17.Text = "E-Mail";
            // mail_box
            this.mail_box.Border.Class = "TextBoxBorder";
            this.mail_box.Location = new System.Drawing.Point(110, 458);
            this.mail_box.Name = "mail_box";
            this.mail_box.Size = new System.Drawing.Size(260, 20);
            this.mail_box.TabIndex = 16;
            // labelX18
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            this.labelX18.Location = new System.Drawing.Point(15, 486);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(90, 20);
            this.labelX18.Text = "Σημειώσεις";
            // notes_box
            this.notes_box.Border.Class = "TextBoxBorder";
            this.notes_box.Location = new System.Drawing.Point(110, 486);
            this.notes_box.Multiline = true;
            this.notes_box.Name = "notes_box";
            this.notes_box.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.notes_box.Size = new System.Drawing.Size(260, 70);
            this.notes_box.TabIndex = 17;
            // buttonX1
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonX1.Location = new System.Drawing.Point(15, 572);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(170, 24);
            this.buttonX1.TabIndex = 19;
            this.buttonX1.Text = "Ακύρωση";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // buttonX2
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonX2.Location = new System.Drawing.Point(200, 572);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(170, 24);
            this.buttonX2.TabIndex = 18;
            this.buttonX2.Text = "Αποθήκευση";
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            // groupPanel2
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.labelX19, this.lesson_box, this.buttonX3, this.buttonX4, this.buttonX5, this.lessons_grid,
                this.labelX20, this.buttonX6, this.orders_grid,
                this.labelX21, this.buttonX7, this.events_grid});
            this.groupPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanel2.Location = new System.Drawing.Point(390, 0);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(610, 640);
            this.groupPanel2.TabIndex = 1;
            this.groupPanel2.Text = "Μαθήματα, Παραγγελίες, Γεγονότα";
            // labelX19
            this.labelX19.BackColor = System.Drawing.Color.Transparent;
            this.labelX19.Location = new System.Drawing.Point(10, 10);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(70, 20);
            this.labelX19.Text = "Μάθημα";
            // lesson_box
            this.lesson_box.Border.Class = "TextBoxBorder";
            this.lesson_box.Location = new System.Drawing.Point(80, 10);
            this.lesson_box.Name = "lesson_box";
            this.lesson_box.Size = new System.Drawing.Size(220, 20);
            this.lesson_box.TabIndex = 0;
            // buttonX3
            this.buttonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX3.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonX3.Location = new System.Drawing.Point(310, 8);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Size = new System.Drawing.Size(90, 24);
            this.buttonX3.TabIndex = 1;
            this.buttonX3.Text = "Προσθήκη";
            this.buttonX3.Click += new System.EventHandler(this.buttonX3_Click);
            // buttonX4
            this.buttonX4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX4.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonX4.Location = new System.Drawing.Point(405, 8);
            this.buttonX4.Name = "buttonX4";
            this.buttonX4.Size = new System.Drawing.Size(95, 24);
            this.buttonX4.TabIndex = 2;
            this.buttonX4.Text = "Μετονομασία";
            this.buttonX4.Click += new System.EventHandler(this.buttonX4_Click);
            // buttonX5
            this.buttonX5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX5.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonX5.Location = new System.Drawing.Point(505, 8);
            this.buttonX5.Name = "buttonX5";
            this.buttonX5.Size = new System.Drawing.Size(90, 24);
            this.buttonX5.TabIndex = 3;
            this.buttonX5.Text = "Διαγραφή";
            this.buttonX5.Click += new System.EventHandler(this.buttonX5_Click);
            // lessons_grid
            this.lessons_grid.Location = new System.Drawing.Point(10, 40);
            this.lessons_grid.MainView = this.lessons_view;
            this.lessons_grid.Name = "lessons_grid";
            this.lessons_grid.Size = new System.Drawing.Size(585, 140);
            this.lessons_grid.TabIndex = 4;
            this.lessons_grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.lessons_view });
            // lessons_view
            this.lessons_view.GridControl = this.lessons_grid;
            this.lessons_view.Name = "lessons_view";
            this.lessons_view.OptionsBehavior.Editable = false;
            // labelX20
            this.labelX20.BackColor = System.Drawing.Color.Transparent;
            this.labelX20.Location = new System.Drawing.Point(10, 195);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(120, 20);
            this.labelX20.Text = "Παραγγελίες";
            // buttonX6
            this.buttonX6.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX6.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonX6.Location = new System.Drawing.Point(445, 191);
            this.buttonX6.Name = "buttonX6";
            this.buttonX6.Size = new System.Drawing.Size(150, 24);
            this.buttonX6.TabIndex = 5;
            this.buttonX6.Text = "Νέα Παραγγελία";
            this.buttonX6.Click += new System.EventHandler(this.buttonX6_Click);
            // orders_grid
            this.orders_grid.Location = new System.Drawing.Point(10, 222);
            this.orders_grid.MainView = this.orders_view;
            this.orders_grid.Name = "orders_grid";
            this.orders_grid.Size = new System.Drawing.Size(585, 160);
            this.orders_grid.TabIndex = 6;
            this.orders_grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.orders_view });
            // orders_view
            this.orders_view.GridControl = this.orders_grid;
            this.orders_view.Name = "orders_view";
            this.orders_view.OptionsBehavior.Editable = false;
            this.orders_view.DoubleClick += new System.EventHandler(this.orders_view_DoubleClick);
            // labelX21
            this.labelX21.BackColor = System.Drawing.Color.Transparent;
            this.labelX21.Location = new System.Drawing.Point(10, 397);
            this.labelX21.Name = "labelX21";
            this.labelX21.Size = new System.Drawing.Size(120, 20);
            this.labelX21.Text = "Γεγονότα";
            // buttonX7
            this.buttonX7.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX7.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonX7.Location = new System.Drawing.Point(445, 393);
            this.buttonX7.Name = "buttonX7";
            this.buttonX7.Size = new System.Drawing.Size(150, 24);
            this.buttonX7.TabIndex = 7;
            this.buttonX7.Text = "Νέο Γεγονός";
            this.buttonX7.Click += new System.EventHandler(this.buttonX7_Click);
            // events_grid
            this.events_grid.Location = new System.Drawing.Point(10, 424);
            this.events_grid.MainView = this.events_view;
            this.events_grid.Name = "events_grid";
            this.events_grid.Size = new System.Drawing.Size(585, 172);
            this.events_grid.TabIndex = 8;
            this.events_grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.events_view });
            // events_view
            this.events_view.GridControl = this.events_grid;
            this.events_view.Name = "events_view";
            this.events_view.OptionsBehavior.Editable = false;
            this.events_view.DoubleClick += new System.EventHandler(this.events_view_DoubleClick);
            // kartela
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.groupPanel1);
            this.Name = "kartela";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Καρτέλα Επαφής";
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        //--load the lists, and in update mode the person--//
        public kartela(string mode1, int row1)
        {
            InitializeComponent();
            mode = mode1;
            row = row1;
            DBWrapper KratisisDB = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            KratisisDB.Connect();
            institution_combo.DataSource = KratisisDB.foreis_list();
            // Clearing right after binding leaves nothing chosen, since binding would otherwise
            // select an entry.
            institution_combo.SelectedIndex = -1;
            profession_combo.DataSource = KratisisDB.profession_list();
            profession_combo.SelectedIndex = -1;
            title_combo.DataSource = KratisisDB.title_list();
            title_combo.SelectedIndex = -1;
            // wired after binding, so binding the institutions loads no sections
            institution_combo.SelectedIndexChanged += new System.EventHandler(this.institution_combo_SelectedIndexChanged);
            // A new contact gets an empty table, so kept() yields "" for every column the card has
            // no box for.
            person = mode == "update" ? KratisisDB.person_data(row) : new DataTable();
            KratisisDB.Disconnect();
            // Lessons, orders and events need a saved person, through row and person.Rows[0], so
            // the right panel stays disabled for a new contact.
            groupPanel2.Enabled = mode == "update";
            if (mode == "update")
            {
                DataRow p = person.Rows[0];
                // Order matters: setting the institution fires the handler, which rebinds and
                // clears the section list. The section is therefore set after it, so that it is
                // looked up among that institution's sections.
                institution_combo.SelectedValue = p["Spforeas"];
                section_combo.SelectedValue = p["Spsection"];
                profession_combo.SelectedValue = p["Spspecial"];
                title_combo.SelectedValue = p["Sptitle"];
                last_box.Text = p["Last"].ToString();
                first_box.Text = p["First"].ToString();
                thesi_box.Text = p["Thesi"].ToString();
                address_box.Text = p["Address"].ToString();
                number_box.Text = p["Number"].ToString();
                city_box.Text = p["City"].ToString();
                area_box.Text = p["Area"].ToString();
                zip_box.Text = p["Zip"].ToString();
                phone_box.Text = p["Phone"].ToString();
                // Column and box names differ here: Phone1 fills phone2_box and Mem1 fills
                // notes_box; the save writes them back by position, not by name.
                phone2_box.Text = p["Phone1"].ToString();
                mobile_box.Text = p["Mobile"].ToString();
                fax_box.Text = p["Fax"].ToString();
                mail_box.Text = p["Email"].ToString();
                notes_box.Text = p["Mem1"].ToString();
                load_lists();
            }
        }

        //--lessons, orders and events of the person--//
        private void load_lists()
        {
            // Rebinds all three grids from fresh queries; it runs after every lesson, order or
            // event change.
            DBWrapper KratisisDB = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            KratisisDB.Connect();
            lessons_grid.DataSource = KratisisDB.get_lesson(row);
            orders_grid.DataSource = KratisisDB.get_orders(row);
            events_grid.DataSource = KratisisDB.get_events(row);
            KratisisDB.Disconnect();
        }

        //--sections of the chosen institution--//
        private void institution_combo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            DBWrapper KratisisDB = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            KratisisDB.Connect();
            // Each change rebinds the section list to the chosen institution, so any section
            // picked earlier is dropped.
            section_combo.DataSource = KratisisDB.tmimata_list(Convert.ToInt32(institution_combo.SelectedValue));
            KratisisDB.Disconnect();
            // Cleared after binding so that no section is preselected for the new institution.
            section_combo.SelectedIndex = -1;
        }

        //--save data function--//
        private void buttonX2_Click(object sender, System.EventArgs e)
        {
            // the order of contact_operations' columns
            ArrayList updateArrayList = new ArrayList();
            // First the Spcode values of institution, profession and title, then Spsist, then
            // section. Next come the displayed texts of the same four lists, this time without
            // Spsist.
            updateArrayList.Add(institution_combo.SelectedValue);
            updateArrayList.Add(profession_combo.SelectedValue);
            updateArrayList.Add(title_combo.SelectedValue);
            // Spsist has no control on the card; the loaded value is sent back as it was.
            updateArrayList.Add(kept("Spsist"));
            updateArrayList.Add(section_combo.SelectedValue);
            updateArrayList.Add(institution_combo.Text);
            updateArrayList.Add(profession_combo.Text);
            updateArrayList.Add(title_combo.Text);
            updateArrayList.Add(section_combo.Text);
            updateArrayList.Add(last_box.Text);
            updateArrayList.Add(first_box.Text);
            updateArrayList.Add(address_box.Text);
            updateArrayList.Add(number_box.Text);
            updateArrayList.Add(city_box.Text);
            updateArrayList.Add(area_box.Text);
            updateArrayList.Add(zip_box.Text);
            updateArrayList.Add(phone_box.Text);
            updateArrayList.Add(phone2_box.Text);
            updateArrayList.Add(mobile_box.Text);
            updateArrayList.Add(fax_box.Text);
            updateArrayList.Add(mail_box.Text);
            updateArrayList.Add(notes_box.Text);
            // Thesi goes last among the texts, though its box sits third on the card.
            updateArrayList.Add(thesi_box.Text);
            // Adds 25 pass-through columns: A1 to A20, then ALX01 to ALX05, giving 48 values in
            // all (5 codes, 4 names, 14 texts, 25 kept).
            for (int i = 1; i <= 20; i++)
                updateArrayList.Add(kept("A" + i));
            for (int i = 1; i <= 5; i++)
                updateArrayList.Add(kept("ALX0" + i));

            DBWrapper KratisisDB = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            KratisisDB.Connect();
            KratisisDB.contact_operations(mode, row, updateArrayList);
            KratisisDB.Disconnect();
            // The card closes without reloading; whoever opened it must refresh its own view.
            this.Close();
        }

        //--a loaded value the card has no box for; empty for a new contact--//
        private object kept(string column)
        {
            // A DBNull in the loaded row is passed on as it is; "" is used only when there is no
            // loaded row.
            return person.Rows.Count > 0 ? person.Rows[0][column] : "";
        }

        //--close button--//
        private void buttonX1_Click(object sender, System.EventArgs e)
        { this.Close(); }

        //--lessons: add, rename and delete the focused one--//
        private void buttonX3_Click(object sender, System.EventArgs e)
        { lesson("insert"); }

        private void buttonX4_Click(object sender, System.EventArgs e)
        { lesson("update"); }

        private void buttonX5_Click(object sender, System.EventArgs e)
        { lesson("delete"); }

        /// <summary>
        /// All three modes send the lesson box text, the person's row and the Spcode of the focused
        /// lesson. The box is then cleared and the grids reloaded so the change shows.
        /// </summary>
        private void lesson(string lesson_mode)
        {
            DBWrapper KratisisDB = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            KratisisDB.Connect();
            KratisisDB.lesson_operations(lesson_mode, lesson_box.Text, row,
                Convert.ToInt32(lessons_view.GetRowCellValue(lessons_view.FocusedRowHandle, "Spcode")));
            KratisisDB.Disconnect();
            lesson_box.Text = "";
            load_lists();
        }

        private string person_name()
        {
            // Joins the loaded last and first names with one space; for example, Last "A" and
            // First "B" give "A B". It reads the loaded row, not the boxes.
            return person.Rows[0]["Last"] + " " + person.Rows[0]["First"];
        }

        //--new order--//
        private void buttonX6_Click(object sender, System.EventArgs e)
        {
            // The institution comes from the loaded row, not from institution_combo, so an unsaved
            // change of institution is not passed to the order.
            order ord = new order("add", 0, row, person_name(), Convert.ToInt32(person.Rows[0]["Spforeas"]));
            // ShowDialog blocks until the order dialog closes, so the reload that follows sees
            // what it saved.
            ord.ShowDialog();
            load_lists();
        }

        //--new event--//
        private void buttonX7_Click(object sender, System.EventArgs e)
        {
            event_form ev = new event_form("insert", 0, row, person_name());
            ev.ShowDialog();
            load_lists();
        }

        private void orders_view_DoubleClick(object sender, System.EventArgs e)
        {
            // Opens the focused order by its Spcode; the name and institution are passed as "" and
            // 0 in this mode.
            order ord = new order("update", Convert.ToInt32(orders_view.GetRowCellValue(orders_view.FocusedRowHandle, "Spcode")), row, "", 0);
            // If the order form was already disposed while it was being built, it is not shown;
            // the grids are reloaded either way.
            if (!ord.IsDisposed) ord.ShowDialog();
            load_lists();
        }

        private void events_view_DoubleClick(object sender, System.EventArgs e)
        {
            // Opens the focused event by its Spcode; unlike the order call, the person's name is
            // passed for updates as well.
            event_form ev = new event_form("update", Convert.ToInt32(events_view.GetRowCellValue(events_view.FocusedRowHandle, "Spcode")), row, person_name());
            ev.ShowDialog();
            load_lists();
        }
    }
}
