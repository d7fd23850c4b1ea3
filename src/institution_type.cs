/*
 * Dialog that adds or renames an institution type. The constructor fills the combo from the
 * database, showing Type with Spcode as the value. Picking an entry stores its Spcode in type_id,
 * and saving then writes the combo's text: an insert while type_id is 0, otherwise an update of
 * that Spcode. Each database step opens its own DBWrapper and disconnects before going on.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PublicRelations
{
    public class institution_type : Office2007Form
    {
        private IContainer components = null;
        private GroupPanel groupPanel1;
        private LabelX labelX1;
        private ComboBoxEx type_combo;
        private ButtonX buttonX2;
        private ButtonX buttonX1;

        // Spcode of the type chosen in the list; 0 means the text typed is a new type.
        public int type_id;

        public institution_type()
        {
            this.InitializeComponent();
            DBWrapper dbWrapper = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            dbWrapper.Connect();
            this.type_combo.DataSource = dbWrapper.institution_types();
            this.type_combo.DisplayMember = "Type";
            this.type_combo.ValueMember = "Spcode";
            // Clearing the selection leaves the box empty and type_id at 0, so saving without ever
            // picking an entry inserts.
            this.type_combo.SelectedIndex = -1;
            // Attached after binding, which selects items on its own; only the user's choice counts.
            this.type_combo.SelectedIndexChanged += new EventHandler(this.type_combo_SelectedIndexChanged);
            dbWrapper.Disconnect();
        }

        private void type_combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Typing over a chosen type may clear the selection; the chosen Spcode is kept, so
            // the save renames it.
            if (this.type_combo.SelectedIndex != -1)
                this.type_id = int.Parse(this.type_combo.SelectedValue.ToString());
        }

        /// <summary>
        /// Example: pick the entry with Spcode 7, change its text and save, and type 7 is updated
        /// with the new text; type a name without picking anything, and it is inserted with id 0.
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            DBWrapper dbWrapper = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            dbWrapper.Connect();
            if (this.type_id == 0)
                dbWrapper.institution_operations("insert", 0, this.type_combo.Text);
            else
                dbWrapper.institution_operations("update", this.type_id, this.type_combo.Text);
            dbWrapper.Disconnect();
            // The form closes after either write; a caller can still read type_id, which stays 0
            // after an insert.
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
        /// Lays out the label and combo on top, with cancel on the left and save on the right, in a
        /// panel that fills the 400x120 client area; only the two button clicks are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupPanel1 = new GroupPanel();
            this.labelX1 = new LabelX();
            this.type_combo = new ComboBoxEx();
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
            this.groupPanel1.Controls.Add(this.type_combo);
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
            this.groupPanel1.Text = "Είδος Φορέα";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = Color.Transparent;
            this.labelX1.Location = new Point(13, 17);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(75, 23);
            this.labelX1.TabIndex = 3;
            this.labelX1.Text = "Είδος Φορέα";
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
            // institution_type
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 120);
            this.Controls.Add(this.groupPanel1);
            this.Name = "institution_type";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Είδος Φορέα";
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
