using System;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.User;

namespace Com.TELMEBEX.Forms.SysParam
{
    /// <summary>
    /// 首次运行用户注册
    /// </summary>
    public class FormDemoReg : Form
    {
        protected TextBox txtUserName, txtUserPass, txtUserPass2, txtNick, txtJob, txtEmail;
        protected Button btnOK, btnCancel;
        private int top = 20;

        public FormDemoReg()
        {
            Text = "用户注册";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            txtUserName = AddRow("用户名：");
            txtUserPass = AddRow("密码：");
            txtUserPass2 = AddRow("确认密码：");
            txtUserPass.PasswordChar = txtUserPass2.PasswordChar = '*';
            txtNick = AddRow("昵称：");
            txtJob = AddRow("职务：");
            txtEmail = AddRow("电子邮件：");
            btnOK = new Button { Text = "注册", Location = new Point(100, top + 10) };
            btnCancel = new Button { Text = "取消", Location = new Point(200, top + 10), DialogResult = DialogResult.Cancel };
            btnOK.Click += BtnOKClick;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(360, top + 50);
        }

        /// <summary>
        /// 添加一行：标签和文本框
        /// </summary>
        protected TextBox AddRow(string caption)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(20, top + 3), AutoSize = true });
            TextBox txt = new TextBox { Location = new Point(110, top), Width = 200 };
            Controls.Add(txt);
            top += 32;
            return txt;
        }

        protected virtual void BtnOKClick(object sender, EventArgs e)
        {
            if (txtUserName.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入用户名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (txtUserPass.Text != txtUserPass2.Text)
            {
                MessageBox.Show("两次输入的密码不一致！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            UserEntity objUser = new UserEntity();
            objUser.UserName = txtUserName.Text.Trim();
            objUser.UserPass = txtUserPass.Text;
            objUser.Nick = txtNick.Text;
            objUser.Job = txtJob.Text;
            objUser.Email = txtEmail.Text;
            objUser.Memberid = PubShare.Memberid;
            if (new UserService().RegistUserInfo(objUser))
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
