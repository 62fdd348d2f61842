using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.SysParam;

namespace Com.TELMEBEX.Forms.SysParam
{
    /// <summary>
    /// 系统设置：参数、内容（客户栏目）、菜单（客户类别树）、备份四页，showflag 为 内容/菜单/备份 时打开该页，其余打开参数页。
    /// F1 帮助，Esc 关闭；有修改时以 DialogResult.OK 关闭，主窗体据此重建客户类别树。
    /// </summary>
    public class FormSysParam : Form
    {
        public static string showflag = "";
        private const string AlarmName = "营销提示未完成对特定客户回访", DelNoticeName = "自动删除系统通知消息(天)";
        private bool changed;
        private TabControl tabControl1;
        private DataGridView dgvParam, dgvColumn, dgvMenu;
        private CheckBox chkAlarm, chkDelNotice;
        private CheckedListBox clbSearch;
        private TextBox txtParamName, txtColumnName, txtBakPath;

        public FormSysParam()
        {
            InitializeComponent();
        }

        private void FormSysParamLoad(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = showflag == "内容" ? 1 : showflag == "菜单" ? 2 : showflag == "备份" ? 3 : 0;
            LoadParam();
            LoadColumn();
            LoadMenu();
            txtBakPath.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "telmebex" + DateTime.Now.ToString("yyyyMMdd") + ".mdf");
        }

