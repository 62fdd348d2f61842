using System;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Customer;

namespace Com.TELMEBEX.Forms.Customer
{
    /// <summary>
    /// 客户搜索：可查询的字段（BindSearchControl）组成 CFService.condition
    /// </summary>
    public class FormGradeSearch : Form
    {
        private Panel panelSearch;

        public FormGradeSearch()
        {
            InitializeComponent();
        }

        private void FormGradeSearchLoad(object sender, EventArgs e)
        {
            CFService cfService = new CFService();
            cfService.GetAllFields();
            // The height fits the search fields plus 40 for the bottom bar, which is 38 high. For
            // example, 200 gives a client height of 240.
            ClientSize = new Size(ClientSize.Width, cfService.BindSearchControl(panelSearch) + 40);
        }

        //各字段的输入组成查询条件：文字为包含，勾选为是
        private void BtnSearchClick(object sender, EventArgs e)
        {
            // Every search is limited to the current member. Single quotes are doubled so the
            // value stays inside its quoted literal.
            string condition = "会员编号='" + PubShare.Memberid.Replace("'", "''") + "'";
            foreach (Control panel in panelSearch.Controls)
            {
                foreach (Control ctrl in panel.Controls)
                {
                    string value = ctrl.Text.Trim().Replace("'", "''");
                    if (ctrl is CheckBox)
                    {
                        if (((CheckBox)ctrl).Checked)
                        {
                            // An unchecked box adds no filter, so a search cannot ask for False.
                            condition += " and " + ctrl.Name + "='True'";
                        }
                    }
                    else if ((ctrl is TextBox || ctrl is ComboBox) && value.Length > 0)
                    {
                        // Substring match. For example, a field named city with the text ab adds "
                        // and city like '%ab%'".
                        condition += " and " + ctrl.Name + " like '%" + value + "%'";
                    }
                }
            }
            // The caller reads this static after OK. Cancel leaves the previous condition
            // unchanged.
            CFService.condition = condition;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            panelSearch = new Panel();
            Button btnSearch = new Button();
            Button btnCancel = new Button();
            Panel panelBottom = new Panel();
            SuspendLayout();
            panelSearch.Dock = DockStyle.Fill;
            panelSearch.AutoScroll = true;
            btnSearch.Location = new Point(200, 6);
            btnSearch.Size = new Size(85, 26);
            btnSearch.Text = "搜索";
            btnSearch.Click += BtnSearchClick;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(295, 6);
            btnCancel.Size = new Size(85, 26);
            btnCancel.Text = "取消";
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Height = 38;
            panelBottom.Controls.AddRange(new Control[] { btnSearch, btnCancel });
            Controls.Add(panelSearch);
            Controls.Add(panelBottom);
            AcceptButton = btnSearch;
            CancelButton = btnCancel;
            ClientSize = new Size(420, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormGradeSearch";
            StartPosition = FormStartPosition.CenterParent;
            Text = "客户搜索";
            Load += FormGradeSearchLoad;
            ResumeLayout(false);
        }
    }
}
