using System;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Customer;

namespace Com.TELMEBEX.Forms.Customer
{
    /// <summary>
    /// 导出客户资料到 Excel：默认字段、选定字段或当前查询结果（exportMode）
    /// </summary>
    public class FormExplorer : Form
    {
        /// <summary>
        /// Static, and set from the radio buttons just before each export. Any choice other than
        /// the first two gives "importerdata".
        /// </summary>
        public static string exportMode = "";
        private Panel panelFields;
        private RadioButton rdoDefault;
        private RadioButton rdoAll;
        private RadioButton rdoQuery;
        private TextBox txtFile;

        public FormExplorer()
        {
            InitializeComponent();
        }

        private void FormExplorerLoad(object sender, EventArgs e)
        {
            CFService cfService = new CFService();
            cfService.GetAllFields();
            cfService.ShowExplorerControl(panelFields);
            // The default target is the user's Documents folder. Browse can replace it before
            // export.
            txtFile.Text = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "客户资料.xls");
        }

        private void BtnBrowseClick(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel 文件(*.xls)|*.xls";
            dlg.FileName = txtFile.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtFile.Text = dlg.FileName;
            }
            // Disposed here because a new dialog is created on every click.
            dlg.Dispose();
        }

        private void BtnExportClick(object sender, EventArgs e)
        {
            exportMode = rdoDefault.Checked ? "defaultfield" : rdoAll.Checked ? "allfield" : "importerdata";
            new CFService().CustomerExporter(panelFields, txtFile.Text);
        }

        private void InitializeComponent()
        {
            panelFields = new Panel();
            rdoDefault = new RadioButton();
            rdoAll = new RadioButton();
            rdoQuery = new RadioButton();
            txtFile = new TextBox();
            Button btnBrowse = new Button();
            Button btnExport = new Button();
            Button btnClose = new Button();
            Panel panelBottom = new Panel();
            SuspendLayout();
            panelFields.Dock = DockStyle.Fill;
            panelFields.AutoScroll = true;
            rdoDefault.Location = new Point(10, 6);
            rdoDefault.Size = new Size(100, 20);
            rdoDefault.Text = "全部字段";
            rdoAll.Checked = true;
            rdoAll.Location = new Point(115, 6);
            rdoAll.Size = new Size(100, 20);
            rdoAll.Text = "选中字段";
            rdoQuery.Location = new Point(220, 6);
            rdoQuery.Size = new Size(140, 20);
            rdoQuery.Text = "选中字段(查询结果)";
            txtFile.Location = new Point(10, 34);
            txtFile.Size = new Size(380, 21);
            btnBrowse.Location = new Point(395, 32);
            btnBrowse.Size = new Size(60, 24);
            btnBrowse.Text = "浏览...";
            btnBrowse.Click += BtnBrowseClick;
            btnExport.Location = new Point(300, 64);
            btnExport.Size = new Size(75, 26);
            btnExport.Text = "导出";
            btnExport.Click += BtnExportClick;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(380, 64);
            btnClose.Size = new Size(75, 26);
            btnClose.Text = "关闭";
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Height = 96;
            panelBottom.Controls.AddRange(new Control[] { rdoDefault, rdoAll, rdoQuery, txtFile, btnBrowse, btnExport, btnClose });
            Controls.Add(panelFields);
            Controls.Add(panelBottom);
            CancelButton = btnClose;
            ClientSize = new Size(560, 330);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormExplorer";
            StartPosition = FormStartPosition.CenterParent;
            Text = "导出客户资料";
            Load += FormExplorerLoad;
            ResumeLayout(false);
        }
    }
}
