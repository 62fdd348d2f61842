/*
 * Shows one customer record in a fixed-size dialog with four tabs: custom fields built at run time
 * plus a memo box, visit notes, sale records and warranty records. The static act string sets the
 * mode ("show", "edit", "copy" or "new") and is read by almost every handler. The code also reads
 * static CFService.cf_tid and CFService.icol and UCCustomer.seeid, so these must be set before the
 * form loads. Load builds the field controls inside groupBox1 and sizes the form to fit them. The
 * other tabs query their data each time they are selected. Saving walks the generated panels,
 * checks their values, sends them to CFService.ExecuteCFEntity, and after some saves opens the
 * warranty dialog and the alert notice.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.SeeCustomer;
using Com.TELMEBEX.AppCode.Salerecord;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.AppCode.Warranty;
using Com.TELMEBEX.Forms.Notice;
using Com.TELMEBEX.Forms.Warranty;

#endregion

namespace Com.TELMEBEX.Forms.Customer
{
    public class FormShow : Form
    {
        /// <summary>
        /// Static, so the mode is shared by every instance and stays set for the next FormShow that
        /// opens. LblactModoClick switches it between "show" and "edit" while the form is open, and
        /// the handlers compare it by exact string.
        /// </summary>
        public static string act = "show";

        public TextBox ObjTextBox;
        public List<ColumnEntity> listCFInitial = new List<ColumnEntity>();
        private Panel panel2;
        private Button btnSubmit;
        private TextBox txtOtherthing;
        private GroupBox groupBox2;
        private Panel panel1;
        private Label lblactModo;
        private Label label1;
        private GroupBox groupBox1;
        private DataGridView dgvWarranty;
        private TabPage tabPage4;
        private DataGridView dgvSalerecord;
        private TextBox txtSeeCustomer;
        private TabPage tabPage3;
        private TabPage tabPage2;
        private TabPage tabPage1;
        private TabControl tabControl1;

        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private IContainer components = null;

        public FormShow()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }

        /// <summary>
        /// Runs on every tab change, so a tab's grid or text is queried again each time it is
        /// selected. Index 0 needs nothing because FormShowLoad already bound the field controls.
        /// </summary>
        private void TabControl1SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                {
                    break;
                }
                case 1:
                {
                    ShowSeeCusts();
                    break;
                }
                case 2:
                {
                    ShowdgvSalerecord();
                    break;
                }
                case 3:
                {
                    showWarrantyGridView();
                    break;
                }
            }
        }

        private void FormShowLoad(object sender, EventArgs e)
        {
            // The third tab's caption can be replaced by an entry from the XML message store. A
            // null or blank entry keeps the designer caption.
            string sTitle = PubShare.GetMessageFromXml("tabtitle3");
            if ((sTitle != null) && (sTitle.Trim().Length > 0))
            {
                tabControl1.TabPages[2].Text = sTitle;
                sTitle = null;
            }

            setActModo();
            int iHeight = 0;
            CFService cFService = new CFService();
            // These three modes load an existing record by CFService.cf_tid. Any other mode, such
            // as "new", falls to the else branch and gets empty controls.
            if (act.Equals("edit") || act.Equals("copy") || act.Equals("show"))
            {
                DataTable dtCFValues = cFService.GetCFList(cFService.GetAllFields(), "where tid=" + CFService.cf_tid);

                if ((dtCFValues != null) && (dtCFValues.Rows.Count > 0))
                {
                    // BindControl adds the field controls to groupBox1 and returns the height they
                    // use. The form height is that value plus 260; for example, an iHeight of 300
                    // gives Height = 180 + 300 + 80 = 560.
                    iHeight = cFService.BindControl(groupBox1, dtCFValues);

                    // The seeid of the first returned row is stored in static CFService.cf_seeid
                    // before GetOtherthing is called, and that call fills the memo box.
                    CFService.cf_seeid = dtCFValues.Rows[0]["seeid"].ToString();
                    txtOtherthing.Text = cFService.GetOtherthing();
                    Height = 180 + iHeight + 80;

                    // When CFService.icol is 3, the fields are laid out in three columns and the
                    // form is widened to 780 pixels. Any other value keeps the designer width.
                    if (CFService.icol == 3)
                    {
                        Width = 780;
                    }
                }
                else
                {
                    // No row matched cf_tid, so the user is warned. The form closes while it is
                    // still loading, because OK is the only button offered.
                    if (MessageBox.Show(
                            "信息:客户资料没有满足条件的信息，无法完成查询！\r\r系统提示:确认键返回客户资料的查询页面。",
                            "系统提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        Close();
                    }
                }
            }
            else
            {
                iHeight = cFService.BindControl(groupBox1, null);
                Height = 180 + iHeight + 80;

                if (CFService.icol == 3)
                {
                    Width = 780;
                }
            }

            // The hover tip stays hidden until lblactModo_MouseMove shows it.
            label1.Visible = false;

            cFService = null;

            // When MainForm.WarrantyEnable is "T", the warranty tab is removed. Only three tabs
            // remain, so case 3 in TabControl1SelectedIndexChanged can no longer be reached.
            if (MainForm.WarrantyEnable.Equals("T"))
            {
                tabControl1.TabPages.Remove(tabPage4);
            }

            StartPosition = FormStartPosition.CenterScreen;
        }

        private void setActModo()
        {
            // The previous image is disposed before it is replaced, so repeated mode toggles do
            // not hold on to old bitmaps.
            if (lblactModo.Image != null) lblactModo.Image.Dispose();
            switch (act)
            {
                case "edit":
                {
                    lblactModo.Text = "修改模式切换到";
                    // The icon is loaded from the images folder under the startup path. The Bitmap
                    // constructor throws if that file is missing.
                    lblactModo.Image =
                        new Bitmap(Application.StartupPath + @"/images/pencil.gif");
                    btnSubmit.Visible = true;
                    break;
                }
                case "copy":
                {
                    lblactModo.Text = "修改模式切换到";
                    lblactModo.Image =
                        new Bitmap(Application.StartupPath + @"/images/copy.png");
                    // In copy mode the label is hidden, so the user has no way to toggle the mode.
                    lblactModo.Visible = false;
                    btnSubmit.Visible = true;
                    break;
                }
                default:
                {
                    lblactModo.Text = "查看模式切换到";
                    lblactModo.Image =
                        new Bitmap(Application.StartupPath + @"/images/view.gif");
                    // The save button is shown in every mode. In "show" mode, BtnSubmitClick makes
                    // it close the form instead of saving.
                    btnSubmit.Visible = true;
                    break;
                }
            }
        }
		
		
        /// <summary>
        /// In "show" mode the button closes the form without saving. Every other mode runs
        /// SubmitClick.
        /// </summary>
        protected void BtnSubmitClick(object sender, EventArgs e)
        {
            if(act.Equals("show")){
            	Close();
            }else{
            	SubmitClick();
            }
        }

        /// <summary>
        /// Each Panel in groupBox1 is one field row: a Label followed by its input control. The
        /// label text is held in sText, so the label must come before its input in the panel's
        /// Controls order. A '#' in the label marks the field as required. sMsg is the label
        /// stripped of ':', '：', '*' and '#' and is used in messages; for example, "Phone#:" gives
        /// "Phone" and is required.
        /// </summary>
        private void SubmitClick()
        {
            List<ColumnEntity> paramList = new List<ColumnEntity>();
            paramList.Clear();

            bool invalid = false;

            foreach (Control oControl in groupBox1.Controls)
            {
                if (oControl is Panel)
                {
                    // A failed check sets invalid but leaves only the switch. The loop stops when
                    // the next Panel is reached, and the other controls in the same panel are
                    // still visited.
                    if (invalid)
                    {
                        break;
                    }
                    Panel oPanel = (Panel)oControl;
                    string sText = "";
                    string sMsg = "";
                    foreach (Control oControlPanel in oPanel.Controls)
                    {
                        ColumnEntity oColumnEntity = new ColumnEntity();
                        // Matching is by exact runtime type name. A control of a derived type
                        // matches no case and is not collected.
                        switch (oControlPanel.GetType().Name)
                        {
                            case "Label":
                            {
                                sText = oControlPanel.Text;
                                sMsg = sText.Replace(":", "").Replace("：", "").Replace(
                                    "*", "").Replace("#", "");
                                break;
                            }
                            case "TextBox":
                            {
                                oColumnEntity.ColumnName = oControlPanel.Name;
                                if ((oControlPanel.Text != null) &&
                                    (oControlPanel.Text.Trim().Length > 0))
                                {
                                    // The text is converted by PubShare.ToDBC and written back
                                    // into the control, so the user sees the value that will be
                                    // saved. Blank text is left as it is.
                                    oControlPanel.Text =
                                        PubShare.ToDBC(oControlPanel.Text);
                                }

                                oColumnEntity.ColumnValue =
                                    oControlPanel.Text;

                                // A value over 125 characters raises a warning, sets invalid,
                                // moves focus to the field and is not added to paramList.
                                if (oControlPanel.Text.Length > 125)
                                {
                                    MessageBox.Show(sMsg + "输入的内容过长！", "系统提示",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                                    oColumnEntity.ColumnValue = "";
                                    invalid = true;
                                    oControlPanel.Focus();
                                    break;
                                }

                                // The required check tests the untrimmed length, so a value of
                                // only spaces counts as filled in.
                                if ((sText.IndexOf("#") >= 0) &&
                                    (oControlPanel.Text.Length <= 0))
                                {
                                    MessageBox.Show("系统提示: " + sMsg + "一项不能为空！", "系统提示",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                                    invalid = true;
                                    oControlPanel.Focus();
                                    break;
                                }

                                paramList.Add(oColumnEntity);
                                break;
                            }
                            // Same steps as TextBox, but no length limit is applied.
                            case "ComboBox":
                            {
                                oColumnEntity.ColumnName = oControlPanel.Name;
                                if ((oControlPanel.Text != null) &&
                                    (oControlPanel.Text.Trim().Length > 0))
                                {
                                    oControlPanel.Text =
                                        PubShare.ToDBC(oControlPanel.Text);
                                }

                                oColumnEntity.ColumnValue =
                                    oControlPanel.Text;

                                if ((sText.IndexOf("#") >= 0) &&
                                    (oControlPanel.Text.Length <= 0))
                                {
                                    MessageBox.Show("系统提示: " + sMsg + "一项不能为空！", "系统提示",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                                    invalid = true;
                                    oControlPanel.Focus();
                                    break;
                                }

                                paramList.Add(oColumnEntity);
                                break;
                            }
                            // The value is the picker's formatted date text, with no ToDBC
                            // conversion.
                            case "DateTimePicker":
                            {
                                oColumnEntity.ColumnName = oControlPanel.Name;
                                oColumnEntity.ColumnValue =
                                    oControlPanel.Text;

                                if ((sText.IndexOf("#") >= 0) &&
                                    (oControlPanel.Text.Length <= 0))
                                {
                                    MessageBox.Show("系统提示: " + sMsg + "一项不能为空！", "系统提示",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                                    invalid = true;
                                    oControlPanel.Focus();
                                    break;
                                }

                                paramList.Add(oColumnEntity);
                                break;
                            }
                            // A checkbox is never required. Its value is stored as "True" or
                            // "False" from bool.ToString.
                            case "CheckBox":
                            {
                                if (oControlPanel is CheckBox)
                                {
                                    CheckBox oCheckBox = (CheckBox)oControlPanel;

                                    oColumnEntity.ColumnName = oControlPanel.Name;
                                    oColumnEntity.ColumnValue =
                                        oCheckBox.Checked.ToString();

                                    paramList.Add(oColumnEntity);
                                }

                                break;
                            }
                        }
                    }
                }
            }


            // Nothing is saved if any field failed, and the focus stays on that field.
            if (!invalid)
            {
                var cfService = new CFService();
                var memos = txtOtherthing.Text;
                if (memos.Length > 0)
                {
                    // A memo of up to 120 characters is kept unchanged. A longer memo is converted
                    // by PubShare.ToSBC and then cut to its first 120 characters; for example, 150
                    // characters become 120.
                    if (memos.Length > 120)
                    {
                        memos = PubShare.ToSBC(memos).Substring(0, 120);
                    }
                }
                // "edit" is sent to the service as "modify"; every other mode is sent as it
                // stands. The follow-up steps and the success message run only when the service
                // returns true.
                if (cfService.ExecuteCFEntity(paramList, memos, act.Equals("edit") ? "modify" : act))
                {
                    // The warrantyEnable key must be present in the config file, because Equals is
                    // called on its value whenever ExecuteCFEntity succeeds.
                    string warrantyEnable = ConfigurationSettings.AppSettings["warrantyEnable"];
                    if (act.Equals("new") && warrantyEnable.Equals("T"))
                    {
                        // Single quotes are doubled because memberid is placed inside a quoted SQL
                        // literal.
                        string memberid = PubShare.Memberid == null ? null : PubShare.Memberid.Replace("'", "''");
                        // The new customer's seeid goes into static WarrantyService.current_seeid,
                        // which FormWarranty runs with. It is cleared only after the dialog closes
                        // and the alert step is done.
                        WarrantyService.current_seeid =
                            cfService.GetCustField("seeid",
                                                   "where memberid='" + memberid + "'");
                        var warrantyForm = new FormWarranty();
                        
                        warrantyForm.ShowDialog();
                        warrantyForm.Dispose();
                        // The alert step runs only after the warranty dialog has been closed and
                        // disposed.
                        ShowAlert();
                        warrantyForm = null;
                        WarrantyService.current_seeid = null;
                    }
                    else if (act.Equals("edit"))
                    {
                        ShowAlert();
                    }
                    MessageBox.Show("系统提示:保存客户成功！", "系统提示", MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }

                cfService = null;
            }
        }

        /// <summary>
        /// Reads the enAlter row of the paintcaption parameter. "T" opens FormFirstNotice as a
        /// modal dialog, which the using block disposes. Any other value shows a message that the
        /// alert feature is off.
        /// </summary>
        private void ShowAlert()
        {
            var sysParamService = new SysParamService();
            var alert = sysParamService.GetParamInfo("paintcaption", " AND PARAMNAME='enAlter'");
            sysParamService = null;
            if (alert.Equals("T"))
            {
                using (var firstAlert = new FormFirstNotice())
                {
                    if (firstAlert.ShowDialog() == DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            else
            {
                MessageBox.Show("系统提示:告警功能目前不可用！", "系统提示", MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
        }
        
        /// <summary>
        /// A mode that ends in "edit" reports Cancel, and every other mode reports OK.
        /// </summary>
        protected void FormEditCFFormClosed(object sender, FormClosedEventArgs e)
        {
            if (act.Equals("edit"))
            {
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// "show" switches to "edit"; every other mode, including "copy" and "new", switches to
        /// "show". setActModo then refreshes the icon and text.
        /// </summary>
        protected void LblactModoClick(object sender, EventArgs e)
        {
            if (act.Equals("show"))
            {
                act = "edit";
                setActModo();
            }
            else
            {
                if (act.Equals("edit"))
                {
                    act = "show";
                    setActModo();
                }
                else
                {
                    act = "show";
                    setActModo();
                }
            }
        }

        /// <summary>
        /// Sets the hover tip to match the action that the next click on lblactModo will take.
        /// Modes other than show and edit get no tip.
        /// </summary>
        private void lblactModo_MouseMove(object sender, MouseEventArgs e)
        {
            switch (act)
            {
                case "show":
                {
                    label1.Text = "点击打开修改客户资料";
                    label1.Visible = true;
                    break;
                }
                case "edit":
                {
                    label1.Text = "点击切换到'查看模式'";
                    label1.Visible = true;
                    break;
                }
                default:
                {
                    label1.Text = "";
                    label1.Visible = false;
                    break;
                }
            }
        }

        private void lblactModo_MouseLeave(object sender, EventArgs e)
        {
            label1.Text = "";
            label1.Visible = false;
        }
        
        /// <summary>
        /// The box is cleared first because this runs on every visit to the tab. Each visit row is
        /// appended as its content, ten spaces, its date and "\r", newest first. UCCustomer.seeid
        /// must be non-null here, since Replace is called on it.
        /// </summary>
        private void ShowSeeCusts()
        {
            txtSeeCustomer.Text = "";

            var seeCustomerService = new SeeCustomerService();
            var dtSeeCust =
                seeCustomerService.GetSeeCusts("where seeid='" + UCCustomer.seeid.Replace("'", "''") +
                                               "' order by seedate desc");
            if ((dtSeeCust != null) && (dtSeeCust.Rows.Count > 0))
            {
                for (var i = 0; i < dtSeeCust.Rows.Count; i++)
                {
                    txtSeeCustomer.Text = txtSeeCustomer.Text + dtSeeCust.Rows[i]["seecontent"] +
                                          "          " +
                                          dtSeeCust.Rows[i]["seedate"] + "\r";
                }
            }
        }
        
        /// <summary>
        /// 显示产品记录
        /// </summary>
        protected void ShowdgvSalerecord()
        {
            //第一列标题
            string ColumnName1 = PubShare.GetMessageFromXml("tab_rec_1");
            //第二列标题
            string ColumnName2 = PubShare.GetMessageFromXml("tab_rec_2");
            //第三列标题
            string ColumnName3 = PubShare.GetMessageFromXml("tab_rec_3");
            // The columns are cleared before rebuilding because this runs on every tab visit.
            // AutoGenerateColumns is off, so only the columns added below appear.
            dgvSalerecord.Columns.Clear();

            var oSalerecordService = new SalerecordService();
            dgvSalerecord.AutoGenerateColumns = false;
            dgvSalerecord.DataSource =
                oSalerecordService.getSalerecordListBySeeid(UCCustomer.seeid);

            oSalerecordService = null;


            var oColumnService = new ColumnService();

            WinControl.SetDataGridViewStyle(dgvSalerecord);

            WinControl.AddTextBoxColumn("记录ID", dgvSalerecord,
                                        oColumnService.GetColumnName("salerecordid"),
                                        "salerecordid", 0, true);
            WinControl.AddTextBoxColumn("会员ID", dgvSalerecord,
                                        oColumnService.GetColumnName("memberid"), "memberid", 0,
                                        true);

            WinControl.AddTextBoxColumn("见客户区域", dgvSalerecord, "seeid", "seeid", 0, true,
                                        DataGridViewAutoSizeColumnMode.Fill);

            // A configured caption is used only if it contains ';'. The text before the first ';'
            // is both the header and the column name; for example, "Model;x" gives "Model".
            // Otherwise a built-in header is used.
            if ((ColumnName1 != null) && (ColumnName1.Trim().Length > 0) &&
                (ColumnName1.IndexOf(";") >= 0))
            {
                WinControl.AddTextBoxColumn(
                    ColumnName1.Substring(0, ColumnName1.IndexOf(";")),
                    dgvSalerecord,
                    ColumnName1.Substring(0, ColumnName1.IndexOf(";")), "produceid", 80,
                    true);
            }
            else
            {
                WinControl.AddTextBoxColumn("产品编号1", dgvSalerecord,
                                            "produceid",
                                            "produceid", 80,
                                            true);
            }

            if ((ColumnName2 != null) && (ColumnName2.Trim().Length > 0) &&
                (ColumnName2.IndexOf(";") >= 0))
            {
                WinControl.AddTextBoxColumn(
                    ColumnName2.Substring(0, ColumnName2.IndexOf(";")),
                    dgvSalerecord,
                    ColumnName2.Substring(0, ColumnName2.IndexOf(";")), "num", 80,
                    true);
            }
            else
            {
                WinControl.AddTextBoxColumn("数量", dgvSalerecord, "num",
                                            "num", 80, true);
            }

            if ((ColumnName3 != null) && (ColumnName3.Trim().Length > 0) &&
                (ColumnName3.IndexOf(";") >= 0))
            {
                WinControl.AddTextBoxColumn(
                    ColumnName3.Substring(0, ColumnName3.IndexOf(";")),
                    dgvSalerecord,
                    ColumnName3.Substring(0, ColumnName3.IndexOf(";")), "saledate",
                    80, true);
            }
            else
            {
                WinControl.AddTextBoxColumn("消费日期", dgvSalerecord,
                                            "saledate", "saledate", 80,
                                            true);
            }



            ColumnName1 = null;
            ColumnName2 = null;
            ColumnName3 = null;
            oColumnService = null;
        }
        
        /// <summary>
        /// 显示报修记录
        /// </summary>
        public void showWarrantyGridView()
        {
            // An empty or null UCCustomer.seeid leaves the grid as it was. Otherwise the rows are
            // shown newest begindate first.
            if (UCCustomer.seeid != null && UCCustomer.seeid.Length > 0)
            {
                // Clearing first stops the columns from being added twice when the tab is selected
                // again.
                dgvWarranty.Columns.Clear();
                var warrantyService = new WarrantyService();
                dgvWarranty.AutoGenerateColumns = false;
                dgvWarranty.DataSource =
                    warrantyService.GetWarrantyList("where seeid='" + UCCustomer.seeid.Replace("'", "''") + "' order by begindate desc",
                                                  0);
                warrantyService = null;
                WinControl.SetDataGridViewStyle(dgvWarranty);
                WinControl.AddTextBoxColumn("编号", dgvWarranty, "warrantynum", "warrantynum", 85, true,
                                            DataGridViewAutoSizeColumnMode.Fill);
                WinControl.AddTextBoxColumn("", dgvWarranty, "无条形码", "produceid", 90, true);
                WinControl.AddTextBoxColumn("", dgvWarranty, "产品型号", "personnel", 100, true);
                WinControl.AddTextBoxColumn("", dgvWarranty, "报修天数", "begindate", 100, true);
                WinControl.AddTextBoxColumn("", dgvWarranty, "报修原因", "enddate", 100, true,
                                            DataGridViewAutoSizeColumnMode.Fill);
            }
        }
        
        
        #region region Dispose method

        /// <summary>
        /// Disposes the designer components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion


        /// <summary>
        /// The handler wired to FormClosed. Because act is static, a user who toggled into "edit"
        /// and then closed the form returns Cancel to the caller; every other mode returns OK.
        /// </summary>
        private void FormShowFormClosed(object sender, FormClosedEventArgs e)
        {
            if (act.Equals("edit"))
            {
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        #region InitializeComponent

        /// <summary>
        /// Designer layout. The tab body docks groupBox1 to fill the space above panel1, which
        /// holds the memo box, the mode label, the hover tip and the save button. The method wires
        /// the tab-change, Load, FormClosed, save-click and mode-label click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FormShow));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.lblactModo = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtOtherthing = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtSeeCustomer = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dgvSalerecord = new System.Windows.Forms.DataGridView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dgvWarranty = new System.Windows.Forms.DataGridView();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSalerecord)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWarranty)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(611, 556);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl1SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(603, 531);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "客户资料";
            this.tabPage1.UseVisualStyleBackColor = true;
            
            
            // 
            // groupBox1
            // 
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(597, 364);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "客户资料";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.lblactModo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 367);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(597, 161);
            this.panel1.TabIndex = 9;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSubmit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(495, 128);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(102, 33);
            this.panel2.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.label1.Location = new System.Drawing.Point(84, 133);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 23);
            this.label1.TabIndex = 1;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSubmit.BackgroundImage")));
            this.btnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubmit.FlatAppearance.BorderSize = 0;
            this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubmit.ForeColor = System.Drawing.Color.White;
            this.btnSubmit.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnSubmit.Location = new System.Drawing.Point(18, 6);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(70, 21);
            this.btnSubmit.TabIndex = 2;
            this.btnSubmit.Text = "保存(&S)";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.BtnSubmitClick);
            // 
            // lblactModo
            // 
            this.lblactModo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblactModo.ForeColor = System.Drawing.Color.Blue;
            this.lblactModo.Image = ((System.Drawing.Image)(resources.GetObject("lblactModo.Image")));
            this.lblactModo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblactModo.Location = new System.Drawing.Point(5, 136);
            this.lblactModo.Name = "lblactModo";
            this.lblactModo.Size = new System.Drawing.Size(83, 17);
            this.lblactModo.TabIndex = 0;
            this.lblactModo.Text = "点击修改资料";
            this.lblactModo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblactModo.Click += new System.EventHandler(this.LblactModoClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtOtherthing);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(597, 128);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "客户需求描述";
            // 
            // txtOtherthing
            // 
            this.txtOtherthing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOtherthing.Location = new System.Drawing.Point(3, 17);
            this.txtOtherthing.Multiline = true;
            this.txtOtherthing.Name = "txtOtherthing";
            this.txtOtherthing.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtOtherthing.Size = new System.Drawing.Size(591, 108);
            this.txtOtherthing.TabIndex = 3;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtSeeCustomer);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(603, 531);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "见客户纪录";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtSeeCustomer
            // 
            this.txtSeeCustomer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtSeeCustomer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSeeCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSeeCustomer.Location = new System.Drawing.Point(3, 3);
            this.txtSeeCustomer.Multiline = true;
            this.txtSeeCustomer.Name = "txtSeeCustomer";
            this.txtSeeCustomer.ReadOnly = true;
            this.txtSeeCustomer.Size = new System.Drawing.Size(597, 525);
            this.txtSeeCustomer.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dgvSalerecord);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(603, 531);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "购买记录";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dgvSalerecord
            // 
            this.dgvSalerecord.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSalerecord.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvSalerecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSalerecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSalerecord.Location = new System.Drawing.Point(0, 0);
            this.dgvSalerecord.Name = "dgvSalerecord";
            this.dgvSalerecord.RowTemplate.Height = 23;
            this.dgvSalerecord.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvSalerecord.Size = new System.Drawing.Size(603, 531);
            this.dgvSalerecord.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage4.Controls.Add(this.dgvWarranty);
            this.tabPage4.Location = new System.Drawing.Point(4, 21);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(603, 531);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "报修记录";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // dgvWarranty
            // 
            this.dgvWarranty.AllowUserToOrderColumns = true;
            this.dgvWarranty.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvWarranty.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvWarranty.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvWarranty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvWarranty.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvWarranty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvWarranty.Location = new System.Drawing.Point(0, 0);
            this.dgvWarranty.Name = "dgvWarranty";
            this.dgvWarranty.RowTemplate.Height = 23;
            this.dgvWarranty.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvWarranty.Size = new System.Drawing.Size(603, 531);
            this.dgvWarranty.TabIndex = 7;
            // 
            // FormShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 556);
            this.Controls.Add(this.tabControl1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormShow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "客户详细信息";
            this.Load += new System.EventHandler(this.FormShowLoad);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormShowFormClosed);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSalerecord)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWarranty)).EndInit();
            this.ResumeLayout(false);
            
            
        }

        #endregion
    }
}
