using System;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.SysParam;

namespace Com.TELMEBEX.Forms.Notice
{
    /// <summary>
    /// 系统警示：列出 SysService.AlarmCount 放入 AlarmService.lstAlarm 的提示。
    /// </summary>
    public class FormAlarm : Form
    {
        private ListBox lstAlarm;

        public FormAlarm()
        {
            Button btnClose = new Button();
            lstAlarm = new ListBox();
            SuspendLayout();
            lstAlarm.Location = new Point(10, 10);
            lstAlarm.Name = "lstAlarm";
            lstAlarm.Size = new Size(320, 130);
            // The list is copied once at construction, so later changes to AlarmService.lstAlarm
            // do not appear in an open form.
            lstAlarm.Items.AddRange(AlarmService.lstAlarm.ToArray());
            btnClose.Location = new Point(245, 148);
            btnClose.Size = new Size(85, 26);
            btnClose.Text = "关闭";
            // This closes without setting a DialogResult.
            btnClose.Click += delegate { Close(); };
            ClientSize = new Size(340, 184);
            Controls.Add(lstAlarm);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "FormAlarm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "营销提示";
            // Stays in front of other windows while open.
            TopMost = true;
            ResumeLayout(false);
        }
    }
}
