using System;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.User;

namespace Com.TELMEBEX.Forms.SysParam
{
    /// <summary>
    /// 用户登录
    /// </summary>
    public class FormLogin : Form
    {
        private TextBox txtUserName = new TextBox { Location = new Point(100, 20), Width = 180 };
        private TextBox txtUserPass = new TextBox { Location = new Point(100, 55), Width = 180, PasswordChar = '*' };
        private Button btnLogin = new Button { Text = "登录", Location = new Point(100, 95) };
        private Button btnExit = new Button { Text = "退出", Location = new Point(200, 95) };

        public FormLogin()
        {
            Text = "用户登录";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 140);
            Controls.Add(new Label { Text = "用户名：", Location = new Point(20, 23), AutoSize = true });
            Controls.Add(new Label { Text = "密  码：", Location = new Point(20, 58), AutoSize = true });
            Controls.AddRange(new Control[] { txtUserName, txtUserPass, btnLogin, btnExit });
            AcceptButton = btnLogin;
            CancelButton = btnExit;
            btnLogin.Click += BtnLoginClick;
            btnExit.Click += delegate { Close(); };
            //上次登录的用户
            txtUserName.Text = PubShare.GetUserConfig("Config/UserName");
        }

        private void BtnLoginClick(object sender, EventArgs e)
        {
            UserEntity objUser = new UserEntity();
            objUser.UserName = txtUserName.Text.Trim();
            objUser.UserPass = txtUserPass.Text;
            if (new UserService().UserLogin(objUser))
            {
                Hide();
                new MainForm().Show();
            }
        }
    }
}
