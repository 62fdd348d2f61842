using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.Notice;
using Com.TELMEBEX.AppCode.User;

namespace Com.TELMEBEX.Forms.MySpace
{
    /// <summary>
    /// 我的工作台：今日提醒、客户数量，个人信息和登录密码
    /// </summary>
    public class UCMySpace : UserControl
    {
        private Label lblCounts = new Label { Location = new Point(15, 25), AutoSize = true };
        private DataGridView dgvNotice = new DataGridView { Location = new Point(15, 50), Size = new Size(615, 200), ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
        private TextBox txtUserName, txtNick, txtJob, txtEmail, txtUserPass, txtUserPass2;

        public UCMySpace()
        {
            BackColor = Color.WhiteSmoke;
            GroupBox gbToday = new GroupBox { Text = "今日工作", Location = new Point(10, 10), Size = new Size(640, 265) };
            gbToday.Controls.AddRange(new Control[] { lblCounts, dgvNotice });
            GroupBox gbUser = new GroupBox { Text = "个人信息", Location = new Point(10, 285), Size = new Size(315, 200) };
            txtUserName = AddRow(gbUser, "用户名：", 25);
            txtUserName.ReadOnly = true;
            txtNick = AddRow(gbUser, "昵称：", 60);
            txtJob = AddRow(gbUser, "职务：", 95);
            txtEmail = AddRow(gbUser, "电子邮件：", 130);
            Button btnSaveInfo = new Button { Text = "保存", Location = new Point(90, 165) };
            btnSaveInfo.Click += BtnSaveInfoClick;
            gbUser.Controls.Add(btnSaveInfo);
            GroupBox gbPass = new GroupBox { Text = "修改密码", Location = new Point(335, 285), Size = new Size(315, 200) };
            txtUserPass = AddRow(gbPass, "新密码：", 25);
            txtUserPass2 = AddRow(gbPass, "确认密码：", 60);
            txtUserPass.PasswordChar = txtUserPass2.PasswordChar = '*';
            Button btnSavePass = new Button { Text = "修改", Location = new Point(90, 95) };
            btnSavePass.Click += BtnSavePassClick;
            gbPass.Controls.Add(btnSavePass);
            Controls.AddRange(new Control[] { gbToday, gbUser, gbPass });
            // Data is loaded once, when the control is built. There is no reload on showing, so
            // the counts and notices keep their values from creation.
            ShowToday();
            ShowUserInfo();
        }

        private static TextBox AddRow(GroupBox gb, string caption, int top)
        {
            // The label sits 3 px lower than the box to line up with its text.
            gb.Controls.Add(new Label { Text = caption, Location = new Point(15, top + 3), AutoSize = true });
            TextBox txt = new TextBox { Location = new Point(90, top), Width = 200 };
            gb.Controls.Add(txt);
            return txt;
        }

        //今日提醒和客户数量
        private void ShowToday()
        {
            // The filter starts with AND, so it follows an existing condition. SQLite
            // date('now','localtime') gives today as yyyy-MM-dd, the format FormNotice saves, so a
            // notice from the 1st to the 5th shows on each of those days.
            DataTable dt = new NoticeService().GetNotices(" AND BEGDATE <= date('now','localtime') AND ENDDATE >= date('now','localtime')");
            dgvNotice.AutoGenerateColumns = false;
            // Clearing avoids duplicate columns if this runs again.
            dgvNotice.Columns.Clear();
            dgvNotice.DataSource = dt;
            WinControl.AddTextBoxColumn("noticecontent", dgvNotice, "提醒内容", "NOTICECONTENT", 300, true, DataGridViewAutoSizeColumnMode.Fill);
            WinControl.AddTextBoxColumn("begdate", dgvNotice, "开始日期", "BEGDATE", 100, true);
            WinControl.AddTextBoxColumn("enddate", dgvNotice, "结束日期", "ENDDATE", 100, true);
            lblCounts.Text = string.Format("今日提醒：{0} 条    客户总数：{1}", dt == null ? 0 : dt.Rows.Count, new CFService().GetCounts(""));
        }

        private void ShowUserInfo()
        {
            UserEntity objUser = new UserService().GetUserInfo();
            txtUserName.Text = objUser.UserName;
            txtNick.Text = objUser.Nick;
            txtJob.Text = objUser.Job;
            txtEmail.Text = objUser.Email;
        }

        private void BtnSaveInfoClick(object sender, EventArgs e)
        {
            // Only nickname, job and email are sent; the user name is read-only here.
            UserEntity objUser = new UserEntity();
            objUser.Nick = txtNick.Text;
            objUser.Job = txtJob.Text;
            objUser.Email = txtEmail.Text;
            new UserService().UpdateUserInfo(objUser);
        }

        private void BtnSavePassClick(object sender, EventArgs e)
        {
            // Only equality is checked, so two empty boxes pass.
            if (txtUserPass.Text != txtUserPass2.Text)
            {
                MessageBox.Show("两次输入的密码不一致！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            UserEntity objUser = new UserEntity();
            objUser.UserPass = txtUserPass.Text;
            new UserService().UpdateUserPass(objUser);
            // Both boxes are cleared after the call, whatever it returns.
            txtUserPass.Text = txtUserPass2.Text = "";
        }
    }
}
