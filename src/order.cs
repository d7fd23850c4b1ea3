using System;

namespace PublicRelations
{
    public class order : DevComponents.DotNetBar.Office2007Form
    {

        private System.ComponentModel.IContainer components = null;

        public System.Data.DataTable foreis_list = new System.Data.DataTable();
        public System.Data.DataTable contact_list = new System.Data.DataTable();
        public System.Data.DataTable author_list = new System.Data.DataTable();
        public System.Data.DataTable title_list = new System.Data.DataTable();
        public bool start;
        public string mode;
        public int row;
        public bool start2;
        public int person_id;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx section_box;
        private DevComponents.DotNetBar.Controls.ComboBoxEx inst_box;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput order_date;
        private DevComponents.DotNetBar.Controls.TextBoxX order_notes;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.Controls.TextBoxX fek_price_box;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.Controls.TextBoxX retail_price;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.Controls.TextBoxX fek_box;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.Controls.TextBoxX par_date;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.Controls.TextBoxX copies_box;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.Controls.TextBoxX year_box;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.TextBoxX timologio_row;
        private DevComponents.DotNetBar.Controls.TextBoxX invoice_row;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.Controls.TextBoxX timologio_number;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.Controls.TextBoxX invoice_number;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.Controls.TextBoxX pricing_type;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.Controls.CheckBoxX decision_box;
        private DevComponents.DotNetBar.Controls.CheckBoxX paystate_box;
        private DevComponents.DotNetBar.Controls.CheckBoxX ministry_box;
        private DevComponents.DotNetBar.Controls.TextBoxX semester_box;
        private DevComponents.DotNetBar.Controls.ComboBoxEx author_combo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx book_combo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx last_name_combo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx class_combo;
        private DevComponents.DotNetBar.LabelX labelX22;

