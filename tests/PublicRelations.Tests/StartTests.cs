using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar;
using Xunit;

namespace PublicRelations.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Only the revision varies between calls. The channel and url point the check at the test
        /// server.
        /// </summary>
        static string Version(string revision)
        {
            return "<version><name>PublicRelations</name><revision>" + revision + "</revision><filename>PublicRelations.exe</filename>" +
                "<xmlfile>version.xml</xmlfile><update_channel>/dorvotix/pr/</update_channel><version>1.0</version>" +
                "<main>PublicRelations.exe</main><url>http://127.0.0.2</url></version>";
        }

        /// <summary>A local update server on port 80 of 127.0.0.2, serving the channel's two files.</summary>
        static HttpListener Serve(string version, string md5)
        {
            HttpListener listener = new HttpListener();
            // The prefix equals the channel path, so both the version and the hashes requests
            // reach this listener.
            listener.Prefixes.Add("http://127.0.0.2:80/dorvotix/pr/");
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext c = listener.GetContext();
                        // Any path ending in md5.xml gets the hashes. Every other path gets the
                        // version text.
                        byte[] body = Encoding.UTF8.GetBytes(c.Request.Url.AbsolutePath.EndsWith("md5.xml") ? md5 : version);
                        c.Response.OutputStream.Write(body, 0, body.Length);
                        c.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return listener;
        }

        /// <summary>Runs the update check in dir, answering No to every question; returns their texts.</summary>
        static List<string> CheckNew(string dir)
        {
            List<string> texts = new List<string>();
            // A Windows Forms timer ticks on the UI thread, so it runs while check_new's message
            // boxes are open and can answer them.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (MessageBoxExForm box in Application.OpenForms.OfType<MessageBoxExForm>().Where(f => f.Visible).ToList())
                {
                    texts.Add(box.Controls["messageLabel"].Text);
                    // Clicks the first button that isn't Yes, so no update is accepted.
                    box.Controls.OfType<Button>().First(b => b.DialogResult != DialogResult.Yes).PerformClick();
                }
            };
            string cwd = Directory.GetCurrentDirectory();
            // check_new reads version.xml from the current directory. The finally block restores
            // the old directory even if the check throws.
            Directory.SetCurrentDirectory(dir);
            timer.Start();
            try { Program.check_new(); }
            finally { timer.Stop(); Directory.SetCurrentDirectory(cwd); }
            return texts;
        }

        [Fact]
        public void Start_reads_the_settings_and_asks_only_when_the_server_has_news()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            XmlDocument settings = new XmlDocument();
            settings.Load("connection.xml");
            // read must return the settings in this order: ip, database, username, remote_ip,
            // password.
            Assert.Equal(new[] { "ip", "database", "username", "remote_ip", "password" }.Select(n => (object)settings.DocumentElement[n].InnerText),
                readxmldata.read().ToArray());

            string dir = Path.Combine(Path.GetTempPath(), "pr_start_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "version.xml"), Version("1.1"));
            File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "sub", "a.txt"), "b");
            // Only a.txt is listed, with its real hash. sub/a.txt differs in content but is never
            // checked.
            string same = "<hashes><hash><filename>a.txt</filename><md5>" + MDUpdate.GetMD5Hash(Path.Combine(dir, "a.txt")) + "</md5></hash></hashes>";
            // 00 can't equal an MD5 hex string, so a.txt counts as changed.
            string changed = "<hashes><hash><filename>a.txt</filename><md5>00</md5></hash></hashes>";

            using (Serve(Version("1.1"), same))
                Assert.Empty(CheckNew(dir));
            // With the same revision nothing is asked, and the revision becomes Program.version.
            Assert.Equal("1.1", Program.version);

            List<string> asked;
            using (Serve(Version("1.2"), changed))
                asked = CheckNew(dir);
            // A newer revision and a differing file give exactly two questions, in this order.
            Assert.Equal(2, asked.Count);
            Assert.StartsWith("Βρέθηκε νέα έκδοση", asked[0]);
            Assert.StartsWith("Κάποια αρχεία του προγράμματος διαφέρουν", asked[1]);

            // With no channel the default one is read, for the version and the hashes alike.
            File.WriteAllText(Path.Combine(dir, "version.xml"), Version("1.1").Replace("/dorvotix/pr/", ""));
            using (Serve(Version("1.1"), same))
                Assert.Empty(CheckNew(dir));
        }

        [Fact]
        public void Md5_command_hashes_each_file_but_the_excluded_ones()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pr_md5_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            foreach (string name in new[] { "a.txt", "connection.xml", "updater.exe", Path.Combine("sub", "a.txt") })
                File.WriteAllText(Path.Combine(dir, name), name);

            // Runs the program as a separate process under mono with the md5 argument, in the
            // temporary directory.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PublicRelations.exe") + "\" md5");
            start.WorkingDirectory = dir;
            start.UseShellExecute = false;
            Process md5 = Process.Start(start);
            // Fails if the process runs longer than 60 seconds or exits with a nonzero code.
            Assert.True(md5.WaitForExit(60000));
            Assert.Equal(0, md5.ExitCode);

            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(dir, "md5.xml"));
            XmlNodeList hashes = doc.SelectNodes("/hashes/hash");
            // connection.xml and updater.exe are left out, and the file in sub is listed by its
            // relative path.
            Assert.Equal(new[] { "a.txt", Path.Combine("sub", "a.txt") }, hashes.Cast<XmlNode>().Select(h => h["filename"].InnerText).OrderBy(n => n));
            // Each file holds its own name, so the expected hash of a.txt is the MD5 of those
            // UTF-8 bytes in hex with no dashes.
            string expected = BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("a.txt"))).Replace("-", "");
            Assert.Equal(expected, doc.SelectSingleNode("/hashes/hash[filename='a.txt']/md5").InnerText);
        }
    }
}
