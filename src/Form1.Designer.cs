namespace PublicRelations
{
  partial class Form1
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.ribbonControl1 = new DevComponents.DotNetBar.RibbonControl();
      this.ribbonPanel5 = new DevComponents.DotNetBar.RibbonPanel();
      this.ribbonBar6 = new DevComponents.DotNetBar.RibbonBar();
      this.itemContainer9 = new DevComponents.DotNetBar.ItemContainer();
      this.itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
      this.ribbonBar5 = new DevComponents.DotNetBar.RibbonBar();
      this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
      this.ribbonBar3 = new DevComponents.DotNetBar.RibbonBar();
      this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
      this.itemContainer7 = new DevComponents.DotNetBar.ItemContainer();
      this.ribbonBar2 = new DevComponents.DotNetBar.RibbonBar();
      this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
      this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
      this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
      this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
      this.itemContainer8 = new DevComponents.DotNetBar.ItemContainer();
      this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
      this.home = new DevComponents.DotNetBar.RibbonTabItem();
      this.office2007StartButton1 = new DevComponents.DotNetBar.Office2007StartButton();
      this.login = new DevComponents.DotNetBar.ButtonItem();
      this.bar1 = new DevComponents.DotNetBar.Bar();
      this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
      this.defaultBarAndDockingController1 = new DevExpress.XtraBars.DefaultBarAndDockingController(this.components);
      this.panel1 = new System.Windows.Forms.Panel();
      this.buttonItem18 = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem17 = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem10 = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem12 = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem15 = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem9 = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem8 = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem7 = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem13 = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem14 = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem11 = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem16 = new DevComponents.DotNetBar.ButtonItem();
      this.ribbonControl1.SuspendLayout();
      this.ribbonPanel5.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.defaultBarAndDockingController1.Controller)).BeginInit();
      this.SuspendLayout();
      // 
      // ribbonControl1
      // 
      this.ribbonControl1.CaptionVisible = true;
      this.ribbonControl1.Controls.Add(this.ribbonPanel5);
      this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.Top;
      this.ribbonControl1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.home});
      this.ribbonControl1.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
      this.ribbonControl1.Location = new System.Drawing.Point(4, 1);
      this.ribbonControl1.Name = "ribbonControl1";
      this.ribbonControl1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.ribbonControl1.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.office2007StartButton1,
            this.login});
      this.ribbonControl1.Size = new System.Drawing.Size(1138, 154);
      this.ribbonControl1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.ribbonControl1.TabGroupHeight = 14;
      this.ribbonControl1.TabIndex = 2;
      this.ribbonControl1.Text = "ribbonControl1";
      // 
      // ribbonPanel5
      // 
      this.ribbonPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.ribbonPanel5.Controls.Add(this.ribbonBar6);
      this.ribbonPanel5.Controls.Add(this.ribbonBar5);
      this.ribbonPanel5.Controls.Add(this.ribbonBar3);
      this.ribbonPanel5.Controls.Add(this.ribbonBar2);
      this.ribbonPanel5.Controls.Add(this.ribbonBar1);
      this.ribbonPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ribbonPanel5.Location = new System.Drawing.Point(0, 55);
      this.ribbonPanel5.Name = "ribbonPanel5";
      this.ribbonPanel5.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
      this.ribbonPanel5.Size = new System.Drawing.Size(1138, 97);
      this.ribbonPanel5.TabIndex = 5;
      // 
      // ribbonBar6
      // 
      this.ribbonBar6.AutoOverflowEnabled = true;
      this.ribbonBar6.ContainerControlProcessDialogKey = true;
      this.ribbonBar6.Dock = System.Windows.Forms.DockStyle.Left;
      this.ribbonBar6.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer9,
            this.itemContainer6});
      this.ribbonBar6.Location = new System.Drawing.Point(881, 0);
      this.ribbonBar6.Name = "ribbonBar6";
      this.ribbonBar6.Size = new System.Drawing.Size(129, 94);
      this.ribbonBar6.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.ribbonBar6.TabIndex = 5;
      this.ribbonBar6.Text = "Προσθήκη Κατηγοριών";
      // 
      // itemContainer9
      // 
      this.itemContainer9.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
      this.itemContainer9.Name = "itemContainer9";
      this.itemContainer9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem18,
            this.buttonItem17});
      // 
      // itemContainer6
      // 
      this.itemContainer6.Name = "itemContainer6";
      // 
      // ribbonBar5
      // 
      this.ribbonBar5.AutoOverflowEnabled = true;
      this.ribbonBar5.ContainerControlProcessDialogKey = true;
      this.ribbonBar5.Dock = System.Windows.Forms.DockStyle.Left;
      this.ribbonBar5.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer5});
      this.ribbonBar5.Location = new System.Drawing.Point(756, 0);
      this.ribbonBar5.Name = "ribbonBar5";
      this.ribbonBar5.Size = new System.Drawing.Size(125, 94);
      this.ribbonBar5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.ribbonBar5.TabIndex = 4;
      this.ribbonBar5.Text = "Βιβλία";
      // 
      // itemContainer5
      // 
      this.itemContainer5.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
      this.itemContainer5.Name = "itemContainer5";
      this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem5,
            this.buttonItem10});
      // 
      // ribbonBar3
      // 
      this.ribbonBar3.AutoOverflowEnabled = true;
      this.ribbonBar3.ContainerControlProcessDialogKey = true;
      this.ribbonBar3.Dock = System.Windows.Forms.DockStyle.Left;
      this.ribbonBar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer4,
            this.itemContainer7});
      this.ribbonBar3.Location = new System.Drawing.Point(462, 0);
      this.ribbonBar3.Name = "ribbonBar3";
      this.ribbonBar3.Size = new System.Drawing.Size(294, 94);
      this.ribbonBar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.ribbonBar3.TabIndex = 3;
      this.ribbonBar3.Text = "Παραγγελίες/Γεγονότα";
      // 
      // itemContainer4
      // 
      this.itemContainer4.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
      this.itemContainer4.Name = "itemContainer4";
      this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem12,
            this.buttonItem4,
            this.buttonItem15});
      // 
      // itemContainer7
      // 
      this.itemContainer7.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
      this.itemContainer7.Name = "itemContainer7";
      this.itemContainer7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem9,
            this.buttonItem8});
      // 
      // ribbonBar2
      // 
      this.ribbonBar2.AutoOverflowEnabled = true;
      this.ribbonBar2.ContainerControlProcessDialogKey = true;
      this.ribbonBar2.Dock = System.Windows.Forms.DockStyle.Left;
      this.ribbonBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer3,
            this.itemContainer1});
      this.ribbonBar2.Location = new System.Drawing.Point(215, 0);
      this.ribbonBar2.Name = "ribbonBar2";
      this.ribbonBar2.Size = new System.Drawing.Size(247, 94);
      this.ribbonBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.ribbonBar2.TabIndex = 2;
      this.ribbonBar2.Text = "Φορείς/Τμήματα";
      // 
      // itemContainer3
      // 
      this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
      this.itemContainer3.Name = "itemContainer3";
      this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem7,
            this.buttonItem13,
            this.buttonItem6});
      // 
      // itemContainer1
      // 
      this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
      this.itemContainer1.Name = "itemContainer1";
      this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem3,
            this.buttonItem14});
      // 
      // ribbonBar1
      // 
      this.ribbonBar1.AutoOverflowEnabled = true;
      this.ribbonBar1.ContainerControlProcessDialogKey = true;
      this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
      this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer2,
            this.itemContainer8});
      this.ribbonBar1.Location = new System.Drawing.Point(3, 0);
      this.ribbonBar1.Name = "ribbonBar1";
      this.ribbonBar1.Size = new System.Drawing.Size(212, 94);
      this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.ribbonBar1.TabIndex = 1;
      this.ribbonBar1.Text = "Επαφές";
      // 
      // itemContainer2
      // 
      this.itemContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
      this.itemContainer2.Name = "itemContainer2";
      this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem11,
            this.buttonItem2});
      // 
      // itemContainer8
      // 
      this.itemContainer8.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
      this.itemContainer8.Name = "itemContainer8";
      this.itemContainer8.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem16,
            this.buttonItem1});
      // 
      // buttonItem1
      // 
      this.buttonItem1.Name = "buttonItem1";
      this.buttonItem1.Text = "Σύνθετη Αναζήτηση";
      this.buttonItem1.Click += new System.EventHandler(this.buttonItem1_Click_1);
      // 
      // home
      // 
      this.home.Checked = true;
      this.home.Name = "home";
      this.home.Panel = this.ribbonPanel5;
      this.home.Text = "Αρχική Σελίδα";
      // 
      // office2007StartButton1
      // 
      this.office2007StartButton1.AutoExpandOnClick = true;
      this.office2007StartButton1.CanCustomize = false;
      this.office2007StartButton1.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
      this.office2007StartButton1.ImagePaddingHorizontal = 2;
      this.office2007StartButton1.ImagePaddingVertical = 2;
      this.office2007StartButton1.Name = "office2007StartButton1";
      this.office2007StartButton1.ShowSubItems = false;
      this.office2007StartButton1.Text = "&File";
      // 
      // login
      // 
      this.login.Name = "login";
      this.login.Text = "login";
      this.login.Visible = false;
      // 
      // bar1
      // 
      this.bar1.AccessibleDescription = "bar1 (bar1)";
      this.bar1.AccessibleName = "bar1";
      this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
      this.bar1.AntiAlias = true;
      this.bar1.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
      this.bar1.CloseSingleTab = true;
      this.bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1});
      this.bar1.Location = new System.Drawing.Point(4, 159);
      this.bar1.Name = "bar1";
      this.bar1.RoundCorners = false;
      this.bar1.Size = new System.Drawing.Size(1138, 17);
      this.bar1.Stretch = true;
      this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.bar1.TabIndex = 4;
      this.bar1.TabStop = false;
      this.bar1.Text = "bar1";
      // 
      // labelItem1
      // 
      this.labelItem1.Name = "labelItem1";
      this.labelItem1.Text = "version 0.1";
      // 
      // panel1
      // 
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(4, 155);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(1138, 4);
      this.panel1.TabIndex = 5;
      // 
      // buttonItem18
      // 
      this.buttonItem18.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonItem18.Image = global::PublicRelations.Properties.Resources.add_book;
      this.buttonItem18.Name = "buttonItem18";
      this.buttonItem18.Text = "Μάθημα";
      this.buttonItem18.Click += new System.EventHandler(this.buttonItem18_Click);
      // 
      // buttonItem17
      // 
      this.buttonItem17.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonItem17.Image = global::PublicRelations.Properties.Resources.title;
      this.buttonItem17.Name = "buttonItem17";
      this.buttonItem17.Text = "Τίτλος";
      this.buttonItem17.Click += new System.EventHandler(this.buttonItem17_Click);
      // 
      // buttonItem5
      // 
      this.buttonItem5.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonItem5.Image = global::PublicRelations.Properties.Resources.book;
      this.buttonItem5.Name = "buttonItem5";
      this.buttonItem5.Text = "Λίστα Βιβλίων";
      this.buttonItem5.Click += new System.EventHandler(this.buttonItem5_Click);
      // 
      // buttonItem10
      // 
      this.buttonItem10.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonItem10.Image = global::PublicRelations.Properties.Resources.add_b;
      this.buttonItem10.Name = "buttonItem10";
      this.buttonItem10.Text = "Προσθήκη Βιβλίου";
      this.buttonItem10.Click += new System.EventHandler(this.buttonItem10_Click);
      // 
      // buttonItem12
      // 
      this.buttonItem12.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonItem12.Image = global::PublicRelations.Properties.Resources.show_orders;
      this.buttonItem12.Name = "buttonItem12";
      this.buttonItem12.SubItemsExpandWidth = 14;
      this.buttonItem12.Text = "Λίστα Παραγγελιών";
      this.buttonItem12.Click += new System.EventHandler(this.buttonItem12_Click);
      // 
      // buttonItem4
      // 
      this.buttonItem4.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonItem4.Image = global::PublicRelations.Properties.Resources.add_order;
      this.buttonItem4.Name = "buttonItem4";
      this.buttonItem4.Text = "Προσθήκη Παραγγελίας";
      this.buttonItem4.Click += new System.EventHandler(this.buttonItem4_Click);
      // 
      // buttonItem15
      // 
      this.buttonItem15.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonItem15.Image = global::PublicRelations.Properties.Resources.search;
      this.buttonItem15.Name = "buttonItem15";
      this.buttonItem15.Text = "Αναζήτηση";
      this.buttonItem15.Click += new System.EventHandler(this.buttonItem15_Click);
      // 
      // buttonItem9
      // 
      this.buttonItem9.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonItem9.Image = global::PublicRelations.Properties.Resources.list_event;
      this.buttonItem9.Name = "buttonItem9";
      this.buttonItem9.Text = "Λίστα Γεγονότων";
      this.buttonItem9.Click += new System.EventHandler(this.buttonItem9_Click);
      // 
      // buttonItem8
      // 
      this.buttonItem8.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonItem8.Image = global::PublicRelations.Properties.Resources.add_event;
      this.buttonItem8.Name = "buttonItem8";
      this.buttonItem8.Text = "Προσθήκη Γεγονότος";
      this.buttonItem8.Click += new System.EventHandler(this.buttonItem8_Click);
      // 
      // buttonItem7
      // 
      this.buttonItem7.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonItem7.Image = global::PublicRelations.Properties.Resources.foreas;
      this.buttonItem7.Name = "buttonItem7";
      this.buttonItem7.Text = "Λίστα Φορέων";
      this.buttonItem7.Click += new System.EventHandler(this.buttonItem7_Click);
      // 
      // buttonItem13
      // 
      this.buttonItem13.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonItem13.Image = global::PublicRelations.Properties.Resources.add_fo;
      this.buttonItem13.Name = "buttonItem13";
      this.buttonItem13.Text = "Προσθήκη Φορέα";
      this.buttonItem13.Click += new System.EventHandler(this.buttonItem13_Click);
      // 
      // buttonItem6
      // 
      this.buttonItem6.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonItem6.Image = global::PublicRelations.Properties.Resources.add_fot;
      this.buttonItem6.Name = "buttonItem6";
      this.buttonItem6.Text = "Είδος Φορέα";
      this.buttonItem6.Click += new System.EventHandler(this.buttonItem6_Click_1);
      // 
      // buttonItem3
      // 
      this.buttonItem3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonItem3.Image = global::PublicRelations.Properties.Resources.section;
      this.buttonItem3.Name = "buttonItem3";
      this.buttonItem3.Text = "Λίστα Τμημάτων";
      this.buttonItem3.Click += new System.EventHandler(this.buttonItem3_Click);
      // 
      // buttonItem14
      // 
      this.buttonItem14.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonItem14.Image = global::PublicRelations.Properties.Resources.add_fosec;
      this.buttonItem14.Name = "buttonItem14";
      this.buttonItem14.Text = "Προσθήκη Τμήματος";
      this.buttonItem14.Click += new System.EventHandler(this.buttonItem14_Click);
      // 
      // buttonItem11
      // 
      this.buttonItem11.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonItem11.Image = global::PublicRelations.Properties.Resources.contact;
      this.buttonItem11.Name = "buttonItem11";
      this.buttonItem11.Text = "Λίστα Επαφών";
      this.buttonItem11.Click += new System.EventHandler(this.buttonItem11_Click);
      // 
      // buttonItem2
      // 
      this.buttonItem2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonItem2.Image = global::PublicRelations.Properties.Resources.add_c;
      this.buttonItem2.Name = "buttonItem2";
      this.buttonItem2.Text = "Νέα Επαφή";
      this.buttonItem2.Click += new System.EventHandler(this.buttonItem2_Click);
      // 
      // buttonItem16
      // 
      this.buttonItem16.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonItem16.Image = global::PublicRelations.Properties.Resources.search;
      this.buttonItem16.Name = "buttonItem16";
      this.buttonItem16.Text = "Απλή Αναζήτηση";
      this.buttonItem16.Click += new System.EventHandler(this.buttonItem16_Click);
      // 
      // Form1
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1146, 178);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.bar1);
      this.Controls.Add(this.ribbonControl1);
      this.Name = "Form1";
      this.Text = "Εκδόσεις Zalbetra - Public Relations";
      this.ribbonControl1.ResumeLayout(false);
      this.ribbonControl1.PerformLayout();
      this.ribbonPanel5.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.defaultBarAndDockingController1.Controller)).EndInit();
      this.ResumeLayout(false);
    }

    public DevComponents.DotNetBar.RibbonControl ribbonControl1;
    private DevComponents.DotNetBar.RibbonPanel ribbonPanel5;
    private DevComponents.DotNetBar.RibbonTabItem home;
    private DevComponents.DotNetBar.Office2007StartButton office2007StartButton1;
    public DevComponents.DotNetBar.ButtonItem login;
    private DevComponents.DotNetBar.Bar bar1;
    public DevComponents.DotNetBar.LabelItem labelItem1;
    private DevExpress.XtraBars.DefaultBarAndDockingController defaultBarAndDockingController1;
    private System.Windows.Forms.Panel panel1;
    private DevComponents.DotNetBar.RibbonBar ribbonBar1;
    private DevComponents.DotNetBar.RibbonBar ribbonBar6;
    private DevComponents.DotNetBar.RibbonBar ribbonBar5;
    private DevComponents.DotNetBar.ItemContainer itemContainer5;
    private DevComponents.DotNetBar.ButtonItem buttonItem5;
    private DevComponents.DotNetBar.RibbonBar ribbonBar3;
    private DevComponents.DotNetBar.ItemContainer itemContainer4;
    private DevComponents.DotNetBar.ButtonItem buttonItem4;
    private DevComponents.DotNetBar.RibbonBar ribbonBar2;
    private DevComponents.DotNetBar.ItemContainer itemContainer3;
    private DevComponents.DotNetBar.ButtonItem buttonItem3;
    private DevComponents.DotNetBar.ItemContainer itemContainer2;
    private DevComponents.DotNetBar.ButtonItem buttonItem2;
    private DevComponents.DotNetBar.ButtonItem buttonItem1;
    public section_grid tmimata;
    public orders_grid paraggelies;
    public contacts_grid epafes;
    public foreis_grid foreis;
    public event_grid gegonota;
    public kartela kartela;
    public books_grid biblia;
    public event_form ev_form;
    public splash splash;
    private DevComponents.DotNetBar.ButtonItem buttonItem7;
    private DevComponents.DotNetBar.ButtonItem buttonItem8;
    private DevComponents.DotNetBar.ButtonItem buttonItem9;
    private DevComponents.DotNetBar.ButtonItem buttonItem10;
    private DevComponents.DotNetBar.ButtonItem buttonItem11;
    private DevComponents.DotNetBar.ButtonItem buttonItem12;
    private DevComponents.DotNetBar.ItemContainer itemContainer7;
    private DevComponents.DotNetBar.ButtonItem buttonItem13;
    private DevComponents.DotNetBar.ItemContainer itemContainer1;
    private DevComponents.DotNetBar.ButtonItem buttonItem14;
    private DevComponents.DotNetBar.ItemContainer itemContainer8;
    private DevComponents.DotNetBar.ButtonItem buttonItem16;
    private DevComponents.DotNetBar.ButtonItem buttonItem17;
    private DevComponents.DotNetBar.ItemContainer itemContainer9;
    private DevComponents.DotNetBar.ButtonItem buttonItem18;
    private DevComponents.DotNetBar.ButtonItem buttonItem15;
    private DevComponents.DotNetBar.ButtonItem buttonItem6;
    private DevComponents.DotNetBar.ItemContainer itemContainer6;
  }
}
