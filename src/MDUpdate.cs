/*
 * Computes MD5 digests of files and reads version and settings XML, from disk or over HTTP, to
 * find which installed files differ from a published list. make_md5xml writes md5.xml, which pairs
 * each file's path relative to the working directory with its hash. read_remote_md5 loads such a
 * list from a URL into a Hashtable. CompareHashes hashes a local tree with the same relative-path
 * rule, so its keys line up with the remote file names. The remaining readers turn a root version
 * element into an ArrayList or Hashtable, and every member is static with no shared state.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace PublicRelations
{
    /// <summary>
    /// Holds only static helpers, so callers never create an instance and nothing carries over
    /// between calls.
    /// </summary>
    public class MDUpdate
    {

        
        /// <summary>
        /// FileShare.ReadWrite lets a file that another process still has open for reading or
        /// writing be opened and hashed.
        /// </summary>
        private static FileStream GetFileStream(string pathName)
        {
            FileStream fileStream = new FileStream(pathName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            return fileStream;
        }

        /// <summary>
        /// The result is the 16-byte MD5 as 32 uppercase hex characters, for example bytes 0A FF
        /// becoming "0A-FF" and then "0AFF". On any failure it shows a message box and returns the
        /// empty string.
        /// </summary>
        public static string GetMD5Hash(string pathName)
        {
            string strResult = "";
            string strHashData = "";

            byte[] arrbytHashValue;
            FileStream oFileStream = null;

            System.Security.Cryptography.MD5CryptoServiceProvider oMD5Hasher = new System.Security.Cryptography.MD5CryptoServiceProvider();
            try
            {
                oFileStream = GetFileStream(pathName);
                arrbytHashValue = oMD5Hasher.ComputeHash(oFileStream);
                oFileStream.Close();

                //Because we want a string and this will provide us a hex array of bytes
                strHashData = System.BitConverter.ToString(arrbytHashValue);

                //Replace dashes
                strHashData = strHashData.Replace("-", "");
                strResult = strHashData;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user rather than thrown, so callers cannot tell a failed
                // hash from a real one except by the empty result.
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            return strResult;
        }

        public static void make_md5xml()
        {
            // The working directory is both the tree that gets hashed and the place md5.xml is
            // written.
            DirectoryInfo dir = new DirectoryInfo(Directory.GetCurrentDirectory());
            // The file list is taken before md5.xml is created on the next line, so a newly
            // written md5.xml is not part of this run's list.
            FileInfo[] files = dir.GetFiles("*.*", SearchOption.AllDirectories);

            XmlTextWriter x = new XmlTextWriter("md5.xml", new UTF8Encoding());
            x.Formatting = Formatting.Indented;
            x.Indentation = 4;
            x.WriteStartDocument();
            // The creation time is written as an XML comment before the root element, so it never
            // appears among the hash entries that readers walk.
            x.WriteComment("Created: " + DateTime.Now.ToString());
            x.WriteStartElement("hashes");

            // Names are matched against FileInfo.Name alone, so a file called updater.pdb in any
            // subfolder is also left out, not only one at the top level.
            ArrayList exclude_files = new ArrayList();
            exclude_files.Add("md5.xml");
            exclude_files.Add("updater.exe");
            exclude_files.Add("updater.vshost.exe");
            exclude_files.Add("updater.pdb");
            exclude_files.Add("updater.vshost.exe.manifest");
            exclude_files.Add("connection.xml");
            
            foreach (FileInfo f in files)
            {

                // we don't need these in our list
                if (exclude_files.Contains(f.Name))
                {
                    continue;
                }

                // a file below a subfolder is named by its path from here, so two files of one
                // name in different subfolders keep an entry each
                x.WriteStartElement("hash");
                    x.WriteElementString("filename", f.FullName.Substring(dir.FullName.Length).TrimStart(Path.DirectorySeparatorChar));
                    // A file that cannot be read still gets an entry, with an empty md5 element.
                    x.WriteElementString("md5", GetMD5Hash(f.FullName));
                x.WriteFullEndElement();
            }

            // The writer must be closed for the buffered XML to reach md5.xml.
            x.WriteEndElement();
            x.WriteEndDocument();
            x.Flush();
            x.Close();
        }

        /// <summary>
        /// Returns the relative paths of remote entries that are missing locally or whose hash
        /// differs. Local files absent from remoteHash are never reported. The string comparison is
        /// case-sensitive, and it relies on both sides being uppercase hex: GetMD5Hash produces
        /// uppercase hex, and read_remote_md5 uppercases its values.
        /// </summary>
        public static ArrayList CompareHashes(string installation_path, Hashtable remoteHash)
        {
            // load local hashes
            Hashtable localHash = new Hashtable();
            DirectoryInfo dir = new DirectoryInfo(installation_path);
            FileInfo[] files = dir.GetFiles("*.*", SearchOption.AllDirectories);

            ArrayList hashes_not_equal = new ArrayList();

            foreach (FileInfo f in files)
            {
                // With installation_path C:\app, the file C:\app\data\a.txt becomes the key
                // data\a.txt, the same form make_md5xml writes. Paths are unique within one tree,
                // so Add does not meet duplicate keys here.
                localHash.Add(f.FullName.Substring(dir.FullName.Length).TrimStart(Path.DirectorySeparatorChar), MDUpdate.GetMD5Hash(f.FullName));
            }

            foreach (DictionaryEntry entry in remoteHash)
            {
                if (localHash.ContainsKey(entry.Key))
                {
                    // A local file whose hashing failed holds the empty string, so it differs from
                    // any non-empty remote hash and is listed.
                    if(localHash[entry.Key].ToString() != entry.Value.ToString())
                    {
                        hashes_not_equal.Add(entry.Key);
                    }

                }
                else
                {
                    hashes_not_equal.Add(entry.Key);
                }
            }

            return hashes_not_equal;
        }

        /// <summary>
        /// Returns an empty Hashtable when the server answers 404. Every other failure is rethrown,
        /// wrapped in a new Exception whose inner exception is the cause.
        /// </summary>
        public static Hashtable read_remote_md5(string fileName)
        {
            Hashtable hash = new Hashtable();

            try
            {
                WebRequest webRequest = WebRequest.Create(fileName);
                HttpWebResponse response = null;
                
                try
                {
                    // GetResponse throws WebException for HTTP error codes, so the catch below
                    // recovers the response to read its status code.
                    response = webRequest.GetResponse() as HttpWebResponse;
                }
                catch (WebException webex)
                {
                    response = webex.Response as HttpWebResponse;
                    // With no HTTP response, as on a name or connection failure, the original
                    // exception is rethrown to the outer catch.
                    if (response == null) throw;
                }


                // Any status except NotFound leads to a second request on the same WebRequest,
                // whose body is then parsed.
                if(response.StatusCode.ToString() != "NotFound") 
                {

                    WebResponse webResponse = webRequest.GetResponse();
                    Stream stream = webResponse.GetResponseStream();
                    XmlTextReader textReader = new XmlTextReader(stream);
                    // A null resolver keeps the reader from fetching external DTDs or entities
                    // that the downloaded XML refers to.
                    textReader.XmlResolver = null;
                    XmlDocument doc = new XmlDocument();

                    doc.Load(textReader);
                    webResponse.Close();
                    XmlElement rootElement = doc.DocumentElement;
                    // "//hashes" matches hashes elements at any depth, so entries under every such
                    // element are merged into one table.
                    XmlNodeList hashChildren = rootElement.SelectNodes("//hashes");
                    try
                    {
                        foreach (XmlNode parentNode in hashChildren)
                        {
                            foreach (XmlNode l in parentNode)
                            {
                                // Each child is expected to have filename and md5 elements. A
                                // missing one yields null here and a NullReferenceException, which
                                // is reported below as an unknown structure.
                                string filename = l["filename"].InnerText;
                                string md5 = l["md5"].InnerText;
                                // A filename listed twice makes Add throw, which is also reported
                                // as an unknown XML structure.
                                hash.Add(filename, md5.ToUpper());
                            }

                        }


                    }
                    catch (Exception exc)
                    {
                        // This exception is caught again by the outer catch, so callers see it
                        // nested one level deeper as an inner exception.
                        Exception newExc =
                                new Exception("Unknown XML structure encountered. Error: " + exc.Message, exc);
                        throw newExc;
                    }
                }
            }
            catch (Exception ex)
            {
                Exception new_exception =
                    new Exception("Could find hashes file. Error: " + ex.Message, ex);
                throw new_exception;
            }

            return hash;
        }

        /// <summary>
        /// On success the list holds exactly two items: the revision as a float at index 0 and the
        /// filename string at index 1. When the file is absent, the user sees a message and the
        /// list holds three "error" strings.
        /// </summary>
        public static ArrayList read_local_version(string versionFile)
        {
            ArrayList versionInfo = new ArrayList();

            // read our local file
            if (File.Exists(versionFile))
            {
                StreamReader sr = new StreamReader(versionFile);
                XmlTextReader versionTextReader = new XmlTextReader(sr);
                versionTextReader.XmlResolver = null;
                XmlDocument doc = new XmlDocument();

                doc.Load(versionTextReader);
                sr.Close();
                // "version" is relative to the document node, so it matches only a root element
                // named version. Any other root makes Item(0) null and the next line throws.
                XmlNodeList versionChildren = doc.SelectNodes("version");

                XmlNode revision = versionChildren.Item(0).SelectSingleNode("revision");
                XmlNode filename = versionChildren.Item(0).SelectSingleNode("filename");

                XmlNode xmlfile = versionChildren.Item(0).SelectSingleNode("xmlfile");

                // add the variables to our arraylist
                versionInfo.Add(float.Parse(revision.InnerText, System.Globalization.CultureInfo.InvariantCulture));
                // The xmlfile node is read but nothing from it is added to the list.
                versionInfo.Add(filename.InnerText);

            }
            else
            {
                MessageBox.Show("ERROR");
                versionInfo.Add("error");
                versionInfo.Add("error");
                versionInfo.Add("error");
            }

            return versionInfo;
        }


        /// <summary>
        /// Reads the elements name, revision, filename, xmlfile, update_channel, version, main and
        /// url into keys of the same names, except that update_channel is stored under "channel".
        /// Any missing element makes InnerText throw a NullReferenceException.
        /// </summary>
        public static Hashtable read_local_config(string versionFile)
        {
            Hashtable versionInfo = new Hashtable();

            if (File.Exists(versionFile))
            {
                StreamReader sr = new StreamReader(versionFile);
                XmlTextReader versionTextReader = new XmlTextReader(sr);
                versionTextReader.XmlResolver = null;
                XmlDocument doc = new XmlDocument();

                doc.Load(versionTextReader);
                sr.Close();
                XmlNodeList xmlNodes = doc.SelectNodes("version");

                XmlNode name = xmlNodes.Item(0).SelectSingleNode("name");
                XmlNode revision = xmlNodes.Item(0).SelectSingleNode("revision");
                XmlNode filename = xmlNodes.Item(0).SelectSingleNode("filename");
                XmlNode xmlfile = xmlNodes.Item(0).SelectSingleNode("xmlfile");
                XmlNode channel = xmlNodes.Item(0).SelectSingleNode("update_channel");
                XmlNode version = xmlNodes.Item(0).SelectSingleNode("version");
                XmlNode main = xmlNodes.Item(0).SelectSingleNode("main");
                XmlNode url = xmlNodes.Item(0).SelectSingleNode("url");


                // add the variables to our hashtable
                versionInfo.Add("url", url.InnerText);
                versionInfo.Add("name", name.InnerText);
                // The invariant culture makes "1.5" parse as 1.5 even where the system locale uses
                // a decimal comma.
                versionInfo.Add("revision", float.Parse(revision.InnerText, System.Globalization.CultureInfo.InvariantCulture));
                versionInfo.Add("filename", filename.InnerText);
                versionInfo.Add("xmlfile", xmlfile.InnerText);
                versionInfo.Add("channel", channel.InnerText);
                versionInfo.Add("main", main.InnerText);
                versionInfo.Add("version", version.InnerText);
            }
            else
            {
                MessageBox.Show("ERROR");
                versionInfo.Add("name", "ERROR");
                // In this branch revision is the boxed int 0 rather than a float, and url,
                // channel, main and version are absent.
                versionInfo.Add("revision", 0);
                versionInfo.Add("filename", "ERROR");
                versionInfo.Add("xmlfile", "ERROR");
            }

            return versionInfo;
        }

        /// <summary>
        /// Returns the same keys as read_local_config except url. A 404 gives an empty Hashtable,
        /// and other failures are wrapped and rethrown as in read_remote_md5.
        /// </summary>
        public static Hashtable read_remote_config(string remote_version_file)
        {
            Hashtable versionInfo = new Hashtable();

            try
            {
                WebRequest webRequest = WebRequest.Create(remote_version_file);
                HttpWebResponse response = null;

                try
                {
                    response = webRequest.GetResponse() as HttpWebResponse;
                }
                catch (WebException webex)
                {
                    response = webex.Response as HttpWebResponse;
                    if (response == null) throw;
                }

                if (response.StatusCode.ToString() != "NotFound")
                {
                    WebResponse webResponse = webRequest.GetResponse();
                    Stream stream = webResponse.GetResponseStream();
                    XmlTextReader textReader = new XmlTextReader(stream);
                    textReader.XmlResolver = null;
                    XmlDocument doc = new XmlDocument();

                    doc.Load(textReader);
                    webResponse.Close();
                    XmlNodeList xmlNodes = doc.SelectNodes("version");

                    XmlNode name = xmlNodes.Item(0).SelectSingleNode("name");
                    XmlNode revision = xmlNodes.Item(0).SelectSingleNode("revision");
                    XmlNode filename = xmlNodes.Item(0).SelectSingleNode("filename");
                    XmlNode xmlfile = xmlNodes.Item(0).SelectSingleNode("xmlfile");
                    XmlNode channel = xmlNodes.Item(0).SelectSingleNode("update_channel");
                    XmlNode version = xmlNodes.Item(0).SelectSingleNode("version");
                    XmlNode main = xmlNodes.Item(0).SelectSingleNode("main");


                    // add the variables to our hashtable
                    versionInfo.Add("name", name.InnerText);
                    versionInfo.Add("revision", float.Parse(revision.InnerText, System.Globalization.CultureInfo.InvariantCulture));
                    versionInfo.Add("filename", filename.InnerText);
                    versionInfo.Add("xmlfile", xmlfile.InnerText);
                    versionInfo.Add("channel", channel.InnerText);
                    versionInfo.Add("main", main.InnerText);
                    versionInfo.Add("version", version.InnerText);
                }

            }
            catch (Exception ex)
            {
                Exception new_exception =
                     new Exception("Could find hashes.xml. Error: " + ex.Message, ex);
                throw new_exception;
            }

            return versionInfo;
        }

        /// <summary>
        /// Returns a two-item list of revision (float) and filename, the same shape as
        /// read_local_version's success result. A 404 gives an empty list, and other failures are
        /// wrapped and rethrown.
        /// </summary>
        public static ArrayList read_remote_version(string remote_version_file)
        {
            ArrayList versionInfo = new ArrayList();

            try
            {
                WebRequest webRequest = WebRequest.Create(remote_version_file);
                HttpWebResponse response = null;

                try
                {
                    response = webRequest.GetResponse() as HttpWebResponse;
                }
                catch (WebException webex)
                {
                    response = webex.Response as HttpWebResponse;
                    if (response == null) throw;
                }

                if (response.StatusCode.ToString() != "NotFound")
                {
                    WebResponse webResponse = webRequest.GetResponse();
                    Stream stream = webResponse.GetResponseStream();
                    XmlTextReader textReader = new XmlTextReader(stream);
                    textReader.XmlResolver = null;
                    XmlDocument doc = new XmlDocument();

                    doc.Load(textReader);
                    webResponse.Close();
                    XmlNodeList versionChildren = doc.SelectNodes("version");

                    XmlNode revision = versionChildren.Item(0).SelectSingleNode("revision");
                    XmlNode filename = versionChildren.Item(0).SelectSingleNode("filename");
                    // The xmlfile node is read but not added to the result.
                    XmlNode xmlfile = versionChildren.Item(0).SelectSingleNode("xmlfile");

                    // add the variables to our arraylist
                    versionInfo.Add(float.Parse(revision.InnerText, System.Globalization.CultureInfo.InvariantCulture));
                    versionInfo.Add(filename.InnerText);

                }


            }
            catch (Exception ex)
            {
                Exception new_exception =
                     new Exception("Could find hashes.xml. Error: " + ex.Message, ex);
                throw new_exception;
            }

            return versionInfo;
        }


    }
}
