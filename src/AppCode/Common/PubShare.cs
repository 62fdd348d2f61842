/*
 * Static helpers for a desktop client: they read messages and settings from XML files, write
 * settings and saved user details back, register with an authorization web service named in app
 * settings, start a browser, and convert or validate strings. Registration in GetCheckCode calls
 * the service, hands the parsed reply to Authorizate, then saves the authorization code through
 * SaveAuthorizeCode and SetXmlNode into Config\SysConfig.xml, where GetConfig can read it.
 * Memberid, AuthorizeUrl and Puber are read once, when the class is first used.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Configuration;
using System.Security.Cryptography;
using Com.TELMEBEX.AppCode.User;
using Com.Server.AppCode.Common;

namespace Com.TELMEBEX.AppCode.Common
{
    public class PubShare
    {
        /// <summary>
        /// 初始化系统应用
        /// </summary>
        public static void InitParaAndSqlTemp()
        {
            Com.Server.AppCode.Rule.SqlTempRule.InitialSqlTemp();
        }


        /// <summary>
        /// 获取提示信息
        /// </summary>
        /// <param name="MCode">提示信息代码</param>
        /// <returns></returns>
        public static string GetMessageFromXml(string MCode)
        {
            string strMsg = "";

            XmlRule objMsg = new XmlRule(@"Config\Message.xml");
            // The code is upper-cased before it goes into the XPath predicate, so Code attributes
            // in Message.xml must be stored in upper case to be found.
            strMsg = objMsg.getXmlNodeValue(@"NewDataSet/mes[@Code='" + MCode.ToUpper() + "']");
            
            objMsg = null;

            return strMsg;
        }


        /// <summary>
        /// These values are fixed once the type is initialized; edits to the application config
        /// take effect only after a restart, and a missing key leaves the field null.
        /// </summary>
        public static readonly string Memberid = ConfigurationSettings.AppSettings["memberid"];
        public static readonly string AuthorizeUrl = ConfigurationSettings.AppSettings["AuthorizeUrl"];

        /// <summary>
        /// 录入人标识
        /// </summary>
        public static readonly string Puber = Memberid;

        public static string UserName = "";

        /// <summary>
        /// 访问Url
        /// </summary>
        /// <param name="sUrl"></param>
        public static void openUrl(string sUrl)
        {
            System.Diagnostics.Process MyProcess = new System.Diagnostics.Process();
            // The executable is given by name only, and the URL is passed unchanged as its single
            // command-line argument.
            MyProcess.StartInfo.FileName = @"Iexplore.exe";

            MyProcess.StartInfo.Arguments = sUrl;
            MyProcess.Start();
        }


        /// <summary>
        /// 读取配置文件  配置文件为config 修改配置项需要重新运行程序
        /// </summary>
        /// <param name="Node"></param>
        /// <returns></returns>
        public static string GetConfig(string Node)
        {
            string strMsg = "";

            XmlRule objMsg = new XmlRule(@"Config\SysConfig.xml");
            strMsg = objMsg.getXmlNodeValue(Node);

            objMsg = null;

            return strMsg;
        }


        /// <summary>
        /// 修改配置文件
        /// </summary>
        /// <param name="sNode"></param>
        /// <param name="sNodeValue"></param>
        private static void SetXmlNode(string sNode, string sNodeValue)
        {
            string strPath = @"\Config\SysConfig.xml";


            XmlOperator xmlOp = new XmlOperator(Application.StartupPath + strPath);
            // The path is built under the root Config element, so callers pass only the child
            // name, e.g. "Cnh" becomes "Config/Cnh". Unlike the readers, this uses an absolute
            // path under Application.StartupPath.
            xmlOp.SetXmlNodeValue(@"Config/" + sNode, sNodeValue);

            xmlOp.SaveXmlDocument();

            xmlOp = null;

        }
        #region 没有用参数的配置文件
        /// <summary>
        /// 读取配置文件  配置文件为config 修改配置项需要重新运行程序
        /// </summary>
        /// <param name="Node"></param>
        /// <returns></returns>
        public static string GetUserConfig(string Node)
        {
            string strMsg = "";

            XmlRule objMsg = new XmlRule(@"UserConfig.xml");
            // Unlike SetXmlNode, Node is passed as is, so callers give the full path such as
            // "Config/UserName".
            strMsg = objMsg.getXmlNodeValue(Node);

            objMsg = null;

            return strMsg;
        }



        /// <summary>
        /// 修改配置文件
        /// </summary>
        /// <param name="objUser"></param>
        public static void SaveUserXml(UserEntity objUser)
        {
            string strPath = @"\UserConfig.xml";


            XmlOperator xmlOp = new XmlOperator(Application.StartupPath + strPath);
            // Overwrites three children of Config that GetUserConfig can read back with full
            // paths.
            xmlOp.SetXmlNodeValue(@"Config/UserName", objUser.UserName);
            xmlOp.SetXmlNodeValue(@"Config/UserPass", objUser.UserPass);
            xmlOp.SetXmlNodeValue(@"Config/Tid", objUser.Tid);
            xmlOp.SaveXmlDocument();
            xmlOp = null;

        }
        #endregion

        /// <summary>
        /// 验证注册     是 保存验证码  并返回 否 返回服务器结果
        /// </summary>
        /// <param name="sAuthorizeCode"></param>
        /// <returns></returns>
        public static string GetCheckCode(string sAuthorizeCode)
        {
            string strReValue = "";

            string strPostUrl = "";
            if (AuthorizeUrl != null && AuthorizeUrl.Length > 0)
            {
                // Rand is the current day, hour and minute, e.g. "05_14_37", so the query string
                // changes from minute to minute.
                strPostUrl = AuthorizeUrl + @"?op=getauthorize&authorizecode=" + sAuthorizeCode + "&Rand=" + string.Format("{0:dd_HH_mm}", DateTime.Now);
                strReValue = WebHttpOperator.WebClientForDownload(strPostUrl);
                // A reply is treated as a ten-character check code followed by the result.
                // Example: "ABCDEFGHIJok" gives CheckCode "ABCDEFGHIJ" and Result "ok". Replace
                // removes every occurrence of those ten characters, not only the leading ones.
                if (strReValue != null && strReValue.Length > 10)
                {
                    string CheckCode = strReValue.Substring(0, 10);
                    string Result = strReValue.Replace(CheckCode, "");

                    Authorizate.SavetoAuthordb(Result, CheckCode);

                    SaveAuthorizeCode(sAuthorizeCode);



                    return Result;
                }
            }


            // Reached when no URL is configured (returns "") or when the reply is null or ten
            // characters or fewer; nothing is saved in that case.
            return strReValue;
        }

        /// <summary>
        /// 发送邮箱到服务器
        /// </summary>
        /// <param name="sAuthorizeCode"></param>
        /// <param name="sEmail"></param>
        public static void SendRegEmail(string sAuthorizeCode, string sEmail)
        {
            string strPostUrl = "";

            strPostUrl = AuthorizeUrl + @"?op=SendRegEmail&authorizecode=" + sAuthorizeCode + "&toEmail=" + sEmail + "&Rand=" + string.Format("{0:dd_HH_mm}", DateTime.Now);

            WebHttpOperator.WebClientForDownload(strPostUrl);

        }

        /// <summary>
        /// 保存授权号到配置文件
        /// </summary>
        /// <param name="sAuthorizeCode"></param>
        private static void SaveAuthorizeCode(string sAuthorizeCode)
        {

            // GetConfig can read this value back with the node path "Config/Cnh".
            PubShare.SetXmlNode("Cnh", sAuthorizeCode);
        }


        /// <summary>
        /// Converts to full-width: a space becomes the ideographic space U+3000, and other
        /// characters below 127 move up by 65248, e.g. 'A' (65) becomes 'Ａ' (65313). Characters 127
        /// and above stay unchanged.
        /// </summary>
        public static string ToSBC(string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == ' ')
                {
                    c[i] = '　';
                }
                else if (c[i] < 127)
                {
                    c[i] = (char)(c[i] + 65248);
                }
            }
            return new string(c);
        } 


        #region 转半角的函数 ToDBC
         
        /// <summary>
        /// Reverses ToSBC: 12288 becomes a space, and 65281 to 65374 move down by 65248, e.g. 'Ａ'
        /// (65313) becomes 'A'. All other characters stay unchanged.
        /// </summary>
        public static string ToDBC(string input) 
        { 
           char[] c = input.ToCharArray(); 
           for (int i = 0; i < c.Length; i++) 
           { 
               if (c[i] == 12288) 
               { 
                   c[i] = ' '; 
                   continue; 
               } 
               if (c[i] > 65280 && c[i] < 65375) 
                   c[i] = (char)(c[i] - 65248); 
           } 
           return new string(c); 
        } 
         
        #endregion 

        /// <summary>
        /// 产生随机数
        /// </summary>
        /// <returns></returns>
        public static string GetRandom()
        {
            byte[] bytes = new byte[4];
            using (RNGCryptoServiceProvider ran = new RNGCryptoServiceProvider())
            {
                ran.GetBytes(bytes);
            }
            // The remainder is 0 to 8998, so the result is a four-digit string from "1000" to
            // "9998".
            return (1000 + (int)(BitConverter.ToUInt32(bytes, 0) % 8999)).ToString();
        }

        /// <summary>
        /// 获取Json的keyvalue 
        /// </summary>
        /// <param name="sJson"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetJsonkey(string sJson, string key)
        {
            // This is not a real JSON parser. It strips square brackets and single quotes, splits
            // on commas, and returns the text after the first colon of the first piece that
            // contains key anywhere. Example: "['a':'1','b':'2']" with key "b" gives "2". Braces
            // are kept, so "{'a':'1'}" gives "1}".
            if (sJson.Length > 0)
            {
                string[] pairs = sJson.Replace("[", "").Replace("]", "").Replace("'", "").Split(',');
                for (int i = 0; i < pairs.Length; i++)
                {
                    string pair = pairs[i];
                    if (pair.IndexOf(key) >= 0)
                    {
                        // Only the part between the first and second colon is returned, so a value
                        // like 12:30 comes back as "12". A matching piece with no colon ends the
                        // search with "".
                        string[] keyAndValue = pair.Split(':');
                        if (keyAndValue.Length > 1 && keyAndValue[1] != null)
                        {
                            return keyAndValue[1];

                        }

                        break;
                    }

                }
            }
            return "";
        }

        /// <summary>
        /// 获取时间字符
        /// </summary>
        /// <returns></returns>
        public static string GetDateString()
        {
            // The year, month and day carry Chinese unit suffixes, with month and day padded to
            // two digits.
            return DateTime.Now.ToString("yyyy年MM月dd日");
        }

        public static bool IsNumeric(string str)
        {
            if (str == null || str.Length == 0)
                return false;

            // Non-ASCII characters encode as '?' (63) and fail the digit test, so only strings
            // made entirely of 0–9 pass. Signs, decimal points and spaces return false.
            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
            byte[] bytestr = ascii.GetBytes(str);
            foreach (byte c in bytestr)
            {
                if (c < 48 || c > 57)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsNatural_Number(string str)
        {
            // Needs at least one non-zero digit, and leading zeros are allowed: "007" matches,
            // while "0" and "-1" do not.
            System.Text.RegularExpressions.Regex reg1 = new System.Text.RegularExpressions.Regex(@"^0*[1-9][0-9]*$");
            return reg1.IsMatch(str);
        }
    }
}
