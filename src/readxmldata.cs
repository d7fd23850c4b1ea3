/*
 * Loads small XML documents and flattens selected child element texts into ArrayLists of strings
 * whose meaning depends only on their position. read takes database connection settings from
 * connection.xml, read_local takes the installed revision from version.xml, and read_server and
 * read_weather fetch a document over HTTP. The HTTP methods and read_local report an unavailable
 * source as three "error" strings, so callers test entries rather than catch an exception. The
 * methods share no state and can be called in any order.
 */
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using System.Collections;
using DevComponents.DotNetBar;
using System.Xml;

using System.IO;
using System.Net;

namespace PublicRelations
{
    class readxmldata
    {

        /// <summary>
        /// Reads connection.xml from the working directory and returns ip, database, username,
        /// remote_ip and password, in that order.
        /// </summary>
        public static ArrayList read()
        {
            // The relative path resolves against the process working directory, so a missing file
            // throws FileNotFoundException here, because unlike read_local there is no existence
            // check.
            StreamReader st = new StreamReader("connection.xml");
            XmlTextReader reader = new XmlTextReader(st);
            // Clearing the resolver stops the reader from fetching any external DTD or entity that
            // the document refers to.
            reader.XmlResolver = null;
            XmlDocument doc = new XmlDocument();
            //Load the file into the XmlDocument
            doc.Load(reader);
            // The whole document is in memory after Load, so the reader and stream can be closed
            // before the queries below.
            reader.Close();
            st.Close();
            // Relative to the document node this matches only a root element named server. Any
            // other root leaves Item(0) null, and the next line throws NullReferenceException, as
            // does any missing child element when its InnerText is read.
            XmlNodeList ipnode = doc.SelectNodes("server");
            XmlNode xIP = ipnode.Item(0).SelectSingleNode("ip");
            XmlNode xDatabase = ipnode.Item(0).SelectSingleNode("database");
            XmlNode xUsername = ipnode.Item(0).SelectSingleNode("username");
            XmlNode xRemoteIP = ipnode.Item(0).SelectSingleNode("remote_ip");
            XmlNode xPassword = ipnode.Item(0).SelectSingleNode("password");
            // Callers index by position, so the order ip, database, username, remote_ip, password
            // must not change.
            ArrayList string_to_return = new ArrayList();
            string_to_return.Add(xIP.InnerText);
            string_to_return.Add(xDatabase.InnerText);
            string_to_return.Add(xUsername.InnerText);
            string_to_return.Add(xRemoteIP.InnerText);
            string_to_return.Add(xPassword.InnerText);
            return string_to_return;
        }
        /// <summary>
        /// Returns revision, filename and xmlfile from the published version file, or three "error"
        /// entries when there is no response or it is an error.
        /// </summary>
        public static ArrayList read_server()
        { //reads XML stored in the server
            ArrayList string_to_return = new ArrayList();
            string url = "http://update.vendor.example/jaguar/admin/version.xml";
            WebRequest req = WebRequest.Create(url);
            HttpWebResponse resp = null;
            try
            {
                // GetResponse throws WebException for HTTP error statuses as well as for network
                // failures.
                resp = req.GetResponse() as HttpWebResponse;
            }
            catch (System.Net.WebException ex)
            {
                // For an HTTP error such as 404 the exception carries the server's response. For
                // DNS or connection failures it is null. Both cases fall through to the error
                // branch.
                resp = ex.Response as HttpWebResponse;

            }

            // Only a successful response is parsed; a 404 or any other error counts as missing.
            if (resp != null && resp.StatusCode == HttpStatusCode.OK)
            {

            WebResponse response = resp;
            Stream stream = response.GetResponseStream();
            XmlTextReader reader = new XmlTextReader(stream);
            reader.XmlResolver = null;
            XmlDocument doc = new XmlDocument();

            //Load the file into the XmlDocument
            doc.Load(reader);
            // The response is closed only after Load, because the stream is read while the
            // document is parsed.
            response.Close();

            XmlNodeList ipnode = doc.SelectNodes("version");
            XmlNode revision = ipnode.Item(0).SelectSingleNode("revision");
            XmlNode filename = ipnode.Item(0).SelectSingleNode("filename");
            XmlNode xmlfile = ipnode.Item(0).SelectSingleNode("xmlfile");

            // On success the list holds revision, filename and xmlfile, which matches the
            // three-entry shape of the error branch.
            string_to_return.Add(revision.InnerText);
            string_to_return.Add(filename.InnerText);
            string_to_return.Add(xmlfile.InnerText);

            }
            else
            {
                // An error response is closed here so that its connection is released, even though
                // its body is never read.
                if (resp != null) resp.Close();
                string_to_return.Add("error");
                string_to_return.Add("error");
                string_to_return.Add("error");
            }

            return string_to_return;
        }
        public static ArrayList read_local()
        { //reads revision from the application from the local host
            ArrayList string_to_return = new ArrayList();
            // A fresh install without version.xml gets the error entries instead of an exception.
            if (File.Exists("version.xml")) //returns true if file existss
            {
            StreamReader st = new StreamReader("version.xml");
            XmlTextReader reader = new XmlTextReader(st);
            reader.XmlResolver = null;
            XmlDocument doc = new XmlDocument();

            //Load the file into the XmlDocument
            doc.Load(reader);

            XmlNodeList ipnode = doc.SelectNodes("version");
            XmlNode revision = ipnode.Item(0).SelectSingleNode("revision");
            XmlNode filename = ipnode.Item(0).SelectSingleNode("filename");
            XmlNode xmlfile = ipnode.Item(0).SelectSingleNode("xmlfile");
            // Success gives two entries, revision and filename, while the missing-file branch
            // gives three, so callers can count only on indexes 0 and 1.
            string_to_return.Add(revision.InnerText);
            string_to_return.Add(filename.InnerText);
            st.Close();
            reader.Close();
            }
            else
            {
                string_to_return.Add("error");
                string_to_return.Add("error");
                string_to_return.Add("error");
            }
            return string_to_return;
        }
        public static ArrayList read_weather()
        {  //reads XML used to update the weather report
            ArrayList string_to_return = new ArrayList();
            string url = "http://www.google.com/ig/api?hl=el&weather=,,,38044430,23473061&weather=,,,40333708,22592638&weather=,,,39433364,22280307&weather=,,,37573191,23402927&weather=,,,38012796,23472352&weather=,,,37512873,23455204";
            WebRequest req = WebRequest.Create(url);
            HttpWebResponse resp = null;
            try
            {
                resp = req.GetResponse() as HttpWebResponse;
            }
            catch (System.Net.WebException ex)
            {
                resp = ex.Response as HttpWebResponse;
            }

            // Anything other than 200 OK, or no response at all, produces three "error" entries,
            // as in read_server.
            if (resp != null && resp.StatusCode == HttpStatusCode.OK)
            {

                WebResponse response = resp;
                Stream stream = response.GetResponseStream();
                XmlTextReader reader = new XmlTextReader(stream);
                reader.XmlResolver = null;
                XmlDocument doc = new XmlDocument();

                //Load the file into the XmlDocument
                doc.Load(reader);
                response.Close();

                // The reply is parsed with the same version, revision, filename and xmlfile
                // queries as read_server, so a root element not named version throws
                // NullReferenceException here.
                XmlNodeList ipnode = doc.SelectNodes("version");
                XmlNode revision = ipnode.Item(0).SelectSingleNode("revision");
                XmlNode filename = ipnode.Item(0).SelectSingleNode("filename");
                XmlNode xmlfile = ipnode.Item(0).SelectSingleNode("xmlfile");
                string_to_return.Add(revision.InnerText);
                string_to_return.Add(filename.InnerText);
                string_to_return.Add(xmlfile.InnerText);
            }
            else
            {
                if (resp != null) resp.Close();
                string_to_return.Add("error");
                string_to_return.Add("error");
                string_to_return.Add("error");

            }
            return string_to_return;
        }
    }
}
