using System;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;

namespace Com.TELMEBEX.Forms.SysParam
{
    /// <summary>
    /// 正式版注册：先验证授权码，再注册用户
    /// </summary>
    public class FormReg : FormDemoReg
    {
        protected TextBox txtAuthorizeCode;

        public FormReg()
        {
            Text = "软件注册";
            txtAuthorizeCode = AddRow("授权码：");
            btnOK.Top = btnCancel.Top = txtAuthorizeCode.Bottom + 15;
            ClientSize = new Size(360, btnOK.Bottom + 15);
        }

        protected override void BtnOKClick(object sender, EventArgs e)
        {
            string result = PubShare.GetCheckCode(txtAuthorizeCode.Text.Trim());
            if (result == null || result.Length == 0)
            {
                MessageBox.Show("授权码验证失败！请联系技术支持人员。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            PubShare.SendRegEmail(txtAuthorizeCode.Text.Trim(), txtEmail.Text);
            base.BtnOKClick(sender, e);
        }
    }
}
