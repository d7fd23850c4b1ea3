/*
 * Starts the desktop application: it applies visual styles and skins, handles an optional md5
 * argument, loads server connection settings into static fields, runs an update check, then opens
 * the main form. The update check reads the local version config and resolves its host. It then
 * fetches the remote config, compares revisions, and compares local file hashes against a remote
 * md5 list. Either mismatch can hand off to an external updater, which ends this process before
 * the main form opens. The static settings fields are filled once in Main and stay shared
 * afterwards.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using DevComponents.DotNetBar;
using DevExpress.UserSkins;
using DevExpress.Skins;
using System.Threading;
using System.Windows.Forms;
using System.Net;




namespace PublicRelations
{
    #region Program

    static class Program
    {
        public static string url = "http://update.zaldano.example/dorvotix/pr/";
        public static string config_file = "version.xml";
        #region Methods

        #region Server_Settings
        public static string server_ip;
        public static string database;
        public static string username;
        public static string remote_server;
        public static string password;
        /// <summary>
        /// Filled by readxmldata.read in Main; entries 0 to 4 are copied into the string fields
        /// above.
        /// </summary>
        public static System.Collections.ArrayList server_settings;
        /// <summary>
        /// Set from the local revision with commas turned into dots, but only once the remote
        /// config has been read; it stays null if the host lookup or the remote read fails first.
        /// </summary>
        public static string version;

       #endregion
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
           

            DevExpress.UserSkins.BonusSkins.Register();
            DevExpress.Skins.SkinManager.EnableFormSkins();

            //Parameters processing
            foreach (string arg in args)
            {
                // md5 mode writes the hash list and exits before the settings are read or any form
                // opens.
                if (arg == "md5")
                {
                    MDUpdate.make_md5xml();
                    System.Environment.Exit(0);
                }
             
            }
            

            //Server information from the xml settings

            server_settings = PublicRelations.readxmldata.read();
            // Needs at least five entries; with fewer, an exception escapes Main before the main
            // form starts, since nothing here catches it.
            server_ip = server_settings[0].ToString();
            database = server_settings[1].ToString();
            username = server_settings[2].ToString();
            remote_server = server_settings[3].ToString();
            password = server_settings[4].ToString();

            //Check for newer version

            check_new();

            Application.Run(new Form1());

        }
        #region Splash

        /// <summary>
        /// Shows the splash form, then waits 2 seconds and closes it.
        /// </summary>
        public static void Splash()
        {

            Form split = new splash();
            split.Show();
            split.Refresh();
            split.Focus();
            // The earlier Refresh matters because Sleep blocks this thread, so the splash gets no
            // repaint during the two seconds.
            System.Threading.Thread.Sleep(2000);
            split.Hide();
            split.Close();
        }

        #endregion


        #region URL_Checker

        public static void check_new()
        {

            System.Collections.Hashtable loc_hash = new Hashtable();
            System.Collections.Hashtable rem_hash = new Hashtable();
            System.Collections.Hashtable md5_h = new Hashtable();
            System.Collections.ArrayList dif = new ArrayList();

            DirectoryInfo curDir = new DirectoryInfo(Directory.GetCurrentDirectory());

            loc_hash = MDUpdate.read_local_config(config_file);

            try
            {

                // Resolving the host acts as a reachability probe; a failure here goes to the
                // outer catch, while errors after it go to the inner one.
                Dns.GetHostEntry(loc_hash["url"].ToString().Replace("http://", String.Empty));
               
                try
                {
                    if (loc_hash["channel"].ToString() != "")
                    {
                        rem_hash = MDUpdate.read_remote_config(loc_hash["url"].ToString() + loc_hash["channel"].ToString() + config_file);
                    }
                    else
                    {
                        // An empty channel falls back to a default path segment, so the config
                        // address is base url plus channel plus version.xml.
                        loc_hash["channel"] = "/dorvotix/pr/";
                        rem_hash = MDUpdate.read_remote_config(loc_hash["url"].ToString() + loc_hash["channel"].ToString() + config_file);
                    }

                    version = loc_hash["revision"].ToString().Replace(",",".");

                    // Any difference prompts, not only a newer remote: remote 1.2 against local
                    // 1.1 gives 0.1, and remote 1.0 against local 1.1 also gives a nonzero result.
                    if (float.Parse(rem_hash["revision"].ToString()) - float.Parse(loc_hash["revision"].ToString()) != 0)
                    {
                        DialogResult r = MessageBoxEx.Show("Βρέθηκε νέα έκδοση του προγράμματος.\n Καινούργια έκδοση:" + rem_hash["revision"].ToString() + "\nΘέλετε να ξεκινήσετε τον οδηγό ενημέρωσης;\n", "Ενημέρωση Προγράμματος", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (r == DialogResult.Yes)
                        {

                            start_updater(rem_hash);
                        }
                    }


                    md5_h =  MDUpdate.read_remote_md5(loc_hash["url"].ToString() + loc_hash["channel"].ToString() + "md5.xml");
                    // A non-empty result prompts the user to run the updater.
                    dif = MDUpdate.CompareHashes(curDir.FullName, md5_h);

                    if (dif.Count > 0)
                    {
                        DialogResult r = MessageBoxEx.Show("Κάποια αρχεία του προγράμματος διαφέρουν ή λείπουν από την τελευταία έκδοση.\nΠιθανόν να αντιμετωπίσετε προβλήματα κατά την εκτέλεση του προγράμματος.\nΘέλετε να ξεκινήσετε τον οδηγό ενημέρωσης;\n", "Έλεγχος ακαιρεότητας προγράμματος", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (r == DialogResult.Yes)
                        {

                            // If the earlier start_updater call failed to launch, the user can be
                            // prompted a second time here.
                            start_updater(rem_hash);
                        }

                    }
                  
                }
                catch (Exception)
                {

                    MessageBoxEx.Show(String.Format("Η σύνδεση στον διακοσμητή {0} ήταν αδύνατη.\nΠαρακαλώ ελένξτε την συνδεσή σας στο Internet .",loc_hash["url"].ToString() ), "Σφάλμα κατά τον έλεγχο ακαιρεότητας αρχείων", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }

            }
            catch (Exception)
            {

                MessageBoxEx.Show(String.Format("Η σύνδεση με τον διακοσμητή {0} ήταν αδύνατη.\nΟ έλεγχος για ενημερώσεις δεν ήταν δυνατός.\nΠιθανόν να μην είστε συνδεδεμένοι με το Internet ή ο διακοσμητής βρίσκεται εκτός λειτουργίας.", loc_hash["url"].ToString()), "Σφάλμα κατά την ενημέρωση", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        public static void start_updater(System.Collections.Hashtable rem)
        {

            DirectoryInfo curDir = new DirectoryInfo(Directory.GetCurrentDirectory());
            try
            {
                Process proc = new Process();
                // The updater is looked up in the current working directory, which need not be the
                // executable's folder.
                proc.StartInfo.FileName = curDir.FullName + @"\updater.exe";
                proc.Start();
                // Exits right after launching, so Main never reaches the main form; if Start
                // throws, the message below shows and check_new carries on.
                Environment.Exit(0);

            }
            catch (Exception)
            {
                MessageBoxEx.Show("Το πρόγραμμα αναβάθμισης δεν βρέθηκε. Παρακαλώ , επικοινωνήστε με τον διαχειριστή.");
            }


        }

        #endregion

        #endregion
    }

    #endregion
}
