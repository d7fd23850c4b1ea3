/*
 * A dialog for searching people by several prefix criteria at once. The constructor binds the
 * institution, profession and title combos, and only then subscribes to institution changes, which
 * from that point reload the section combo for the chosen institution. The search button, which
 * Enter also fires, turns every filled field into a LIKE clause. It passes the string and values
 * to xtra_people_search and binds the result to the read-only grid. Double-clicking a result opens
 * that person's card in update mode. Each database access opens and closes its own DBWrapper.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace PublicRelations
{
    public class xtra_people_search : DevComponents.DotNetBar.Office2007Form
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.TextBoxX last_box;
        private DevComponents.DotNetBar.Controls.TextBoxX first_box;
        private DevComponents.DotNetBar.Controls.TextBoxX city_box;
        private DevComponents.DotNetBar.Controls.ComboBoxEx institution_combo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx section_combo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx profession_combo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx title_combo;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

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
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.last_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.first_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.city_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.institution_combo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.section_combo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.profession_combo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.title_combo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // groupPanel1
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.labelX1, this.last_box, this.labelX2, this.first_box, this.labelX3, this.city_box,
                this.labelX4, this.institution_combo, this.labelX5, this.section_combo,
                this.labelX6, this.profession_combo, this.labelX7, this.title_combo, this.buttonX1});
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(900, 150);
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "Σύνθετη Αναζήτηση";
            // labelX1
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(15, 10);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(80, 20);
            this.labelX1.Text = "Επώνυμο";
            // last_box
            this.last_box.Border.Class = "TextBoxBorder";
            this.last_box.Location = new System.Drawing.Point(100, 10);
            this.last_box.Name = "last_box";
            this.last_box.Size = new System.Drawing.Size(250, 20);
            this.last_box.TabIndex = 0;
            // labelX2
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(15, 38);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(80, 20);
            this.labelX2.Text = "Όνομα";
            // first_box
            this.first_box.Border.Class = "TextBoxBorder";
            this.first_box.Location = new System.Drawing.Point(100, 38);
            this.first_box.Name = "first_box";
            this.first_box.Size = new System.Drawing.Size(250, 20);
            this.first_box.TabIndex = 1;
            // labelX3
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(15, 66);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(80, 20);
            this.labelX3.Text = "Πόλη";
            // city_box
            this.city_box.Border.Class = "TextBoxBorder";
            this.city_box.Location = new System.Drawing.Point(100, 66);
            this.city_box.Name = "city_box";
            this.city_box.Size = new System.Drawing.Size(250, 20);
            this.city_box.TabIndex = 2;
            // labelX4
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(380, 10);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(80, 20);
            this.labelX4.Text = "Ίδρυμα";
            // institution_combo
            this.institution_combo.DisplayMember = "Name";
            this.institution_combo.ValueMember = "Spcode";
            this.institution_combo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.institution_combo.FormattingEnabled = true;
            this.institution_combo.ItemHeight = 14;
            this.institution_combo.Location = new System.Drawing.Point(465, 10);
            this.institution_combo.Name = "institution_combo";
            this.institution_combo.Size = new System.Drawing.Size(250, 20);
            this.institution_combo.TabIndex = 3;
            // labelX5
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(380, 38);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(80, 20);
            this.labelX5.Text = "Τμήμα";
            // section_combo
            this.section_combo.DisplayMember = "Name";
            this.section_combo.ValueMember = "Spcode";
            this.section_combo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.section_combo.FormattingEnabled = true;
            this.section_combo.ItemHeight = 14;
            this.section_combo.Location = new System.Drawing.Point(465, 38);
            this.section_combo.Name = "section_combo";
            this.section_combo.Size = new System.Drawing.Size(250, 20);
            this.section_combo.TabIndex = 4;
            // labelX6
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(380, 66);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(80, 20);
            this.labelX6.Text = "Επάγγελμα";
            // profession_combo
            this.profession_combo.DisplayMember = "Name";
            this.profession_combo.ValueMember = "Spcode";
            this.profession_combo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.profession_combo.FormattingEnabled = true;
            this.profession_combo.ItemHeight = 14;
            this.profession_combo.Location = new System.Drawing.Point(465, 66);
            this.profession_combo.Name = "profession_combo";
            this.profession_combo.Size = new System.Drawing.Size(250, 20);
            this.profession_combo.TabIndex = 5;
            // labelX7
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(380, 94);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(80, 20);
            this.labelX7.Text = "Τίτλος";
            // title_combo
            this.title_combo.DisplayMember = "Name";
            this.title_combo.ValueMember = "Spcode";
            this.title_combo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.title_combo.FormattingEnabled = true;
            this.title_combo.ItemHeight = 14;
            this.title_combo.Location = new System.Drawing.Point(465, 94);
            this.title_combo.Name = "title_combo";
            this.title_combo.Size = new System.Drawing.Size(250, 20);
            this.title_combo.TabIndex = 6;
            // buttonX1
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonX1.Location = new System.Drawing.Point(100, 92);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(250, 24);
            this.buttonX1.TabIndex = 7;
            this.buttonX1.Text = "Αναζήτηση";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // gridControl1
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            // gridView1
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // xtra_people_search
            this.AcceptButton = this.buttonX1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.groupPanel1);
            this.Name = "xtra_people_search";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Σύνθετη Αναζήτηση";
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        //--load the lists of the criteria--//
        public xtra_people_search()
        {
            InitializeComponent();
            DBWrapper KratisisDB = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            KratisisDB.Connect();
            // One connection serves all three lists, and each combo is reset to no selection right
            // after binding so that no criterion starts filled.
            institution_combo.DataSource = KratisisDB.foreis_list();
            institution_combo.SelectedIndex = -1;
            profession_combo.DataSource = KratisisDB.profession_list();
            profession_combo.SelectedIndex = -1;
            title_combo.DataSource = KratisisDB.title_list();
            title_combo.SelectedIndex = -1;
            KratisisDB.Disconnect();
            // wired after binding, so binding the institutions loads no sections
            institution_combo.SelectedIndexChanged += new System.EventHandler(this.institution_combo_SelectedIndexChanged);
        }

        //--sections of the chosen institution--//
        private void institution_combo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            DBWrapper KratisisDB = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            KratisisDB.Connect();
            // The Spcode of the selected institution picks its sections, and the new list is then
            // left with nothing selected.
            section_combo.DataSource = KratisisDB.tmimata_list(Convert.ToInt32(institution_combo.SelectedValue));
            KratisisDB.Disconnect();
            section_combo.SelectedIndex = -1;
        }

        //--every filled criterion matches by prefix, joined with AND; none lists everyone--//
        private void buttonX1_Click(object sender, System.EventArgs e)
        {
            // Columns and boxes pair by index, so both arrays must keep the same order and length.
            string[] columns = { "Last", "First", "City", "Ssforeas", "Sssection", "Ssspecial", "Sstitle" };
            Control[] boxes = { last_box, first_box, city_box, institution_combo, section_combo, profession_combo, title_combo };
            string query_string = "";
            ArrayList values = new ArrayList();
            for (int i = 0; i < columns.Length; i++)
            {
                // Combos are tested by their displayed text, so a chosen institution, section,
                // profession or title contributes its name, not its Spcode.
                if (boxes[i].Text != "")
                {
                    if (query_string.Length > 0)
                        query_string += " AND ";
                    // Numbering by values.Count before the Add keeps parameter names consecutive
                    // across skipped fields. For example, Last Pap and City Ath give `Last` LIKE
                    // @p0 AND `City` LIKE @p1 with the values Pap% and Ath%.
                    query_string += "`" + columns[i] + "` LIKE @p" + values.Count;
                    values.Add(boxes[i].Text + "%");
                }
            }
            DBWrapper KratisisDB = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            KratisisDB.Connect();
            // The returned result replaces whatever the grid showed before.
            gridControl1.DataSource = KratisisDB.xtra_people_search(query_string, values);
            KratisisDB.Disconnect();
        }

        //--opens the card of the double-clicked person--//
        private void gridView1_DoubleClick(object sender, System.EventArgs e)
        {
            // The Spcode of the focused row identifies the person whose card opens.
            kartela km = new kartela("update", Convert.ToInt32(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Spcode")));
            km.ShowDialog();
        }
    }
}
