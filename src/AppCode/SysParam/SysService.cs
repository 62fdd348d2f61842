/*
 * Static helpers for background work: AlarmService.CreateBirthDayNotice and alarm text, queued SMS
 * sent through SmsServer and an HTTP SMS service, and an upload of the member's parameters.
 * Sending one SMS takes three HTTP calls in order. GetSmsNum fetches a check code, then the
 * balance, and stores a new check code in the static checkCode, which SendSms then encodes into
 * the send request. SearchAndSendSms drives SendSms row by row and records each outcome through
 * SmsServer.
 */
using System;
using System.Web;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using System.Runtime.CompilerServices;

using Com.Server.AppCode.Rule;
using Com.Server.AppCode.Common;

using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.AppCode.Sms;

namespace Com.TELMEBEX.AppCode.SysParam
{
    /// <summary>
    /// Holds no instance state; every member is static.
    /// </summary>
    public class SysService : BusinessRule
    {
        

        /// <summary>
        /// 初始化系统数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void  InitSystemData()
        {
            AlarmService objAlarm = new AlarmService();
            objAlarm.CreateBirthDayNotice();
            objAlarm = null;
        }
        /// <summary>
        /// 系统警示
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int AlarmCount()
        {
            AlarmService objAlarm = new AlarmService();
            DataTable dt = objAlarm.GetAlarmList();
            objAlarm = null;
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each row's COMMENT has {total} replaced by that row's total, so '{total}
                    // items' with total 3 gives '3 items'. Text is appended to the static
                    // AlarmService.lstAlarm; nothing here clears it, so repeated calls add entries
                    // again.
                    AlarmService.lstAlarm.Add(dt.Rows[i]["COMMENT"].ToString().Replace("{total}", dt.Rows[i]["total"].ToString()));
                }
                // Returns the row count, or 0 for a null or empty table.
                return dt.Rows.Count;
            }
            return 0;
        }
        /// <summary>
        /// 发送短信
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SearchAndSendSms()
        {
            SmsServer objSms = new SmsServer();
            DataTable dt = objSms.GetSendSmsList();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // ADRPSN20 is used as the receiving number and ADRPSN34 as the text; SPTID
                    // picks the row whose status is updated.
                    string receiveMobile = dt.Rows[i]["ADRPSN20"].ToString();
                    string smsContent = dt.Rows[i]["ADRPSN34"].ToString();
                    string sptid = dt.Rows[i]["SPTID"].ToString();
                    // Each outcome is written back as SENT or SENDERROR through UpdateSendStatic.
                    if (SendSms(receiveMobile, smsContent))
                    {
                        objSms.UpdateSendStatic("SENT", sptid);
                    }
                    else
                    {
                        objSms.UpdateSendStatic("SENDERROR", sptid);
                    }
                }
            }
            dt = null;
            objSms = null;
        }

        /// <summary>
        /// Read once when the type is initialized; endpoint paths are appended with no separator,
        /// so the setting supplies the trailing slash.
        /// </summary>
        static string SmsServiceUrl = System.Configuration.ConfigurationSettings.AppSettings["SmsServiceUrl"];

        /// <summary>
        /// Check code from the last successful GetSmsNum, shared by all callers; SendSms encodes it
        /// into the send request, so GetSmsNum must run first.
        /// </summary>
        static String checkCode = "";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SendSms(string sMobile30, string sSmsContent)
        {
            try
            {
                // Numbers of 10 characters or fewer and content of one character or less return
                // false; a null argument throws and lands in the catch.
                if (sMobile30.Length > 10 && sSmsContent.Length > 1)
                {
                    String sSmsNum = GetSmsNum();
                    // Sending goes ahead only when the balance parses to a positive number; a
                    // non-numeric balance throws and is logged.
                    if (sSmsNum != null && sSmsNum.Length > 0 && int.Parse(sSmsNum) > 0)
                    {
                        sSmsContent = PubShare.ToSBC(sSmsContent);
                        // Content is converted by ToSBC and URL-encoded as GB2312, and each + that
                        // UrlEncode writes for a space becomes %20.
                        sSmsContent = HttpUtility.UrlEncode(sSmsContent, System.Text.Encoding.GetEncoding("GB2312"));
                        sSmsContent = sSmsContent.Replace("+", "%20");

                        string username = PubShare.UserName;
                        string sEncode = Base64.EncodeBase64(checkCode);
                        string random = PubShare.GetRandom();

                        string fmurl = "{0}extends/interface/SendSmsAction.action?username={1}&memberid={2}&smsContent={3}&smsMobile30={4}&checkCode={5}&op_time={6}";
                        string url = string.Format(fmurl, SmsServiceUrl, username, PubShare.Memberid, sSmsContent, sMobile30, sEncode, random);
                        // sSmsNum is reused for the reply; only a reply equal to sent, ignoring
                        // case, counts as success.
                        sSmsNum = WebHttpOperator.WebClientForDownload(url);

                        if (sSmsNum != null && sSmsNum.ToLower().Equals("sent"))
                        {
                            return true;
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // Exceptions from parsing or the HTTP calls are logged with the number and
                // message, and the method returns false.
                CFileLog.ExceptionToLog("短信发送" + sMobile30 + "短信内容：" + e.Message);
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GetSmsNum()
        {
            String random;
            String url = string.Format(@"{0}extends/interface/GetCheckCodeAction.action?memberid={1}", SmsServiceUrl, PubShare.Memberid);
            string checkCodeReply = WebHttpOperator.WebClientForDownload(url);
            // A reply shorter than five characters ends the exchange with null; otherwise the raw
            // check code is Base64-encoded for the balance request.
            if (checkCodeReply.Length >= 5)
            {
                string sEncode = Base64.EncodeBase64(checkCodeReply);
                random = PubShare.GetRandom();
                url = string.Format(@"{0}extends/interface/GetSmsNumAction.action?username={1}&memberid={2}&checkCode={3}&op_time={4}", SmsServiceUrl, PubShare.UserName, PubShare.Memberid, sEncode, random);
                string result = WebHttpOperator.WebClientForDownload(url);
                // The reply must contain smsNum past its first character; its checkCode overwrites
                // the static field for the next send, and its smsNum value is returned.
                if (result.Length >= 5 && result.IndexOf("smsNum") > 0)
                {
                    string flag = PubShare.GetJsonkey(result, "flag");
                    checkCode = PubShare.GetJsonkey(result, "checkCode");
                    return PubShare.GetJsonkey(result, "smsNum");
                }
            }
            return null;
        }
        /// <summary>
        /// 获取用户设置信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetUserSetupParam()
        {
            // memberid comes from app settings and the USB disk serial from Win32Management. The
            // rest runs only if the reply equals the serial followed by true, so serial ABC needs
            // reply ABCtrue.
            string memberid = ConfigurationSettings.AppSettings["memberid"].ToString();
            string usbserialnum = Win32Management.GetUSBDisk();
            string url = string.Format(@"http://www.vendor-host.example/agent/interface/CheckUsbSerialNumAction.action?memberid={0}&usbserialnum={1}&v_sys={2}", memberid, usbserialnum, CCommon.CreateRandomCode(5));
            string resultcode1 = WebHttpOperator.WebClientForDownload(url);
            if (resultcode1 != null && resultcode1.Equals(usbserialnum + "true"))
            {
                string filename = string.Format(@"http://www.vendor-host.example/upload/sysparam/{0}_{1}.config;v_sys={2}", memberid, usbserialnum, CCommon.CreateRandomCode(5));
                SysParamService objSys = new SysParamService();
                // Reads every parameter of the member except the Param_Menu group; GetSysList
                // needs the leading AND.
                DataTable list = objSys.GetSysList(" AND PARAMGROUP<>'Param_Menu'");
                if (list != null && list.Rows.Count > 0)
                {
                    StringBuilder stringBuilder = new StringBuilder();
                    for (int i = 0; i < list.Rows.Count; i++)
                    {
                        // Each row becomes a run of tags with no enclosing root element:
                        // <source>G</source><PARAMNAME>N</PARAMNAME><PARAMVALUE>V</PARAMVALUE><PARAMREMARK>R</PARAMREMARK>.
                        stringBuilder.Append(@"<source>");
                        stringBuilder.Append(list.Rows[i]["PARAMGROUP"].ToString());
                        stringBuilder.Append(@"</source><PARAMNAME>");
                        stringBuilder.Append(list.Rows[i]["PARAMNAME"].ToString());
                        stringBuilder.Append(@"</PARAMNAME><PARAMVALUE>");
                        stringBuilder.Append(list.Rows[i]["PARAMVALUE"].ToString());
                        stringBuilder.Append(@"</PARAMVALUE><PARAMREMARK>");
                        stringBuilder.Append(list.Rows[i]["PARAMREMARK"].ToString());
                        stringBuilder.Append(@"</PARAMREMARK>");
                    }
                    // The text is uploaded under a name built from the member id and serial; with
                    // no rows nothing is uploaded.
                    WebHttpOperator.WebClientForUpload(stringBuilder.ToString(), filename);
                }
                if (list != null) list.Dispose();
            }
        }
    }


}
