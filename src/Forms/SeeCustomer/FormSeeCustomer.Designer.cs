namespace Com.TELMEBEX.Forms.SeeCustomer
{
	/// <summary>
	/// Description of FormSeeCustomer.
	/// </summary>
	partial class FormSeeCustomer
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSeeCustomer));
			this.lblOtherthing = new System.Windows.Forms.Label();
			this.txtOtherthing = new System.Windows.Forms.TextBox();
			this.lblCustType = new System.Windows.Forms.Label();
			this.cmbCustType = new System.Windows.Forms.ComboBox();
			this.lblCustLevel = new System.Windows.Forms.Label();
			this.cmbCustLevel = new System.Windows.Forms.ComboBox();
			this.btnSubmit = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtSeeContent = new System.Windows.Forms.TextBox();
			this.lblSeeContent = new System.Windows.Forms.Label();
			this.dtpTo = new System.Windows.Forms.DateTimePicker();
			this.lblTo = new System.Windows.Forms.Label();
			this.dtpFrom = new System.Windows.Forms.DateTimePicker();
			this.lblSeeNotice = new System.Windows.Forms.Label();
			this.chkSeeNotice = new System.Windows.Forms.CheckBox();
			this.chkWeight = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.cmbCustom = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblOtherthing
			// 
			this.lblOtherthing.ForeColor = System.Drawing.Color.Blue;
			this.lblOtherthing.Location = new System.Drawing.Point(39, 126);
			this.lblOtherthing.Name = "lblOtherthing";
			this.lblOtherthing.Size = new System.Drawing.Size(364, 16);
			this.lblOtherthing.TabIndex = 0;
			this.lblOtherthing.Text = "（提示内容60个汉字以内，拜访记录120个汉字以内）";
			// 
			// txtOtherthing
			// 
			this.txtOtherthing.Location = new System.Drawing.Point(39, 20);
			this.txtOtherthing.Multiline = true;
			this.txtOtherthing.Name = "txtOtherthing";
			this.txtOtherthing.Size = new System.Drawing.Size(514, 103);
			this.txtOtherthing.TabIndex = 1;
			// 
			// lblCustType
			// 
			this.lblCustType.Location = new System.Drawing.Point(38, 58);
			this.lblCustType.Name = "lblCustType";
			this.lblCustType.Size = new System.Drawing.Size(74, 23);
			this.lblCustType.TabIndex = 2;
			this.lblCustType.Text = "客户类型";
			// 
			// cmbCustType
			// 
			this.cmbCustType.FormattingEnabled = true;
			this.cmbCustType.Location = new System.Drawing.Point(103, 55);
			this.cmbCustType.Name = "cmbCustType";
			this.cmbCustType.Size = new System.Drawing.Size(121, 20);
			this.cmbCustType.TabIndex = 3;
			// 
			// lblCustLevel
			// 
			this.lblCustLevel.Location = new System.Drawing.Point(259, 58);
			this.lblCustLevel.Name = "lblCustLevel";
			this.lblCustLevel.Size = new System.Drawing.Size(47, 23);
			this.lblCustLevel.TabIndex = 4;
			this.lblCustLevel.Text = "客户等级";
			// 
			// cmbCustLevel
			// 
			this.cmbCustLevel.BackColor = System.Drawing.SystemColors.Window;
			this.cmbCustLevel.FormattingEnabled = true;
			this.cmbCustLevel.Location = new System.Drawing.Point(300, 55);
			this.cmbCustLevel.Name = "cmbCustLevel";
			this.cmbCustLevel.Size = new System.Drawing.Size(121, 20);
			this.cmbCustLevel.TabIndex = 5;
			// 
			// btnSubmit
			// 
			this.btnSubmit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSubmit.BackgroundImage")));
			this.btnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSubmit.FlatAppearance.BorderSize = 0;
			this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSubmit.ForeColor = System.Drawing.Color.White;
			this.btnSubmit.Location = new System.Drawing.Point(413, 459);
			this.btnSubmit.Name = "btnSubmit";
			this.btnSubmit.Size = new System.Drawing.Size(70, 21);
			this.btnSubmit.TabIndex = 13;
			this.btnSubmit.Text = "保存(&S)";
			this.btnSubmit.UseVisualStyleBackColor = true;
			this.btnSubmit.Click += new System.EventHandler(this.BtnSubmitClick);
			// 
			// btnCancel
			// 
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.FlatAppearance.BorderSize = 0;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.ForeColor = System.Drawing.Color.White;
			this.btnCancel.Location = new System.Drawing.Point(504, 459);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(70, 21);
			this.btnCancel.TabIndex = 15;
			this.btnCancel.Text = "取消(&C)";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txtSeeContent);
			this.groupBox1.Controls.Add(this.lblSeeContent);
			this.groupBox1.Controls.Add(this.dtpTo);
			this.groupBox1.Controls.Add(this.lblTo);
			this.groupBox1.Controls.Add(this.dtpFrom);
			this.groupBox1.Controls.Add(this.lblSeeNotice);
			this.groupBox1.Controls.Add(this.chkSeeNotice);
			this.groupBox1.Location = new System.Drawing.Point(2, 277);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(587, 176);
			this.groupBox1.TabIndex = 16;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "拜访提醒";
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.Color.Blue;
			this.label1.Location = new System.Drawing.Point(119, 157);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(364, 16);
			this.label1.TabIndex = 22;
			this.label1.Text = "（提示内容60个汉字以内）";
			// 
			// txtSeeContent
			// 
			this.txtSeeContent.BackColor = System.Drawing.Color.White;
			this.txtSeeContent.Location = new System.Drawing.Point(119, 74);
			this.txtSeeContent.Multiline = true;
			this.txtSeeContent.Name = "txtSeeContent";
			this.txtSeeContent.ReadOnly = true;
			this.txtSeeContent.Size = new System.Drawing.Size(429, 80);
			this.txtSeeContent.TabIndex = 21;
			// 
			// lblSeeContent
			// 
			this.lblSeeContent.Location = new System.Drawing.Point(53, 71);
			this.lblSeeContent.Name = "lblSeeContent";
			this.lblSeeContent.Size = new System.Drawing.Size(105, 16);
			this.lblSeeContent.TabIndex = 20;
			this.lblSeeContent.Text = "提醒内容：";
			// 
			// dtpTo
			// 
			this.dtpTo.CustomFormat = "";
			this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpTo.Location = new System.Drawing.Point(233, 47);
			this.dtpTo.Name = "dtpTo";
			this.dtpTo.Size = new System.Drawing.Size(89, 21);
			this.dtpTo.TabIndex = 19;
			// 
			// lblTo
			// 
			this.lblTo.Location = new System.Drawing.Point(213, 51);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(26, 19);
			this.lblTo.TabIndex = 18;
			this.lblTo.Text = "至";
			// 
			// dtpFrom
			// 
			this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpFrom.Location = new System.Drawing.Point(119, 47);
			this.dtpFrom.Name = "dtpFrom";
			this.dtpFrom.Size = new System.Drawing.Size(88, 21);
			this.dtpFrom.TabIndex = 17;
			// 
			// lblSeeNotice
			// 
			this.lblSeeNotice.Location = new System.Drawing.Point(53, 51);
			this.lblSeeNotice.Name = "lblSeeNotice";
			this.lblSeeNotice.Size = new System.Drawing.Size(65, 19);
			this.lblSeeNotice.TabIndex = 16;
			this.lblSeeNotice.Text = "提醒日期：";
			// 
			// chkSeeNotice
			// 
			this.chkSeeNotice.Location = new System.Drawing.Point(56, 20);
			this.chkSeeNotice.Name = "chkSeeNotice";
			this.chkSeeNotice.Size = new System.Drawing.Size(151, 24);
			this.chkSeeNotice.TabIndex = 15;
			this.chkSeeNotice.Text = "选择下次拜访提示";
			this.chkSeeNotice.UseVisualStyleBackColor = true;
			this.chkSeeNotice.CheckedChanged += new System.EventHandler(this.ChkSeeNoticeCheckedChanged);
			// 
			// chkWeight
			// 
			this.chkWeight.Location = new System.Drawing.Point(263, 26);
			this.chkWeight.Name = "chkWeight";
			this.chkWeight.Size = new System.Drawing.Size(76, 19);
			this.chkWeight.TabIndex = 22;
			this.chkWeight.Text = "重点客户";
			this.chkWeight.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox2.Controls.Add(this.txtOtherthing);
			this.groupBox2.Controls.Add(this.lblOtherthing);
			this.groupBox2.Location = new System.Drawing.Point(2, 108);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(587, 158);
			this.groupBox2.TabIndex = 23;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "拜访内容";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.cmbCustom);
			this.groupBox3.Controls.Add(this.cmbCustLevel);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.cmbCustType);
			this.groupBox3.Controls.Add(this.lblCustType);
			this.groupBox3.Controls.Add(this.chkWeight);
			this.groupBox3.Controls.Add(this.lblCustLevel);
			this.groupBox3.Location = new System.Drawing.Point(2, 12);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(587, 90);
			this.groupBox3.TabIndex = 24;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "客户分层管理";
			// 
			// cmbCustom
			// 
			this.cmbCustom.FormattingEnabled = true;
			this.cmbCustom.Location = new System.Drawing.Point(103, 25);
			this.cmbCustom.Name = "cmbCustom";
			this.cmbCustom.Size = new System.Drawing.Size(121, 20);
			this.cmbCustom.TabIndex = 24;
			this.cmbCustom.SelectedIndexChanged += new System.EventHandler(this.CmbCustomSelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(38, 29);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(74, 23);
			this.label2.TabIndex = 23;
			this.label2.Text = "客户名称";
			// 
			// FormSeeCustomer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(591, 489);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSubmit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSeeCustomer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "客户拜访";
			this.Load += new System.EventHandler(this.FormSeeCustomerLoad);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSeeCustomerFormClosed);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.ComboBox cmbCustom;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox chkSeeNotice;
		private System.Windows.Forms.Label lblSeeNotice;
		private System.Windows.Forms.DateTimePicker dtpFrom;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.DateTimePicker dtpTo;
		private System.Windows.Forms.Label lblSeeContent;
		private System.Windows.Forms.TextBox txtSeeContent;
		private System.Windows.Forms.CheckBox chkWeight;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ComboBox cmbCustLevel;
		private System.Windows.Forms.ComboBox cmbCustType;
		private System.Windows.Forms.TextBox txtOtherthing;
		private System.Windows.Forms.Button btnSubmit;
		private System.Windows.Forms.Label lblCustLevel;
		private System.Windows.Forms.Label lblCustType;
		private System.Windows.Forms.Label lblOtherthing;
	}
}