        /// <summary>
        /// mode1 is "update", "insert" or "add", and any other value leaves every combo unbound.
        /// order1 is the order id read in update mode. who and foreas are used only in add mode.
        /// </summary>
        public order(string mode1, int order1, int person_id1,string who,int foreas)
        {
            

            person_id = person_id1;
            mode = mode1;
            row = order1;
            // start stays false while the constructor binds the combos, so
            // inst_box_SelectedIndexChanged and author_combo_SelectedIndexChanged do nothing when
            // binding or setting Text changes the selection. Without this they would query the
            // database and replace the section and book lists halfway through loading.
            start = false;
            start2 = false;
            this.InitializeComponent();
            // ***************************** ΟΙ ΚΩΔΙΚΕΣ ΠΟΥ ΠΡΕΠΕΙ ΝΑ ΕΚΤΕΛΕΙΤΑΙ ΜΟΝΟ ΤΗΝ ΠΡΩΤΗ ΦΟΡΑ **********************************
            if (this.mode == "update")
            {
                //ΠΑΙΡΝΕΙ ΤΑ ΣΤΟΙΧΕΙΑ ΑΠΟ ΤΗΝ ΣΥΓΚΕΚΡΙΜΕΝΗ ΠΑΡΑΓΓΕΛΙΑ
                System.Data.DataTable orders = new System.Data.DataTable();
                //ΠΑΙΡΝΕΙ ΤΟ ΚΑΤΑΛΟΓΟ ΜΕ ΤΑ ΕΚΠΑΙΔΕΥΤΙΚΑ ΙΔΡΥΜΑΤΑ
                System.Data.DataTable foreis = new System.Data.DataTable();
                //data για το επώνυμο
                System.Data.DataTable person_name = new System.Data.DataTable();                
                System.Data.DataTable authors_list = new System.Data.DataTable();                        
                System.Data.DataTable lesson = new System.Data.DataTable();                        
                DBWrapper myNew = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
                myNew.Connect();
                foreis = myNew.foreis_list();
                myNew.title_list();
                // If no row comes back, the else branch shows a message and disposes the form
                // before the constructor returns, so the caller must not show it.
                orders = myNew.get_order(this.row);
                if (orders.Rows.Count > 0)
                {

                    
                   
                    authors_list = myNew.author_list();                       
                    person_name = myNew.contacts_list();
                    lesson = myNew.get_lesson(this.person_id);                    
                    // Spforeas must be numeric, because Int32.Parse throws on an empty value.
                    this.section_box.DataSource = myNew.tmimata_list(Int32.Parse(orders.Rows[0]["Spforeas"].ToString()));
                    this.section_box.DisplayMember = "Name";
                    this.section_box.ValueMember = "Spcode";
                    // Every read is finished before the connection closes, and the binding below
                    // needs no database.
                    myNew.Disconnect();

                    //ΤΟΠΟΘΕΤΕΙ ΟΛΙΚΑ ΤΑ ΣΤΟΙΧΕΙΑ ΣΤΙΣ ΕΠΙΜΕΡΟΥΣ ΦΟΡΜΕΣ
                    this.author_combo.DataSource = authors_list;
                    this.author_combo.DisplayMember = "Author";
                    this.author_combo.ValueMember = "Spcode";
                    // Clears the automatic first-item selection so that the stored author set by
                    // Text below is what appears. Because start is still false, the book list is
                    // not loaded, and book_combo only gets the stored title as text.
                    this.author_combo.SelectedIndex = -1;

                    this.inst_box.DataSource = foreis;
                    this.inst_box.DisplayMember = "Name";
                    this.inst_box.ValueMember = "Spcode";

                    this.last_name_combo.DataSource = person_name;
                    this.last_name_combo.DisplayMember = "Name";
                    this.last_name_combo.ValueMember = "Spcode";
                    
                    this.class_combo.DataSource = lesson;
                    this.class_combo.DisplayMember = "NAME";
                    this.class_combo.ValueMember = "Spcode";
                    this.class_combo.SelectedValue = orders.Rows[0]["Splessons"].ToString();
                    // The second assignment, with the parsed integer, is the one that stays.
                    // Splessons must be numeric or this throws.
                    this.class_combo.SelectedValue = Int32.Parse(orders.Rows[0]["Splessons"].ToString());
                    
                    this.inst_box.Text = orders.Rows[0]["Ssforeas"].ToString();
                    this.section_box.Text = orders.Rows[0]["Sssection"].ToString();

                    this.author_combo.Text = orders.Rows[0]["A1"].ToString();
                    this.book_combo.Text = orders.Rows[0]["A6"].ToString();
                    this.last_name_combo.Text = orders.Rows[0]["Sspeople"].ToString();
                    this.year_box.Text = orders.Rows[0]["A13"].ToString();
                    this.copies_box.Text = orders.Rows[0]["A2"].ToString();
                    this.fek_box.Text = orders.Rows[0]["A8"].ToString();
                    this.fek_price_box.Text = orders.Rows[0]["A5"].ToString();
                    this.retail_price.Text = orders.Rows[0]["A4"].ToString();
                    this.semester_box.Text = orders.Rows[0]["A3"].ToString();
                    this.pricing_type.Text = orders.Rows[0]["A9"].ToString();
                    this.invoice_number.Text = orders.Rows[0]["A7"].ToString();
                    this.timologio_number.Text = orders.Rows[0]["A12"].ToString();
                    this.invoice_row.Text = orders.Rows[0]["A15"].ToString();
                    this.timologio_row.Text = orders.Rows[0]["A16"].ToString();
                    
                    this.order_notes.Text = orders.Rows[0]["Mem1"].ToString();

                    // An empty flag leaves the box unchecked, a non-numeric one throws, and only
                    // the value 1 checks it.
                    if (orders.Rows[0]["S1"].ToString() != "")
                        if (Int32.Parse(orders.Rows[0]["S1"].ToString()) == 1) this.ministry_box.Checked = true;
                    if (orders.Rows[0]["S2"].ToString() != "")
                        if (Int32.Parse(orders.Rows[0]["S2"].ToString()) == 1) this.decision_box.Checked = true;
                    if (orders.Rows[0]["S3"].ToString() != "")
                        if (Int32.Parse(orders.Rows[0]["S3"].ToString()) == 1) this.paystate_box.Checked = true;

                    // DateTime.Parse uses the current culture, so the stored date text must match
                    // it.
                    if (orders.Rows[0]["Date"].ToString() != "")
                        this.order_date.Value = DateTime.Parse(orders.Rows[0]["Date"].ToString());                     
                }
                else
                {
                    //ΕΜΦΑΝΙΖΕΙ ΜΗΝΥΜΑ ΟΤΙ ΔΕΝ ΒΡΕΘΗΚΕ ΚΑΜΙΑ ΠΑΡΑΓΓΕΛΙΑ ΚΑΙ ΚΑΤΑΣΤΡΕΦΕΙ ΤΗ ΦΟΡΜΑ
                    myNew.Disconnect();
                    DevComponents.DotNetBar.MessageBoxEx.Show("Η παραγγελία που επιλέξατε δεν βρέθηκε. Πιθανών να έχει διαγραφτεί");                    
                    this.Dispose(); 
                }
                                    
            }
            else if (this.mode == "insert")
            {
                // In insert mode the four lists load in parallel. Each worker opens its own
                // DBWrapper and writes a different field, so the workers share no connection or
                // table.
                System.Threading.Thread thread1 = new System.Threading.Thread(new System.Threading.ThreadStart(this.Get_Foreis));
                System.Threading.Thread thread2 = new System.Threading.Thread(new System.Threading.ThreadStart(this.Get_Contacts));
                System.Threading.Thread thread3 = new System.Threading.Thread(new System.Threading.ThreadStart(this.Get_Authorlist));
                System.Threading.Thread thread4 = new System.Threading.Thread(new System.Threading.ThreadStart(this.Get_Titlelist));
                thread1.Start();
                thread2.Start();
                thread3.Start();
                thread4.Start();

                // All four threads must be joined before binding, because the binding below reads
                // the fields the workers assign.
                thread1.Join();
                thread2.Join();
                thread3.Join();
                thread4.Join();

                //ΠΕΡΝΕΙ ΤΑ ΕΚΠΑΙΔΕΥΤΙΚΑ ΙΔΡΥΜΑΤΑ ΓΙΑ ΧΡΗΣΗ
                this.author_combo.DataSource = this.author_list;
                this.author_combo.DisplayMember = "Author";
                this.author_combo.ValueMember = "Spcode";
                this.author_combo.SelectedIndex = -1;

                this.inst_box.DataSource = this.foreis_list;
                this.inst_box.DisplayMember = "Name";
                this.inst_box.ValueMember = "Spcode";
                this.inst_box.SelectedIndex = -1;

                // Binding can raise last_name_combo_SelectedIndexChanged, which sets start back to
                // true when it finishes, so start may already be true from here on.
                this.last_name_combo.DataSource = this.contact_list;
                this.last_name_combo.DisplayMember = "Name";
                this.last_name_combo.ValueMember = "Spcode";
                this.last_name_combo.SelectedIndex = -1;
                this.start = true;
            }
            else if (this.mode == "add")
            {

                //μεταβλητές αποθήκευσης στοιχειών
                System.Data.DataTable person_name = new System.Data.DataTable();
                System.Data.DataTable authors_list = new System.Data.DataTable();
                System.Data.DataTable lesson = new System.Data.DataTable();
                System.Data.DataTable tmimata = new System.Data.DataTable();
                //σύνδεση με τη βάση δεδομένων
                DBWrapper myNew = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
                myNew.Connect();
                //αποθήκευση στοιχειών από τη βάση
                person_name = myNew.person_data(person_id);
                // The result of title_list is discarded here.
                myNew.title_list();
                authors_list = myNew.author_list();                        
                lesson = myNew.get_lesson(person_id);
                tmimata = myNew.tmimata_list(foreas);
                myNew.Disconnect();
                //data binding
                this.author_combo.DataSource = authors_list;
                this.author_combo.DisplayMember = "Author";
                this.author_combo.ValueMember = "Spcode";
                this.author_combo.SelectedIndex = -1;
                this.inst_box.DataSource = person_name;
                this.inst_box.DisplayMember = "Ssforeas";
                this.inst_box.ValueMember = "Spforeas";
                this.section_box.DataSource = tmimata;
                this.section_box.DisplayMember = "Name";
                this.section_box.ValueMember = "Spcode";
                this.section_box.SelectedIndex = -1;
                // Throws if person_data returns no row for person_id.
                this.section_box.Text = person_name.Rows[0]["Sssection"].ToString();

                // inst_box holds only the person's own institution here, and the Simple style
                // removes the drop-down button.
                this.inst_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
                // who is used only here, as the displayed last name.
                this.last_name_combo.Text = who;

                this.class_combo.DataSource = lesson;
                this.class_combo.DisplayMember = "NAME";
                this.class_combo.ValueMember = "Spcode";

            }            
            //*********************************************************************************************************************
            //ΒΑΛΕΙ ΤΗ ΜΕΤΑΒΛΗΤΗ START ΣΕ TRUE
            this.start = true;
        }

