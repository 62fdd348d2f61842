namespace Com.TELMEBEX.Forms
{
	partial class MainForm
	{
		private System.Windows.Forms.WebBrowser wbGG2;
		private System.Windows.Forms.WebBrowser wbGG1;
		private System.Windows.Forms.Label lblLogin;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblSysParam;
		private System.Windows.Forms.Label lblExit;
		private System.Windows.Forms.Panel panel16;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.LinkLabel MenuSet;
		private System.Windows.Forms.LinkLabel DataBak;
		private System.Windows.Forms.LinkLabel ContentSet;
		private System.Windows.Forms.LinkLabel Explorer;
		private System.Windows.Forms.LinkLabel RegCustomer;
		private System.Windows.Forms.LinkLabel SearchCustomer;
		private System.Windows.Forms.LinkLabel PlanAlert;
		private System.Windows.Forms.LinkLabel SmsSend;
		private System.Windows.Forms.LinkLabel EmailSend;
		private System.Windows.Forms.LinkLabel AddWarranty;
		private System.Windows.Forms.LinkLabel SeeCustomer;
		private System.Windows.Forms.LinkLabel QQonline;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Label menuEmail;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label menuSalerecord;
		private System.Windows.Forms.Label menuMySpace;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label menuWarranty;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBoxMenu;
		private bool tvCustomerEnabled = false;
        private System.Windows.Forms.Label menuSms;
        private System.Windows.Forms.Label menuCustomer;
        private System.Windows.Forms.Label menuNotice;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.StatusStrip statusStrip1;
		private bool menuMySpaceEnable = false;
		private bool menuCustomerEnable = false;
		private bool menuSeeCustomerEnable = false;
		private bool menuNoticeEnable = false;
		private bool menuSmsEnable = false;
        private bool menuWarrantyEnable = false;
        private bool menuSalerecordEnable = false;
        private bool menuEmailEnable = false;
        private System.Windows.Forms.Label menuSeeCustomer;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TreeView tvCustomer;
		private bool isAlarm = false;
		private System.Windows.Forms.ImageList imageList1;
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by this form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.wbGG1 = new System.Windows.Forms.WebBrowser();
			this.SearchCustomer = new System.Windows.Forms.LinkLabel();
			this.MenuSet = new System.Windows.Forms.LinkLabel();
			this.DataBak = new System.Windows.Forms.LinkLabel();
			this.ContentSet = new System.Windows.Forms.LinkLabel();
			this.PlanAlert = new System.Windows.Forms.LinkLabel();
			this.Explorer = new System.Windows.Forms.LinkLabel();
			this.SmsSend = new System.Windows.Forms.LinkLabel();
			this.EmailSend = new System.Windows.Forms.LinkLabel();
			this.AddWarranty = new System.Windows.Forms.LinkLabel();
			this.SeeCustomer = new System.Windows.Forms.LinkLabel();
			this.RegCustomer = new System.Windows.Forms.LinkLabel();
			this.QQonline = new System.Windows.Forms.LinkLabel();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.panel10 = new System.Windows.Forms.Panel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBoxMenu = new System.Windows.Forms.GroupBox();
			this.panel16 = new System.Windows.Forms.Panel();
			this.lblExit = new System.Windows.Forms.Label();
			this.lblSysParam = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblLogin = new System.Windows.Forms.Label();
			this.panel11 = new System.Windows.Forms.Panel();
			this.panel13 = new System.Windows.Forms.Panel();
			this.panel15 = new System.Windows.Forms.Panel();
			this.wbGG2 = new System.Windows.Forms.WebBrowser();
			this.menuWarranty = new System.Windows.Forms.Label();
			this.menuEmail = new System.Windows.Forms.Label();
			this.menuSeeCustomer = new System.Windows.Forms.Label();
			this.menuSalerecord = new System.Windows.Forms.Label();
			this.menuSms = new System.Windows.Forms.Label();
			this.menuNotice = new System.Windows.Forms.Label();
			this.panel14 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel12 = new System.Windows.Forms.Panel();
			this.tvCustomer = new System.Windows.Forms.TreeView();
			this.menuCustomer = new System.Windows.Forms.Label();
			this.menuMySpace = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.statusStrip1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBoxMenu.SuspendLayout();
			this.panel16.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.panel11.SuspendLayout();
			this.panel13.SuspendLayout();
			this.panel15.SuspendLayout();
			this.panel14.SuspendLayout();
			this.panel12.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.toolStripStatusLabel1,
									this.toolStripStatusLabel3,
									this.toolStripStatusLabel2});
			this.statusStrip1.Location = new System.Drawing.Point(0, 691);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(1001, 22);
			this.statusStrip1.TabIndex = 1;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.BackColor = System.Drawing.Color.Transparent;
			this.toolStripStatusLabel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(65, 17);
			this.toolStripStatusLabel1.Text = "着色系统";
			this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStripStatusLabel3
			// 
			this.toolStripStatusLabel3.BackColor = System.Drawing.Color.Transparent;
			this.toolStripStatusLabel3.IsLink = true;
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Size = new System.Drawing.Size(808, 17);
			this.toolStripStatusLabel3.Spring = true;
			this.toolStripStatusLabel3.Click += new System.EventHandler(this.ToolStripStatusLabel3Click);
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.BackColor = System.Drawing.Color.Transparent;
			this.toolStripStatusLabel2.ForeColor = System.Drawing.Color.Blue;
			this.toolStripStatusLabel2.IsLink = true;
			this.toolStripStatusLabel2.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(113, 17);
			this.toolStripStatusLabel2.Text = "www.telmebex.net";
			this.toolStripStatusLabel2.Click += new System.EventHandler(this.ToolStripStatusLabel2Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "clone97.ico");
			this.imageList1.Images.SetKeyName(1, "recycle.ico");
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Transparent;
			this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
			this.panel2.Controls.Add(this.wbGG1);
			this.panel2.Controls.Add(this.SearchCustomer);
			this.panel2.Controls.Add(this.MenuSet);
			this.panel2.Controls.Add(this.DataBak);
			this.panel2.Controls.Add(this.ContentSet);
			this.panel2.Controls.Add(this.PlanAlert);
			this.panel2.Controls.Add(this.Explorer);
			this.panel2.Controls.Add(this.SmsSend);
			this.panel2.Controls.Add(this.EmailSend);
			this.panel2.Controls.Add(this.AddWarranty);
			this.panel2.Controls.Add(this.SeeCustomer);
			this.panel2.Controls.Add(this.RegCustomer);
			this.panel2.Controls.Add(this.QQonline);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(192, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(809, 88);
			this.panel2.TabIndex = 7;
			// 
			// wbGG1
			// 
			this.wbGG1.Location = new System.Drawing.Point(805, 6);
			this.wbGG1.MinimumSize = new System.Drawing.Size(20, 20);
			this.wbGG1.Name = "wbGG1";
			this.wbGG1.ScriptErrorsSuppressed = true;
			this.wbGG1.ScrollBarsEnabled = false;
			this.wbGG1.Size = new System.Drawing.Size(193, 71);
			this.wbGG1.TabIndex = 30;
			this.wbGG1.Visible = false;
			// 
			// SearchCustomer
			// 
			this.SearchCustomer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.SearchCustomer.DisabledLinkColor = System.Drawing.Color.Transparent;
			this.SearchCustomer.ForeColor = System.Drawing.Color.Gray;
			this.SearchCustomer.Image = ((System.Drawing.Image)(resources.GetObject("SearchCustomer.Image")));
			this.SearchCustomer.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.SearchCustomer.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
			this.SearchCustomer.Location = new System.Drawing.Point(66, 7);
			this.SearchCustomer.Name = "SearchCustomer";
			this.SearchCustomer.Size = new System.Drawing.Size(71, 75);
			this.SearchCustomer.TabIndex = 29;
			this.SearchCustomer.Text = "客户搜索";
			this.SearchCustomer.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.SearchCustomer.MouseLeave += new System.EventHandler(this.SearchCustomerMouseLeave);
			this.SearchCustomer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SearchCustomerMouseMove);
			this.SearchCustomer.Click += new System.EventHandler(this.BtnClick);
			// 
			// MenuSet
			// 
			this.MenuSet.Cursor = System.Windows.Forms.Cursors.Hand;
			this.MenuSet.DisabledLinkColor = System.Drawing.Color.Transparent;
			this.MenuSet.ForeColor = System.Drawing.Color.Gray;
			this.MenuSet.Image = ((System.Drawing.Image)(resources.GetObject("MenuSet.Image")));
			this.MenuSet.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.MenuSet.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
			this.MenuSet.Location = new System.Drawing.Point(736, 5);
			this.MenuSet.Name = "MenuSet";
			this.MenuSet.Size = new System.Drawing.Size(71, 75);
			this.MenuSet.TabIndex = 28;
			this.MenuSet.Text = "菜单设置";
			this.MenuSet.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.MenuSet.MouseLeave += new System.EventHandler(this.MenuSetMouseLeave);
			this.MenuSet.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MenuSetMouseMove);
			this.MenuSet.Click += new System.EventHandler(this.BtnClick);
			// 
			// DataBak
			// 
			this.DataBak.Cursor = System.Windows.Forms.Cursors.Hand;
			this.DataBak.DisabledLinkColor = System.Drawing.Color.Transparent;
			this.DataBak.ForeColor = System.Drawing.Color.Gray;
			this.DataBak.Image = ((System.Drawing.Image)(resources.GetObject("DataBak.Image")));
			this.DataBak.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.DataBak.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
			this.DataBak.Location = new System.Drawing.Point(602, 6);
			this.DataBak.Name = "DataBak";
			this.DataBak.Size = new System.Drawing.Size(71, 75);
			this.DataBak.TabIndex = 27;
			this.DataBak.Text = "数据备份";
			this.DataBak.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.DataBak.MouseLeave += new System.EventHandler(this.DataBakMouseLeave);
			this.DataBak.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DataBakMouseMove);
			this.DataBak.Click += new System.EventHandler(this.BtnClick);
			// 
			// ContentSet
			// 
			this.ContentSet.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ContentSet.DisabledLinkColor = System.Drawing.Color.Transparent;
			this.ContentSet.ForeColor = System.Drawing.Color.Gray;
			this.ContentSet.Image = ((System.Drawing.Image)(resources.GetObject("ContentSet.Image")));
			this.ContentSet.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.ContentSet.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
			this.ContentSet.Location = new System.Drawing.Point(669, 5);
			this.ContentSet.Name = "ContentSet";
			this.ContentSet.Size = new System.Drawing.Size(71, 75);
			this.ContentSet.TabIndex = 26;
			this.ContentSet.Text = "内容设置";
			this.ContentSet.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ContentSet.MouseLeave += new System.EventHandler(this.ContentSetMouseLeave);
			this.ContentSet.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ContentSetMouseMove);
			this.ContentSet.Click += new System.EventHandler(this.BtnClick);
			// 
			// PlanAlert
			// 
			this.PlanAlert.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PlanAlert.DisabledLinkColor = System.Drawing.Color.Transparent;
			this.PlanAlert.ForeColor = System.Drawing.Color.Gray;
			this.PlanAlert.Image = ((System.Drawing.Image)(resources.GetObject("PlanAlert.Image")));
			this.PlanAlert.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.PlanAlert.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
			this.PlanAlert.Location = new System.Drawing.Point(267, 6);
			this.PlanAlert.Name = "PlanAlert";
			this.PlanAlert.Size = new System.Drawing.Size(71, 75);
			this.PlanAlert.TabIndex = 25;
			this.PlanAlert.Text = "营销提醒";
			this.PlanAlert.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.PlanAlert.MouseLeave += new System.EventHandler(this.PlanAlertMouseLeave);
			this.PlanAlert.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PlanAlertMouseMove);
			this.PlanAlert.Click += new System.EventHandler(this.BtnClick);
			// 
			// Explorer
			// 
			this.Explorer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Explorer.DisabledLinkColor = System.Drawing.Color.Transparent;
			this.Explorer.ForeColor = System.Drawing.Color.Gray;
			this.Explorer.Image = ((System.Drawing.Image)(resources.GetObject("Explorer.Image")));
			this.Explorer.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Explorer.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
			this.Explorer.Location = new System.Drawing.Point(535, 5);
			this.Explorer.Name = "Explorer";
			this.Explorer.Size = new System.Drawing.Size(71, 75);
			this.Explorer.TabIndex = 24;
			this.Explorer.Text = "资源管理器";
			this.Explorer.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.Explorer.MouseLeave += new System.EventHandler(this.ExplorerMouseLeave);
			this.Explorer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ExplorerMouseMove);
			this.Explorer.Click += new System.EventHandler(this.BtnClick);
			// 
			// SmsSend
			// 
			this.SmsSend.Cursor = System.Windows.Forms.Cursors.Hand;
			this.SmsSend.DisabledLinkColor = System.Drawing.Color.Transparent;
			this.SmsSend.ForeColor = System.Drawing.Color.Gray;
			this.SmsSend.Image = ((System.Drawing.Image)(resources.GetObject("SmsSend.Image")));
			this.SmsSend.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.SmsSend.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
			this.SmsSend.Location = new System.Drawing.Point(334, 6);
			this.SmsSend.Name = "SmsSend";
			this.SmsSend.Size = new System.Drawing.Size(71, 75);
			this.SmsSend.TabIndex = 23;
			this.SmsSend.Text = "短信群发";
			this.SmsSend.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.SmsSend.MouseLeave += new System.EventHandler(this.SmsSendMouseLeave);
			this.SmsSend.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SmsSendMouseMove);
			this.SmsSend.Click += new System.EventHandler(this.BtnClick);
			// 
			// EmailSend
			// 
			this.EmailSend.Cursor = System.Windows.Forms.Cursors.Hand;
			this.EmailSend.DisabledLinkColor = System.Drawing.Color.Transparent;
			this.EmailSend.ForeColor = System.Drawing.Color.Gray;
			this.EmailSend.Image = ((System.Drawing.Image)(resources.GetObject("EmailSend.Image")));
			this.EmailSend.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.EmailSend.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
			this.EmailSend.Location = new System.Drawing.Point(401, 6);
			this.EmailSend.Name = "EmailSend";
			this.EmailSend.Size = new System.Drawing.Size(71, 75);
			this.EmailSend.TabIndex = 22;
			this.EmailSend.Text = "邮件群发";
			this.EmailSend.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.EmailSend.MouseLeave += new System.EventHandler(this.EmailSendMouseLeave);
			this.EmailSend.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EmailSendMouseMove);
			this.EmailSend.Click += new System.EventHandler(this.BtnClick);
			// 
			// AddWarranty
			// 
			this.AddWarranty.Cursor = System.Windows.Forms.Cursors.Hand;
			this.AddWarranty.DisabledLinkColor = System.Drawing.Color.Transparent;
			this.AddWarranty.ForeColor = System.Drawing.Color.Gray;
			this.AddWarranty.Image = ((System.Drawing.Image)(resources.GetObject("AddWarranty.Image")));
			this.AddWarranty.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.AddWarranty.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
			this.AddWarranty.Location = new System.Drawing.Point(468, 5);
			this.AddWarranty.Name = "AddWarranty";
			this.AddWarranty.Size = new System.Drawing.Size(71, 75);
			this.AddWarranty.TabIndex = 21;
			this.AddWarranty.Text = "营销记录";
			this.AddWarranty.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.AddWarranty.MouseLeave += new System.EventHandler(this.AddWarrantyMouseLeave);
			this.AddWarranty.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AddWarrantyMouseMove);
			this.AddWarranty.Click += new System.EventHandler(this.BtnClick);
			// 
			// SeeCustomer
			// 
			this.SeeCustomer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.SeeCustomer.DisabledLinkColor = System.Drawing.Color.Transparent;
			this.SeeCustomer.ForeColor = System.Drawing.Color.Gray;
			this.SeeCustomer.Image = ((System.Drawing.Image)(resources.GetObject("SeeCustomer.Image")));
			this.SeeCustomer.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.SeeCustomer.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
			this.SeeCustomer.Location = new System.Drawing.Point(200, 6);
			this.SeeCustomer.Name = "SeeCustomer";
			this.SeeCustomer.Size = new System.Drawing.Size(71, 75);
			this.SeeCustomer.TabIndex = 20;
			this.SeeCustomer.Text = "查询客户";
			this.SeeCustomer.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.SeeCustomer.MouseLeave += new System.EventHandler(this.SeeCustomerMouseLeave);
			this.SeeCustomer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SeeCustomerMouseMove);
			this.SeeCustomer.Click += new System.EventHandler(this.BtnClick);
			// 
			// RegCustomer
			// 
			this.RegCustomer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.RegCustomer.DisabledLinkColor = System.Drawing.Color.Transparent;
			this.RegCustomer.ForeColor = System.Drawing.Color.Gray;
			this.RegCustomer.Image = ((System.Drawing.Image)(resources.GetObject("RegCustomer.Image")));
			this.RegCustomer.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.RegCustomer.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
			this.RegCustomer.Location = new System.Drawing.Point(-1, 8);
			this.RegCustomer.Name = "RegCustomer";
			this.RegCustomer.Size = new System.Drawing.Size(71, 75);
			this.RegCustomer.TabIndex = 8;
			this.RegCustomer.Text = "客户登记";
			this.RegCustomer.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.RegCustomer.MouseLeave += new System.EventHandler(this.RegCustomerMouseLeave);
			this.RegCustomer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RegCustomerMouseMove);
			this.RegCustomer.Click += new System.EventHandler(this.BtnClick);
			// 
			// QQonline
			// 
			this.QQonline.Cursor = System.Windows.Forms.Cursors.Hand;
			this.QQonline.DisabledLinkColor = System.Drawing.Color.Transparent;
			this.QQonline.ForeColor = System.Drawing.Color.Gray;
			this.QQonline.Image = ((System.Drawing.Image)(resources.GetObject("QQonline.Image")));
			this.QQonline.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.QQonline.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
			this.QQonline.Location = new System.Drawing.Point(135, 7);
			this.QQonline.Name = "QQonline";
			this.QQonline.Size = new System.Drawing.Size(66, 74);
			this.QQonline.TabIndex = 9;
			this.QQonline.Text = "在线客户";
			this.QQonline.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.QQonline.MouseLeave += new System.EventHandler(this.QQonlineMouseLeave);
			this.QQonline.MouseMove += new System.Windows.Forms.MouseEventHandler(this.QQonlineMouseMove);
			this.QQonline.Click += new System.EventHandler(this.BtnClick);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
			// 
			// panel10
			// 
			this.panel10.BackColor = System.Drawing.Color.DimGray;
			this.panel10.Location = new System.Drawing.Point(447, 486);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(230, 189);
			this.panel10.TabIndex = 17;
			// 
			// panel9
			// 
			this.panel9.BackColor = System.Drawing.Color.DimGray;
			this.panel9.Location = new System.Drawing.Point(202, 486);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(230, 189);
			this.panel9.TabIndex = 16;
			// 
			// panel8
			// 
			this.panel8.BackColor = System.Drawing.Color.DimGray;
			this.panel8.Location = new System.Drawing.Point(687, 291);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(230, 189);
			this.panel8.TabIndex = 14;
			// 
			// panel7
			// 
			this.panel7.BackColor = System.Drawing.Color.DimGray;
			this.panel7.Location = new System.Drawing.Point(447, 291);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(230, 189);
			this.panel7.TabIndex = 15;
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.DimGray;
			this.panel6.Location = new System.Drawing.Point(202, 291);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(231, 189);
			this.panel6.TabIndex = 11;
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.DimGray;
			this.panel5.Location = new System.Drawing.Point(687, 96);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(230, 189);
			this.panel5.TabIndex = 12;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.DimGray;
			this.panel4.Location = new System.Drawing.Point(447, 94);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(230, 189);
			this.panel4.TabIndex = 13;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.DimGray;
			this.panel1.Location = new System.Drawing.Point(203, 96);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(230, 189);
			this.panel1.TabIndex = 10;
			// 
			// groupBoxMenu
			// 
			this.groupBoxMenu.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxMenu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxMenu.BackgroundImage")));
			this.groupBoxMenu.Controls.Add(this.panel16);
			this.groupBoxMenu.Controls.Add(this.panel11);
			this.groupBoxMenu.Controls.Add(this.panel3);
			this.groupBoxMenu.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupBoxMenu.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.groupBoxMenu.Location = new System.Drawing.Point(0, 0);
			this.groupBoxMenu.Name = "groupBoxMenu";
			this.groupBoxMenu.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.groupBoxMenu.Size = new System.Drawing.Size(192, 691);
			this.groupBoxMenu.TabIndex = 5;
			this.groupBoxMenu.TabStop = false;
			// 
			// panel16
			// 
			this.panel16.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel16.BackgroundImage")));
			this.panel16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel16.Controls.Add(this.lblExit);
			this.panel16.Controls.Add(this.lblSysParam);
			this.panel16.Controls.Add(this.pictureBox1);
			this.panel16.Controls.Add(this.lblLogin);
			this.panel16.Location = new System.Drawing.Point(0, -1);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(191, 82);
			this.panel16.TabIndex = 32;
			// 
			// lblExit
			// 
			this.lblExit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblExit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblExit.ForeColor = System.Drawing.Color.White;
			this.lblExit.Image = ((System.Drawing.Image)(resources.GetObject("lblExit.Image")));
			this.lblExit.Location = new System.Drawing.Point(98, 41);
			this.lblExit.Name = "lblExit";
			this.lblExit.Size = new System.Drawing.Size(76, 33);
			this.lblExit.TabIndex = 2;
			this.lblExit.Text = "退出";
			this.lblExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblExit.Click += new System.EventHandler(this.LblExitClick);
			// 
			// lblSysParam
			// 
			this.lblSysParam.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblSysParam.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblSysParam.ForeColor = System.Drawing.Color.White;
			this.lblSysParam.Image = ((System.Drawing.Image)(resources.GetObject("lblSysParam.Image")));
			this.lblSysParam.Location = new System.Drawing.Point(16, 41);
			this.lblSysParam.Name = "lblSysParam";
			this.lblSysParam.Size = new System.Drawing.Size(76, 33);
			this.lblSysParam.TabIndex = 1;
			this.lblSysParam.Text = "系统设置";
			this.lblSysParam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblSysParam.Click += new System.EventHandler(this.LblSysParamClick);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Location = new System.Drawing.Point(11, 36);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(168, 42);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// lblLogin
			// 
			this.lblLogin.AutoSize = true;
			this.lblLogin.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblLogin.ForeColor = System.Drawing.Color.White;
			this.lblLogin.Location = new System.Drawing.Point(17, 15);
			this.lblLogin.Name = "lblLogin";
			this.lblLogin.Size = new System.Drawing.Size(26, 12);
			this.lblLogin.TabIndex = 30;
			this.lblLogin.Text = "Angel";
			// 
			// panel11
			// 
			this.panel11.Controls.Add(this.panel13);
			this.panel11.Controls.Add(this.panel12);
			this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel11.Location = new System.Drawing.Point(3, 82);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(186, 606);
			this.panel11.TabIndex = 34;
			// 
			// panel13
			// 
			this.panel13.Controls.Add(this.panel15);
			this.panel13.Controls.Add(this.panel14);
			this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel13.Location = new System.Drawing.Point(0, 355);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(186, 251);
			this.panel13.TabIndex = 1;
			// 
			// panel15
			// 
			this.panel15.Controls.Add(this.wbGG2);
			this.panel15.Controls.Add(this.menuWarranty);
			this.panel15.Controls.Add(this.menuEmail);
			this.panel15.Controls.Add(this.menuSeeCustomer);
			this.panel15.Controls.Add(this.menuSalerecord);
			this.panel15.Controls.Add(this.menuSms);
			this.panel15.Controls.Add(this.menuNotice);
			this.panel15.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel15.Location = new System.Drawing.Point(0, 0);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(186, 233);
			this.panel15.TabIndex = 77;
			// 
			// wbGG2
			// 
			this.wbGG2.Location = new System.Drawing.Point(17, 261);
			this.wbGG2.MinimumSize = new System.Drawing.Size(20, 20);
			this.wbGG2.Name = "wbGG2";
			this.wbGG2.ScriptErrorsSuppressed = true;
			this.wbGG2.ScrollBarsEnabled = false;
			this.wbGG2.Size = new System.Drawing.Size(155, 71);
			this.wbGG2.TabIndex = 80;
			this.wbGG2.Visible = false;
			// 
			// menuWarranty
			// 
			this.menuWarranty.Cursor = System.Windows.Forms.Cursors.Hand;
			this.menuWarranty.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.menuWarranty.ForeColor = System.Drawing.Color.Navy;
			this.menuWarranty.Image = ((System.Drawing.Image)(resources.GetObject("menuWarranty.Image")));
			this.menuWarranty.Location = new System.Drawing.Point(17, 0);
			this.menuWarranty.Name = "menuWarranty";
			this.menuWarranty.Size = new System.Drawing.Size(158, 41);
			this.menuWarranty.TabIndex = 78;
			this.menuWarranty.Text = "售后服务管理";
			this.menuWarranty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.menuWarranty.MouseLeave += new System.EventHandler(this.MenuMouseLeave);
			this.menuWarranty.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MenuMouseMove);
			this.menuWarranty.Click += new System.EventHandler(this.MenuClick);
			// 
			// menuEmail
			// 
			this.menuEmail.Cursor = System.Windows.Forms.Cursors.Hand;
			this.menuEmail.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.menuEmail.ForeColor = System.Drawing.Color.Navy;
			this.menuEmail.Image = ((System.Drawing.Image)(resources.GetObject("menuEmail.Image")));
			this.menuEmail.Location = new System.Drawing.Point(15, 205);
			this.menuEmail.Name = "menuEmail";
			this.menuEmail.Size = new System.Drawing.Size(158, 41);
			this.menuEmail.TabIndex = 79;
			this.menuEmail.Text = "邮件群发管理";
			this.menuEmail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.menuEmail.MouseLeave += new System.EventHandler(this.MenuMouseLeave);
			this.menuEmail.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MenuMouseMove);
			this.menuEmail.Click += new System.EventHandler(this.MenuClick);
			// 
			// menuSeeCustomer
			// 
			this.menuSeeCustomer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.menuSeeCustomer.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.menuSeeCustomer.ForeColor = System.Drawing.Color.Navy;
			this.menuSeeCustomer.Image = ((System.Drawing.Image)(resources.GetObject("menuSeeCustomer.Image")));
			this.menuSeeCustomer.Location = new System.Drawing.Point(17, 41);
			this.menuSeeCustomer.Name = "menuSeeCustomer";
			this.menuSeeCustomer.Size = new System.Drawing.Size(158, 41);
			this.menuSeeCustomer.TabIndex = 76;
			this.menuSeeCustomer.Text = "售后客户管理";
			this.menuSeeCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.menuSeeCustomer.MouseLeave += new System.EventHandler(this.MenuMouseLeave);
			this.menuSeeCustomer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MenuMouseMove);
			this.menuSeeCustomer.Click += new System.EventHandler(this.MenuClick);
			// 
			// menuSalerecord
			// 
			this.menuSalerecord.Cursor = System.Windows.Forms.Cursors.Hand;
			this.menuSalerecord.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.menuSalerecord.ForeColor = System.Drawing.Color.Navy;
			this.menuSalerecord.Image = ((System.Drawing.Image)(resources.GetObject("menuSalerecord.Image")));
			this.menuSalerecord.Location = new System.Drawing.Point(16, 82);
			this.menuSalerecord.Name = "menuSalerecord";
			this.menuSalerecord.Size = new System.Drawing.Size(158, 41);
			this.menuSalerecord.TabIndex = 77;
			this.menuSalerecord.Text = "营销记录管理";
			this.menuSalerecord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.menuSalerecord.MouseLeave += new System.EventHandler(this.MenuMouseLeave);
			this.menuSalerecord.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MenuMouseMove);
			this.menuSalerecord.Click += new System.EventHandler(this.MenuClick);
			// 
			// menuSms
			// 
			this.menuSms.Cursor = System.Windows.Forms.Cursors.Hand;
			this.menuSms.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.menuSms.ForeColor = System.Drawing.Color.Navy;
			this.menuSms.Image = ((System.Drawing.Image)(resources.GetObject("menuSms.Image")));
			this.menuSms.Location = new System.Drawing.Point(16, 164);
			this.menuSms.Name = "menuSms";
			this.menuSms.Size = new System.Drawing.Size(158, 41);
			this.menuSms.TabIndex = 75;
			this.menuSms.Text = "短信群发管理";
			this.menuSms.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.menuSms.MouseLeave += new System.EventHandler(this.MenuMouseLeave);
			this.menuSms.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MenuMouseMove);
			this.menuSms.Click += new System.EventHandler(this.MenuClick);
			// 
			// menuNotice
			// 
			this.menuNotice.Cursor = System.Windows.Forms.Cursors.Hand;
			this.menuNotice.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.menuNotice.ForeColor = System.Drawing.Color.Navy;
			this.menuNotice.Image = ((System.Drawing.Image)(resources.GetObject("menuNotice.Image")));
			this.menuNotice.Location = new System.Drawing.Point(16, 123);
			this.menuNotice.Name = "menuNotice";
			this.menuNotice.Size = new System.Drawing.Size(158, 41);
			this.menuNotice.TabIndex = 74;
			this.menuNotice.Text = "营销提示管理";
			this.menuNotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.menuNotice.MouseLeave += new System.EventHandler(this.MenuMouseLeave);
			this.menuNotice.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MenuMouseMove);
			this.menuNotice.Click += new System.EventHandler(this.MenuClick);
			// 
			// panel14
			// 
			this.panel14.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel14.BackgroundImage")));
			this.panel14.Controls.Add(this.label2);
			this.panel14.Controls.Add(this.label1);
			this.panel14.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel14.Location = new System.Drawing.Point(0, 233);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(186, 18);
			this.panel14.TabIndex = 0;
			this.panel14.Visible = false;
			// 
			// label2
			// 
			this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.label2.Dock = System.Windows.Forms.DockStyle.Right;
			this.label2.ForeColor = System.Drawing.Color.Lime;
			this.label2.Location = new System.Drawing.Point(99, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(87, 18);
			this.label2.TabIndex = 1;
			this.label2.Text = "售后管理切换>>>";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label2.Click += new System.EventHandler(this.Label2Click);
			// 
			// label1
			// 
			this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.label1.Dock = System.Windows.Forms.DockStyle.Left;
			this.label1.ForeColor = System.Drawing.Color.Lime;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(93, 18);
			this.label1.TabIndex = 0;
			this.label1.Text = "<<<营销管理切换";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label1.Click += new System.EventHandler(this.Label1Click);
			// 
			// panel12
			// 
			this.panel12.Controls.Add(this.tvCustomer);
			this.panel12.Controls.Add(this.menuCustomer);
			this.panel12.Controls.Add(this.menuMySpace);
			this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel12.Location = new System.Drawing.Point(0, 0);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(186, 355);
			this.panel12.TabIndex = 0;
			// 
			// tvCustomer
			// 
			this.tvCustomer.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tvCustomer.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tvCustomer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.tvCustomer.ImageIndex = 0;
			this.tvCustomer.ImageList = this.imageList1;
			this.tvCustomer.ItemHeight = 22;
			this.tvCustomer.LineColor = System.Drawing.Color.Gray;
			this.tvCustomer.Location = new System.Drawing.Point(17, 108);
			this.tvCustomer.Name = "tvCustomer";
			this.tvCustomer.SelectedImageIndex = 0;
			this.tvCustomer.ShowLines = false;
			this.tvCustomer.Size = new System.Drawing.Size(156, 243);
			this.tvCustomer.TabIndex = 54;
			this.tvCustomer.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TvCustomerAfterSelect);
			this.tvCustomer.Click += new System.EventHandler(this.TvCustomerClick);
			// 
			// menuCustomer
			// 
			this.menuCustomer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.menuCustomer.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.menuCustomer.ForeColor = System.Drawing.Color.Navy;
			this.menuCustomer.Image = ((System.Drawing.Image)(resources.GetObject("menuCustomer.Image")));
			this.menuCustomer.Location = new System.Drawing.Point(15, 64);
			this.menuCustomer.Name = "menuCustomer";
			this.menuCustomer.Size = new System.Drawing.Size(158, 41);
			this.menuCustomer.TabIndex = 48;
			this.menuCustomer.Text = "客户管理";
			this.menuCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.menuCustomer.MouseLeave += new System.EventHandler(this.MenuMouseLeave);
			this.menuCustomer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MenuMouseMove);
			this.menuCustomer.Click += new System.EventHandler(this.MenuClick);
			// 
			// menuMySpace
			// 
			this.menuMySpace.Cursor = System.Windows.Forms.Cursors.Hand;
			this.menuMySpace.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.menuMySpace.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.menuMySpace.Image = ((System.Drawing.Image)(resources.GetObject("menuMySpace.Image")));
			this.menuMySpace.Location = new System.Drawing.Point(15, 23);
			this.menuMySpace.Name = "menuMySpace";
			this.menuMySpace.Size = new System.Drawing.Size(158, 41);
			this.menuMySpace.TabIndex = 50;
			this.menuMySpace.Text = "我的工作台";
			this.menuMySpace.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.menuMySpace.MouseLeave += new System.EventHandler(this.MenuMouseLeave);
			this.menuMySpace.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MenuMouseMove);
			this.menuMySpace.Click += new System.EventHandler(this.MenuClick);
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(3, 14);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(186, 68);
			this.panel3.TabIndex = 33;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(1001, 713);
			this.Controls.Add(this.panel10);
			this.Controls.Add(this.panel9);
			this.Controls.Add(this.panel8);
			this.Controls.Add(this.panel7);
			this.Controls.Add(this.panel6);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.groupBoxMenu);
			this.Controls.Add(this.statusStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "着色邮件群发";
			this.Load += new System.EventHandler(this.MainFormLoad);
			this.SizeChanged += new System.EventHandler(this.MainFormSizeChanged);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFormFormClosed);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.groupBoxMenu.ResumeLayout(false);
			this.panel16.ResumeLayout(false);
			this.panel16.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.panel11.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			this.panel15.ResumeLayout(false);
			this.panel14.ResumeLayout(false);
			this.panel12.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
