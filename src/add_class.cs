/*
 * Dialog that takes one typed name and saves it. Save opens a DBWrapper with Program's static
 * connection settings, hands the connection and the box text to the virtual store, then
 * disconnects and closes. Cancel only closes. Subclasses change the stored kind by overriding
 * store and relabel the dialog through the protected panel and label.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PublicRelations
{
    public class add_class : Office2007Form
    {
        private IContainer components = null;
        /// <summary>
        /// These two are protected rather than private so that add_title can rename the caption and
        /// label in its own constructor.
        /// </summary>
        protected GroupPanel groupPanel1;
        protected LabelX labelX1;
        private TextBoxX name_box;
        private ButtonX buttonX2;
        private ButtonX buttonX1;

        public add_class()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Stores the typed name as a lesson category; add_title stores it as a title.
        /// </summary>
        internal virtual void store(DBWrapper dbWrapper, string name)
        {
            // Only the name comes from the form; the two zero arguments are passed unchanged.
            dbWrapper.lesson_operations("add", name, 0, 0);
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            DBWrapper dbWrapper = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            dbWrapper.Connect();
            // The call is virtual, so add_title's override runs here on the same open connection.
            // The text is passed as typed, and an empty box gives an empty string with no check.
            this.store(dbWrapper, this.name_box.Text);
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
            this.name_box = new TextBoxX();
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
            this.groupPanel1.Controls.Add(this.name_box);
            this.groupPanel1.Controls.Add(this.buttonX2);
            this.groupPanel1.Controls.Add(this.buttonX1);
            this.groupPanel1.Dock = DockStyle.Fill;
            this.groupPanel1.Location = new Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new Size(400, 120);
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
            this.groupPanel1.Text = "Κατηγορία Μαθήματος";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = Color.Transparent;
            this.labelX1.Location = new Point(13, 17);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(75, 23);
            this.labelX1.TabIndex = 3;
            this.labelX1.Text = "Μάθημα";
            // 
            // name_box
            // 
            this.name_box.Border.Class = "TextBoxBorder";
            this.name_box.Location = new Point(111, 17);
            this.name_box.Name = "name_box";
            this.name_box.Size = new Size(261, 20);
            this.name_box.TabIndex = 0;
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX2.Location = new Point(202, 60);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new Size(170, 23);
            this.buttonX2.TabIndex = 2;
            this.buttonX2.Text = "Αποθήκευση";
            this.buttonX2.Click += new EventHandler(this.buttonX2_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX1.Location = new Point(13, 60);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new Size(170, 23);
            this.buttonX1.TabIndex = 1;
            this.buttonX1.Text = "Ακύρωση";
            this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
            // 
            // add_class
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 120);
            this.Controls.Add(this.groupPanel1);
            this.Name = "add_class";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Κατηγορία Μαθήματος";
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
