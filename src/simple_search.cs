/*
 * A dialog that searches people by last name and lists the matches in a read-only grid. The
 * constructor fills the last-name combo with suggestions from people_list. The search button,
 * which Enter also triggers, builds a LIKE filter and binds the result of search_people to the
 * grid. Double-clicking a result opens that person's card in update mode. Every database use opens
 * its own DBWrapper connection and disconnects right after.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace PublicRelations
{
    public class simple_search : DevComponents.DotNetBar.Office2007Form
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx last_combo;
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
            this.last_combo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // groupPanel1
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.last_combo);
            this.groupPanel1.Controls.Add(this.buttonX1);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(800, 70);
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "Απλή Αναζήτηση";
            // labelX1
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(15, 12);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(75, 20);
            this.labelX1.Text = "Επώνυμο";
            // last_combo
            this.last_combo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.last_combo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.last_combo.DisplayMember = "Last";
            this.last_combo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.last_combo.FormattingEnabled = true;
            this.last_combo.ItemHeight = 14;
            this.last_combo.Location = new System.Drawing.Point(95, 12);
            this.last_combo.Name = "last_combo";
            this.last_combo.Size = new System.Drawing.Size(300, 20);
            this.last_combo.TabIndex = 0;
            // buttonX1
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonX1.Location = new System.Drawing.Point(420, 10);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(150, 24);
            this.buttonX1.TabIndex = 1;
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
            // simple_search
            this.AcceptButton = this.buttonX1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.groupPanel1);
            this.Name = "simple_search";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Απλή Αναζήτηση";
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        //--the last names as suggestions--//
        public simple_search()
        {
            InitializeComponent();
            DBWrapper KratisisDB = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            KratisisDB.Connect();
            last_combo.DataSource = KratisisDB.people_list();
            KratisisDB.Disconnect();
            // Clears the selection that binding makes, so the box starts empty instead of showing
            // the first name.
            last_combo.SelectedIndex = -1;
        }

        //--search by last name; an empty box lists everyone--//
        private void buttonX1_Click(object sender, System.EventArgs e)
        {
            string query_string = "";
            ArrayList values = new ArrayList();
            // With empty text, both the filter string and the value list stay empty. Typing Pap
            // gives Last LIKE @p0 with the value Pap%, which matches names that start with Pap.
            if (last_combo.Text != "")
            {
                query_string = "Last LIKE @p0";
                values.Add(last_combo.Text + "%");
            }
            DBWrapper KratisisDB = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            KratisisDB.Connect();
            gridControl1.DataSource = KratisisDB.search_people(query_string, values);
            KratisisDB.Disconnect();
        }

        //--opens the card of the double-clicked person--//
        private void gridView1_DoubleClick(object sender, System.EventArgs e)
        {
            // Reads Spcode from the focused row to pick the person whose card opens.
            kartela km = new kartela("update", Convert.ToInt32(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Spcode")));
            km.ShowDialog();
        }
    }
}
