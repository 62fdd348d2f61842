/*
 * Carries one outgoing message: recipients, subject, body, copy address, attachment paths, and who
 * sent it and when. EmailSendService.SendMail reads it to build a MailMessage. AddEmail stamps the
 * member, the user and both dates on it before serialising it for storage.
 */
using System;
using System.Collections;

namespace Com.TELMEBEX.AppCode.Email
{
    public class EmailSendEntity
    {
        /// <summary>
        /// Created empty, so a new instance can be iterated even with no recipients added; SendMail
        /// skips null or blank elements and adds each other element by its ToString text.
        /// </summary>
        private ArrayList _MailTo = new ArrayList();

        public ArrayList MailTo
        {
            get { return _MailTo; }
            set { _MailTo = value; }
        }
        private string _memberid;

        public string Memberid
        {
            get { return _memberid; }
            set { _memberid = value; }
        }
        private string _SendObject;

        public string SendObject
        {
            get { return _SendObject; }
            set { _SendObject = value; }
        }
        private string _EmailTitle;

        public string EmailTitle
        {
            get { return _EmailTitle; }
            set { _EmailTitle = value; }
        }
        /// <summary>
        /// SendMail adds this value to the Bcc list, not to Cc.
        /// </summary>
        private string _CCObject;

        public string CCObject
        {
            get { return _CCObject; }
            set { _CCObject = value; }
        }
        private string _Username;

        public string Username
        {
            get { return _Username; }
            set { _Username = value; }
        }
        private string _EmailContent;

        public string EmailContent
        {
            get { return _EmailContent; }
            set { _EmailContent = value; }
        }
        private DateTime _SendDate;

        public DateTime SendDate
        {
            get { return _SendDate; }
            set { _SendDate = value; }
        }
        private string _SendFlag;

        public string SendFlag
        {
            get { return _SendFlag; }
            set { _SendFlag = value; }
        }



        DateTime gDate;

        public DateTime GDate
        {
            get { return gDate; }
            set { gDate = value; }
        }
        /// <summary>
        /// Holds semicolon-separated file paths, and empty segments are skipped, so "a.txt;;b.txt;"
        /// yields two attachments.
        /// </summary>
        private string _Accessory;

        public string Accessory
        {
            get { return _Accessory; }
            set { _Accessory = value; }
        }
    }
}
