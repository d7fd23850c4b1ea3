/*
 * Form that adds or edits one book. The constructor binds the author list, clears its selection
 * and, in "update" mode, fills title and author from the stored row. Save packs the title and
 * author text into a list and passes it, with the mode and row kept from the constructor, to
 * book_operations. Each step opens and closes its own connection.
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
    public class book_form : Office2007Form
    {
        private IContainer components = null;
        private GroupPanel groupPanel1;
        private LabelX labelX1;
        private LabelX labelX2;
        private TextBoxX title_box;
        private ComboBoxEx author_combo;
        private ButtonX buttonX2;
        private ButtonX buttonX1;

        /// <summary>
        /// Passed straight to book_operations on save, so the same string that chose whether to
        /// load a row also chooses the database action.
        /// </summary>
        public string mode;
        /// <summary>
        /// Book key; books_grid passes the Spcode of the focused row.
        /// </summary>
        public int row;

        /// <summary>
        /// mode1 "update" loads book row1 into the fields. The author can be picked from the list
        /// or typed as a new one.
        /// </summary>
        public book_form(string mode1, int row1)
        {
            this.InitializeComponent();
            this.mode = mode1;
            this.row = row1;
            DBWrapper dbWrapper = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            dbWrapper.Connect();
            this.author_combo.DataSource = dbWrapper.author_list();
            this.author_combo.DisplayMember = "Author";
            this.author_combo.ValueMember = "Spcode";
            // Data binding selects the first author automatically, and -1 clears that, so a new
            // book starts with an empty author box.
            this.author_combo.SelectedIndex = -1;

            if (this.mode == "update")
            {
                // Only the first row of the result is read. A key that matches no book leaves Rows
                // empty, and Rows[0] throws.
                DataTable dataTable = dbWrapper.book_edit(this.row);
                this.title_box.Text = dataTable.Rows[0]["Title"].ToString();
                // Sets the displayed text rather than SelectedValue, so the stored author name is
                // matched by text, not by key.
                this.author_combo.Text = dataTable.Rows[0]["Author"].ToString();
            }
            dbWrapper.Disconnect();
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            // Title goes first and author second. Only their position tells the two strings apart
            // in the list.
            ArrayList arr = new ArrayList();
            arr.Add(this.title_box.Text);
            arr.Add(this.author_combo.Text);

            DBWrapper dbWrapper = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            dbWrapper.Connect();
            dbWrapper.book_operations(this.mode, this.row, arr);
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
            this.title_box = new TextBoxX();
            this.author_combo = new ComboBoxEx();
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
            this.groupPanel1.Controls.Add(this.title_box);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.author_combo);
            this.groupPanel1.Controls.Add(this.buttonX2);
            this.groupPanel1.Controls.Add(this.buttonX1);
            this.groupPanel1.Dock = DockStyle.Fill;
            this.groupPanel1.Location = new Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new Size(400, 150);
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "Στοιχεία Βιβλίου";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = Color.Transparent;
            this.labelX1.Location = new Point(13, 17);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(90, 23);
            this.labelX1.Text = "Τίτλος";
            // 
            // title_box
            // 
            this.title_box.Border.Class = "TextBoxBorder";
            this.title_box.Location = new Point(111, 17);
            this.title_box.Name = "title_box";
            this.title_box.Size = new Size(261, 20);
            this.title_box.TabIndex = 0;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = Color.Transparent;
            this.labelX2.Location = new Point(13, 46);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new Size(90, 23);
            this.labelX2.Text = "Συγγραφέας";
            // 
            // author_combo
            // 
            this.author_combo.DrawMode = DrawMode.OwnerDrawFixed;
            this.author_combo.FormattingEnabled = true;
            this.author_combo.ItemHeight = 14;
            this.author_combo.Location = new Point(111, 46);
            this.author_combo.Name = "author_combo";
            this.author_combo.Size = new Size(261, 20);
            this.author_combo.TabIndex = 1;
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX2.Location = new Point(202, 90);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new Size(170, 23);
            this.buttonX2.TabIndex = 3;
            this.buttonX2.Text = "Αποθήκευση";
            this.buttonX2.Click += new EventHandler(this.buttonX2_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX1.Location = new Point(13, 90);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new Size(170, 23);
            this.buttonX1.TabIndex = 2;
            this.buttonX1.Text = "Ακύρωση";
            this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
            // 
            // book_form
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 150);
            this.Controls.Add(this.groupPanel1);
            this.Name = "book_form";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Βιβλίο";
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
