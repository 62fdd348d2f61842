/*
 * Reads and saves the current member's and user's manager mailbox settings through the inherited
 * request state. Each method sets Function and JsonCondition, plus JsonData when saving, and only
 * then calls ExecuteDatabase or SearchList, so those fields must be set before the call.
 * SaveEmailInfo and SearchEmail both show or shape their result for the caller. SearchEmail and
 * SearchEmailList run the same SearchEmailSet query.
 */
using System.Data;
using System.Windows.Forms;
using Com.Server.AppCode.Rule;
using Com.TELMEBEX.AppCode.Common;

namespace Com.TELMEBEX.AppCode.Email
{
    public class EmailService : BusinessRule
    {
        public bool SaveEmailInfo(EmailEntity objEmail)
        {
            Function = "SaveEmailInfo";
            // The identity fields are overwritten from PubShare before serialising, so any
            // Memberid or Username the caller set is replaced.
            objEmail.Memberid = PubShare.Memberid;
            objEmail.Username = PubShare.UserName;
            objEmail.Flag = "1";
            JsonData = ObjectToJson(objEmail);
            // The save condition keys on vmemberid, while both searches below key on dqmemberid.
            JsonCondition = "{\"vmemberid\":\"" + PubShare.Memberid + "\",\"dqrylogin\":\"" + objEmail.Username + "\"}";
            int result = ExecuteDatabase();
            if (result > 0)
            {
                MessageBox.Show("员工客户经理邮箱设置成功!", "更新提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("员工客户经理邮箱设置失败！", "更新提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Only a positive affected count counts as success; zero or a negative count shows the
            // failure box and returns false.
            return result > 0;
        }
        /// <summary>
        /// 查询单个客户经理信息
        /// </summary>
        public EmailEntity SearchEmail()
        {
            EmailEntity objEmail = new EmailEntity();
            Function = "SearchEmailSet";
            JsonCondition = "{\"dqmemberid\":\"" + PubShare.Memberid + "\",\"dqrylogin\":\"" + PubShare.UserName + "\"}";
            DataTable dtEmail = SearchList();
            if (dtEmail != null && dtEmail.Rows.Count > 0)
            {
                objEmail.EmailUser = dtEmail.Rows[0]["spareemail"].ToString();
                objEmail.EmailPwd = dtEmail.Rows[0]["spareemailpwd"].ToString();
                objEmail.EmailSmtp = dtEmail.Rows[0]["spareemailsmtp"].ToString();
            }
            else
            {
                // When no row matches, the method returns null rather than an empty entity, so
                // callers must check for null. When several rows match, only row zero is read.
                objEmail = null;
            }
            return objEmail;
        }
        //查询表：客户经理邮件 
        public DataTable SearchEmailList()
        {
            Function = "SearchEmailSet";
            JsonCondition = "{\"dqmemberid\":\"" + PubShare.Memberid + "\",\"dqrylogin\":\"" + PubShare.UserName + "\"}";
            DataTable dtRelationEmail = SearchList();
            return dtRelationEmail;
        }
    }
}