        /// <summary>
        /// συνάρτηση εύρεσης όλων των εκπαιδευτικών ιδρυμάτων
        /// </summary>
        public void Get_Foreis()
        {
            // Runs on a worker thread, so it only assigns the field and must not touch any
            // control.
            DBWrapper myNew = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            myNew.Connect();
            this.foreis_list = myNew.foreis_list();
            myNew.Disconnect();
        }

        /// <summary>
        /// συνάρτηση εύρεσης όλων των στοιχείων επικοινωνίας
        /// </summary>
        public void Get_Contacts()
        {
            DBWrapper myNew = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            myNew.Connect();
            this.contact_list = myNew.contacts_list();
            myNew.Disconnect();

        }

        /// <summary>
        /// συνάρτηση εύρεσης όλων των συγγραφέων
        /// </summary>
        public void Get_Authorlist()
        {
            DBWrapper myNew = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            myNew.Connect();
            this.author_list = myNew.author_list();
            myNew.Disconnect();

        }

        /// <summary>
        /// συνάρτηση εύρεσης όλων των βιβλίων
        /// </summary>
        public void Get_Titlelist()
        {
            DBWrapper myNew = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
            myNew.Connect();
            this.title_list = myNew.title_list();
            myNew.Disconnect();
        }


        private void order_Load(object sender, System.EventArgs e)
        {

        }
        private void buttonX1_Click(object sender, System.EventArgs e)
        {
        }

        //ΑΛΛΑΓΗ ΤΜΗΜΑΤΩΝ ΑΝΑΛΟΓΩΣ ΤΟ ΕΚΠΑΙΔΕΥΤΙΚΟ ΙΔΡΥΜΑ
        private void inst_box_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            // Rebinding the section list drops any section chosen before. SelectedValue must be
            // numeric for Int32.Parse.
            if (this.inst_box.SelectedIndex > -1 && this.start)
            {

                System.Data.DataTable foreis_section = new System.Data.DataTable();
                DBWrapper myNew = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
                myNew.Connect();
                foreis_section = myNew.tmimata_list(Int32.Parse(this.inst_box.SelectedValue.ToString()));
                myNew.Disconnect();
                // The section list is replaced with the sections of the newly chosen institution.
                this.section_box.DataSource = foreis_section;
                this.section_box.DisplayMember = "Name";
                this.section_box.ValueMember = "Spcode";
            }
        }

