// Stand-in for the maker's Com.Server framework library (common helpers): XML files, HTTP,
// logging, random codes, removable drives, MD5 and the licence record. Called members only.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Windows.Forms;

namespace Com.Server.AppCode.Common
{
    /// <summary>Reads and writes one XML file by XPath.</summary>
    public class XmlOperator
    {
        private readonly string _path;
        private readonly XmlDocument _doc = new XmlDocument();

        public XmlOperator(string path)
        {
            _path = path.Replace('\\', Path.DirectorySeparatorChar);
            _doc.Load(_path);
        }

        public string GetXmlNodeValue(string xpath)
        {
            XmlNode node = _doc.SelectSingleNode(xpath);
            return node == null ? "" : node.InnerText;
        }

        public string GetXmlNodeAttributeValue(string xpath, string attribute)
        {
            XmlNode node = _doc.SelectSingleNode(xpath);
            XmlAttribute attr = node == null ? null : node.Attributes[attribute];
            return attr == null ? "" : attr.Value;
        }

        /// <summary>Sets a node's text, creating the node under its parent when it is missing.</summary>
        public void SetXmlNodeValue(string xpath, string value)
        {
            XmlNode node = _doc.SelectSingleNode(xpath);
            if (node == null)
            {
                int cut = xpath.LastIndexOf('/');
                XmlNode parent = cut > 0 ? _doc.SelectSingleNode(xpath.Substring(0, cut)) : _doc.DocumentElement;
                node = parent.AppendChild(_doc.CreateElement(xpath.Substring(cut + 1)));
            }
            node.InnerText = value ?? "";
        }

        public void SaveXmlDocument()
        {
            _doc.Save(_path);
        }
    }

    /// <summary>Plain HTTP GET and POST; an unreachable host gives an empty answer.</summary>
    public class WebHttpOperator
    {
        public static string WebClientForDownload(string url)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    return client.DownloadString(url);
                }
            }
            catch (Exception ex)
            {
                CFileLog.ExceptionToLog(url + " " + ex.Message);
                return "";
            }
        }

        public static string WebClientForUpload(string data, string url)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    return client.UploadString(url, data);
                }
            }
            catch (Exception ex)
            {
                CFileLog.ExceptionToLog(url + " " + ex.Message);
                return "";
            }
        }
    }

    /// <summary>Appends messages to Log/yyyyMMdd.log in the program folder.</summary>
    public class CFileLog
    {
        public static void ExceptionToLog(string message)
        {
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    DateTime.Now.ToString("HH:mm:ss ") + message + Environment.NewLine, Encoding.UTF8);
            }
            catch (IOException)
            {
            }
        }
    }

    public class CCommon
    {
        private static readonly Random random = new Random();

        /// <summary>A random code of letters and digits.</summary>
        public static string CreateRandomCode(int length)
        {
            const string chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            StringBuilder sb = new StringBuilder();
            lock (random)
            {
                for (int i = 0; i < length; i++)
                {
                    sb.Append(chars[random.Next(chars.Length)]);
                }
            }
            return sb.ToString();
        }
    }

    public class Win32Management
    {
        /// <summary>Root of the first removable drive that is ready, or "" when there is none.</summary>
        public static string GetUSBDisk()
        {
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.DriveType == DriveType.Removable && drive.IsReady)
                {
                    return drive.RootDirectory.FullName;
                }
            }
            return "";
        }
    }

    /// <summary>
    /// The licence record. It holds only what a licence server answered (SavetoAuthordb); with
    /// nothing saved every value is empty.
    /// </summary>
    public class Authorizate
    {
        private static string RecordPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "authordb.dat"); }
        }

        private static string ReadLine(int index)
        {
            if (!File.Exists(RecordPath))
            {
                return "";
            }
            string[] lines = File.ReadAllLines(RecordPath, Encoding.UTF8);
            return lines.Length > index ? lines[index] : "";
        }

        /// <summary>The edition the licence server granted.</summary>
        public static string Authorizate_CopyRight
        {
            get { return ReadLine(0); }
        }

        public static string SoftwareName
        {
            get { return ReadLine(2); }
        }

        /// <summary>Keeps the licence server's answer and its check code.</summary>
        public static void SavetoAuthordb(string result, string checkCode)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(RecordPath));
            string[] parts = (result ?? "").Split('|');
            File.WriteAllLines(RecordPath, new string[] { parts[0], checkCode, parts.Length > 1 ? parts[1] : "" }, Encoding.UTF8);
        }
    }
}

namespace Com.Server.AppCode.Common.SercurityLib
{
    public class MD5
    {
        /// <summary>Upper-case hex MD5 of the UTF-8 text.</summary>
        public static string HashString(string text)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] hash = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text ?? ""));
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }
    }
}

namespace Com.Server.DbClass
{
    public class SysClass
    {
        /// <summary>Opening of the XML request that carries a condition.</summary>
        public static readonly string AccessOption = "<request><condition>";
    }
}

namespace Com.Server.AppCode.DataAccess
{
    /// <summary>Namespace named by the callers' usings.</summary>
    internal class NamespaceMarker { }
}

namespace Com.Server.AppCode.Util
{
    /// <summary>Namespace named by the callers' usings.</summary>
    internal class NamespaceMarker { }
}

namespace Com.Server.AppCode
{
    /// <summary>Namespace named by the callers' usings.</summary>
    internal class NamespaceMarker { }
}
