namespace Com.TELMEBEX.Forms.SeeCustomer
{
    partial class UCSeeCustomer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSeeCustomer));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtSeeContent = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnSeeCustomer = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnToday = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnThirty = new System.Windows.Forms.Button();
            this.btnSeven = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbCustom = new System.Windows.Forms.ComboBox();
            this.dtpTo = new System.Windows.Forms.TextBox();
            this.dtpFrom = new System.Windows.Forms.TextBox();
            this.lblCustname = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.lllNextPage = new System.Windows.Forms.LinkLabel();
            this.lllLastPage = new System.Windows.Forms.LinkLabel();
            this.lblPage = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.lllDeleteSome = new System.Windows.Forms.LinkLabel();
            this.monthCalendar2 = new System.Windows.Forms.MonthCalendar();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.dgvSeeCustomer = new System.Windows.Forms.DataGridView();
            this.panel5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSeeCustomer)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSeeContent
            // 
            this.txtSeeContent.BackColor = System.Drawing.Color.White;
            this.txtSeeContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSeeContent.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtSeeContent.Location = new System.Drawing.Point(0, 21);
            this.txtSeeContent.Multiline = true;
            this.txtSeeContent.Name = "txtSeeContent";
            this.txtSeeContent.ReadOnly = true;
            this.txtSeeContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSeeContent.Size = new System.Drawing.Size(578, 211);
            this.txtSeeContent.TabIndex = 62;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(578, 53);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(5, 551);
            this.panel4.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Controls.Add(this.btnSeeCustomer);
            this.panel5.Controls.Add(this.txtSeeContent);
            this.panel5.Controls.Add(this.label17);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 372);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(578, 232);
            this.panel5.TabIndex = 64;
            // 
            // btnSeeCustomer
            // 
            this.btnSeeCustomer.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnSeeCustomer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSeeCustomer.BackgroundImage")));
            this.btnSeeCustomer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSeeCustomer.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSeeCustomer.FlatAppearance.BorderSize = 0;
            this.btnSeeCustomer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSeeCustomer.ForeColor = System.Drawing.Color.White;
            this.btnSeeCustomer.Location = new System.Drawing.Point(508, 0);
            this.btnSeeCustomer.Name = "btnSeeCustomer";
            this.btnSeeCustomer.Size = new System.Drawing.Size(70, 21);
            this.btnSeeCustomer.TabIndex = 65;
            this.btnSeeCustomer.Text = "查看客户";
            this.btnSeeCustomer.UseVisualStyleBackColor = false;
            this.btnSeeCustomer.MouseLeave += new System.EventHandler(this.BtnSeeCustomerMouseLeave);
            this.btnSeeCustomer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnSeeCustomerMouseMove);
            this.btnSeeCustomer.Click += new System.EventHandler(this.BtnSeeCustomerClick);
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Image = ((System.Drawing.Image)(resources.GetObject("label17.Image")));
            this.label17.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label17.Location = new System.Drawing.Point(-4, -2);
            this.label17.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(100, 25);
            this.label17.TabIndex = 66;
            this.label17.Text = "查看记录";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Transparent;
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 367);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(578, 5);
            this.panel7.TabIndex = 0;
            // 
            // btnToday
            // 
            this.btnToday.BackColor = System.Drawing.Color.Transparent;
            this.btnToday.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToday.BackgroundImage")));
            this.btnToday.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnToday.FlatAppearance.BorderSize = 0;
            this.btnToday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToday.ForeColor = System.Drawing.Color.White;
            this.btnToday.Location = new System.Drawing.Point(16, 20);
            this.btnToday.Name = "btnToday";
            this.btnToday.Size = new System.Drawing.Size(63, 23);
            this.btnToday.TabIndex = 0;
            this.btnToday.Text = "今日";
            this.btnToday.UseVisualStyleBackColor = false;
            this.btnToday.MouseLeave += new System.EventHandler(this.BtnTodayMouseLeave);
            this.btnToday.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnTodayMouseMove);
            this.btnToday.Click += new System.EventHandler(this.BtnTodayClick);
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnSearch.Location = new System.Drawing.Point(679, 20);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(63, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.MouseLeave += new System.EventHandler(this.BtnSearchMouseLeave);
            this.btnSearch.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnSearchMouseMove);
            this.btnSearch.Click += new System.EventHandler(this.BtnSearchClick);
            // 
            // btnThirty
            // 
            this.btnThirty.BackColor = System.Drawing.Color.Transparent;
            this.btnThirty.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnThirty.BackgroundImage")));
            this.btnThirty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnThirty.FlatAppearance.BorderSize = 0;
            this.btnThirty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnThirty.ForeColor = System.Drawing.Color.White;
            this.btnThirty.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnThirty.Location = new System.Drawing.Point(168, 20);
            this.btnThirty.Name = "btnThirty";
            this.btnThirty.Size = new System.Drawing.Size(70, 23);
            this.btnThirty.TabIndex = 2;
            this.btnThirty.Text = "前30日";
            this.btnThirty.UseVisualStyleBackColor = false;
            this.btnThirty.MouseLeave += new System.EventHandler(this.BtnThirtyMouseLeave);
            this.btnThirty.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnThirtyMouseMove);
            this.btnThirty.Click += new System.EventHandler(this.BtnThirtyClick);
            // 
            // btnSeven
            // 
            this.btnSeven.BackColor = System.Drawing.Color.Transparent;
            this.btnSeven.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSeven.BackgroundImage")));
            this.btnSeven.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSeven.FlatAppearance.BorderSize = 0;
            this.btnSeven.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSeven.ForeColor = System.Drawing.Color.White;
            this.btnSeven.Location = new System.Drawing.Point(87, 20);
            this.btnSeven.Name = "btnSeven";
            this.btnSeven.Size = new System.Drawing.Size(70, 23);
            this.btnSeven.TabIndex = 3;
            this.btnSeven.Text = "前七日";
            this.btnSeven.UseVisualStyleBackColor = false;
            this.btnSeven.MouseLeave += new System.EventHandler(this.BtnSevenMouseLeave);
            this.btnSeven.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnSevenMouseMove);
            this.btnSeven.Click += new System.EventHandler(this.BtnSevenClick);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(419, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 18);
            this.label1.TabIndex = 4;
            this.label1.Text = "查看时间：";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(570, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 17);
            this.label2.TabIndex = 7;
            this.label2.Text = "至";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.cmbCustom);
            this.groupBox1.Controls.Add(this.dtpTo);
            this.groupBox1.Controls.Add(this.dtpFrom);
            this.groupBox1.Controls.Add(this.lblCustname);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnSeven);
            this.groupBox1.Controls.Add(this.btnThirty);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.btnToday);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(800, 53);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            // 
            // cmbCustom
            // 
            this.cmbCustom.FormattingEnabled = true;
            this.cmbCustom.Location = new System.Drawing.Point(318, 21);
            this.cmbCustom.Name = "cmbCustom";
            this.cmbCustom.Size = new System.Drawing.Size(91, 20);
            this.cmbCustom.TabIndex = 17;
            // 
            // dtpTo
            // 
            this.dtpTo.Location = new System.Drawing.Point(590, 21);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(83, 21);
            this.dtpTo.TabIndex = 11;
            this.dtpTo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DtpToMouseDown);
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new System.Drawing.Point(483, 21);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(83, 21);
            this.dtpFrom.TabIndex = 10;
            this.dtpFrom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DtpFromMouseDown);
            // 
            // lblCustname
            // 
            this.lblCustname.BackColor = System.Drawing.Color.Transparent;
            this.lblCustname.Location = new System.Drawing.Point(253, 25);
            this.lblCustname.Name = "lblCustname";
            this.lblCustname.Size = new System.Drawing.Size(65, 16);
            this.lblCustname.TabIndex = 8;
            this.lblCustname.Text = "员工姓名：";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.dgvSeeCustomer);
            this.panel6.Controls.Add(this.panel3);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 53);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(578, 314);
            this.panel6.TabIndex = 67;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.panel9);
            this.panel3.Controls.Add(this.checkBox1);
            this.panel3.Controls.Add(this.lllDeleteSome);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 290);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(578, 24);
            this.panel3.TabIndex = 10;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.lllNextPage);
            this.panel9.Controls.Add(this.lllLastPage);
            this.panel9.Controls.Add(this.lblPage);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel9.Location = new System.Drawing.Point(168, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(410, 24);
            this.panel9.TabIndex = 17;
            // 
            // lllNextPage
            // 
            this.lllNextPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lllNextPage.Location = new System.Drawing.Point(353, 3);
            this.lllNextPage.Name = "lllNextPage";
            this.lllNextPage.Size = new System.Drawing.Size(45, 18);
            this.lllNextPage.TabIndex = 5;
            this.lllNextPage.TabStop = true;
            this.lllNextPage.Text = "下一页";
            this.lllNextPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LllNextPageLinkClicked);
            // 
            // lllLastPage
            // 
            this.lllLastPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lllLastPage.Location = new System.Drawing.Point(306, 3);
            this.lllLastPage.Name = "lllLastPage";
            this.lllLastPage.Size = new System.Drawing.Size(45, 18);
            this.lllLastPage.TabIndex = 4;
            this.lllLastPage.TabStop = true;
            this.lllLastPage.Text = "上一页";
            this.lllLastPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LllLastPageLinkClicked);
            // 
            // lblPage
            // 
            this.lblPage.Location = new System.Drawing.Point(12, 3);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(203, 18);
            this.lblPage.TabIndex = 3;
            // 
            // checkBox1
            // 
            this.checkBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox1.ForeColor = System.Drawing.Color.Blue;
            this.checkBox1.Location = new System.Drawing.Point(16, 1);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(49, 24);
            this.checkBox1.TabIndex = 16;
            this.checkBox1.Text = "全选";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.CheckBox1CheckedChanged);
            // 
            // lllDeleteSome
            // 
            this.lllDeleteSome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lllDeleteSome.Location = new System.Drawing.Point(71, 6);
            this.lllDeleteSome.Name = "lllDeleteSome";
            this.lllDeleteSome.Size = new System.Drawing.Size(61, 18);
            this.lllDeleteSome.TabIndex = 15;
            this.lllDeleteSome.TabStop = true;
            this.lllDeleteSome.Text = "删除选定";
            this.lllDeleteSome.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LllDeleteSomeLinkClicked);
            // 
            // monthCalendar2
            // 
            this.monthCalendar2.Location = new System.Drawing.Point(9, 55);
            this.monthCalendar2.Name = "monthCalendar2";
            this.monthCalendar2.TabIndex = 69;
            this.monthCalendar2.Visible = false;
            this.monthCalendar2.MouseLeave += new System.EventHandler(this.MonthCalendar2MouseLeave);
            this.monthCalendar2.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.MonthCalendar2DateChanged);
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Location = new System.Drawing.Point(310, 55);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 68;
            this.monthCalendar1.Visible = false;
            this.monthCalendar1.MouseLeave += new System.EventHandler(this.MonthCalendar1MouseLeave);
            this.monthCalendar1.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.MonthCalendar1DateChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(583, 53);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(217, 551);
            this.panel2.TabIndex = 59;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel10);
            this.panel1.Controls.Add(this.panel8);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(217, 551);
            this.panel1.TabIndex = 0;
            // 
            // panel10
            // 
            this.panel10.AutoScroll = true;
            this.panel10.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel10.Controls.Add(this.panel18);
            this.panel10.Controls.Add(this.panel17);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(0, 22);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(215, 527);
            this.panel10.TabIndex = 61;
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel18.Location = new System.Drawing.Point(78, 2);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(116, 518);
            this.panel18.TabIndex = 67;
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel17.Location = new System.Drawing.Point(1, 2);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(76, 518);
            this.panel17.TabIndex = 66;
            // 
            // panel8
            // 
            this.panel8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel8.BackgroundImage")));
            this.panel8.Controls.Add(this.label3);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(215, 22);
            this.panel8.TabIndex = 57;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(7, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 19);
            this.label3.TabIndex = 1;
            this.label3.Text = "客户信息";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
            // 
            // dgvSeeCustomer
            // 
            this.dgvSeeCustomer.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSeeCustomer.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSeeCustomer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSeeCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSeeCustomer.Location = new System.Drawing.Point(0, 0);
            this.dgvSeeCustomer.Name = "dgvSeeCustomer";
            this.dgvSeeCustomer.RowTemplate.Height = 23;
            this.dgvSeeCustomer.Size = new System.Drawing.Size(578, 290);
            this.dgvSeeCustomer.TabIndex = 11;
            this.dgvSeeCustomer.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvSeeCustomerCellDoubleClick);
            this.dgvSeeCustomer.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvSeeCustomerRowPostPaint);
            this.dgvSeeCustomer.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvSeeCustomerCellClick);
            // 
            // UCSeeCustomer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.monthCalendar2);
            this.Controls.Add(this.monthCalendar1);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBox1);
            this.Name = "UCSeeCustomer";
            this.Size = new System.Drawing.Size(800, 604);
            this.Load += new System.EventHandler(this.UCSeeCustomerLoad);
            this.VisibleChanged += new System.EventHandler(this.UCSeeCustomerVisibleChanged);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSeeCustomer)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvSeeCustomer;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ComboBox cmbCustom;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.MonthCalendar monthCalendar2;
        private System.Windows.Forms.TextBox dtpTo;
        private System.Windows.Forms.MonthCalendar monthCalendar1;
        private System.Windows.Forms.TextBox dtpFrom;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Label lblCustname;
        private System.Windows.Forms.LinkLabel lllDeleteSome;
        private System.Windows.Forms.LinkLabel lllNextPage;
        private System.Windows.Forms.LinkLabel lllLastPage;
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSeven;
        private System.Windows.Forms.Button btnThirty;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnToday;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TextBox txtSeeContent;
        private System.Windows.Forms.Button btnSeeCustomer;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
    }
}
