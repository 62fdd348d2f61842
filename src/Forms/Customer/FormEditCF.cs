/*
 * Shows a dialog for adding or editing a record whose input fields are built at run time by
 * CFService inside groupBox1. The mode is kept in the static field act, which callers set before
 * showing the form. On load, setActModo adjusts the mode label and buttons, then the fields are
 * bound and the dialog is sized to fit them. On submit, each field panel is read into ColumnEntity
 * name/value pairs and required fields are checked. If every field passes, the list, the free text
 * from txtOtherthing and act go to CFService.ExecuteCFEntity, and a successful save closes the
 * form with DialogResult.OK.
 */
namespace Com.TELMEBEX.Forms.Customer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Com.TELMEBEX.AppCode.Common;
    using Com.TELMEBEX.AppCode.Customer;
    using Com.TELMEBEX.AppCode.SysParam;
    using Com.TELMEBEX.AppCode.Warranty;
    using Com.TELMEBEX.Forms.Notice;
    using Com.TELMEBEX.Forms.Warranty;

    public class FormEditCF : Form
    {
        /// <summary>
        /// Static, so every instance of the form shares one mode value. The values tested in this
        /// class are "Add", "AddNew", "AddRetro", "Edit" and "View". Cancel puts it back to "Add";
        /// a successful save leaves it unchanged.
        /// </summary>
        public static string act = "Add";
        public TextBox ObjTextBox;
        private Button btnCancle;
        private Button btnSubmit;
        private IContainer components = null;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        public List<ColumnEntity> listCFInitial = new List<ColumnEntity>();
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lblactModo;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private TextBox txtOtherthing;

        public FormEditCF()
        {
            this.InitializeComponent();
        }

        protected void BtnCancleClick(object sender, EventArgs e)
        {
            // Because act is static, resetting it here means the next instance starts in the
            // default add mode unless the caller sets another mode.
            act = "Add";
            this.Close();
        }

        protected void BtnSubmitClick(object sender, EventArgs e)
        {
            // In View mode nothing is saved. Submit only closes the form, and setActModo also
            // hides the button in this mode.
            if (act.Equals("View"))
            {
                this.Close();
            }
            else
            {
                this.SubmitClick();
            }
        }

        private void BtnCancleMouseLeave(object sender, EventArgs e)
        {
            // The old bitmap is disposed before the new one is assigned, so its image handle is
            // released. A fresh file is loaded from the images folder under the startup path on
            // every mouse-move event.
            if (this.btnCancle.BackgroundImage != null) this.btnCancle.BackgroundImage.Dispose();
            this.btnCancle.BackgroundImage = new Bitmap(Application.StartupPath + "/images/btn_cancel_off.gif");
        }

        private void BtnCancleMouseMove(object sender, MouseEventArgs e)
        {
            if (this.btnCancle.BackgroundImage != null) this.btnCancle.BackgroundImage.Dispose();
            this.btnCancle.BackgroundImage = new Bitmap(Application.StartupPath + "/images/btn_cancel_on.gif");
        }

        private void BtnSubmitMouseLeave(object sender, EventArgs e)
        {
            if (this.btnSubmit.BackgroundImage != null) this.btnSubmit.BackgroundImage.Dispose();
            this.btnSubmit.BackgroundImage = new Bitmap(Application.StartupPath + "/images/btn_submit_off.gif");
        }

        private void BtnSubmitMouseMove(object sender, MouseEventArgs e)
        {
            if (this.btnSubmit.BackgroundImage != null) this.btnSubmit.BackgroundImage.Dispose();
            this.btnSubmit.BackgroundImage = new Bitmap(Application.StartupPath + "/images/btn_submit_on.gif");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected void FormEditCFFormClosed(object sender, FormClosedEventArgs e)
        {
        }

        protected void FormEditCFLoad(object sender, EventArgs e)
        {
            // Runs first, so the mode label, button visibility and cancel text already match act
            // before any fields are bound.
            this.setActModo();
            int fieldsHeight = 0;
            CFService service = new CFService();
            if (act.Equals("AddNew") || act.Equals("AddRetro"))
            {
                // Only the two adding modes query field definitions, filtered by the static
                // CFService.cf_tid, which must already be set.
                DataTable cFList = service.GetCFList(service.GetAllFields(), "where cf.tid=" + CFService.cf_tid);
                if ((cFList != null) && (cFList.Rows.Count > 0))
                {
                    // BindControl adds the field controls to groupBox1 and returns the height they
                    // need; that height drives the dialog size below.
                    fieldsHeight = service.BindControl(this.groupBox1, cFList);
                    // The first row's seeid is kept in a static field; after a save it is passed
                    // on to the warranty dialog.
                    CFService.cf_seeid = cFList.Rows[0]["seeid"].ToString();
                    this.txtOtherthing.Text = service.GetOtherthing();
                    // The dialog grows with the bound fields. For example, fieldsHeight = 200 gives a
                    // height of 180 + 200 + 50 = 430.
                    this.Height = (180 + fieldsHeight) + 50;
                    // When CFService.icol is 3, the dialog is widened to 780; otherwise the
                    // designer width stays.
                    if (CFService.icol == 3)
                    {
                        this.Width = 780;
                    }
                }
                else if (MessageBox.Show("读取数据失败!", "消息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    // A null or empty field list shows a failure message and closes the dialog
                    // without binding anything.
                    this.Close();
                }
            }
            else
            {
                // Other modes bind with a null table, so which fields appear depends entirely on
                // CFService.BindControl.
                fieldsHeight = service.BindControl(this.groupBox1, null);
                this.Height = (180 + fieldsHeight) + 50;
                if (CFService.icol == 3)
                {
                    this.Width = 780;
                }
            }
            // label1 is the hover hint box, and it starts hidden.
            this.label1.Visible = false;
            service = null;
            base.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Builds the layout. panel1 is docked to the bottom and holds the free-text box, the
        /// shortcut hints and the buttons. groupBox1 fills the rest, so any height added in Load
        /// goes to the bound fields. It also wires the button and mode-label handlers and the Load
        /// and FormClosed events.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormEditCF));
            this.panel3 = new Panel();
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.lblactModo = new Label();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.btnCancle = new Button();
            this.btnSubmit = new Button();
            this.groupBox2 = new GroupBox();
            this.txtOtherthing = new TextBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x265, 0x22e);
            this.panel3.TabIndex = 5;
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblactModo);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x265, 0x18d);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本信息";
            this.label1.BackColor = SystemColors.Info;
            this.label1.Location = new Point(0x1d7, 0x11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x88, 0x17);
            this.label1.TabIndex = 1;
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.lblactModo.Cursor = Cursors.Hand;
            this.lblactModo.ForeColor = Color.Blue;
            this.lblactModo.Image = (Image)resources.GetObject("lblactModo.Image");
            this.lblactModo.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblactModo.Location = new Point(0x20c, 0);
            this.lblactModo.Name = "lblactModo";
            this.lblactModo.Size = new Size(0x53, 0x11);
            this.lblactModo.TabIndex = 0;
            this.lblactModo.Text = "      編輯";
            this.lblactModo.TextAlign = ContentAlignment.MiddleLeft;
            this.lblactModo.Click += new EventHandler(this.LblactModoClick);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 0x18d);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x265, 0xa1);
            this.panel1.TabIndex = 7;
            this.panel2.Controls.Add(this.btnCancle);
            this.panel2.Controls.Add(this.btnSubmit);
            this.panel2.Dock = DockStyle.Right;
            this.panel2.Location = new Point(0x19d, 0x7d);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(200, 0x24);
            this.panel2.TabIndex = 5;
            this.btnCancle.BackColor = Color.Transparent;
            this.btnCancle.BackgroundImage = (Image)resources.GetObject("btnCancle.BackgroundImage");
            this.btnCancle.Cursor = Cursors.Hand;
            this.btnCancle.FlatAppearance.BorderSize = 0;
            this.btnCancle.FlatStyle = FlatStyle.Flat;
            this.btnCancle.ForeColor = Color.White;
            this.btnCancle.Location = new Point(0x6f, 6);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new Size(70, 0x15);
            this.btnCancle.TabIndex = 1;
            this.btnCancle.Text = "退出(Esc)";
            this.btnCancle.UseVisualStyleBackColor = false;
            this.btnCancle.MouseLeave += new EventHandler(this.BtnCancleMouseLeave);
            this.btnCancle.MouseMove += new MouseEventHandler(this.BtnCancleMouseMove);
            this.btnCancle.Click += new EventHandler(this.BtnCancleClick);
            this.btnSubmit.BackgroundImage = (Image)resources.GetObject("btnSubmit.BackgroundImage");
            this.btnSubmit.Cursor = Cursors.Hand;
            this.btnSubmit.FlatAppearance.BorderSize = 0;
            this.btnSubmit.FlatStyle = FlatStyle.Flat;
            this.btnSubmit.ForeColor = Color.White;
            this.btnSubmit.ImageAlign = ContentAlignment.TopLeft;
            this.btnSubmit.Location = new Point(0x23, 6);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new Size(70, 0x15);
            this.btnSubmit.TabIndex = 2;
            this.btnSubmit.Text = "保存(Ctrl+S)";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.MouseLeave += new EventHandler(this.BtnSubmitMouseLeave);
            this.btnSubmit.MouseMove += new MouseEventHandler(this.BtnSubmitMouseMove);
            this.btnSubmit.Click += new EventHandler(this.BtnSubmitClick);
            this.groupBox2.Controls.Add(this.txtOtherthing);
            this.groupBox2.Dock = DockStyle.Top;
            this.groupBox2.Location = new Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x265, 0x7d);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "其他";
            this.txtOtherthing.Dock = DockStyle.Fill;
            this.txtOtherthing.Location = new Point(3, 0x11);
            this.txtOtherthing.Multiline = true;
            this.txtOtherthing.Name = "txtOtherthing";
            this.txtOtherthing.ScrollBars = ScrollBars.Both;
            this.txtOtherthing.Size = new Size(0x25f, 0x69);
            this.txtOtherthing.TabIndex = 3;
            this.label2.ForeColor = Color.Blue;
            this.label2.Location = new Point(12, 0x81);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x18b, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "快捷操作：Ctrl＋N-添加新记录 ；Ctrl＋S-保存 ；Alt＋左键片-下一片 ；Alt＋右键片-前一片";
            this.label3.ForeColor = Color.Blue;
            this.label3.Location = new Point(12, 0x92);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x18b, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "             Ctrl+Q-查询 ；Ctrl+P-打印 ；Alt＋ Delete-删除 ";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x265, 0x22e);
            base.Controls.Add(this.panel3);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormEditCF";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "當班編輯";
            base.Load += new EventHandler(this.FormEditCFLoad);
            base.FormClosed += new FormClosedEventHandler(this.FormEditCFFormClosed);
            this.panel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
        }

        private void lblactModo_MouseLeave(object sender, EventArgs e)
        {
            this.label1.Text = "";
            this.label1.Visible = false;
        }

        private void lblactModo_MouseMove(object sender, MouseEventArgs e)
        {
            switch (act)
            {
                case "View":
                    this.label1.Text = "刪除記錄";
                    this.label1.Visible = true;
                    break;
                case "Edit":
                    this.label1.Text = "添加新記錄";
                    this.label1.Visible = true;
                    break;
                default:
                    this.label1.Text = "";
                    this.label1.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Clicking the mode label switches between AddNew and AddRetro. Any other mode, View
        /// included, switches to Edit. Only the label and buttons change; the bound fields are not
        /// reloaded.
        /// </summary>
        protected void LblactModoClick(object sender, EventArgs e)
        {
            if (act.Equals("AddNew"))
            {
                act = "AddRetro";
                this.setActModo();
            }
            else if (act.Equals("AddRetro"))
            {
                act = "AddNew";
                this.setActModo();
            }
            else
            {
                act = "Edit";
                this.setActModo();
            }
        }

        /// <summary>
        /// Disposes the old label image before loading a new one from the images folder. The
        /// default branch covers "Add", "AddNew" and "AddRetro".
        /// </summary>
        private void setActModo()
        {
            if (this.lblactModo.Image != null) this.lblactModo.Image.Dispose();
            switch (act)
            {
                case "View":
                    this.lblactModo.Text = "      刪除";
                    this.lblactModo.Image = new Bitmap(Application.StartupPath + @"/images/Icon_del.gif");
                    this.btnSubmit.Visible = false;
                    this.btnCancle.Text = "返回(Esc)";
                    break;
                case "Edit":
                    this.lblactModo.Text = "      編輯";
                    this.lblactModo.Image = new Bitmap(Application.StartupPath + @"/images/Icon_edit.gif");
                    // In Edit mode the mode label itself is hidden, so it can no longer be clicked
                    // to change mode.
                    this.lblactModo.Visible = false;
                    this.btnSubmit.Visible = true;
                    this.btnCancle.Text = "取消(Esc)";
                    break;
                default:
                    this.lblactModo.Text = "      新增";
                    this.lblactModo.Image = new Bitmap(Application.StartupPath + @"/images/Add_OK.gif");
                    this.btnSubmit.Visible = true;
                    this.btnCancle.Text = "取消(Esc)";
                    break;
            }
        }

        private void ShowAlert()
        {
            // The comparison is an exact, case-sensitive match on "true". Any other value, such as
            // "True", shows the plain success message instead of the notice form.
            if (new SysParamService().GetParamInfo("paintcaption", " AND PARAMNAME='sms.Alert'").Equals("true"))
            {
                FormFirstNotice notice = new FormFirstNotice();
                notice.ShowDialog();
                notice = null;
            }
            else
            {
                MessageBox.Show("      操作成功!  ", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Reads the dynamic field panels built by CFService.BindControl. Both validation and
        /// saving depend on each panel holding a caption Label followed by its input control.
        /// </summary>
        private void SubmitClick()
        {
            List<ColumnEntity> list = new List<ColumnEntity>();
            list.Clear();
            // Once a field fails, processing stops at the start of the next panel. The rest of the
            // current panel is still read.
            bool invalid = false;
            foreach (Control control in this.groupBox1.Controls)
            {
                // Only Panel children are field containers. label1 and lblactModo, which also sit
                // in groupBox1, are skipped.
                if (control is Panel)
                {
                    if (invalid)
                    {
                        break;
                    }
                    Panel panel = (Panel) control;
                    string caption = "";
                    string fieldName = "";
                    // Each field panel is read in child order: its caption Label, then its input
                    // control.
                    foreach (Control fieldControl in panel.Controls)
                    {
                        // A new entity is made for every child, but it is added to the list only
                        // for the input control types handled below.
                        ColumnEntity item = new ColumnEntity();
                        string name = fieldControl.GetType().Name;
                        // Dispatch uses the exact runtime type name, so a subclass of these
                        // controls with another name matches no case and is ignored.
                        switch (name)
                        {
                            case "Label":
                                caption = fieldControl.Text;
                                // Caption cleaned for messages only. For example, "*Name：" gives
                                // "Name". The raw caption keeps the "*", which marks the
                                // field as required.
                                fieldName = caption.Replace("：", "").Replace(":", "").Replace("*", "").Replace(",", "").Replace("-", "");
                                break;
                            case "DateTimePicker":
                                item.ColumnName = fieldControl.Name;
                                if ((fieldControl.Text != null) && (fieldControl.Text.Trim().Length > 0))
                                {
                                    // Non-blank text is passed through PubShare.ToDBC, and the
                                    // result is written back into the control, so the user sees
                                    // the converted value.
                                    fieldControl.Text = PubShare.ToDBC(fieldControl.Text);
                                }
                                item.ColumnValue = fieldControl.Text;
                                // Date text over 125 characters is rejected before the
                                // required check. An empty required date is reported and left out
                                // of the list.
                                if (fieldControl.Text.Length > 125)
                                {
                                    MessageBox.Show(fieldName + "長度不能超過125位!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    // The oversized value is cleared and the entity is not added.
                                    // The flag then stops the save.
                                    item.ColumnValue = "";
                                    invalid = true;
                                    fieldControl.Focus();
                                }
                                else if ((caption.IndexOf("*") >= 0) && (fieldControl.Text.Length <= 0))
                                {
                                    MessageBox.Show("*" + fieldName + "為必填項！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    invalid = true;
                                    fieldControl.Focus();
                                }
                                else
                                {
                                    list.Add(item);
                                }
                                break;
                            case "TextBox":
                                item.ColumnName = fieldControl.Name;
                                if ((fieldControl.Text != null) && (fieldControl.Text.Trim().Length > 0))
                                {
                                    fieldControl.Text = PubShare.ToDBC(fieldControl.Text);
                                }
                                item.ColumnValue = fieldControl.Text;
                                if ((caption.IndexOf("*") >= 0) && (fieldControl.Text.Length <= 0))
                                {
                                    MessageBox.Show("*" + fieldName + "為必填項！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    invalid = true;
                                    fieldControl.Focus();
                                }
                                else
                                {
                                    list.Add(item);
                                }
                                break;
                            case "ComboBox":
                                item.ColumnName = fieldControl.Name;
                                // Combo box text is used as it is, without the PubShare.ToDBC pass
                                // used for text boxes and dates.
                                item.ColumnValue = fieldControl.Text;
                                if ((caption.IndexOf("*") >= 0) && (fieldControl.Text.Length <= 0))
                                {
                                    MessageBox.Show("*" + fieldName + "為必填項！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    invalid = true;
                                    fieldControl.Focus();
                                }
                                else
                                {
                                    list.Add(item);
                                }
                                break;
                            case "CheckBox":
                                // A check box is always added, with the value "True" or "False"
                                // from bool.ToString. A check box is never treated as required.
                                if (fieldControl is CheckBox)
                                {
                                    CheckBox box = fieldControl as CheckBox;
                                    item.ColumnName = fieldControl.Name;
                                    item.ColumnValue = box.Checked.ToString();
                                    list.Add(item);
                                }
                                break;
                        }
                    }
                }
            }
            // Nothing is saved if any field failed. The form stays open with focus on the failing
            // control.
            if (!invalid)
            {
                CFService service = new CFService();
                string otherthing = this.txtOtherthing.Text;
                // act is passed through so the service can choose the operation. A false result
                // leaves the form open, and no message is shown here.
                if (service.ExecuteCFEntity(list, otherthing, act))
                {
                    string alertWarrantyStatus = ConfigurationSettings.AppSettings["smsAlertWarrantyStatus"];
                    if (act.Equals("add") && alertWarrantyStatus.Equals("true"))
                    {
                        // The warranty dialog reads its mode and record id from static
                        // WarrantyService fields. The id is set just before the dialog opens and
                        // cleared after it closes.
                        WarrantyService.warrantyflag = "add";
                        WarrantyService.current_seeid = CFService.cf_seeid;
                        FormWarranty warranty = new FormWarranty();
                        warranty.ShowDialog();
                        warranty = null;
                        WarrantyService.current_seeid = null;
                        this.ShowAlert();
                    }
                    else if (act.Equals("AddRetro"))
                    {
                        this.ShowAlert();
                    }
                    // The form is closed and then DialogResult is set to OK, on every successful
                    // save whether or not a notice was shown.
                    this.Close();
                    base.DialogResult = DialogResult.OK;
                }
            }
        }
    }
}
