/*
 * Runs an order search form. The search button turns each filled-in criteria box into a LIKE
 * condition, joins them with AND, passes that string to DBWrapper.search_orders and shows the
 * returned table in an order_search_grid that sits in a hidden panel. The constructor loads the
 * author and institution lists, and choosing an institution reloads the section list for it. Print
 * and export appear only after a search returns rows; both wrap the same grid in a DevExpress
 * printable link, one for a landscape A4 preview and one for an .xls file on the desktop that is
 * then opened. Each database step opens its own DBWrapper connection and disconnects afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevExpress.XtraGrid.Views.Base;
using System.Diagnostics;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using System.Drawing.Printing;
using MySql.Data.MySqlClient;

namespace PublicRelations
{
	public class search_orders : DevComponents.DotNetBar.Office2007Form
	{
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
		private DevComponents.DotNetBar.LabelX labelX7;
		private DevComponents.DotNetBar.LabelX labelX6;
		private DevComponents.DotNetBar.LabelX labelX5;
		private DevComponents.DotNetBar.LabelX labelX4;
		private DevComponents.DotNetBar.LabelX labelX3;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.ButtonX buttonX1;
		private DevComponents.DotNetBar.Controls.TextBoxX category_box;
		private DevComponents.DotNetBar.Controls.TextBoxX fek_box;
		private DevComponents.DotNetBar.Controls.TextBoxX year_box;
		private DevComponents.DotNetBar.Controls.ComboBoxEx section_box;
		private DevComponents.DotNetBar.Controls.ComboBoxEx inst_box;
		private DevComponents.DotNetBar.Controls.TextBoxX da_box;
		private System.Windows.Forms.Panel panel1;
		private DevComponents.DotNetBar.Bar bar1;
		private DevComponents.DotNetBar.LabelItem labelItem1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Gates the institution handler; it stays false while the constructor binds inst_box, so
		/// binding the list does not trigger a section lookup.
		/// </summary>
		public bool editable;
		/// <summary>
		/// Created in the constructor rather than the designer; its gridControl1 and gridView1 are
		/// the source for display, printing and export alike.
		/// </summary>
		public order_search_grid orders_grid;
		private DevComponents.DotNetBar.LabelX labelX2;
		private DevComponents.DotNetBar.LabelX labelX8;
		private DevComponents.DotNetBar.Controls.ComboBoxEx book_combo;
		private DevComponents.DotNetBar.Controls.ComboBoxEx author_combo;
		private DevComponents.DotNetBar.ButtonX export_button;
		private DevComponents.DotNetBar.ButtonX print_button;
		private DevExpress.XtraPrinting.PrintingSystem printingSystem1;
		private DevComponents.DotNetBar.LabelX labelX9;
		private DevComponents.DotNetBar.Controls.TextBoxX semester_box;

		public search_orders()
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			// The grid fills panel1, which stays hidden until a search finds rows.
			orders_grid=new order_search_grid();
			panel1.Controls.Add(orders_grid);
			orders_grid.Dock=DockStyle.Fill;
			panel1.Visible=false;

			editable=false;

			DataTable d_foreis=new DataTable();
			DataTable d_authors=new DataTable();
			
			// One connection serves both list loads.
			DBWrapper mi_sql=new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
			mi_sql.Connect();
			d_foreis=mi_sql.foreis_list();
			d_authors=mi_sql.author_list();
			mi_sql.Disconnect();

			author_combo.DataSource=d_authors;
			author_combo.DisplayMember="Author";
			author_combo.ValueMember="Spcode";
			// Index -1 leaves the box blank, so an empty Text means the search applies no author
			// filter.
			author_combo.SelectedIndex=-1;

			inst_box.DataSource=d_foreis;
			inst_box.DisplayMember="Name";
			inst_box.ValueMember="Spcode";
			inst_box.SelectedIndex=-1;

			// Re-enabled only after both lists are bound, so later user picks in inst_box load
			// sections.
			editable=true;

			print_button.Visible=false;
			export_button.Visible=false;
		}

		/// <summary>
		/// Disposing components also releases the printing systems that print and export register
		/// with this.components.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.export_button = new DevComponents.DotNetBar.ButtonX();
			this.print_button = new DevComponents.DotNetBar.ButtonX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.labelX8 = new DevComponents.DotNetBar.LabelX();
			this.book_combo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.author_combo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.da_box = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX7 = new DevComponents.DotNetBar.LabelX();
			this.labelX6 = new DevComponents.DotNetBar.LabelX();
			this.labelX5 = new DevComponents.DotNetBar.LabelX();
			this.labelX4 = new DevComponents.DotNetBar.LabelX();
			this.labelX3 = new DevComponents.DotNetBar.LabelX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
			this.category_box = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.fek_box = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.year_box = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.section_box = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.inst_box = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.panel1 = new System.Windows.Forms.Panel();
			this.bar1 = new DevComponents.DotNetBar.Bar();
			this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
			this.printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem(this.components);
			this.labelX9 = new DevComponents.DotNetBar.LabelX();
			this.semester_box = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.groupPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupPanel1
			// 
			this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.groupPanel1.Controls.Add(this.labelX9);
			this.groupPanel1.Controls.Add(this.semester_box);
			this.groupPanel1.Controls.Add(this.export_button);
			this.groupPanel1.Controls.Add(this.print_button);
			this.groupPanel1.Controls.Add(this.labelX2);
			this.groupPanel1.Controls.Add(this.labelX8);
			this.groupPanel1.Controls.Add(this.book_combo);
			this.groupPanel1.Controls.Add(this.author_combo);
			this.groupPanel1.Controls.Add(this.da_box);
			this.groupPanel1.Controls.Add(this.labelX7);
			this.groupPanel1.Controls.Add(this.labelX6);
			this.groupPanel1.Controls.Add(this.labelX5);
			this.groupPanel1.Controls.Add(this.labelX4);
			this.groupPanel1.Controls.Add(this.labelX3);
			this.groupPanel1.Controls.Add(this.labelX1);
			this.groupPanel1.Controls.Add(this.buttonX1);
			this.groupPanel1.Controls.Add(this.category_box);
			this.groupPanel1.Controls.Add(this.fek_box);
			this.groupPanel1.Controls.Add(this.year_box);
			this.groupPanel1.Controls.Add(this.section_box);
			this.groupPanel1.Controls.Add(this.inst_box);
			this.groupPanel1.Location = new System.Drawing.Point(3, 3);
			this.groupPanel1.Name = "groupPanel1";
			this.groupPanel1.Size = new System.Drawing.Size(969, 186);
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
			this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanel1.TabIndex = 1;
			this.groupPanel1.Text = "Κριτήρια";
			// 
			// export_button
			// 
			this.export_button.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.export_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.export_button.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.export_button.Image = PublicRelations.Properties.Resources.icon_excel_16x16;
			this.export_button.Location = new System.Drawing.Point(817, 135);
			this.export_button.Name = "export_button";
			this.export_button.Size = new System.Drawing.Size(133, 27);
			this.export_button.TabIndex = 22;
			this.export_button.Text = "Εξαγωγή";
			this.export_button.Click += new System.EventHandler(this.export_button_Click);
			// 
			// print_button
			// 
			this.print_button.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.print_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.print_button.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.print_button.Image = PublicRelations.Properties.Resources.icon_printer;
			this.print_button.Location = new System.Drawing.Point(669, 135);
			this.print_button.Name = "print_button";
			this.print_button.Size = new System.Drawing.Size(133, 27);
			this.print_button.TabIndex = 21;
			this.print_button.Text = "Εκτύπωση";
			this.print_button.Click += new System.EventHandler(this.print_button_Click);
			// 
			// labelX2
			// 
			this.labelX2.BackColor = System.Drawing.Color.Transparent;
			this.labelX2.Location = new System.Drawing.Point(675, 49);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(32, 23);
			this.labelX2.TabIndex = 20;
			this.labelX2.Text = "Βιβλίο";
			// 
			// labelX8
			// 
			this.labelX8.BackColor = System.Drawing.Color.Transparent;
			this.labelX8.Location = new System.Drawing.Point(675, 17);
			this.labelX8.Name = "labelX8";
			this.labelX8.Size = new System.Drawing.Size(73, 20);
			this.labelX8.TabIndex = 19;
			this.labelX8.Text = "Συγγραφέας";
			// 
			// book_combo
			// 
			this.book_combo.DisplayMember = "Text";
			this.book_combo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.book_combo.FormattingEnabled = true;
			this.book_combo.ItemHeight = 14;
			this.book_combo.Location = new System.Drawing.Point(765, 49);
			this.book_combo.Name = "book_combo";
			this.book_combo.Size = new System.Drawing.Size(191, 20);
			this.book_combo.TabIndex = 7;
			// 
			// author_combo
			// 
			this.author_combo.DisplayMember = "Text";
			this.author_combo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.author_combo.FormattingEnabled = true;
			this.author_combo.ItemHeight = 14;
			this.author_combo.Location = new System.Drawing.Point(765, 17);
			this.author_combo.Name = "author_combo";
			this.author_combo.Size = new System.Drawing.Size(191, 20);
			this.author_combo.TabIndex = 6;
			// 
			// da_box
			// 
			this.da_box.Border.Class = "TextBoxBorder";
			this.da_box.Location = new System.Drawing.Point(61, 82);
			this.da_box.Name = "da_box";
			this.da_box.Size = new System.Drawing.Size(142, 20);
			this.da_box.TabIndex = 2;
			// 
			// labelX7
			// 
			this.labelX7.BackColor = System.Drawing.Color.Transparent;
			this.labelX7.Location = new System.Drawing.Point(281, 83);
			this.labelX7.Name = "labelX7";
			this.labelX7.Size = new System.Drawing.Size(60, 20);
			this.labelX7.TabIndex = 14;
			this.labelX7.Text = "Κατηγορία";
			// 
			// labelX6
			// 
			this.labelX6.BackColor = System.Drawing.Color.Transparent;
			this.labelX6.Location = new System.Drawing.Point(281, 52);
			this.labelX6.Name = "labelX6";
			this.labelX6.Size = new System.Drawing.Size(51, 23);
			this.labelX6.TabIndex = 13;
			this.labelX6.Text = "Τμήμα";
			// 
			// labelX5
			// 
			this.labelX5.BackColor = System.Drawing.Color.Transparent;
			this.labelX5.Location = new System.Drawing.Point(281, 17);
			this.labelX5.Name = "labelX5";
			this.labelX5.Size = new System.Drawing.Size(51, 20);
			this.labelX5.TabIndex = 12;
			this.labelX5.Text = "Ίδρυμα";
			// 
			// labelX4
			// 
			this.labelX4.BackColor = System.Drawing.Color.Transparent;
			this.labelX4.Location = new System.Drawing.Point(4, 79);
			this.labelX4.Name = "labelX4";
			this.labelX4.Size = new System.Drawing.Size(51, 23);
			this.labelX4.TabIndex = 11;
			this.labelX4.Text = "Δ.Α.";
			// 
			// labelX3
			// 
			this.labelX3.BackColor = System.Drawing.Color.Transparent;
			this.labelX3.Location = new System.Drawing.Point(4, 46);
			this.labelX3.Name = "labelX3";
			this.labelX3.Size = new System.Drawing.Size(51, 23);
			this.labelX3.TabIndex = 10;
			this.labelX3.Text = "ΦΕΚ";
			// 
			// labelX1
			// 
			this.labelX1.BackColor = System.Drawing.Color.Transparent;
			this.labelX1.Location = new System.Drawing.Point(6, 17);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(49, 23);
			this.labelX1.TabIndex = 8;
			this.labelX1.Text = "Έτος";
			// 
			// buttonX1
			// 
			this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonX1.Image = PublicRelations.Properties.Resources.search;
			this.buttonX1.Location = new System.Drawing.Point(4, 135);
			this.buttonX1.Name = "buttonX1";
			this.buttonX1.Size = new System.Drawing.Size(133, 27);
			this.buttonX1.TabIndex = 3;
			this.buttonX1.Text = "Αναζήτηση";
			this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
			// 
			// category_box
			// 
			this.category_box.Border.Class = "TextBoxBorder";
			this.category_box.Location = new System.Drawing.Point(347, 83);
			this.category_box.Name = "category_box";
			this.category_box.Size = new System.Drawing.Size(269, 20);
			this.category_box.TabIndex = 5;
			// 
			// fek_box
			// 
			this.fek_box.Border.Class = "TextBoxBorder";
			this.fek_box.Location = new System.Drawing.Point(61, 52);
			this.fek_box.Name = "fek_box";
			this.fek_box.Size = new System.Drawing.Size(142, 20);
			this.fek_box.TabIndex = 1;
			// 
			// year_box
			// 
			this.year_box.Border.Class = "TextBoxBorder";
			this.year_box.Location = new System.Drawing.Point(61, 20);
			this.year_box.Name = "year_box";
			this.year_box.Size = new System.Drawing.Size(142, 20);
			this.year_box.TabIndex = 0;
			// 
			// section_box
			// 
			this.section_box.DisplayMember = "Text";
			this.section_box.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.section_box.FormattingEnabled = true;
			this.section_box.ItemHeight = 14;
			this.section_box.Location = new System.Drawing.Point(347, 49);
			this.section_box.Name = "section_box";
			this.section_box.Size = new System.Drawing.Size(269, 20);
			this.section_box.TabIndex = 4;
			// 
			// inst_box
			// 
			this.inst_box.DisplayMember = "Text";
			this.inst_box.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.inst_box.FormattingEnabled = true;
			this.inst_box.ItemHeight = 14;
			this.inst_box.Location = new System.Drawing.Point(347, 17);
			this.inst_box.Name = "inst_box";
			this.inst_box.Size = new System.Drawing.Size(269, 20);
			this.inst_box.TabIndex = 3;
			this.inst_box.SelectedIndexChanged += new System.EventHandler(this.inst_box_SelectedIndexChanged);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Location = new System.Drawing.Point(12, 192);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(969, 0);
			this.panel1.TabIndex = 3;
			// 
			// bar1
			// 
			this.bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1});
			this.bar1.Location = new System.Drawing.Point(0, 198);
			this.bar1.Name = "bar1";
			this.bar1.Size = new System.Drawing.Size(976, 17);
			this.bar1.Stretch = true;
			this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.bar1.TabIndex = 5;
			this.bar1.TabStop = false;
			this.bar1.Text = "bar1";
			// 
			// labelItem1
			// 
			this.labelItem1.Name = "labelItem1";
			this.labelItem1.Text = "Σε ετοιμότητα";
			// 
			// labelX9
			// 
			this.labelX9.BackColor = System.Drawing.Color.Transparent;
			this.labelX9.Location = new System.Drawing.Point(6, 106);
			this.labelX9.Name = "labelX9";
			this.labelX9.Size = new System.Drawing.Size(49, 23);
			this.labelX9.TabIndex = 24;
			this.labelX9.Text = "Εξάμ.";
			// 
			// semester_box
			// 
			this.semester_box.Border.Class = "TextBoxBorder";
			this.semester_box.Location = new System.Drawing.Point(61, 109);
			this.semester_box.Name = "semester_box";
			this.semester_box.Size = new System.Drawing.Size(142, 20);
			this.semester_box.TabIndex = 23;
			// 
			// search_orders
			// 
			this.ClientSize = new System.Drawing.Size(976, 215);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.bar1);
			this.Controls.Add(this.groupPanel1);
			this.Name = "search_orders";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Αναζήτηση Παραγγελιών";
			this.groupPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private static string sql_escape(string value)
		{
			return MySqlHelper.EscapeString(value);
		}

		/// <summary>
		/// Criteria are joined in a fixed order: institution, section, fek, da, year, author, book,
		/// semester. For example, section "Math" with year "2023" yields "`Sssection` LIKE 'Math%'
		/// AND `A13` LIKE '2023%'". If every box is empty, an empty string is passed to
		/// search_orders.
		/// </summary>
		private void buttonX1_Click(object sender, System.EventArgs e)
		{
			string query_string="";

			// Reads the displayed Text, not SelectedValue, so typed text also filters, as a prefix
			// match on the name.
			if(inst_box.Text!="")
			{
				query_string=query_string+"Ssforeas LIKE '"+sql_escape(inst_box.Text)+"%'";				
			}

			if(section_box.Text!="")
			{
				// " AND " is added only when an earlier condition exists, so the string never
				// starts with a connector.
				if(query_string.Length >0)
				{
					query_string=query_string+" AND ";
				}
				query_string=query_string+"`Sssection` LIKE '"+sql_escape(section_box.Text)+"%'";
			}

			if(fek_box.Text!="")
			{
				if(query_string.Length >0)
				{
					query_string=query_string+" AND ";
				}
				query_string=query_string+"`A8` LIKE '"+sql_escape(fek_box.Text)+"%'";
			}

			if(da_box.Text!="")
			{
				if(query_string.Length >0)
				{
					query_string=query_string+" AND ";
				}
				query_string=query_string+"`A7` LIKE '"+sql_escape(da_box.Text)+"%'";
			}
			if(year_box.Text!="")
			{
				if(query_string.Length >0)
				{
					query_string=query_string+" AND ";
				}
				query_string=query_string+"`A13` LIKE '"+sql_escape(year_box.Text)+"%'";
			}	
			
			if(author_combo.Text!="")
			{
				if(query_string.Length >0)
				{
					query_string=query_string+" AND ";
				}
				query_string=query_string+"`A1` LIKE '"+sql_escape(author_combo.Text)+"%'";
			}
			
			if(book_combo.Text!="")
			{
				if(query_string.Length >0)
				{
					query_string=query_string+" AND ";
				}
				query_string=query_string+"`A6` LIKE '"+sql_escape(book_combo.Text)+"%'";
			}

			if(semester_box.Text!="")
			{
				if(query_string.Length >0)
				{
					query_string=query_string+" AND ";
				}
				// Unlike the other boxes, the semester value gets a leading %, so it matches
				// anywhere in the column. For example, "3" also matches "13".
				query_string=query_string+"`A3` LIKE '%"+sql_escape(semester_box.Text)+"%'";
			}

			

			DataTable search_order_dt=new DataTable();

			DBWrapper mi_sql=new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);			
			mi_sql.Connect();
			search_order_dt=mi_sql.search_orders(query_string);

			if(search_order_dt.Rows.Count>0)
			{
				orders_grid.gridControl1.DataSource=search_order_dt;
				// Columns are sized only after binding, so widths fit the new rows.
				orders_grid.gridView1.BestFitColumns();

				// The status bar shows the count, for example "Βρέθηκαν 12 καταχωρήσεις" for 12
				// rows.
				labelItem1.Text="Βρέθηκαν "+(search_order_dt.Rows.Count).ToString()+" καταχωρήσεις";
				print_button.Visible=true;
				export_button.Visible=true;

				// The result panel is designed with zero height and relies on this growth to be seen.
				this.Height=900;
				panel1.Visible=true;
			}
			else // Δεν βρέθηκαν καταχωρήσεις με τα στοιχεία που δόθηκαν
			{
				labelItem1.Text="Δεν καταχωρήσεις με τα στοιχεία που δώσατε";
				print_button.Visible=false;
				export_button.Visible=false;
				panel1.Visible=false;
				// Shrinks the form back so the hidden grid area takes no space.
				this.Height=250;
			}
			mi_sql.Disconnect();
		}

		private void inst_box_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Besides the editable guard, index -1 covers the constructor's reset and a cleared
			// selection, when there is no value to parse.
			if(inst_box.SelectedIndex >-1 && editable==true)
			{
				DataTable d_tmimata=new DataTable();

				DBWrapper mi_sql=new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
				mi_sql.Connect();
				// SelectedValue is the institution's Spcode and must parse as an Int32; otherwise
				// Parse throws.
				d_tmimata=mi_sql.tmimata_list(Int32.Parse(inst_box.SelectedValue.ToString()));
				mi_sql.Disconnect();

				section_box.DataSource=d_tmimata;
				section_box.DisplayMember="Name";
				section_box.ValueMember="Spcode";
				// Leaves the new section list unselected, so no section from the previous
				// institution stays in the filter.
				section_box.SelectedIndex=-1;
			}
		}

		private void print_button_Click(object sender, System.EventArgs e)
		{
			if(!this.orders_grid.gridControl1.IsPrintingAvailable) 
			{ 
				MessageBox.Show("The 'DevExpress.XtraPrinting' Library is not found", "Error"); 
				return; 
			} 

			// Prints from a fresh printing system each time, so page settings do not carry over
			// between previews; the form's components dispose of it with the form.
			DevExpress.XtraPrinting.PrintingSystem ps=new DevExpress.XtraPrinting.PrintingSystem(this.components); 
			DevExpress.XtraPrinting.PrintableComponentLink link = new DevExpress.XtraPrinting.PrintableComponentLink(ps); 
			orders_grid.gridView1.OptionsPrint.UsePrintStyles=true; 
			link.Component = this.orders_grid.gridControl1; 
			// The handler adds the title block above the grid on the first page of the preview.
			link.CreateReportHeaderArea +=new CreateAreaEventHandler(this.printableComponentLink1_CreateReportHeaderArea);
			link.PrintingSystem.PageSettings.Landscape=true;
			link.PrintingSystem.PageSettings.Margins.Top=0;
			link.PrintingSystem.PageSettings.Margins.Bottom=0;
			link.PrintingSystem.PageSettings.PaperKind=PaperKind.A4;
			link.CreateDocument(); 
			
			// This Assign runs after CreateDocument and sets 2-unit margins, A4 landscape and a
			// custom 850x1100 size in one call.
			link.PrintingSystem.PageSettings.Assign(new Margins(2,2,2,2),new Margins(0,0,0,0),System.Drawing.Printing.PaperKind.A4,new Size(850,1100),true);

			link.PrintingSystem.ShowMarginsWarning=false;
			// Scales the output so all grid columns fit on one page width.
			link.PrintingSystem.Document.AutoFitToPagesWidth=1;
			link.ShowPreview(); 
		}

		/// <summary>
		/// Reads year_box when the preview is built, so the header shows the box's current text,
		/// which may differ from the text used in the last search.
		/// </summary>
		public void printableComponentLink1_CreateReportHeaderArea(object sender, CreateAreaEventArgs e)
		{
			string reportHeader="Οίκος Άλφα - Αποτελέσματα Αναζήτησης\n"+"Έτος: "+year_box.Text+"\n";
			e.Graph.Font=new System.Drawing.Font("Arial",8,FontStyle.Bold);
			// The header is drawn into a band 50 units tall that spans the full printable width.
			RectangleF rec=new RectangleF(0,0,e.Graph.ClientPageSize.Width,50);
			e.Graph.DrawString(reportHeader, Color.Black, rec, BorderSide.None); 
		}

		private void export_button_Click(object sender, System.EventArgs e)
		{
			// The name has one-second resolution, so two exports in the same second produce the
			// same path.
			string ms=System.DateTime.Now.ToString("yyyyMMdd_HHmmss");
			string filename=System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
			filename=filename+"\\pr_"+ms+".xls";
	
			DevExpress.XtraPrinting.PrintingSystem ps=new DevExpress.XtraPrinting.PrintingSystem(this.components); 
			DevExpress.XtraPrinting.PrintableComponentLink link = new DevExpress.XtraPrinting.PrintableComponentLink(ps); 
			DevExpress.XtraPrinting.ExportOptions eo=ps.ExportOptions;
			link.Component = this.orders_grid.gridControl1; 
			link.PrintingSystem.PageSettings.Assign(new Margins(2,2,2,2),new Margins(0,0,0,0),System.Drawing.Printing.PaperKind.A4,new Size(850,1100),true);
			link.PaperKind=System.Drawing.Printing.PaperKind.A4;
			link.Landscape=true;
			// Turns off grid lines in the spreadsheet only; the on-screen grid is unchanged.
			eo.Xls.ShowGridLines = false;
			link.CreateDocument();
			link.PrintingSystem.Document.AutoFitToPagesWidth=1;
			// The file is written before the open step below, so the viewer finds it complete.
			link.PrintingSystem.ExportToXls(filename);
			
			// Starts the file through its Windows file association, which opens it in the program
			// registered for .xls; Mono opens no document that way, so on Linux xdg-open is started.
			Process myProcess = new Process();
			myProcess.StartInfo.FileName=Environment.OSVersion.Platform==PlatformID.Unix ? "xdg-open" : filename;
			// On Unix the path is quoted and its backslashes become forward slashes, since it was
			// built with a Windows separator.
			myProcess.StartInfo.Arguments=Environment.OSVersion.Platform==PlatformID.Unix ? "\""+filename.Replace('\\','/')+"\"" : "";
			myProcess.Start();
		}
	}
}