        private void FormSysParamFormClosing(object sender, FormClosingEventArgs e)
        {
            if (changed)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void FormSysParamKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpService.GetHelpService("FormSysParam");
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        //----参数：缓存 SysParamService.dtSysParam 只在为空时重读，清空后重读，读参数的代码即见新值
        private void LoadParam()
        {
            SysParamService.dtSysParam = null;
            SysParamService service = new SysParamService();
            DataTable dt = service.GetParamList(ParamEnum.Param_Base);
            if (dt == null) return;
            dt = dt.Copy();
            dt.DefaultView.RowFilter = "PARAMNAME NOT IN ('" + AlarmName + "','" + DelNoticeName + "')";
            dgvParam.DataSource = dt.DefaultView;
            chkAlarm.Checked = service.GetParamInfo("paintcaption", " AND PARAMNAME='" + AlarmName + "'") == "是";
            chkDelNotice.Checked = service.GetParamInfo("paintcaption", " AND PARAMNAME='" + DelNoticeName + "'") == "是";
        }

        private static SysParamEntity Param(string name, string value)
        {
            return new SysParamEntity { PARAMGROUP = ParamEnum.Param_Base, MEMBERID = PubShare.Memberid, PARAMNAME = name, PARAMVALUE = value };
        }

        private void BtnParamSaveClick(object sender, EventArgs e)
        {
            BindingContext[dgvParam.DataSource].EndCurrentEdit();
            SysParamService service = new SysParamService();
            foreach (DataRow dr in ((DataView)dgvParam.DataSource).Table.Rows)
            {
                if (dr.RowState == DataRowState.Modified)
                {
                    service.Updateparam(new SysParamEntity { TID = dr["TID"].ToString(), PARAMVALUE = dr["PARAMVALUE"].ToString() });
                }
            }
            service.SaveAlertSet(AlarmName, ParamEnum.Param_Base, Param(AlarmName, chkAlarm.Checked ? "是" : "否"));
            service.UpdateBaseParam(Param(DelNoticeName, chkDelNotice.Checked ? "是" : "否"));
            changed = true;
            LoadParam();
            MessageBox.Show("保存系统参数成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void BtnParamAddClick(object sender, EventArgs e)
        {
            if (new SysParamService().Addparam(Param(txtParamName.Text.Trim(), null)))
            {
                changed = true;
                LoadParam();
            }
        }

        private void BtnParamDelClick(object sender, EventArgs e)
        {
            if (dgvParam.CurrentRow != null && new SysParamService().RemoteParam(((DataRowView)dgvParam.CurrentRow.DataBoundItem)["TID"].ToString()))
            {
                changed = true;
                LoadParam();
            }
        }

        private void BtnParamTrueClick(object sender, EventArgs e)
        {
            string names = "";
            foreach (DataGridViewRow row in dgvParam.SelectedRows)
            {
                names += (names.Length > 0 ? "','" : "") + ((DataRowView)row.DataBoundItem)["PARAMNAME"];
            }
            if (new SysParamService().UpdateBaseParamToTrue(names))
            {
                changed = true;
                LoadParam();
            }
        }

        //----内容：客户栏目；CFService 的栏目缓存（dtColumn、字段串）清空重读，FormEditCF 与客户列表即见新栏目
        private void LoadColumn()
        {
            CFService.sqldata_long = "";
            new CFService().GetAllFields();
            if (CFService.dtColumn == null) return;
            dgvColumn.DataSource = CFService.dtColumn.Copy();
            clbSearch.Items.Clear();
            foreach (DataRow dr in CFService.dtColumn.Rows)
            {
                clbSearch.Items.Add(dr["COLUMNNAME"].ToString(), dr["SEARCHENABLE"].ToString() == "True");
            }
        }

        private void BtnColumnAddClick(object sender, EventArgs e)
        {
            // 新栏目的字段：mapfieldList 中尚未被栏目用的第一个；都用了则为空，AddColumn 提示列位已满
            ColumnService.mapfieldNew = "";
            foreach (string field in ColumnService.mapfieldList.Split(','))
            {
                if (CFService.dtColumn.Select("MAPFIELD='" + field + "'").Length == 0)
                {
                    ColumnService.mapfieldNew = field;
                    break;
                }
            }
            ColumnEntity column = new ColumnEntity { ColumnName = txtColumnName.Text.Trim(), ColumnValue = "", SearchEnable = "False", InputEnable = "True", OrderNum = (CFService.dtColumn.Rows.Count + 1).ToString() };
            if (new ColumnService().AddColumn(column))
            {
                changed = true;
                LoadColumn();
            }
            else if (ColumnService.mapfieldNew.Length > 0)
            {
                MessageBox.Show("增加栏目失败，栏目名称不能重复！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void BtnColumnDelClick(object sender, EventArgs e)
        {
            if (dgvColumn.CurrentRow == null) return;
            if (new ColumnService().DelColumn(((DataRowView)dgvColumn.CurrentRow.DataBoundItem)["MAPFIELD"].ToString()))
            {
                changed = true;
                LoadColumn();
            }
            else
            {
                MessageBox.Show("只能删除自定义的栏目！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void BtnColumnSaveClick(object sender, EventArgs e)
        {
            BindingContext[dgvColumn.DataSource].EndCurrentEdit();
            ColumnService service = new ColumnService();
            foreach (DataRow dr in ((DataTable)dgvColumn.DataSource).Rows)
            {
                if (dr.RowState == DataRowState.Modified)
                {
                    service.UpdateColumn(new ColumnEntity { Tid = dr["TID"].ToString(), ColumnName = dr["COLUMNNAME"].ToString(), ColumnValue = dr["COLUMNVALUE"].ToString(), OrderNum = dr["ORDERNUM"].ToString() });
                }
            }
            // 高级查询栏目：勾选的与未勾选的各按栏目名称一次更新
            string on = "", off = "";
            for (int i = 0; i < clbSearch.Items.Count; i++)
            {
                string name = ",'" + clbSearch.Items[i].ToString().Replace("'", "''") + "'";
                if (clbSearch.GetItemChecked(i)) on += name; else off += name;
            }
            if (on.Length > 0) service.UpdateColumnAll(new ColumnEntity { Tid = on.Substring(1), SearchEnable = "True" });
            if (off.Length > 0) service.UpdateColumnAll(new ColumnEntity { Tid = off.Substring(1), SearchEnable = "False" });
            changed = true;
            LoadColumn();
            MessageBox.Show("保存栏目成功", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        //----菜单：客户类别树的设置（[系统列表信息] 所示的 菜单 组参数）
        private void LoadMenu()
        {
            dgvMenu.DataSource = new SysParamService().GetMenuList(ParamEnum.Param_Menu);
        }

        private void BtnMenuAddClick(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)dgvMenu.DataSource;
            DataRow dr = dt.NewRow();
            dr["PARAMVALUE"] = "是";
            dt.Rows.Add(dr);
        }

        private void BtnMenuSaveClick(object sender, EventArgs e)
        {
            BindingContext[dgvMenu.DataSource].EndCurrentEdit();
            SysParamService service = new SysParamService();
            service.deleteMenuSet();
            foreach (DataRow dr in ((DataTable)dgvMenu.DataSource).Rows)
            {
                if ((dr.RowState == DataRowState.Modified || dr.RowState == DataRowState.Added) && dr["PARAMNAME"].ToString().Length > 0)
                {
                    service.saveMenuSet(new SysParamEntity { PARAMGROUP = ParamEnum.Param_Menu, MEMBERID = PubShare.Memberid, PARAMNAME = dr["PARAMNAME"].ToString(), PARAMVALUE = dr["PARAMVALUE"].ToString(), REMARK = dr["REMARK"].ToString() });
                }
            }
            changed = true;
            LoadMenu();
            MessageBox.Show("保存菜单设置成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        //----备份：如关闭主窗体时一样复制数据库文件
        private void BtnBakBrowseClick(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "数据库文件(*.mdf)|*.mdf";
            dialog.FileName = txtBakPath.Text;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtBakPath.Text = dialog.FileName;
            }
        }

        private void BtnBakClick(object sender, EventArgs e)
        {
            new SysParamService().testFile(Application.StartupPath + "\\Data\\telmebex.mdf", txtBakPath.Text);
            if (File.Exists(txtBakPath.Text))
            {
                MessageBox.Show("数据已经备份至：" + txtBakPath.Text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("数据备份失败，请检查备份路径！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private static T Put<T>(Control parent, T control, int x, int y, int width, int height, string text) where T : Control
        {
            control.Location = new Point(x, y);
            control.Size = new Size(width, height);
            if (text != null) control.Text = text;
            parent.Controls.Add(control);
            return control;
        }

        private static void Btn(Control parent, string name, string text, int x, int y, EventHandler click)
        {
            Button button = Put(parent, new Button(), x, y, 80, 26, text);
            button.Name = name;
            button.Click += click;
        }

        // columns: 字段, 标题, 宽度（负数为可编辑）
        private static DataGridView Grid(Control parent, string name, int width, int height, params object[] columns)
        {
            DataGridView dgv = Put(parent, new DataGridView(), 10, 40, width, height, null);
            dgv.Name = name;
            dgv.AutoGenerateColumns = false;
            WinControl.SetDataGridViewStyle(dgv);
            for (int i = 0; i < columns.Length; i += 3)
            {
                int w = (int)columns[i + 2];
                WinControl.AddTextBoxColumn((string)columns[i], dgv, (string)columns[i + 1], (string)columns[i], Math.Abs(w), true);
                dgv.Columns[(string)columns[i]].ReadOnly = w > 0;
                dgv.Columns[(string)columns[i]].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[(string)columns[i]].Width = Math.Abs(w);
            }
            return dgv;
        }

        private void InitializeComponent()
        {
            tabControl1 = new TabControl();
            TabPage pageParam = new TabPage("参数"), pageColumn = new TabPage("内容"), pageMenu = new TabPage("菜单"), pageBak = new TabPage("备份");
            SuspendLayout();
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Name = "tabControl1";
            tabControl1.TabPages.AddRange(new TabPage[] { pageParam, pageColumn, pageMenu, pageBak });

            chkAlarm = Put(pageParam, new CheckBox(), 10, 10, 220, 22, "启动时进行营销提示");
            chkDelNotice = Put(pageParam, new CheckBox(), 240, 10, 220, 22, "自动删除系统通知消息");
            dgvParam = Grid(pageParam, "dgvParam", 600, 300, "PARAMTITLE", "类别", 120, "PARAMNAME", "参数名称", 220, "PARAMVALUE", "参数值", -200);
            dgvParam.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Put(pageParam, new Label(), 10, 354, 60, 20, "新参数：");
            txtParamName = Put(pageParam, new TextBox(), 70, 350, 150, 21, null);
            Btn(pageParam, "btnParamAdd", "增加", 230, 348, BtnParamAddClick);
            Btn(pageParam, "btnParamDel", "删除", 315, 348, BtnParamDelClick);
            Btn(pageParam, "btnParamTrue", "设为True", 400, 348, BtnParamTrueClick);
            Btn(pageParam, "btnParamSave", "保存", 530, 348, BtnParamSaveClick);

            Put(pageColumn, new Label(), 10, 14, 400, 20, "客户栏目（默认值、排序可直接修改）：");
            dgvColumn = Grid(pageColumn, "dgvColumn", 420, 300, "COLUMNNAME", "栏目名称", 100, "MAPFIELD", "字段", 60, "COLUMNVALUE", "默认值", -150, "ORDERNUM", "排序", -60);
            Put(pageColumn, new Label(), 440, 14, 170, 20, "高级查询栏目：");
            clbSearch = Put(pageColumn, new CheckedListBox(), 440, 40, 170, 300, null);
            clbSearch.CheckOnClick = true;
            Put(pageColumn, new Label(), 10, 354, 60, 20, "新栏目：");
            txtColumnName = Put(pageColumn, new TextBox(), 70, 350, 150, 21, null);
            Btn(pageColumn, "btnColumnAdd", "增加", 230, 348, BtnColumnAddClick);
            Btn(pageColumn, "btnColumnDel", "删除", 315, 348, BtnColumnDelClick);
            Btn(pageColumn, "btnColumnSave", "保存", 530, 348, BtnColumnSaveClick);

            Put(pageMenu, new Label(), 10, 4, 600, 34, "客户类别列表：是=两级树，否=平铺列表；客户分类点击响应：是=只有子节点筛选，否=任意节点。\n其余行为客户栏目：值为“是”时显示在客户类别树，类别写成 [甲,乙]。");
            dgvMenu = Grid(pageMenu, "dgvMenu", 600, 300, "PARAMNAME", "名称", -150, "PARAMVALUE", "值", -60, "REMARK", "类别", -360);
            Btn(pageMenu, "btnMenuAdd", "增加", 10, 348, BtnMenuAddClick);
            Btn(pageMenu, "btnMenuSave", "保存", 530, 348, BtnMenuSaveClick);

            Put(pageBak, new Label(), 10, 44, 70, 20, "备份到：");
            txtBakPath = Put(pageBak, new TextBox(), 80, 40, 440, 21, null);
            Btn(pageBak, "btnBakBrowse", "浏览...", 530, 38, BtnBakBrowseClick);
            Btn(pageBak, "btnBak", "备份", 80, 80, BtnBakClick);

            ClientSize = new Size(630, 410);
            Controls.Add(tabControl1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            KeyPreview = true;
            Name = "FormSysParam";
            StartPosition = FormStartPosition.CenterParent;
            Text = "系统设置";
            Load += new EventHandler(FormSysParamLoad);
            FormClosing += new FormClosingEventHandler(FormSysParamFormClosing);
            KeyDown += new KeyEventHandler(FormSysParamKeyDown);
            ResumeLayout(false);
        }
    }
}
