/*
 * Holds one mail account's settings together with the member and user they belong to. In the shown
 * code, SendMail copies EmailUser, EmailPwd and EmailSmtp from the first configured row into an
 * instance and builds the SMTP client and sender address from them.
 */
namespace Com.TELMEBEX.AppCode.Email
{
    public class EmailEntity
    {
        private string _username;

        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }
        private string _memberid;

        public string Memberid
        {
            get { return _memberid; }
            set { _memberid = value; }
        }
        private string _emailUser;

        /// <summary>
        /// Must contain '@', because SendMail takes the text before it as the SMTP login name.
        /// </summary>
        public string EmailUser
        {
            get { return _emailUser; }
            set { _emailUser = value; }
        }
        private string _emailPwd;

        public string EmailPwd
        {
            get { return _emailPwd; }
            set { _emailPwd = value; }
        }
        private string _emailSmtp;

        public string EmailSmtp
        {
            get { return _emailSmtp; }
            set { _emailSmtp = value; }
        }
        private string _flag;

        public string Flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
    }
}
