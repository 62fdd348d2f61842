/*
 * Stores, lists, searches and deletes sent-mail records through the inherited BusinessRule calls,
 * and delivers mail over SMTP. Each data method sets Function to a procedure name and builds
 * JsonCondition, plus JsonData for writes, on this instance before calling SearchList or
 * ExecuteDatabase. Paged lists read the shared WinControl.page and can write the total back to
 * WinControl.recordCount. SendMail loads account settings through EmailService, then builds and
 * sends a MailMessage, showing failures in a message box and returning null; the private SendEMail
 * overloads take explicit host, port and SSL settings and log failures instead.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Net.Mail;
using System.Net;
using System.IO;
using System.Net.Mime;


using Com.TELMEBEX.AppCode.Common;
using Com.Server.AppCode.Rule;
using Com.Server.AppCode.Common;



namespace Com.TELMEBEX.AppCode.Email
{
    public class EmailSendService:BusinessRule
    {
        public static string Tid="";
        /// <summary>
        /// Rows per page used by the list methods when their flag is 1.
        /// </summary>
        public static int pagesize = 8;
        public static int page = 1;

        /// <summary>
        /// With flag 1 the query is paged by pagesize and the page number in WinControl.page; any
        /// other value leaves PageSize and Page as already set on this instance. Either way, the
        /// search's record count is copied to WinControl.recordCount.
        /// </summary>
        public DataTable GetEmailList(int flag)
        {
            Function = "pro_sp_EmailGetSend";
            JsonCondition = "{";
            JsonCondition += string.Format("\"memberid\":\"{0}\"", PubShare.Memberid);
            JsonCondition += "}";
            if (flag == 1)
            {
                this.PageSize = pagesize;
                Page = WinControl.page;
            }

            DataTable dtable = this.SearchList();
            WinControl.recordCount = RecordCount;
            return dtable;
        }

        public DataTable GetEmailListInfo(string tid)
        {
            Function = "pro_sp_EmailSendGetInfo";
            JsonCondition = "{";
            JsonCondition += string.Format("\"memberid\":\"{0}\",\"tid\":\"{1}\"", PubShare.Memberid,tid);
            JsonCondition += "}";

            DataTable dtable = this.SearchList();
            return dtable;
        }

        public bool AddEmail(EmailSendEntity objEmail)
        {
            Function = "pro_sp_EmailSendAdd";
            // These assignments overwrite whatever the caller set and change the passed object, so
            // the stored record carries the current member, the current user and the current time
            // in both SendDate and GDate.
            objEmail.Memberid = PubShare.Memberid;
            objEmail.Username = PubShare.UserName;
            objEmail.SendDate = DateTime.Now;
            objEmail.GDate=DateTime.Now;
            JsonData = this.ObjectToJson(objEmail);
            JsonCondition = "{";
            JsonCondition += string.Format("\"memberid\":\"{0}\"", PubShare.Memberid);
            JsonCondition += "}";
            int rows = this.ExecuteDatabase();
            // Success means the procedure reported at least one affected row; zero or a negative
            // count gives false.
            bool istrue = rows > 0 ? true : false;
            return istrue;
        }

        /// <summary>
        /// vwhere is the inside of a JSON object without braces, so "tid":"5" becomes {"tid":"5"};
        /// the same text is sent as both the condition and the data.
        /// </summary>
        public bool DelEmail(string vwhere)
        {
            Function = "pro_sp_EmailSendDel";
            JsonCondition = "{" + vwhere + "}";
            JsonData = JsonCondition;
            int rows = this.ExecuteDatabase();
            bool istrue = rows > 0 ? true : false;
            return istrue;
        }

        /// <summary>
        /// Uses the same paging rule as GetEmailList, but the caller supplies the condition body
        /// and WinControl.recordCount is not updated.
        /// </summary>
        public DataTable GetEmailListSearch(string vwhere, int flag)
        {
            Function = "pro_sp_EmailGetSearch";
            JsonCondition = "{" + vwhere + "}";
            if (flag == 1)
            {
                this.PageSize = pagesize;
                Page = WinControl.page;
            }
            DataTable dtable = this.SearchList();
            return dtable;
        }

        /// <summary>
        /// Only the first row from EmailService.SearchEmailList supplies the user, password and
        /// SMTP host; with no row it warns that mail must be configured first and returns null
        /// without sending.
        /// </summary>
        public static string SendMail(EmailSendEntity sendEmailEntity)
        {
            EmailEntity emailEntity = new EmailEntity();
            EmailService emailService = new EmailService();
            DataTable dt = emailService.SearchEmailList();
            if (dt != null && dt.Rows.Count > 0)
            {
                emailEntity.EmailUser = dt.Rows[0]["emailUser"].ToString();
                emailEntity.EmailPwd = dt.Rows[0]["emailPwd"].ToString();
                emailEntity.EmailSmtp = dt.Rows[0]["emailSmtp"].ToString();
                return SendMail(sendEmailEntity, emailEntity);
            }
            else
            {
                MessageBox.Show("请先进行邮件配置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
        }

        public static string SendMail(EmailSendEntity sendEmailEntity, EmailEntity emailEntity)
        {
            SmtpClient sc = new SmtpClient();
            sc.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
            sc.Host = emailEntity.EmailSmtp;
            // The login name is the part of the sender address before '@', so user@host logs in as
            // user; an address with no '@' makes IndexOf return -1 and Substring throw.
            string loginName = emailEntity.EmailUser.Substring(0, emailEntity.EmailUser.IndexOf("@"));
            sc.Credentials = new NetworkCredential(loginName, emailEntity.EmailPwd);
            MailMessage mm = new MailMessage();
            mm.From = new MailAddress(emailEntity.EmailUser);
            foreach (object em in sendEmailEntity.MailTo)
            {
                if (em != null && em.ToString().Trim().Length > 0)
                {
                    // MailAddressCollection.Add(string) accepts a comma-separated list, so one
                    // element may hold several addresses.
                    mm.To.Add(em.ToString());
                }
            }
            if (sendEmailEntity.CCObject != null && sendEmailEntity.CCObject.Trim().Length > 0)
            {
                mm.Bcc.Add(sendEmailEntity.CCObject);
            }
            mm.Subject = sendEmailEntity.EmailTitle;
            mm.Body = sendEmailEntity.EmailContent;
            mm.BodyEncoding = Encoding.UTF8;
            mm.IsBodyHtml = false;

            if (!String.IsNullOrEmpty(sendEmailEntity.Accessory))
            {
                string[] filepaths = sendEmailEntity.Accessory.Split(';');
                for (int i = 0; i < filepaths.Length; i++)
                {
                    if (!String.IsNullOrEmpty(filepaths[i]))
                    {
                        // Attachments are sent as application/octet-stream, with creation, write
                        // and access times read from the file on disk; a missing path throws here,
                        // before the try, so the catch below does not handle it.
                        Attachment myAttachment = new Attachment(filepaths[i], MediaTypeNames.Application.Octet);
                        ContentDisposition disposition = myAttachment.ContentDisposition;
                        disposition.CreationDate = System.IO.File.GetCreationTime(filepaths[i]);
                        disposition.ModificationDate = System.IO.File.GetLastWriteTime(filepaths[i]);
                        disposition.ReadDate = System.IO.File.GetLastAccessTime(filepaths[i]);

                        mm.Attachments.Add(myAttachment);
                    }
                }



            }

            mm.Priority = (System.Net.Mail.MailPriority.High);
            // Returns "OK" after a synchronous send; any exception is shown with a hint to check
            // the mail settings and becomes null, so callers test for null.
            try
            {

                sc.Send(mm);
                return "OK";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "请邮件配置输入是否有误，如果有误，请修改配置重新发送！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            finally
            {
                // Disposing the message closes the attachment files.
                mm.Dispose();
                sc.Dispose();
            }



        }


        private static void SendEMail(string mailFrom, string mailTo, string smtpHost, string password, string subject, string body, string attachFiles, bool isGmail)
        {

            // Port 25 without SSL is the default; isGmail switches to port 587 with SSL.
            int smtpPort = 25;
            bool isEnableSsl = false;
            if (isGmail)
            {
                smtpPort = 587;
                isEnableSsl = true;
            }

            SendEMail(mailFrom, mailTo, smtpHost, smtpPort, password, subject, body, attachFiles, isEnableSsl);
        }


        private static void SendEMail(string mailFrom, string mailTo, string smtpHost, int smtpPort, string password, string subject, string body, string attachFiles, bool isEnableSsl)
        {
            // Each comma-separated piece of mailTo becomes its own MailAddress, while the
            // credential user name is the text before the first '@' of mailFrom, or all of
            // mailFrom when it has none.
            string[] mailToWord = mailTo.Split(',');
            string[] mailFromWord = mailFrom.Split('@');


            SmtpClient mailClient = new SmtpClient();
            mailClient.Host = smtpHost;
            mailClient.Port = smtpPort;
            mailClient.Credentials = new NetworkCredential(mailFromWord[0], password);
            mailClient.DeliveryMethod = SmtpDeliveryMethod.Network;
            mailClient.EnableSsl = isEnableSsl;

            MailMessage message = new MailMessage();
            message.From = new MailAddress(mailFrom);
            for (int i = 0; i < mailToWord.Length; i++)
            {
                message.To.Add(new MailAddress(mailToWord[i]));
            }

            message.Subject = subject;
            message.SubjectEncoding = Encoding.UTF8;
            message.Body = body;
            message.BodyEncoding = Encoding.UTF8;
            message.IsBodyHtml = false;
            message.Priority = MailPriority.High;

            // attachFiles must not be null, because it is split unconditionally; empty segments
            // between semicolons are skipped.
            string[] attachFilesWord = attachFiles.Split(';');

            for (int i = 0; i < attachFilesWord.Length; i++)
            {
                if (!String.IsNullOrEmpty(attachFilesWord[i]))
                {
                    Attachment myAttachment = new Attachment(attachFilesWord[i], MediaTypeNames.Application.Octet);
                    ContentDisposition disposition = myAttachment.ContentDisposition;
                    disposition.CreationDate = System.IO.File.GetCreationTime(attachFilesWord[i]);
                    disposition.ModificationDate = System.IO.File.GetLastWriteTime(attachFilesWord[i]);
                    disposition.ReadDate = System.IO.File.GetLastAccessTime(attachFilesWord[i]);

                    message.Attachments.Add(myAttachment);
                }
            }


            try
            {
                // SendAsync returns before delivery, with the message passed as the user token;
                // the catch sees only errors raised as the send starts, since delivery failures
                // arrive through the client's SendCompleted event.
                mailClient.SendAsync(message, message);
            }
            catch (Exception ex)
            {

                CFileLog.ExceptionToLog("{TELRECORD 信息保存到E-mail故异常}所引起原因如下：" + ex.Message);
            }
        }
    }
   
}
