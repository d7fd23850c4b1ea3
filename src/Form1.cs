/*
 * Main ribbon window. Clicking a list button fills panel1 with a new grid bound to a DataTable
 * read from the database; clicking an add or search button opens a modal dialog. Each list handler
 * follows the same steps: grow a short window, dispose the previous grid of the same kind held in
 * its public field, dock a new one over panel1, then connect using the settings in Program, fetch,
 * bind, and report the row count in labelItem1. Each fetch opens its own DBWrapper and closes it
 * in a finally block. The constructor also shows a splash on a second thread before the form
 * appears.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevExpress.XtraBars;
using System.Threading;

namespace PublicRelations
{
  public partial class Form1 : DevComponents.DotNetBar.Office2007RibbonForm
  {
    /// <summary>
    /// Runs on the UI thread and returns only after about four seconds: three while the splash
    /// shows, then one more after the splash thread has ended.
    /// </summary>
    public Form1()
    {
      InitializeComponent();
      // Replaces the placeholder text that InitializeComponent gave labelItem1. The list handlers
      // later overwrite the same label with row counts.
      this.labelItem1.Text = "Έκδοση v." + Program.version;
      // The splash gets its own thread so that its ShowDialog message loop can paint while this
      // thread is blocked in Sleep and Join.
      Thread th = new Thread(new ThreadStart(DoSplash));
      th.Start();
      Thread.Sleep(3000);
      // The splash closes itself, which ends its dialog's message loop and so its thread.
      th.Join();
      Thread.Sleep(1000);
    }

    public void DoSplash()
    {
      splash spl = new splash();
      // ShowDialog runs a message loop on the splash thread and blocks that thread until the
      // splash closes. That is when th.Join in the constructor can return.
      spl.ShowDialog();
    }

    private void buttonItem2_Click(object sender, EventArgs e)
    {
      kartela km = new kartela("insert", 0);
      km.ShowDialog();
      km.Focus();
      // A form shown with ShowDialog is hidden, not disposed, when the user closes it, so this
      // Dispose is what frees it. Focus runs only after the dialog has closed. Every dialog
      // handler below uses the same ShowDialog, Focus, Dispose order.
      km.Dispose();
    }

    private void buttonItem3_Click(object sender, EventArgs e)
    {
      // The designer gives a client area 178 high, with panel1 only 4 high, so at first only the
      // ribbon and status bar show. A window under 200 is grown to 900 so the grid has room. Any
      // taller window, including one the user resized, is left alone.
      if (Form.ActiveForm.Height < 200)
      {
        Form.ActiveForm.Height = 900;
      }
      // Every click replaces this list's grid. Other lists' grids stay in panel1, and BringToFront
      // puts this one on top.
      if (tmimata != null) tmimata.Dispose();
      tmimata = new section_grid();
      this.panel1.Controls.Add(tmimata);
      tmimata.Dock = System.Windows.Forms.DockStyle.Fill;
      tmimata.BringToFront();
      tmimata.Visible = true;
      this.panel1.Visible = true;
      DataTable ftable = new DataTable();
      // Opens a new connection for each click, built from the static settings in Program.
      // Disconnect in the finally runs even when the query throws, and the exception then
      // propagates out of the click handler.
      DBWrapper db = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
      db.Connect();
      try
      {
        // The returned table replaces the empty one created above. The status text counts its
        // rows, so 12 rows gives "Ανακτήθηκαν 12 τμήματα".
        ftable = db.carriers_list();
        tmimata.gridControl1.DataSource = ftable;
        this.labelItem1.Text = "Ανακτήθηκαν " + ftable.Rows.Count.ToString() + " τμήματα";
      }
      finally
      {
        db.Disconnect();
      }
    }

    private void buttonItem4_Click(object sender, EventArgs e)
    {
      // A new order goes through a modal dialog. As with the other dialogs, the list grids already
      // in panel1 are not refreshed afterwards.
      order ord = new order("insert",0, 0, "",0);
      ord.ShowDialog();
      ord.Focus();   
      ord.Dispose();
    }
    private void buttonItem1_Click(object sender, EventArgs e)
    {
    }

    private void buttonItem1_Click_1(object sender, EventArgs e)
    {
      // Opens the advanced search modally; it is wired to the "Σύνθετη Αναζήτηση" button.
      xtra_people_search sp = new xtra_people_search();
      sp.ShowDialog();
      sp.Focus();
      sp.Dispose();
    }

    private void buttonItem7_Click(object sender, EventArgs e)
    {
      if (Form.ActiveForm.Height < 200)
      {
        Form.ActiveForm.Height = 900;
      }
      // Same pattern as the sections list, with the institutions grid and idrimata_list.
      if (foreis != null) foreis.Dispose();
      foreis = new foreis_grid();
      this.panel1.Controls.Add(foreis);
      foreis.Dock = System.Windows.Forms.DockStyle.Fill;
      foreis.BringToFront();
      foreis.Visible = true;
      this.panel1.Visible = true;
      DataTable ftable = new DataTable();
      DBWrapper db = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
      db.Connect();
      try
      {
        ftable = db.idrimata_list();
        foreis.gridControl1.DataSource = ftable;
        this.labelItem1.Text = "Ανακτήθηκαν " + ftable.Rows.Count.ToString() + " φορείς";
      }
      finally
      {
        db.Disconnect();
      }
    }

    private void buttonItem8_Click(object sender, EventArgs e)
    {
      event_form gg = new event_form("insert", 0, 0, "");
      gg.ShowDialog();
      gg.Focus();
      gg.Dispose();
    }

    private void buttonItem9_Click(object sender, EventArgs e)
    {
      if (Form.ActiveForm.Height < 200)
      {
        Form.ActiveForm.Height = 900;
      }
      // Same pattern for events, using event_grid and events_list.
      if (gegonota != null) gegonota.Dispose();
      gegonota = new event_grid();
      this.panel1.Controls.Add(gegonota);
      gegonota.Dock = System.Windows.Forms.DockStyle.Fill;
      gegonota.BringToFront();
      gegonota.Visible = true;
      this.panel1.Visible = true;
      DataTable gtable = new DataTable();
      DBWrapper db = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
      db.Connect();
      try
      {
        gtable = db.events_list();
        gegonota.gridControl1.DataSource = gtable;
      }
      finally
      {
        db.Disconnect();
      }
      // Here the count is set after the finally block. If events_list throws, the exception leaves
      // before this line, so the label keeps its previous text.
      this.labelItem1.Text = "Ανακτήθηκαν " + gtable.Rows.Count.ToString() + " γεγονότα";
    }

    private void buttonItem5_Click(object sender, EventArgs e)
    {
      if (Form.ActiveForm.Height < 200)
      {
        Form.ActiveForm.Height = 900;
      }
      // Same pattern for books, using books_grid and books_list.
      if (biblia != null) biblia.Dispose();
      biblia = new books_grid();
      this.panel1.Controls.Add(biblia);
      biblia.Dock = System.Windows.Forms.DockStyle.Fill;
      biblia.BringToFront();
      biblia.Visible = true;
      this.panel1.Visible = true;
      DataTable btable = new DataTable();
      DBWrapper db = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
      db.Connect();
      try
      {
        btable = db.books_list();
        biblia.gridControl1.DataSource = btable;
        this.labelItem1.Text = "Ανακτήθηκαν " + btable.Rows.Count.ToString() + " βιβλία";
      }
      finally
      {
        db.Disconnect();
      }
    }

    private void buttonItem10_Click(object sender, EventArgs e)
    {
      book_form bf = new book_form("insert",0);
      bf.ShowDialog();
      bf.Focus();
      bf.Dispose();
    }

    private void buttonItem11_Click(object sender, EventArgs e)
    {
      if (Form.ActiveForm.Height < 200)
      {
        Form.ActiveForm.Height = 900;
      }
      // Same pattern for contacts, using contacts_grid and contacts_list.
      if (epafes != null) epafes.Dispose();
      epafes = new contacts_grid();
      this.panel1.Controls.Add(epafes);
      epafes.Dock = System.Windows.Forms.DockStyle.Fill;
      epafes.BringToFront();
      epafes.Visible = true;
      this.panel1.Visible = true;
      DataTable ctable = new DataTable();
      DBWrapper db = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
      db.Connect();
      try
      {
        ctable = db.contacts_list();
        epafes.gridControl1.DataSource = ctable;
      }
      finally
      {
        db.Disconnect();
      }
      this.labelItem1.Text = "Ανακτήθηκαν " + ctable.Rows.Count.ToString() + " επαφές";
    }

    private void buttonItem12_Click(object sender, EventArgs e)
    {
      if (Form.ActiveForm.Height < 200)
      {
        Form.ActiveForm.Height = 900;
      }
      if (paraggelies != null) paraggelies.Dispose();
      paraggelies = new orders_grid();
      this.panel1.Controls.Add(paraggelies);
      paraggelies.Dock = System.Windows.Forms.DockStyle.Fill;
      paraggelies.BringToFront();
      // panel1 is shown before the grid here. Both changes happen before the handler returns, so
      // the reversed order makes no difference on screen.
      this.panel1.Visible = true;
      paraggelies.Visible = true;
      DataTable otable = new DataTable();
      DBWrapper db = new DBWrapper(Program.server_ip, Program.database, Program.username, Program.password);
      db.Connect();
      try
      {
        otable = db.orders_list();
        paraggelies.gridControl1.DataSource = otable;
      }
      finally
      {
        db.Disconnect();
      }
      this.labelItem1.Text = "Ανακτήθηκαν " + otable.Rows.Count.ToString() + " παραγγελίες";
    }
    private void buttonItem14_Click(object sender, EventArgs e)
    {
      // Opens the section entry dialog modally with the same arguments pattern as the other insert
      // dialogs: the text "insert" and 0.
      section_form sec = new section_form("insert",0);
      sec.ShowDialog();
      sec.Focus();
      sec.Dispose();
    }

    private void buttonItem13_Click(object sender, EventArgs e)
    {
      institution_form sec = new institution_form("insert",0);
      sec.ShowDialog();
      sec.Focus();
      sec.Dispose();
    }

    private void buttonItem16_Click(object sender, EventArgs e)
    {
      // Opens the simple search dialog modally; it is wired to the "Απλή Αναζήτηση" button.
      simple_search ss = new simple_search();
      ss.ShowDialog();
      ss.Focus();
      ss.Dispose();
    }

    private void buttonItem6_Click(object sender, EventArgs e)
    {
      institution_type inst = new institution_type();
      inst.ShowDialog();
      inst.Focus();
      inst.Dispose();
    }

    private void buttonItem17_Click(object sender, EventArgs e)
    {
      add_title at = new add_title();
      at.ShowDialog();
      at.Focus();
      at.Dispose();
    }

    private void buttonItem15_Click(object sender, EventArgs e)
    {
      // Opens the order search dialog modally from the orders and events group of the ribbon.
      search_orders so = new search_orders();
      so.ShowDialog();
      so.Focus();
      so.Dispose();
    }

    private void buttonItem18_Click(object sender, EventArgs e)
    {
      // Opens the class dialog from the "Προσθήκη Κατηγοριών" group, which also holds the title
      // button.
      add_class ac = new add_class();
      ac.ShowDialog();
      ac.Focus();
      ac.Dispose();
    }

    private void buttonItem6_Click_1(object sender, EventArgs e)
    {
      // This is the handler the designer attaches to the "Είδος Φορέα" button. It opens
      // institution_type modally and disposes it once it closes.
      institution_type inst = new institution_type();
      inst.ShowDialog();
      inst.Focus();
      inst.Dispose();
    }
  }
}