        //ΑΛΛΑΓΗ ΒΙΒΛΙΩΝ ΑΝΑΛΟΓΩΣ ΤΟΝ ΣΥΓΓΡΑΦΕΑ
        private void author_combo_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            if (this.author_combo.SelectedIndex > -1 && this.start)
            {
                System.Data.DataTable book_data = new System.Data.DataTable();
                DBWrapper myNew = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
                myNew.Connect();
                // Books are looked up by the author's display text, not by its Spcode.
                book_data = myNew.book_list(this.author_combo.Text);
                myNew.Disconnect();
                this.book_combo.DataSource = book_data;
                this.book_combo.DisplayMember = "Title";
                this.book_combo.ValueMember = "Spcode";
            }

        }
        private void buttonX2_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void buttonX3_Click(object sender, System.EventArgs e)
        {
            //Η ΛΙΣΤΑ ΤΩΝ ΠΑΡΑΜΕΤΡΩΝ
            System.Collections.ArrayList temp = new System.Collections.ArrayList();


            if (this.mode == "insert")
            {
                // In insert mode the person is whoever is selected in last_name_combo. If nothing
                // is selected, SelectedValue is null and the ToString call throws.
                this.person_id = Int32.Parse(this.last_name_combo.SelectedValue.ToString());
            }
            //ΕΚΤΕΛΕΙΤΑΙ ΣΤΟ add Η ΝΕΟ ΜΗΝΥΜΑ
            if (this.mode == "insert" || this.mode == "add" || this.mode == "update")
            {
                //ruler 1
                temp.Add(this.person_id); //χ

                //ruler 2
                temp.Add("");

                //ruler 3
                temp.Add(this.class_combo.SelectedValue);

                //ruler 4
                temp.Add("");

                //ruler 5
                temp.Add(this.last_name_combo.Text);

                //ruler 6
                temp.Add(AddSlashes(this.class_combo.Text));//χ
                //ruler 7
                temp.Add(this.order_date.Value.ToString("yyyy-MM-dd HH:mm:ss"));

                //ruler 8
                temp.Add(this.order_notes.Text);

                //ruler 9
                temp.Add("");

                //ruler 10
                temp.Add(this.author_combo.Text);//χ

                //ruler 11
                temp.Add(this.copies_box.Text);//χ

                //ruler 12
                temp.Add(this.semester_box.Text);//χ

                //ruler 13
                temp.Add(this.retail_price.Text);//χ

                //ruler 14
                temp.Add(this.fek_price_box.Text);//χ

                //ruler 15
                temp.Add(this.book_combo.Text); 
                
                //ruler 16
                temp.Add(this.invoice_number.Text)
                    ;
                //ruler 17
                temp.Add(this.fek_box.Text);//χ

                //ruler 18
                temp.Add(this.pricing_type.Text);

                //ruler 19
                temp.Add("");

                //ruler 20
                temp.Add("");

                //ruler 21
                if (this.ministry_box.Checked)
                    temp.Add("1");
                else
                    temp.Add("0");

                //ruler 22
                if (this.decision_box.Checked)
                    temp.Add(1);
                else
                    temp.Add(0);

                //ruler 23
                if (this.paystate_box.Checked)
                    temp.Add(1);
                else
                    temp.Add(0);

                //ruler 24
                temp.Add("");

                //ruler 25
                temp.Add(this.timologio_number.Text);

                //ruler 26
                temp.Add(this.year_box.Text);//χ

                //ruler 27
                temp.Add(this.section_box.Text);

                //ruler 28
                temp.Add(this.invoice_row.Text);//χ

                //ruler 29
                temp.Add(this.timologio_row.Text);//χ

                //ruler 30
                temp.Add("");

                //ruler 31
                temp.Add("");

                //ruler 32
                temp.Add("");

                //ruler 33
                temp.Add("");

                //ruler 34 χ
                temp.Add(this.section_box.SelectedValue);

                //ruler 35 χ
                temp.Add(this.inst_box.SelectedValue);

                //ruler 36 χ
                temp.Add(this.section_box.Text);

                //ruler 37 χ
                temp.Add(this.inst_box.Text);






                // temp now holds 37 entries whose meaning is their position, as the ruler numbers
                // mark; the empty strings only hold places. order_operations receives the list as
                // is, so adding, removing or reordering an entry shifts every later position.
                // Entry 7 is the date as text, for example 2010-02-01 14:30:00, and only entry 6
                // goes through AddSlashes.
                DBWrapper myNew = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
                myNew.Connect();
                // row is the order id given to the constructor, and mode tells order_operations
                // which operation to run.
                myNew.order_operations(this.mode, this.row, temp);
                myNew.Disconnect();
                // The form closes only after the save returns. If order_operations throws, the
                // form stays open and Disconnect is not reached.
                this.Close();
            }



        }

        /// <summary>
        /// Puts a backslash before each character in the list below, for example a'b becomes a\'b
        /// and a single backslash becomes two. If Replace throws, the error is shown and the input
        /// is returned unchanged, so null input comes back as null.
        /// </summary>
        public string AddSlashes(string InputTxt)
        {

            // List of characters handled:
            // \000 null
            // \010 backspace
            // \011 horizontal tab
            // \012 new line
            // \015 carriage return
            // \032 substitute
            // \042 double quote
            // \047 single quote
            // \134 backslash
            // \140 grave accent

            string Result = InputTxt;

            try
            {
                // The replacement \$0 is a literal backslash followed by the whole match.
                Result = System.Text.RegularExpressions.Regex.Replace(InputTxt, @"[\000\010\011\012\015\032\042\047\134\140]", "\\$0");
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message);
            }
            return Result;
        }
        /// <summary>
        /// Not used in update mode, so an opened order keeps its stored institution and section.
        /// start is cleared while rebinding so that the inst_box handler does not replace the
        /// section list. Both inst_box and section_box are bound to the same person_data table, so
        /// the section comes from the chosen person's record, not from tmimata_list.
        /// </summary>
        private void last_name_combo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.last_name_combo.SelectedIndex > -1 && this.mode!="update")
            {
                this.start = false;
                this.class_combo.SelectedText = "";
                System.Data.DataTable foreis_list = new System.Data.DataTable();
                System.Data.DataTable lesson = new System.Data.DataTable();
                DBWrapper myNew = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
                myNew.Connect();
                // SelectedValue must hold a number, because Int32.Parse throws on anything else.
                lesson = myNew.get_lesson(Int32.Parse(this.last_name_combo.SelectedValue.ToString()));
                foreis_list = myNew.person_data(Int32.Parse(this.last_name_combo.SelectedValue.ToString()));
                myNew.Disconnect();

                this.class_combo.DataSource = lesson;
                this.class_combo.DisplayMember = "NAME";
                this.class_combo.ValueMember = "Spcode";
                this.class_combo.SelectedIndex = -1;

                this.inst_box.DataSource = foreis_list;
                this.inst_box.DisplayMember = "Ssforeas";
                this.inst_box.ValueMember = "Spforeas";

                this.section_box.DataSource = foreis_list;
                this.section_box.DisplayMember = "Sssection";
                this.section_box.ValueMember = "Spsection";
                this.start = true;

            }
        }




        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.order_notes = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.semester_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.decision_box = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.paystate_box = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.ministry_box = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.timologio_row = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.invoice_row = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.timologio_number = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.invoice_number = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.pricing_type = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.fek_price_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.retail_price = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.fek_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.par_date = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.copies_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.year_box = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.class_combo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.author_combo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.book_combo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.last_name_combo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.section_box = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.inst_box = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.order_date = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.panelEx1.SuspendLayout();
            this.groupPanel5.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.order_date)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.buttonX3);
            this.panelEx1.Controls.Add(this.buttonX2);
            this.panelEx1.Controls.Add(this.groupPanel5);
            this.panelEx1.Controls.Add(this.groupPanel3);
            this.panelEx1.Controls.Add(this.groupPanel2);
            this.panelEx1.Controls.Add(this.groupPanel1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(767, 634);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // buttonX3
            // 
            this.buttonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonX3.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX3.Location = new System.Drawing.Point(446, 599);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Size = new System.Drawing.Size(194, 25);
            this.buttonX3.TabIndex = 8;
            this.buttonX3.Text = "Αποθήκευση";
            this.buttonX3.Click += new System.EventHandler(this.buttonX3_Click);
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX2.Location = new System.Drawing.Point(106, 597);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(194, 27);
            this.buttonX2.TabIndex = 7;
            this.buttonX2.Text = "Ακύρωση";
            this.buttonX2.Tooltip = "Έξοδος. Οι αλλλαγές δεν θα αποιθηκευτούν.";
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // groupPanel5
            // 
            this.groupPanel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel5.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel5.Controls.Add(this.order_notes);
            this.groupPanel5.Location = new System.Drawing.Point(3, 454);
            this.groupPanel5.Name = "groupPanel5";
            this.groupPanel5.Size = new System.Drawing.Size(752, 137);
            this.groupPanel5.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel5.Style.BackColorGradientAngle = 90;
            this.groupPanel5.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel5.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderBottomWidth = 1;
            this.groupPanel5.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel5.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderLeftWidth = 1;
            this.groupPanel5.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderRightWidth = 1;
            this.groupPanel5.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderTopWidth = 1;
            this.groupPanel5.Style.CornerDiameter = 4;
            this.groupPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel5.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel5.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel5.TabIndex = 3;
            this.groupPanel5.Text = "Σημειώσεις";
            // 
            // order_notes
            // 
            this.order_notes.AcceptsReturn = true;
            this.order_notes.Border.Class = "TextBoxBorder";
            this.order_notes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.order_notes.Location = new System.Drawing.Point(0, 0);
            this.order_notes.Multiline = true;
            this.order_notes.Name = "order_notes";
            this.order_notes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.order_notes.Size = new System.Drawing.Size(746, 116);
            this.order_notes.TabIndex = 0;
            // 
            // groupPanel3
            // 
            this.groupPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.semester_box);
            this.groupPanel3.Controls.Add(this.decision_box);
            this.groupPanel3.Controls.Add(this.paystate_box);
            this.groupPanel3.Controls.Add(this.ministry_box);
            this.groupPanel3.Controls.Add(this.timologio_row);
            this.groupPanel3.Controls.Add(this.invoice_row);
            this.groupPanel3.Controls.Add(this.labelX18);
            this.groupPanel3.Controls.Add(this.labelX17);
            this.groupPanel3.Controls.Add(this.timologio_number);
            this.groupPanel3.Controls.Add(this.labelX16);
            this.groupPanel3.Controls.Add(this.invoice_number);
            this.groupPanel3.Controls.Add(this.labelX15);
            this.groupPanel3.Controls.Add(this.pricing_type);
            this.groupPanel3.Controls.Add(this.labelX14);
            this.groupPanel3.Controls.Add(this.labelX13);
            this.groupPanel3.Controls.Add(this.fek_price_box);
            this.groupPanel3.Controls.Add(this.labelX12);
            this.groupPanel3.Controls.Add(this.retail_price);
            this.groupPanel3.Controls.Add(this.labelX11);
            this.groupPanel3.Controls.Add(this.fek_box);
            this.groupPanel3.Controls.Add(this.labelX10);
            this.groupPanel3.Controls.Add(this.par_date);
            this.groupPanel3.Controls.Add(this.labelX9);
            this.groupPanel3.Controls.Add(this.copies_box);
            this.groupPanel3.Controls.Add(this.labelX8);
            this.groupPanel3.Controls.Add(this.year_box);
            this.groupPanel3.Controls.Add(this.labelX7);
            this.groupPanel3.Location = new System.Drawing.Point(9, 215);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(746, 233);
            this.groupPanel3.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.TabIndex = 2;
            this.groupPanel3.Text = "Οικονομικά";
            // 
            // semester_box
            // 
            this.semester_box.Border.Class = "TextBoxBorder";
            this.semester_box.Location = new System.Drawing.Point(94, 75);
            this.semester_box.Name = "semester_box";
            this.semester_box.Size = new System.Drawing.Size(110, 20);
            this.semester_box.TabIndex = 2;
            // 
            // decision_box
            // 
            this.decision_box.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Left;
            this.decision_box.Location = new System.Drawing.Point(628, 72);
            this.decision_box.Name = "decision_box";
            this.decision_box.Size = new System.Drawing.Size(99, 23);
            this.decision_box.TabIndex = 12;
            this.decision_box.Text = "Απόφαση (Ναι)";
            // 
            // paystate_box
            // 
            this.paystate_box.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Left;
            this.paystate_box.Location = new System.Drawing.Point(597, 125);
            this.paystate_box.Name = "paystate_box";
            this.paystate_box.Size = new System.Drawing.Size(130, 23);
            this.paystate_box.TabIndex = 14;
            this.paystate_box.Text = "Κατάσταση Πληρωμής (Ναι)";
            // 
            // ministry_box
            // 
            this.ministry_box.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Left;
            this.ministry_box.Location = new System.Drawing.Point(586, 98);
            this.ministry_box.Name = "ministry_box";
            this.ministry_box.Size = new System.Drawing.Size(141, 23);
            this.ministry_box.TabIndex = 13;
            this.ministry_box.Text = "Κατάσταση Υπουργείου (Ναι)";
            // 
            // timologio_row
            // 
            this.timologio_row.Border.Class = "TextBoxBorder";
            this.timologio_row.Location = new System.Drawing.Point(334, 168);
            this.timologio_row.Name = "timologio_row";
            this.timologio_row.Size = new System.Drawing.Size(231, 20);
            this.timologio_row.TabIndex = 11;
            // 
            // invoice_row
            // 
            this.invoice_row.Border.Class = "TextBoxBorder";
            this.invoice_row.Location = new System.Drawing.Point(334, 103);
            this.invoice_row.Name = "invoice_row";
            this.invoice_row.Size = new System.Drawing.Size(233, 20);
            this.invoice_row.TabIndex = 9;
            // 
            // labelX18
            // 
            this.labelX18.Location = new System.Drawing.Point(219, 165);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(10, 23);
            this.labelX18.TabIndex = 21;
            this.labelX18.Text = "Τ";
            // 
            // labelX17
            // 
            this.labelX17.Location = new System.Drawing.Point(219, 101);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(10, 23);
            this.labelX17.TabIndex = 20;
            this.labelX17.Text = "Δ";
            // 
            // timologio_number
            // 
            this.timologio_number.Border.Class = "TextBoxBorder";
            this.timologio_number.Location = new System.Drawing.Point(333, 133);
            this.timologio_number.Name = "timologio_number";
            this.timologio_number.Size = new System.Drawing.Size(232, 20);
            this.timologio_number.TabIndex = 10;
            // 
            // labelX16
            // 
            this.labelX16.Location = new System.Drawing.Point(219, 130);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(59, 23);
            this.labelX16.TabIndex = 18;
            this.labelX16.Text = "Τιμολόγιο";
            // 
            // invoice_number
            // 
            this.invoice_number.Border.Class = "TextBoxBorder";
            this.invoice_number.Location = new System.Drawing.Point(334, 77);
            this.invoice_number.Name = "invoice_number";
            this.invoice_number.Size = new System.Drawing.Size(232, 20);
            this.invoice_number.TabIndex = 8;
            // 
            // labelX15
            // 
            this.labelX15.Location = new System.Drawing.Point(219, 75);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(101, 23);
            this.labelX15.TabIndex = 16;
            this.labelX15.Text = "Δελτίο Αποστολής";
            // 
            // pricing_type
            // 
            this.pricing_type.Border.Class = "TextBoxBorder";
            this.pricing_type.Location = new System.Drawing.Point(333, 46);
            this.pricing_type.Name = "pricing_type";
            this.pricing_type.Size = new System.Drawing.Size(232, 20);
            this.pricing_type.TabIndex = 7;
            // 
            // labelX14
            // 
            this.labelX14.Location = new System.Drawing.Point(216, 43);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(112, 23);
            this.labelX14.TabIndex = 14;
            this.labelX14.Text = "Τύπος Κοστολόγησης";
            // 
            // labelX13
            // 
            this.labelX13.Location = new System.Drawing.Point(3, 130);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(75, 23);
            this.labelX13.TabIndex = 13;
            this.labelX13.Text = "Τιμή Φ.Ε.Κ";
            // 
            // fek_price_box
            // 
            this.fek_price_box.Border.Class = "TextBoxBorder";
            this.fek_price_box.Location = new System.Drawing.Point(94, 133);
            this.fek_price_box.Name = "fek_price_box";
            this.fek_price_box.Size = new System.Drawing.Size(110, 20);
            this.fek_price_box.TabIndex = 4;
            // 
            // labelX12
            // 
            this.labelX12.Location = new System.Drawing.Point(3, 165);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(75, 23);
            this.labelX12.TabIndex = 11;
            this.labelX12.Text = "Τιμή Εμπορίου";
            this.labelX12.Visible = false;
            // 
            // retail_price
            // 
            this.retail_price.Border.Class = "TextBoxBorder";
            this.retail_price.Location = new System.Drawing.Point(94, 165);
            this.retail_price.Name = "retail_price";
            this.retail_price.Size = new System.Drawing.Size(110, 20);
            this.retail_price.TabIndex = 5;
            this.retail_price.Visible = false;
            // 
            // labelX11
            // 
            this.labelX11.Location = new System.Drawing.Point(6, 104);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(66, 17);
            this.labelX11.TabIndex = 8;
            this.labelX11.Text = "Φ.Ε.Κ.";
            // 
            // fek_box
            // 
            this.fek_box.Border.Class = "TextBoxBorder";
            this.fek_box.Location = new System.Drawing.Point(94, 104);
            this.fek_box.Name = "fek_box";
            this.fek_box.Size = new System.Drawing.Size(110, 20);
            this.fek_box.TabIndex = 3;
            // 
            // labelX10
            // 
            this.labelX10.Location = new System.Drawing.Point(3, 75);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(75, 17);
            this.labelX10.TabIndex = 6;
            this.labelX10.Text = "Εξάμηνο";
            // 
            // par_date
            // 
            this.par_date.Border.Class = "TextBoxBorder";
            this.par_date.Location = new System.Drawing.Point(334, 17);
            this.par_date.Name = "par_date";
            this.par_date.Size = new System.Drawing.Size(232, 20);
            this.par_date.TabIndex = 6;
            // 
            // labelX9
            // 
            this.labelX9.Location = new System.Drawing.Point(219, 17);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(119, 23);
            this.labelX9.TabIndex = 4;
            this.labelX9.Text = "Ημερ. Παραστατικού";
            // 
            // copies_box
            // 
            this.copies_box.Border.Class = "TextBoxBorder";
            this.copies_box.Location = new System.Drawing.Point(94, 43);
            this.copies_box.Name = "copies_box";
            this.copies_box.Size = new System.Drawing.Size(110, 20);
            this.copies_box.TabIndex = 1;
            // 
            // labelX8
            // 
            this.labelX8.Location = new System.Drawing.Point(3, 43);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(75, 23);
            this.labelX8.TabIndex = 2;
            this.labelX8.Text = "Αντίτυπα";
            // 
            // year_box
            // 
            this.year_box.Border.Class = "TextBoxBorder";
            this.year_box.Location = new System.Drawing.Point(94, 17);
            this.year_box.Name = "year_box";
            this.year_box.Size = new System.Drawing.Size(110, 20);
            this.year_box.TabIndex = 0;
            // 
            // labelX7
            // 
            this.labelX7.Location = new System.Drawing.Point(3, 11);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(85, 23);
            this.labelX7.TabIndex = 0;
            this.labelX7.Text = "Έτος Διανομής";
            // 
            // groupPanel2
            // 
            this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.class_combo);
            this.groupPanel2.Controls.Add(this.labelX22);
            this.groupPanel2.Controls.Add(this.author_combo);
            this.groupPanel2.Controls.Add(this.book_combo);
            this.groupPanel2.Controls.Add(this.labelX6);
            this.groupPanel2.Controls.Add(this.labelX5);
            this.groupPanel2.Location = new System.Drawing.Point(9, 123);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(746, 86);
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
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.TabIndex = 1;
            this.groupPanel2.Text = "Βιβλίο";
            // 
            // class_combo
            // 
            this.class_combo.DisplayMember = "Text";
            this.class_combo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.class_combo.FormattingEnabled = true;
            this.class_combo.ItemHeight = 14;
            this.class_combo.Location = new System.Drawing.Point(444, 7);
            this.class_combo.Name = "class_combo";
            this.class_combo.Size = new System.Drawing.Size(283, 20);
            this.class_combo.TabIndex = 2;
            // 
            // labelX22
            // 
            this.labelX22.Location = new System.Drawing.Point(392, 7);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(44, 23);
            this.labelX22.TabIndex = 5;
            this.labelX22.Text = "Μάθημα";
            // 
            // author_combo
            // 
            this.author_combo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.author_combo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.author_combo.DisplayMember = "Text";
            this.author_combo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.author_combo.FormattingEnabled = true;
            this.author_combo.ItemHeight = 14;
            this.author_combo.Location = new System.Drawing.Point(75, 7);
            this.author_combo.Name = "author_combo";
            this.author_combo.Size = new System.Drawing.Size(283, 20);
            this.author_combo.TabIndex = 0;
            this.author_combo.SelectedIndexChanged += new System.EventHandler(this.author_combo_SelectedIndexChanged);
            // 
            // book_combo
            // 
            this.book_combo.DisplayMember = "Text";
            this.book_combo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.book_combo.FormattingEnabled = true;
            this.book_combo.ItemHeight = 14;
            this.book_combo.Location = new System.Drawing.Point(75, 34);
            this.book_combo.Name = "book_combo";
            this.book_combo.Size = new System.Drawing.Size(283, 20);
            this.book_combo.TabIndex = 1;
            // 
            // labelX6
            // 
            this.labelX6.Location = new System.Drawing.Point(10, 34);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(37, 23);
            this.labelX6.TabIndex = 2;
            this.labelX6.Text = "Τίτλος";
            // 
            // labelX5
            // 
            this.labelX5.Location = new System.Drawing.Point(3, 5);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(75, 22);
            this.labelX5.TabIndex = 1;
            this.labelX5.Text = "Συγγραφέας";
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.last_name_combo);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.section_box);
            this.groupPanel1.Controls.Add(this.inst_box);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.order_date);
            this.groupPanel1.Location = new System.Drawing.Point(12, 12);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(743, 105);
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
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "Παραλήπτης";
            // 
            // last_name_combo
            // 
            this.last_name_combo.DisplayMember = "Text";
            this.last_name_combo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.last_name_combo.FormattingEnabled = true;
            this.last_name_combo.ItemHeight = 14;
            this.last_name_combo.Location = new System.Drawing.Point(522, 4);
            this.last_name_combo.Name = "last_name_combo";
            this.last_name_combo.Size = new System.Drawing.Size(202, 20);
            this.last_name_combo.TabIndex = 10;
            this.last_name_combo.SelectedIndexChanged += new System.EventHandler(this.last_name_combo_SelectedIndexChanged);
            // 
            // labelX4
            // 
            this.labelX4.Location = new System.Drawing.Point(3, 57);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(66, 23);
            this.labelX4.TabIndex = 8;
            this.labelX4.Text = "Τμήμα";
            // 
            // labelX3
            // 
            this.labelX3.Location = new System.Drawing.Point(3, 29);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(66, 23);
            this.labelX3.TabIndex = 7;
            this.labelX3.Text = "Εκπ. Ίδρυμα";
            // 
            // labelX2
            // 
            this.labelX2.Location = new System.Drawing.Point(462, 8);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(54, 13);
            this.labelX2.TabIndex = 5;
            this.labelX2.Text = "Επώνυμο";
            // 
            // section_box
            // 
            this.section_box.DisplayMember = "Text";
            this.section_box.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.section_box.FormattingEnabled = true;
            this.section_box.ItemHeight = 14;
            this.section_box.Location = new System.Drawing.Point(75, 60);
            this.section_box.Name = "section_box";
            this.section_box.Size = new System.Drawing.Size(649, 20);
            this.section_box.TabIndex = 3;
            // 
            // inst_box
            // 
            this.inst_box.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.inst_box.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.inst_box.DisplayMember = "Text";
            this.inst_box.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.inst_box.FormattingEnabled = true;
            this.inst_box.ItemHeight = 14;
            this.inst_box.Location = new System.Drawing.Point(75, 34);
            this.inst_box.Name = "inst_box";
            this.inst_box.Size = new System.Drawing.Size(649, 20);
            this.inst_box.TabIndex = 2;
            this.inst_box.SelectedIndexChanged += new System.EventHandler(this.inst_box_SelectedIndexChanged);
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(3, 3);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(66, 23);
            this.labelX1.TabIndex = 1;
            this.labelX1.Text = "Ημερομηνία";
            // 
            // order_date
            // 
            this.order_date.BackgroundStyle.Class = "DateTimeInputBackground";
            this.order_date.ButtonDropDown.Visible = true;
            this.order_date.Location = new System.Drawing.Point(75, 6);
            this.order_date.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.order_date.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.order_date.MonthCalendar.ClearButtonVisible = true;
            this.order_date.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.order_date.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.order_date.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.order_date.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.order_date.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.order_date.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.order_date.MonthCalendar.DisplayMonth = new System.DateTime(2010, 2, 1, 0, 0, 0, 0);
            this.order_date.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.order_date.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.order_date.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.order_date.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.order_date.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.order_date.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.order_date.MonthCalendar.TodayButtonVisible = true;
            this.order_date.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.order_date.Name = "order_date";
            this.order_date.Size = new System.Drawing.Size(90, 20);
            this.order_date.TabIndex = 0;
            // 
            // order
            // 
            this.ClientSize = new System.Drawing.Size(767, 634);
            this.Controls.Add(this.panelEx1);
            this.Name = "order";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Παραγγελία";
            this.Load += new System.EventHandler(this.order_Load);
            this.panelEx1.ResumeLayout(false);
            this.groupPanel5.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.order_date)).EndInit();
            this.ResumeLayout(false);
        }

       

        #endregion
    }
}
