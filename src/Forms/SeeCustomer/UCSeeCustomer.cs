/*
 * Shows viewing records in a paged grid, filtered by a time range and an optional name from the
 * combo box, with a detail panel and a text box for the selected row. Load and VisibleChanged only
 * start timer1; its first tick fills the combo, sizes the page from the grid height, sets today's
 * range and runs ShowCustTypeGridView, then turns the timer off. Each range button sets begdate,
 * enddate and methodflag, resets WinControl.page to 1 and reloads. Reloading selects the first row
 * into mainkey and current_tid. Grid clicks, edits and deletes reload the same way.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing;
using Com.TELMEBEX.Forms.SysParam;
using Com.TELMEBEX.Forms.Customer;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.AppCode.SeeCustomer;

namespace Com.TELMEBEX.Forms.SeeCustomer
{
    public partial class UCSeeCustomer : UserControl
    {
        /// <summary>
        /// Both bounds start as the text "null" and are placed quoted into the where clause as
        /// seetime &gt;= begdate and seetime &lt; enddate. Every button and the timer tick
        /// overwrite them before a query runs.
        /// </summary>
        public static string begdate = "null";
        public static string enddate = "null";
        /// <summary>
        /// Holds cf_tid of the row whose details were last loaded. ShowCustInfo sets it even when
        /// the grid is empty.
        /// </summary>
        public static string current_tid = "";
        /// <summary>
        /// Set to "seeCustomer" just before FormSeeCustomer is constructed.
        /// </summary>
        public static string seeCustomerflag = "";
        /// <summary>
        /// Holds cf_id of the selected row. ShowSeeCustomerList reads it, and it is refreshed right
        /// before FormEditSeeCust opens.
        /// </summary>
        public static string mainkey = "";
        /// <summary>
        /// Records which control started the last reload. Only the comparison in
        /// ShowCustTypeGridView reads it.
        /// </summary>
        public static string methodflag = "";
        /// <summary>
        /// Holds the name filter taken from cmbCustom, or its previous value when the combo is
        /// blank.
        /// </summary>
        public static string seeid = "";
        /// <summary>
        /// This class reads it but never assigns it. It decides whether the page links show and
        /// bounds LllNextPageLinkClicked.
        /// </summary>
        public static double allPages = 0;
        /// <summary>
        /// Height returned by ShowCustomerInfo, applied to both detail panels.
        /// </summary>
        private int autoHeight = 0;
        public UCSeeCustomer()
        {
            // Only builds and wires the controls. No data loads until timer1 ticks.
            InitializeComponent();
        }
        //加载客户列表
        private void UCSeeCustomerLoad(object sender, EventArgs e)
        {
            // Load defers the work to the first tick, 200 ms later, so Timer1Tick reads the grid
            // height for the page size only after the control is shown.
            timer1.Interval = 200;
            timer1.Enabled = true;

        }
        //加载客户信息
        private void ShowCustInfo(string cf_tid)
        {
            // Stored before the row check, so it changes even when nothing is looked up.
            current_tid = cf_tid;
            CFService cf = new CFService();
            // With an empty grid there is no selected record, so the detail panels keep their
            // previous content.
            if (dgvSeeCustomer.Rows.Count > 0)
            {
                // cf_tid goes into the filter unquoted, so it must be numeric text.
                DataTable dt = cf.GetCFList(cf.GetAllFields(), " where tid=" + cf_tid);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // ShowCustomerInfo fills the two side panels and returns a height. Both panels
                    // are set to it so that panel10, which scrolls automatically, can scroll
                    // through long content.
                    autoHeight = cf.ShowCustomerInfo(panel17, panel18, dt, true);
                    panel17.Height = autoHeight;
                    panel18.Height = autoHeight;
                    // Copies the record's seeid into the static CFService.cf_seeid for other code
                    // to read.
                    CFService.cf_seeid = dt.Rows[0]["seeid"].ToString();
                }
            }
            cf = null;
        }
        //加载客户列表
        private void ShowCustTypeGridView()
        {
            // When the box was ticked, this raises CheckBox1CheckedChanged, which flips every tick
            // on the old rows before they are discarded.
            checkBox1.Checked = false;
            // A tick still being edited is ended first: Mono's grid fails clearing its columns under it.
            dgvSeeCustomer.EndEdit();
            // Columns are rebuilt on every reload, after DataSource is set below.
            dgvSeeCustomer.Columns.Clear();
            SeeCustomerService ss = new SeeCustomerService();
            // Turned off so that only the columns added below appear, and only in that order.
            dgvSeeCustomer.AutoGenerateColumns = false;
            string field = "";
            string where = "";
            // No control sets "从会员分类查看"; every button's methodflag lists through the staff branch.
            if (methodflag == "从会员分类查看")
            {
                where = "in (select tid from ffs_policy_propose where 1=1"; 
                field = "tid";//根据会员名称查询出会员tid
                if (cmbCustom.Text != null && cmbCustom.Text.Trim().Length > 0)
                {
                    // A typed name that no item matches has no SelectedValue; the name is then
                    // taken as typed, since the list shows the value it holds.
                    seeid = (cmbCustom.SelectedValue ?? cmbCustom.Text.Trim()).ToString();
                    where = where + " and ispcsee=1 and polid='" + seeid.Replace("'", "''") + "'";
                }
                where = where + " and  seetime>='" + begdate + "' and seetime<'" + enddate + "'";//查看了会员分类的会员
                where = where + " and cf_isdel=0";
            }
            else
            {
                where = "in (select tid from ffs_policy_propose where cf_isdel=0";
                // field and where travel as separate pieces to GetSeeCustomerList. The where text
                // opens "in (" and adds a name test only when the combo text is not blank.
                field = "tid";//根据员工号查询出会员tid
                if (cmbCustom.Text != null && cmbCustom.Text.Trim().Length > 0)
                {
                    seeid = (cmbCustom.SelectedValue ?? cmbCustom.Text.Trim()).ToString();
                    where = where + " and ispsee=1 and seeid='" + seeid.Replace("'", "''") + "'";
                }
                where = where + " and  seetime>='" + begdate + "' and seetime<'" + enddate + "'";//查看了员工号的会员
            }
            // The page shown is WinControl.page, which the buttons reset to 1 and the page links
            // move.
            DataTable dt = ss.GetSeeCustomerList(field, where, 1);            
            // Runs after the query, so getPageContent sees WinControl.recordCount as it stands
            // after GetSeeCustomerList.
            lblPage.Text = WinControl.getPageContent(WinControl.recordCount, SeeCustomerService.pagesize, "SeeCustomer");
            // With zero or one page, both page links are hidden.
            if (allPages <= 1)
            {
                lllLastPage.Visible = false;
                lllNextPage.Visible = false;
            }
            else
            {
                lllLastPage.Visible = true;
                lllNextPage.Visible = true;
            }
            // Data is bound first. The columns added next then pick up their fields by name.
            dgvSeeCustomer.DataSource = dt;
            WinControl.SetDataGridViewStyle(dgvSeeCustomer);
            ColumnService cs = new ColumnService();
            // The tick column is named "isDel". The select-all box and the bulk delete find their
            // cells by that name.
            WinControl.AddCheckBoxColumn("isDel", dgvSeeCustomer, "", "", 40, true);
            WinControl.AddTextBoxColumn("cf_tid", dgvSeeCustomer, "编号", "编号", 0, false);
            WinControl.AddTextBoxColumn("seeid", dgvSeeCustomer, "查看人", "查看人", 0, false);
            // The staff-name header text comes from ColumnService instead of being fixed.
            WinControl.AddTextBoxColumn("seename", dgvSeeCustomer, cs.GetColumnName("员工姓名"), "员工姓名", 100, true, DataGridViewAutoSizeColumnMode.DisplayedCells);
            WinControl.AddTextBoxColumn("cf_name", dgvSeeCustomer, "会员姓名", "会员姓名", 300, true, DataGridViewAutoSizeColumnMode.Fill);
            WinControl.AddTextBoxColumn("seetime", dgvSeeCustomer, "查看时间", "查看时间", 180, true, DataGridViewAutoSizeColumnMode.DisplayedCells);
            WinControl.AddImageColumn("imgEdit", dgvSeeCustomer, "", "", "/Resources/修改.ico", 23, true);
            WinControl.AddImageColumn("imgDelete", dgvSeeCustomer, "", "", "/Resources/删除.ico", 23, true);
            cs = null;
            // A non-empty result selects the first row: its records fill the text box and its
            // details fill the side panels.
            if (dgvSeeCustomer != null && dgvSeeCustomer.RowCount > 0)
            {
                panel18.Visible = true;
                // mainkey must be set before ShowSeeCustomerList, which reads it.
                mainkey = ((DataRowView)dgvSeeCustomer.Rows[0].DataBoundItem).Row["cf_id"].ToString();
                ShowSeeCustomerList();
                current_tid = ((DataRowView)dgvSeeCustomer.Rows[0].DataBoundItem).Row["cf_tid"].ToString();
                ShowCustInfo(current_tid);
            }
            else
            {
                // An empty result shows a message and hides panel18. panel17 keeps its last
                // content.
                txtSeeContent.Text = "没有客户查看记录！";
                panel18.Visible = false;
            }
            ss = null;
        }
        //查看客户列表
        private void ShowSeeCustomerList()
        {
            txtSeeContent.Text = "";
            SeeCustomerService css = new SeeCustomerService();
            DataTable seedt = css.GetSeeCustInfo(mainkey);
            if (seedt != null && seedt.Rows.Count > 0)
            {
                for (int i = 0; i < seedt.Rows.Count; i++)
                {
                    txtSeeContent.Text = txtSeeContent.Text + seedt.Rows[i]["wj_title"].ToString() + "\r\n　　" + seedt.Rows[i]["wj_content"].ToString() + "\r\n";
                }
            }
        }
        //查看客户安排
        private void BtnSeeCustomerClick(object sender, EventArgs e)
        {
            seeCustomerflag = "seeCustomer";
            FormSeeCustomer formSeeCustomer = new FormSeeCustomer();
            // Only OK reloads, with page 1 and today's range. Cancel leaves the grid unchanged.
            if (formSeeCustomer.ShowDialog() == DialogResult.OK)
            {
                methodflag = "从菜单按钮";
                WinControl.page = 1;
                // begdate is today's midnight. enddate keeps the current time: a click at 15:30
                // covers today 00:00 up to 15:30 tomorrow.
                begdate = DateTime.Today.ToString("yyyy-MM-dd HH:mm");
                enddate = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm");
                ShowCustTypeGridView();
            }
        }
        //按系统当前时间
        private void BtnTodayClick(object sender, EventArgs e)
        {
            methodflag = "从当前时间按钮";
            WinControl.page = 1;
            begdate = DateTime.Today.ToString("yyyy-MM-dd HH:mm");
            enddate = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm");
            ShowCustTypeGridView();
        }
        //前七日
        private void BtnSevenClick(object sender, EventArgs e)
        {
            methodflag = "前七日";
            WinControl.page = 1;
            // AddDays keeps the time of day. A click at 10:00 covers 10:00 six days back up to
            // 10:00 tomorrow, not from midnight.
            begdate = DateTime.Now.AddDays(-6).ToString("yyyy-MM-dd HH:mm");
            enddate = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm");
            ShowCustTypeGridView();
        }
        //前30日
        private void BtnThirtyClick(object sender, EventArgs e)
        {
            methodflag = "前30日";
            WinControl.page = 1;
            // Same as the seven-day range, reaching back 29 days at the current time of day.
            begdate = DateTime.Now.AddDays(-29).ToString("yyyy-MM-dd HH:mm");
            enddate = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm");
            ShowCustTypeGridView();
        }
        //按时间段------------------------------
        private void BtnSearchClick(object sender, EventArgs e)
        {
            methodflag = "按时间段查询";
            WinControl.page = 1;
            // If either box is blank, begdate and enddate keep the range from the last button or
            // tick.
            if (dtpFrom.Text != null && dtpFrom.Text.Trim().Length > 0 && dtpTo.Text != null && dtpTo.Text.Trim().Length > 0)
            {
                // Text that Convert.ToDateTime cannot parse raises its FormatException here,
                // before any query.
                begdate = Convert.ToDateTime(dtpFrom.Text).ToString("yyyy-MM-dd");
                // One day is added so the whole To day passes the strict < test. A To date of the
                // 5th becomes the 6th.
                enddate = Convert.ToDateTime(dtpTo.Text).AddDays(1).ToString("yyyy-M-d");
            }
            ShowCustTypeGridView();
        }
        //客户列表选中行改变事件
        private void DgvSeeCustomerCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Shown even for header clicks, where RowIndex is -1.
            panel18.Visible = true;
            DataGridView dgv = (DataGridView)sender;
            // Header clicks and clicks on the tick column skip everything, so ticking a row
            // reloads nothing.
            if (e.RowIndex >= 0 && e.ColumnIndex != dgv.Columns["isDel"].Index)
            {
                // The clicked row's records and details load on every body click, before any edit
                // or delete.
                mainkey = ((DataRowView)dgv.Rows[e.RowIndex].DataBoundItem).Row["cf_id"].ToString();
                ShowSeeCustomerList();

                current_tid = ((DataRowView)dgvSeeCustomer.Rows[e.RowIndex].DataBoundItem).Row["cf_tid"].ToString();
                ShowCustInfo(current_tid);
                // Clicks outside the edit and delete image columns return here. Only those two
                // columns reach the dialogs below.
                if (e.RowIndex >= 0 && e.ColumnIndex != dgv.Columns["imgEdit"].Index)
                {
                    if (e.RowIndex >= 0 && e.ColumnIndex != dgv.Columns["imgDelete"].Index)
                    {
                        return;
                    }
                }
                if (e.RowIndex >= 0 && e.ColumnIndex == dgv.Columns["imgEdit"].Index)
                {
                    mainkey = ((DataRowView)dgvSeeCustomer.Rows[e.RowIndex].DataBoundItem).Row["cf_id"].ToString();
                    FormEditSeeCust formEdit = new FormEditSeeCust();
                    // OK reloads with WinControl.page unchanged.
                    if (formEdit.ShowDialog() == DialogResult.OK)
                    {
                        ShowCustTypeGridView();
                    }
                }
                else if (e.RowIndex >= 0 && e.ColumnIndex == dgv.Columns["imgDelete"].Index)
                {
                    // Only after confirmation is the row removed, by cf_id, and the current page
                    // reloaded.
                    if (MessageBox.Show("是否确认要删除客户查看历史！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        SeeCustomerService ss = new SeeCustomerService();
                        string tid = ((DataRowView)dgvSeeCustomer.Rows[e.RowIndex].DataBoundItem).Row["cf_id"].ToString();
                        ss.DeleteSeeCust("where cf_id=" + tid + "");
                        ShowCustTypeGridView();
                    }
                }
            }
        }
        //上一页
        private void LllLastPageLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Page 1 is the floor. Clicking "previous" there does nothing.
            if (WinControl.page <= 1)
            {
                return;
            }
            WinControl.page--;
            ShowCustTypeGridView();
        }
        //下一页
        private void LllNextPageLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // With allPages 3, page 2 moves to 3, but page 3 stays, since 3 <= 2 fails.
            if (WinControl.page <= allPages - 1)
            {
                WinControl.page++;
                ShowCustTypeGridView();
            }
        }
        //删除指定记录
        private void LllDeleteSomeLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A first pass only checks that some row is ticked. The ids are gathered in a second
            // pass after confirmation.
            bool deleteflag = false;
            if (dgvSeeCustomer.Rows.Count > 0)
            {
                for (int i = 0; i < dgvSeeCustomer.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell checkBoxCell = (DataGridViewCheckBoxCell)dgvSeeCustomer.Rows[i].Cells["isDel"];
                    // Convert.ToBoolean returns false for a null cell value, so rows never ticked
                    // count as unticked.
                    if (Convert.ToBoolean(checkBoxCell.Value))
                    {
                        deleteflag = true;
                    }
                }
                // No ticks shows a notice and deletes nothing.
                if (deleteflag == false)
                {
                    MessageBox.Show("未选择要删除的客户查看记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else if (MessageBox.Show("是否确认要删除选定客户查看记录！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    if (dgvSeeCustomer != null && dgvSeeCustomer.Rows.Count > 0)
                    {
                        // Builds one IN list. Ticked rows with cf_id 5 and 9 give "where cf_id in
                        // (5,9)", removed in a single DeleteSeeCust call.
                        string where = "where cf_id in (";
                        string tid = "";
                        SeeCustomerService ss = new SeeCustomerService();
                        bool first = true;

                        for (int i = 0; i < dgvSeeCustomer.Rows.Count; i++)
                        {
                            DataGridViewCheckBoxCell checkBoxCell = (DataGridViewCheckBoxCell)dgvSeeCustomer.Rows[i].Cells["isDel"];
                            if (Convert.ToBoolean(checkBoxCell.Value))
                            {
                                tid = ((DataRowView)dgvSeeCustomer.Rows[i].DataBoundItem).Row["cf_id"].ToString();
                                // first keeps a comma out of the list before the first id.
                                if (!first)
                                {
                                    where = where + ",";
                                }
                                where = where + "" + tid + "";
                                first = false;
                            }
                        }
                        where = where + ")";
                        ss.DeleteSeeCust(where);
                        ss = null;
                        ShowCustTypeGridView();
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }
        //主表格添加序列号
        private void DgvSeeCustomerRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws 1-based row numbers 10 px right and 4 px down from each row's corner. Numbers
            // restart at 1 on every page, since the grid holds one page.
            using (SolidBrush brush = new SolidBrush(dgvSeeCustomer.RowHeadersDefaultCellStyle.ForeColor))
            {
                e.Graphics.DrawString((e.RowIndex + 1).ToString(System.Globalization.CultureInfo.CurrentUICulture), dgvSeeCustomer.DefaultCellStyle.Font,
                           brush, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 4);
            }
        }
        //鼠标离开按钮
        private void BtnTodayMouseLeave(object sender, EventArgs e)
        {
            // The old image is disposed before it is replaced. Each MouseMove event reloads the
            // bitmap file from the Resources folder under the startup path.
            if (btnToday.BackgroundImage != null) btnToday.BackgroundImage.Dispose();
            btnToday.BackgroundImage = new System.Drawing.Bitmap(Application.StartupPath + "/Resources/标准按钮.bmp");
        }
        //鼠标移过按钮
        private void BtnTodayMouseMove(object sender, MouseEventArgs e)
        {
            if (btnToday.BackgroundImage != null) btnToday.BackgroundImage.Dispose();
            btnToday.BackgroundImage = new System.Drawing.Bitmap(Application.StartupPath + "/Resources/蓝色按钮.bmp");
        }
        //鼠标离开按钮
        private void BtnSevenMouseLeave(object sender, EventArgs e)
        {
            if (btnSeven.BackgroundImage != null) btnSeven.BackgroundImage.Dispose();
            btnSeven.BackgroundImage = new System.Drawing.Bitmap(Application.StartupPath + "/Resources/标准按钮.bmp");
        }
        //鼠标移过按钮
        private void BtnSevenMouseMove(object sender, MouseEventArgs e)
        {
            if (btnSeven.BackgroundImage != null) btnSeven.BackgroundImage.Dispose();
            btnSeven.BackgroundImage = new System.Drawing.Bitmap(Application.StartupPath + "/Resources/蓝色按钮.bmp");
        }
        //鼠标离开按钮
        private void BtnThirtyMouseLeave(object sender, EventArgs e)
        {
            if (btnThirty.BackgroundImage != null) btnThirty.BackgroundImage.Dispose();
            btnThirty.BackgroundImage = new System.Drawing.Bitmap(Application.StartupPath + "/Resources/标准按钮.bmp");
        }
        //鼠标移过按钮
        private void BtnThirtyMouseMove(object sender, MouseEventArgs e)
        {
            if (btnThirty.BackgroundImage != null) btnThirty.BackgroundImage.Dispose();
            btnThirty.BackgroundImage = new System.Drawing.Bitmap(Application.StartupPath + "/Resources/蓝色按钮.bmp");
        }
        //鼠标离开按钮
        private void BtnSearchMouseLeave(object sender, EventArgs e)
        {
            if (btnSearch.BackgroundImage != null) btnSearch.BackgroundImage.Dispose();
            btnSearch.BackgroundImage = new System.Drawing.Bitmap(Application.StartupPath + "/Resources/蓝色按钮.bmp");
        }
        //鼠标移过按钮
        private void BtnSearchMouseMove(object sender, MouseEventArgs e)
        {
            if (btnSearch.BackgroundImage != null) btnSearch.BackgroundImage.Dispose();
            btnSearch.BackgroundImage = new System.Drawing.Bitmap(Application.StartupPath + "/Resources/蓝色按钮.bmp");
        }
        //鼠标离开按钮
        private void BtnSeeCustomerMouseLeave(object sender, EventArgs e)
        {
            if (btnSeeCustomer.BackgroundImage != null) btnSeeCustomer.BackgroundImage.Dispose();
            btnSeeCustomer.BackgroundImage = new System.Drawing.Bitmap(Application.StartupPath + "/Resources/标准按钮.bmp");
        }
        //鼠标移过按钮
        private void BtnSeeCustomerMouseMove(object sender, MouseEventArgs e)
        {
            if (btnSeeCustomer.BackgroundImage != null) btnSeeCustomer.BackgroundImage.Dispose();
            btnSeeCustomer.BackgroundImage = new System.Drawing.Bitmap(Application.StartupPath + "/Resources/蓝色按钮.bmp");
        }
        //全选or取消全选
        private void CheckBox1CheckedChanged(object sender, EventArgs e)
        {
            // Ticking the box ticks every row on the current page.
            if (checkBox1.Checked)
            {
                for (int i = 0; i < dgvSeeCustomer.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell checkBoxCell = (DataGridViewCheckBoxCell)dgvSeeCustomer.Rows[i].Cells["isDel"];
                    checkBoxCell.Value = true;
                }
            }
            else
            {
                // Unticking inverts each row rather than clearing it: rows ticked yes, no, yes
                // become no, yes, no.
                for (int i = 0; i < dgvSeeCustomer.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell checkBoxCell = (DataGridViewCheckBoxCell)dgvSeeCustomer.Rows[i].Cells["isDel"];
                    bool ticked = Convert.ToBoolean(checkBoxCell.Value);
                    if (ticked == true)
                    {
                        checkBoxCell.Value = false;
                    }
                    else
                    {
                        checkBoxCell.Value = true;
                    }
                }
            }
        }
        //显示开始日期日历
        private void DtpFromMouseDown(object sender, MouseEventArgs e)
        {
            // Places the calendar just below the box. The box's location is relative to groupBox1,
            // which sits at (0,0), so the two coordinate systems line up.
            monthCalendar1.Location = new Point(((TextBox)sender).Location.X, ((TextBox)sender).Location.Y + ((TextBox)sender).Height);
            monthCalendar1.Visible = true;
        }
        //值改变
        private void MonthCalendar1DateChanged(object sender, DateRangeEventArgs e)
        {
            // Each date change writes yyyy-MM-dd into the box, the text BtnSearchClick parses.
            dtpFrom.Text = monthCalendar1.SelectionStart.ToString("yyyy-MM-dd");
        }
        //离开
        private void MonthCalendar1MouseLeave(object sender, EventArgs e)
        {
            // Moving the pointer off the calendar is the only thing that hides it.
            monthCalendar1.Visible = false;
        }
        //显示结束日期日历
        private void DtpToMouseDown(object sender, MouseEventArgs e)
        {
            monthCalendar2.Location = new Point(((TextBox)sender).Location.X, ((TextBox)sender).Location.Y + ((TextBox)sender).Height);
            monthCalendar2.Visible = true;
        }
        //值改变
        private void MonthCalendar2DateChanged(object sender, DateRangeEventArgs e)
        {
            dtpTo.Text = monthCalendar2.SelectionStart.ToString("yyyy-MM-dd");
        }
        //离开
        private void MonthCalendar2MouseLeave(object sender, EventArgs e)
        {
            monthCalendar2.Visible = false;
        }
        //双击查看客户信息
        private void DgvSeeCustomerCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (e.RowIndex >= 0)
            {
                // The row's cf_tid and seeid are placed in static fields (CFService.cf_tid,
                // UCCustomer.seeid), and FormShow.act is set, before the dialog opens.
                string tid = ((DataRowView)dgv.Rows[e.RowIndex].DataBoundItem).Row["cf_tid"].ToString();
                UCCustomer.seeid = ((DataRowView)dgv.Rows[e.RowIndex].DataBoundItem).Row["seeid"].ToString();
                CFService.cf_tid = tid;
                FormShow formShow = new FormShow();
                FormShow.act = "show";
                // OK reloads the grid at its current page.
                if (formShow.ShowDialog() == DialogResult.OK)
                {                   
                    ShowCustTypeGridView();
                }
                formShow = null;
            }
        }
        //切换的时候调用
        private void UCSeeCustomerVisibleChanged(object sender, EventArgs e)
        {
            // Filters are cleared on every visibility change, whether the control is being shown
            // or hidden.
            cmbCustom.Text = "";
            dtpFrom.Text = "";
            dtpTo.Text = "";
            // The first visibility changes only raise MainForm.seecustomerflag. Once it is above
            // 1, the list reloads, but only while the current function is "SeeCustomer".
            if (MainForm.seecustomerflag > 1)
            {
                if (MainForm.currentFunction.Equals("SeeCustomer"))
                {
                    timer1.Interval = 200;
                    timer1.Enabled = true;
                    // senderFunction is cleared only when a reload is scheduled.
                    MainForm.senderFunction = "";
                }
            }
            else
            {
                MainForm.seecustomerflag++;
            }
        }
        //初始化下拉框
        //记数器
        private void Timer1Tick(object sender, EventArgs e)
        {
            CFService cfs = new CFService();
            // Display and value both alias seeid, so an item's text equals its SelectedValue.
            string field = "seeid as chname,seeid as chid";
            string where = "";
            cmbCustom.DataSource = cfs.GetCFList(field, where);
            cmbCustom.DisplayMember = "chname";
            cmbCustom.ValueMember = "chid";
            // Binding selects the first item. Clearing the text afterwards leaves the name filter
            // blank.
            cmbCustom.Text = "";
            cfs = null;
            // The 23 matches RowTemplate.Height, and 20 px are kept for the header row. A 290 px
            // grid gives (290-20)/23 = 11 rows, using integer division.
            SeeCustomerService.pagesize = (dgvSeeCustomer.Height - 20) / 23;
            //加载数据量
            methodflag = "客户查看数据查询";
            begdate = DateTime.Today.ToString("yyyy-MM-dd HH:mm");
            enddate = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm");
            ShowCustTypeGridView();
            // The timer is disabled only after loading, so each Load or qualifying visibility
            // change loads once.
            timer1.Enabled = false;
        }
    }
}
