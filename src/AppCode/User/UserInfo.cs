/*
 * Holds a user's account fields and performs registration, login, profile reads and updates, and
 * password changes through the userInfo function of the BusinessRule base. Each service method
 * sets Function, optionally JsonData, and a WHERE clause in JsonCondition. Reads then call
 * SearchList and succeed on a non-empty table; writes call ExecuteDatabase and succeed on a
 * positive row count. Every method except GetUserName filters on PubShare.Memberid. The profile
 * and password methods and GetUserName also filter on PubShare.UserName, which UserLogin sets, so
 * they depend on a prior successful login.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using System.Data;
using Com.Server.AppCode.Common.SercurityLib;
using Com.Server.AppCode.Rule;

namespace Com.TELMEBEX.AppCode.User
{
    /// <summary>
    /// Plain property holder, serialized by ObjectToJson for writes and filled from a query row by
    /// GetUserInfo; it performs no validation.
    /// </summary>
    public class UserEntity
    {

        private string _tid;
        private string _userName;
        private string _userPass;
        private string _job;
        private string _email;
        private string _nick;
        private string _memberid;

        public string Tid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tid; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _tid = value; }
        }

        public string UserName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _userName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _userName = value; }
        }

        public string UserPass
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _userPass; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _userPass = value; }
        }

        public string Job
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _job; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _job = value; }
        }

        public string Email
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _email; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _email = value; }
        }
        public string Nick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _nick; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _nick = value; }
        }

        public string Memberid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _memberid; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _memberid = value; }
        }


    }

    public class UserService : BusinessRule
    {
        /// <summary>
        /// 转义条件中的单引号
        /// </summary>
        private static string SqlEscape(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal, e.g.
            // O'Neil becomes O''Neil; null passes through and concatenates as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 注册用户
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RegistUserInfo(UserEntity objUser)
        {
            this.Function = "userInfo";
            // UserPass must not be null because its Length is read; an empty password is left
            // unhashed and reaches the JSON as an empty string.
            if (objUser.UserPass.Length > 0)
            {
                objUser.UserPass = MD5.HashString(objUser.UserPass);
            }
            this.JsonData = ObjectToJson(objUser);
            // The condition is keyed on the member only, not on the user name.
            this.JsonCondition = " WHERE  MEMBERID='" + PubShare.Memberid + "'";
            int iRow = this.ExecuteDatabase();
            if (iRow > 0)
            {
                MessageBox.Show("用户注册成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            else
            {
                MessageBox.Show("用户注册失败！请联系技术支持人员。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// 已注册，进行登陆
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsRegistUser()
        {
            this.Function = "userInfo";
            this.JsonCondition = " WHERE MEMBERID='" + PubShare.Memberid + "'";
            DataTable tb = this.SearchList();
            // True when at least one userInfo row exists for the current member; a null table
            // counts as not registered.
            return (tb != null && tb.Rows.Count > 0);
        }

        /// <summary>
        /// 用户登陆
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UserLogin(UserEntity objUser)
        {
            this.Function = "userInfo";
            if (objUser.UserPass.Length > 0)
            {
                // The query compares against the stored hash, so the plain text is replaced here,
                // which also changes the caller's entity.
                objUser.UserPass = MD5.HashString(objUser.UserPass);
            }
            this.JsonCondition = " WHERE MEMBERID='" + PubShare.Memberid + "' AND USERNAME='" + SqlEscape(objUser.UserName) + "' AND USERPASS='" + objUser.UserPass + "'";
            DataTable tb = this.SearchList();
            if (tb != null && tb.Rows.Count > 0)
            {
                // 只记住用户名，密码不存入本地配置文件
                objUser.UserPass = "";
                // The name stored here is what UpdateUserInfo, UpdateUserPass, GetUserInfo and
                // GetUserName later filter on.
                PubShare.UserName = objUser.UserName;
                PubShare.SaveUserXml(objUser);
                return true;
            }
            else
            {
                MessageBox.Show("登陆用户名或密码错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// 修改用户信息。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdateUserInfo(UserEntity objUser)
        {
            this.Function = "userInfo";
            // The whole entity is serialized, including whatever UserPass holds; unlike
            // UpdateUserPass, no hashing is applied here.
            this.JsonData = ObjectToJson(objUser);
            this.JsonCondition = " WHERE MEMBERID='" + PubShare.Memberid + "' AND USERNAME='" + SqlEscape(PubShare.UserName) + "'";
            int iRow = this.ExecuteDatabase();
            if (iRow > 0)
            {
                MessageBox.Show("修改个人信息成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            else
            {
                MessageBox.Show("修改个人信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// 更新登陆密码
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdateUserPass(UserEntity objUser)
        {
            this.Function = "userInfo";
            if (objUser.UserPass.Length > 0)
            {
                objUser.UserPass = MD5.HashString(objUser.UserPass);
            }
            this.JsonData = ObjectToJson(objUser);
            this.JsonCondition = " WHERE MEMBERID='" + PubShare.Memberid + "' AND USERNAME='" + SqlEscape(PubShare.UserName) + "'";
            int iRow = this.ExecuteDatabase();
            if (iRow > 0)
            {
                MessageBox.Show("修改用户密码成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            else
            {
                MessageBox.Show("修改用户密码失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// 获取用户信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserEntity GetUserInfo()
        {
            // If no row matches, the returned entity is new with every property null; otherwise
            // only the first row is copied, and Tid and Memberid are never filled.
            UserEntity objUser = new UserEntity();
            this.Function = "userInfo";
            this.JsonCondition = " WHERE MEMBERID='" + PubShare.Memberid + "' AND USERNAME='" + SqlEscape(PubShare.UserName) + "'";
            DataTable tb = this.SearchList();
            if (tb != null && tb.Rows.Count > 0)
            {
                objUser.UserName = tb.Rows[0]["USERNAME"].ToString();
                // This is the stored value, which for passwords written by the hashing methods is
                // the hash rather than the plain text.
                objUser.UserPass = tb.Rows[0]["USERPASS"].ToString();
                objUser.Job = tb.Rows[0]["JOB"].ToString();
                objUser.Email = tb.Rows[0]["EMAIL"].ToString();
                objUser.Nick = tb.Rows[0]["NICK"].ToString();
            }
            return objUser;
        }

        /// <summary>
        /// 获取用户名称。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetUserName()
        {
            // The extra condition starts with AND and is passed to GetInfo together with the
            // column and table names; no member filter is added here.
            return base.GetInfo("USERNAME", "USERINFO", " AND USERNAME='" + SqlEscape(PubShare.UserName) + "' ");
        }

    }


}
