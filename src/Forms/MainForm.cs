/*
 * Main window of the program. On load it caches customer field info and base parameters, shows the
 * workspace panel, builds the customer category tree, and starts a timer whose single tick raises
 * alerts, sends pending messages and fetches promotional content. Left menu labels and top link
 * buttons go through MenuClick and BtnClick into AutoLoadUControl, which hides all eight content
 * panels and shows the one named by currentFunction, creating its user control the first time only
 * (guarded by the menuXxxEnable flags). The static currentFunction, senderFunction and
 * CFService.condition carry state between menu, tree, dialogs and the customer panel, so a caller
 * filters the customer list by setting the condition before AutoLoadUControl("Customer"). Closing
 * copies data files, and for one license type also copies them to a removable drive, before the
 * application exits.
 */
using System;
using System.Drawing; //使用Image
using System.Xml; //使用XmlDocument
using System.Windows.Forms;
using System.Data;
using System.Security.Cryptography;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.Notice;
using Com.TELMEBEX.AppCode.Salerecord;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.AppCode.User;
using Com.TELMEBEX.Forms.Customer;
using Com.TELMEBEX.Forms.SeeCustomer;
using Com.TELMEBEX.Forms.MySpace;
using Com.TELMEBEX.Forms.Notice;
using Com.TELMEBEX.Forms.Salerecord;
using Com.TELMEBEX.Forms.Sms;
using Com.TELMEBEX.Forms.Email;
using Com.TELMEBEX.Forms.SysParam;
using Com.TELMEBEX.Forms.Warranty;
using Com.Server.AppCode.Common;

namespace Com.TELMEBEX.Forms
{
	/// <summary>
	/// Description of MainForm.
	/// </summary>
	public partial class MainForm : Form
	{
		public static int myspaceflag = 0;//判断进入“我的工作台”
		public static int customerflag = 0;//判断进入“客户登记界面”
		public static int seecustomerflag = 0;//判断进入“查看售后客户”
		public static int warrantyflag = 0;//判断是否进入“售后服务管理”
		public static int salerecordflag = 0;//判断进入“营销记录管理”
		public static int emailflag =0;//判断进入“邮件群发”
		public static int noticeflag =0;//判断进入“回访提醒管理界面等5个单元界面
		public static int smsflag =0;//判断进入“短信群发”
		/// <summary>
		/// Read once from the app settings when the class is first used; getCustomerTreeView,
		/// Label1Click and Label2Click call Equals directly on it, so the "售后管理启用" key has to be
		/// present.
		/// </summary>
		public static string WarrantyEnable = System.Configuration.ConfigurationSettings.AppSettings["售后管理启用"];//售后管理启用
		
		/// <summary>
		/// Starts as "MySpace", the panel MainFormLoad shows; MainFormSizeChanged reloads this
		/// function on every resize, and MenuMouseLeave matches "menu" + this value against label
		/// names.
		/// </summary>
		public static string currentFunction="MySpace";//当前功能
		/// <summary>
		/// Holds the Name of the last top button clicked, or "QQResource" after a tree selection;
		/// the Customer case in AutoLoadUControl skips the default filter when it is "MyQuery1" or
		/// "MyQuery2".
		/// </summary>
		public static string senderFunction="";//发送消息的按钮
		/// <summary>
		/// Set to "最小化" on minimize and cleared only on maximize, so after restoring from minimized
		/// the Normal-state resize to the fixed size is skipped until the next maximize.
		/// </summary>
		public static string window_state="";//标示窗体最小化的时刻标志
		/// <summary>
		/// Filled by ShowGG from the text after "广告网址:"; ToolStripStatusLabel3Click ignores it
		/// while it has one character or fewer, so clicks do nothing before a download succeeds.
		/// </summary>
		private static string GG3Url = "";
		//初始化窗体
		public MainForm()
		{
			//构建窗体的图形用户界面
			InitializeComponent();
			// F1 opens this form's help (HelpService: 窗体：F1)
			KeyPreview = true;
			// KeyPreview lets the form see F1 before the focused child control does, so help opens
			// wherever focus is.
			KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.F1) HelpService.GetHelpService("MainForm"); };
		}

        //----------------------------------------------
        //退出
        protected void MainFormFormClosed(object sender, FormClosedEventArgs e)
        {
            //退出操作
            SysParamService sysParamService = new SysParamService();
            // This first copy is passed to testFile on every close, whatever the license type; the
            // removable-drive copies below are extra.
            string yuantu = Application.StartupPath + "\\Data\\telmebex.mdf";
            string mubiaotu = Application.StartupPath + "\\Fonts\\fileupdate.mdf";
            sysParamService.testFile(yuantu, mubiaotu);

            //备份U盘
            if (Authorizate.Authorizate_CopyRight.Equals("商品企业"))
            {
                //盘符未知的，查询可移动磁盘盘符
                string pan = Win32Management.GetUSBDisk();
                // The drive string is used as a path prefix; a result of length 0 or 1 is treated
                // as no drive and all drive copies are skipped.
                if (pan.Length > 1)//有U盘
                {
                    // Only the .mdf under Data is checked for existence; the .ldf pair is passed
                    // to testFile without its own check.
                    if (System.IO.File.Exists(yuantu))
                    {
                        //mdf 备份
                         yuantu = Application.StartupPath + "\\Data\\telmebex.mdf";
                        // The mdf and ldf go to the same folder on the drive, under the drive
                        // prefix returned above.
                        mubiaotu = pan + @"/telmebex/khsys客户管理软件数据备份/telmebex.mdf";
                        sysParamService.testFile(yuantu, mubiaotu);

                        //ldf 备份
                        yuantu = Application.StartupPath + "\\Data\\telmebex_log.ldf";
                        mubiaotu = pan + @"/telmebex/khsys客户管理软件数据备份/telmebex_log.ldf";
                        sysParamService.testFile(yuantu, mubiaotu);

                        // The license file is copied only when the user presses OK; Cancel keeps
                        // the data copies already made.
                        if (MessageBox.Show("数据已经自动备份至您的U盘，建议您经常思考。谢谢使用", "关闭提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            yuantu = Application.StartupPath + "\\butie\\license.lic";
                            // Windows file names ignore case, so TELMEBEX and telmebex name the
                            // same folder.
                            mubiaotu = pan + @"/TELMEBEX/khsys客户管理软件数据备份/license.lic";
                            sysParamService.testFile(yuantu, mubiaotu);
                        }
                    }
                }
            }

            // Application.Exit ends the message loop for every open form, so closing this window
            // ends the whole program.
            System.Windows.Forms.Application.Exit();
        }
		//当鼠标位置改变时
		protected void LblExitMouseMove(object sender, MouseEventArgs e)
		{
			// A new Bitmap is read from the image folder under the startup path on each call;
			// Bitmap throws if the file is missing, and the same holds for every hover handler
			// below.
			lblExit.Image = new Bitmap(Application.StartupPath+"/image/Click.bmp");
		}
		//当鼠标位置离开时
		protected void LblExitMouseLeave(object sender, EventArgs e)
		{
			lblExit.Image = new Bitmap(Application.StartupPath+"/image/Show.bmp");
		}
		//初始化系统
		private void initSys()
		{
			// The status text comes from the XML message table, not from a literal.
			toolStripStatusLabel1.Text = PubShare.GetMessageFromXml("主窗体界面分辨率显示");
			
			//读取登录用户
			UserService user=new UserService();
			// The message template takes the user name as its {0} argument.
			lblLogin.Text = string.Format(PubShare.GetMessageFromXml("主窗体界面右上角用户名"), user.GetUserName());
			user = null;

			//初始化客户类别树
			tvCustomer.AutoSize = true;
			// Scrolling is enabled before getCustomerTreeView fills or hides the tree.
			tvCustomer.Scrollable = true;
			getCustomerTreeView();

			//定时器初始化
			SysParamService sysParamService = new SysParamService();
			// Both values come from the "paintcaption" parameter table, picked by the extra AND
			// clause on PARAMNAME; a null result counts as "no".
			string isAlarm = sysParamService.GetParamInfo("paintcaption"," AND PARAMNAME='营销提示未完成对特定客户回访'");
			string isDeleteNotice = sysParamService.GetParamInfo("paintcaption"," AND PARAMNAME='自动删除系统通知消息(天)'");
			sysParamService = null;

			// Only the exact text "是" turns the flag on; this.isAlarm is the field, distinct from
			// the local string of the same name.
			if(isAlarm != null && isAlarm.Equals("是"))
			{
				this.isAlarm = true;
			}
			// 1000 ms interval; Timer1Tick disables the timer on its first tick, so its work runs
			// about one second after load and only once.
			timer1.Interval = 1000;
			timer1.Enabled = true;

			//系统自动删除通知
			NoticeService noticeService = new NoticeService();
			if(isDeleteNotice != null && isDeleteNotice.Equals("是"))
			{
				// The call receives the parameter's name, not its day count.
				noticeService.deleteNotice("自动删除系统通知消息(天)");
			}

			//生成营销提示
			AlarmService alarmService = new AlarmService();
			// Alert notices are generated synchronously during Load, so they exist before the
			// timer's first tick counts alarms.
			alarmService.CreateAlertNotice();
			alarmService = null;
		}
		//------------------------------------
		//加载窗体
		protected void MainFormLoad(object sender, EventArgs e)
		{
            //软件名称
            this.Text = Authorizate.SoftwareName;
			//缓冲客户数据库的数据库字段信息
			CFService cfService = new CFService();
			// The field cache is filled before the workspace control is created below.
			cfService.GetAllFields();
			cfService = null;
			//获取系统参数
			SysParamService sysParamService = new SysParamService();
			sysParamService.GetParamList(ParamEnum.Param_Base);
			sysParamService = null;

			//隐藏各菜单
			HideMenuControl();
			//自动加载功能面板
			panel1.Location = new System.Drawing.Point(192, 91);
			// Places panel1 right of the 192-pixel menu and below the top button strip; 809 is the
			// 1001-pixel client width minus 192.
			panel1.Size = new System.Drawing.Size(809, 600);
			panel1.BackColor = Color.WhiteSmoke;
			//进入“我的工作台”
			UCMySpace ctrl1=new UCMySpace();
			ctrl1.Dock=DockStyle.Fill;
			panel1.Controls.Add(ctrl1);
			// Setting the flag here keeps the MySpace case of AutoLoadUControl from adding a
			// second UCMySpace.
			menuMySpaceEnable = true;
			panel1.Show();
			//初始化系统
			initSys();
			//窗体以最大化方式显示
			WindowState = FormWindowState.Maximized;
			// The maximize just above raises SizeChanged, which resizes panel1 and reruns
			// AutoLoadUControl("MySpace"), so the workspace is reloaded there.
			this.Focus();

            //宣传文字设置
            if (Authorizate.Authorizate_CopyRight == "商品企业")
            {
                // For the "商品企业" license type the status-bar link text is blanked.
                toolStripStatusLabel2.Text = "";
            }

            //防止GG3标签无法显示
            int x = panel12.Location.Y + panel12.Height + menuSms.Location.Y + menuSms.Height;
            if (x > statusStrip1.Location.Y)
            {
                // panel14 holds label1 and label2, which rotate the lower menu labels when they no
                // longer all fit.
                panel14.Visible = true;
            }
        }
		//退出系统----按钮单击Click
		protected void LblExitClick(object sender, EventArgs e)
		{
			// Close raises FormClosed, so MainFormFormClosed runs its copies and then exits the
			// application.
			this.Close();
		}
		//参数设置-------------------------
		protected void LblSysParamClick(object sender, EventArgs e)
		{
			FormSysParam formSysParam=new FormSysParam();
			formSysParam.Owner = this;
			// The tree is rebuilt only when the settings dialog returns OK; Cancel leaves it as it
			// is.
			if(formSysParam.ShowDialog()==DialogResult.OK)//如果参数进行了修改
			{
				getCustomerTreeView();//重新加载树结构
			}
		}
		//----------------------------------
		protected void LblSysParamMouseLeave(object sender, EventArgs e)
		{
			lblSysParam.Image = new Bitmap(Application.StartupPath+"/image/系统设置1.bmp");
		}
		//----------------------------------
		protected void LblSysParamMouseMove(object sender, MouseEventArgs e)
		{
			lblSysParam.Image = new Bitmap(Application.StartupPath+"/image/系统设置2.bmp");
		}
		//----------------------------------
		//当鼠标位置改变时
		protected void MenuMouseMove(object sender, MouseEventArgs e)
		{
			// Only the menu labels are wired to this handler, so the cast to Label holds.
			Label label=(Label)sender;
			label.Image=new Bitmap(Application.StartupPath+"/image/菜单栏显示.bmp");
		}
		//当鼠标位置离开时
		protected void MenuMouseLeave(object sender, EventArgs e)
		{
			Label label=(Label)sender;
			// Keeps the clicked image on the active item: with currentFunction "Sms", label
			// "menuSms" keeps 菜单栏点击.bmp and the others get 菜单栏隐藏.bmp.
			if(label.Name.Equals("menu" + currentFunction))
			{
				label.Image=new Bitmap(Application.StartupPath+"/image/菜单栏点击.bmp");
			}
			else
			{
				label.Image=new Bitmap(Application.StartupPath+"/image/菜单栏隐藏.bmp");
			}
		}
		/*隐藏所有菜单子窗口*/
		private void HideMenuControl()
		{
			// Every panel is hidden first; AutoLoadUControl then shows the one it wants.
			panel1.Hide();//我的工作台
			panel4.Hide();//客户管理
			panel5.Hide();//售后客户管理
			panel6.Hide();//营销提示管理
			panel7.Hide();//短信群发
			panel8.Hide();//售后服务管理
			panel9.Hide();//营销记录管理
			panel10.Hide();//邮件群发
		}
		//----------------------------------------
		//菜单单击--------两个调用的方法
		//当鼠标在菜单上单击时设置背景图片，在鼠标离开时自动显示背景图片
		private void ShowClickBackImage(object sender, EventArgs e)
		{
			// currentFunction holds the clicked label's Name without its menu prefix, the name
			// AutoLoadUControl switches on; MenuMouseLeave compares against it to keep the clicked image.
			currentFunction = ((Label)sender).Name.Replace("menu", "");
			//加载展示框界面
			AutoLoadUControl(currentFunction);
			// The member filter is set after the panel is loaded, so it is what later reloads of
			// the customer panel find unless something replaces it.
			if (currentFunction != null && currentFunction.Trim().Length > 0 && currentFunction.Equals("SeeCustomer"))
			{
				CFService.condition = @"会员编号=" + "'" + PubShare.Memberid + "'";
			}
		}

		//自动加载功能面板
		private void AutoLoadUControl(string curFunction)
		{
			// A non-empty XML message overrides the caption of menuSalerecord on every load.
			string s = PubShare.GetMessageFromXml("按钮界面183");
			if (s != null && s.Trim().Length > 0)
			{
				menuSalerecord.Text = s;
			}

			// Every label in both menu panels is reset to its plain background; the chosen case
			// then gives its own label 菜单2.bmp. wbGG2 is not a Label and is skipped.
			foreach (Control ctrl in panel12.Controls)
			{
				if (ctrl is Label)
				{
					((Label)ctrl).Image = new Bitmap(Application.StartupPath + "/image/ChuangKouBack3.bmp");
				}
			}

			foreach (Control ctrl in panel15.Controls)
			{
				if (ctrl is Label)
				{
					((Label)ctrl).Image = new Bitmap(Application.StartupPath + "/image/ChuangKouBack4.bmp");
				}
			}
			// Paging restarts at 1 on every switch, including the reload each resize triggers.
			WinControl.page = 1;
			HideMenuControl();

			// Each menu label name minus "menu" has a case here; any other string leaves all eight
			// panels hidden.
			switch (curFunction)
			{
				case "MySpace":
					{
						menuMySpace.Image = new Bitmap(Application.StartupPath + "/image/菜单2.bmp");
						//仅执行一次
						if (!menuMySpaceEnable)
						{
							// MainFormLoad already sets menuMySpaceEnable, so this block runs only
							// if that never happened; otherwise panel1 keeps the fixed size set in
							// MainFormLoad and MainFormSizeChanged and is not docked.
							panel1.Location = new System.Drawing.Point(192, 91);
							panel1.Size = new System.Drawing.Size(809, 600);
							panel1.BackColor = Color.WhiteSmoke;
							panel1.Dock = DockStyle.Fill;
							//进入“我的工作台”
							UCMySpace ctrl = new UCMySpace();
							ctrl.Dock = DockStyle.Fill;
							panel1.Controls.Add(ctrl);
							menuMySpaceEnable = true;
						}
						panel1.Show();
						break;
					}
				case "Customer":
					{
						//是通过“某类型客户一览”按钮进入查询界面
						if (!senderFunction.Equals("MyQuery1") && !senderFunction.Equals("MyQuery2"))
						{
							// The member filter is filled in only when no filter is set, so a
							// filter left by a dialog or a tree selection survives the switch.
							if (CFService.condition == null || !(CFService.condition.Trim().Length > 0))
							{
								CFService.condition = @"会员编号=" + "'" + PubShare.Memberid + "'";
							}
						}
						menuCustomer.Image = new Bitmap(Application.StartupPath + "/image/菜单2.bmp");//菜单图片

						// UCCustomer is created once; later visits only show panel4, so the
						// existing control is reused.
						if (!menuCustomerEnable)
						{
							UCCustomer ctrl = new UCCustomer();
							ctrl.Dock = DockStyle.Fill;

							panel4.Location = new System.Drawing.Point(192, 91);
							panel4.Size = new System.Drawing.Size(809, 600);
							panel4.BackColor = Color.WhiteSmoke;
							panel4.Dock = DockStyle.Fill;
							menuCustomerEnable = true;
							panel4.Controls.Add(ctrl);
						}
						panel4.Show();

						break;
					}
				case "SeeCustomer":
					{
						menuSeeCustomer.Image = new Bitmap(Application.StartupPath + "/image/菜单2.bmp");//菜单图片
						//仅执行一次
						if (!menuSeeCustomerEnable)
						{
							// Same once-only pattern as the cases above: create, dock, add, size
							// the panel, set the flag, then show.
							UCSeeCustomer ctrl = new UCSeeCustomer();
							ctrl.Dock = DockStyle.Fill;
							panel5.Controls.Add(ctrl);
							panel5.Location = new System.Drawing.Point(192, 91);
							panel5.Size = new System.Drawing.Size(809, 600);
							panel5.BackColor = Color.WhiteSmoke;
							panel5.Dock = DockStyle.Fill;
							menuSeeCustomerEnable = true;
						}
						panel5.Show();

						break;
					}
				case "Notice":
					{
						menuNotice.Image = new Bitmap(Application.StartupPath + "/image/菜单2.bmp");//菜单图片
						//仅执行一次
						if (!menuNoticeEnable)
						{
							UCNotice ctrl = new UCNotice();
							ctrl.Dock = DockStyle.Fill;
							panel6.Controls.Add(ctrl);


							panel6.Location = new System.Drawing.Point(192, 91);
							panel6.Size = new System.Drawing.Size(809, 600);
							panel6.BackColor = Color.WhiteSmoke;
							panel6.Dock = DockStyle.Fill;
							menuNoticeEnable = true;
						}
						panel6.Show();

						break;
					}
				case "Sms":
					{
						menuSms.Image = new Bitmap(Application.StartupPath + "/image/菜单2.bmp");//菜单图片
						//仅执行一次
						if (!menuSmsEnable)
						{
							UCSms ctrl = new UCSms();
							ctrl.Dock = DockStyle.Fill;
							panel7.Controls.Add(ctrl);

							panel7.Location = new System.Drawing.Point(192, 91);
							panel7.Size = new System.Drawing.Size(809, 600);
							panel7.BackColor = Color.WhiteSmoke;
							panel7.Dock = DockStyle.Fill;
							menuSmsEnable = true;
						}
						panel7.Show();

						break;
					}
				// The panel can still be shown here when menuWarranty has been hidden by
				// getCustomerTreeView.
				case "Warranty":
					{
						menuWarranty.Image = new Bitmap(Application.StartupPath + "/image/菜单2.bmp");//菜单图片
						//仅执行一次
						if (!menuWarrantyEnable)
						{
							UCWarranty ctrl = new UCWarranty();
							ctrl.Dock = DockStyle.Fill;
							panel8.Controls.Add(ctrl);

							panel8.Location = new System.Drawing.Point(192, 91);
							panel8.Size = new System.Drawing.Size(809, 600);
							panel8.BackColor = Color.WhiteSmoke;
							panel8.Dock = DockStyle.Fill;
							menuWarrantyEnable = true;
						}
						panel8.Show();

						break;
					}
				case "Salerecord":
					{
						menuSalerecord.Image = new Bitmap(Application.StartupPath + "/image/菜单2.bmp");//菜单图片
						//仅执行一次
						if (!menuSalerecordEnable)
						{
							UCSalerecord ctrl = new UCSalerecord();
							ctrl.Dock = DockStyle.Fill;
							panel9.Controls.Add(ctrl);

							panel9.Location = new System.Drawing.Point(192, 91);
							panel9.Size = new System.Drawing.Size(809, 600);
							panel9.BackColor = Color.WhiteSmoke;
							panel9.Dock = DockStyle.Fill;
							menuSalerecordEnable = true;
						}
						panel9.Show();

						break;
					}
				// Email is the last case; its panel10 gets the same fixed size and Fill docking as
				// the others.
				case "Email":
					{
						menuEmail.Image = new Bitmap(Application.StartupPath + "/image/菜单2.bmp");//菜单图片
						//仅执行一次
						if (!menuEmailEnable)
						{
							UCEmail ctrl = new UCEmail();
							ctrl.Dock = DockStyle.Fill;
							panel10.Controls.Add(ctrl);

							panel10.Location = new System.Drawing.Point(192, 91);
							panel10.Size = new System.Drawing.Size(809, 600);
							panel10.BackColor = Color.WhiteSmoke;
							panel10.Dock = DockStyle.Fill;
							menuEmailEnable = true;
						}
						panel10.Show();

						break;
					}
			}

		}

		//---------------------------
		//菜单的单击事件
		protected void MenuClick(object sender, EventArgs e)
		{
			// The select-all state of the customer panel is cleared before any menu switch.
			UCCustomer.selectAllState = 0;//清空选中框
			ShowClickBackImage(sender, e);
		}

		//-------------------
		//重刷主窗体上的所有客户面板，用于客户删除和移交时重刷页面
		private void ReflashControl(string fun)
		{
			// Only direct Panel children of the form are searched, one level deep; user controls
			// nested further down, or inside the GroupBox, are not reached.
			foreach (Control panel in this.Controls)
			{
				if (panel is Panel)
				{
					foreach (Control control in ((Panel)panel).Controls)
					{
						if (control is UserControl)
						{
							string name = control.GetType().Name;
							UserControl ctrl = (UserControl)control;
							//重刷页面
							ctrl.Visible = true;
						}
					}
				}
			}
		}

		//----------
		//功能按钮执行功能-客户刷新，客户移交，执行本窗体所有功能
		protected void BtnClick(object sender, EventArgs e)
		{
			// LinkLabel derives from Label, so the cast holds for every top button; the Name both
			// selects the case and is kept in senderFunction for AutoLoadUControl.
			senderFunction = ((Label)sender).Name;

			switch (senderFunction)
			{
				case "RegCustomer"://客户登记
					RegCustomer.Image = new Bitmap(Application.StartupPath + "/image/按钮51.bmp");//设置图片

					FormEditCF fItem=new FormEditCF();
					// act is a static field, set after construction but before ShowDialog, so the
					// form sees "add" when it is shown.
					FormEditCF.act= "add";
					if (fItem.ShowDialog() == DialogResult.OK)
					{
						//重刷页面----成功则显示成功管理界面
						currentFunction = "Customer";
					}
					// AutoLoadUControl runs on either result; on Cancel it reloads whatever
					// currentFunction already was.
					fItem = null;

					//加载展示框界面
					AutoLoadUControl(currentFunction);
					break;
				case "QQonline"://QQ在线客户
					CFService cfService = new CFService();
					//臨時更新客戶記錄的狀態------開始
					CFEntity cfEntity=new CFEntity();
					// Before the dialog opens, every record whose number column in the condition
					// is non-empty is updated with Qqstat "L".
					cfEntity.Qqstat="L";//有效

					string strCondition = @"isnull(q.[qq号码],'') <> ''";
					cfService.updateQQStat(cfEntity, strCondition);
					cfEntity = null;
					cfService = null;
					//-------結束
					FormQQ fQQ=new FormQQ();
					
					if(fQQ.ShowDialog()==DialogResult.OK)
					{
						// On OK the customer panel is filtered to the member's records with
						// 状态='评估类' and a 跟踪记录 matching the LIKE pattern, then loaded.
						CFService.condition = @"会员编号=" + "'" + PubShare.Memberid + "' and 状态='评估类'" + " and 跟踪记录 like '%QQ%'";
						
						currentFunction = "Customer";
						
						//加载展示框界面
						AutoLoadUControl(currentFunction);
					}
					fQQ = null;
					break;
				case "SearchCustomer"://客户搜索
					// Same flow as RegCustomer: OK switches to the customer panel, and the current
					// panel reloads either way.
					SearchCustomer.Image = new Bitmap(Application.StartupPath + "/image/按钮41.bmp");
					FormGradeSearch formGradeSearch=new FormGradeSearch();
					if (formGradeSearch.ShowDialog() == DialogResult.OK)
					{
						//重刷页面----成功则显示成功管理界面
						currentFunction = "Customer";
					}
					formGradeSearch = null;
					//加载展示框界面
					AutoLoadUControl(currentFunction);
					break;
				case "SeeCustomer"://查询售后客户
					SeeCustomer.Image = new Bitmap(Application.StartupPath + "/image/按钮31.bmp");
						// The dialog result is ignored and no panel is reloaded afterwards.
						FormSeeCustomer formSeeCustomer=new FormSeeCustomer();
						formSeeCustomer.ShowDialog();

					break;
				case "PlanAlert"://营销提示
					PlanAlert.Image = new Bitmap(Application.StartupPath + "/image/按钮2.bmp");
						FormNotice formNotice=new FormNotice();
						formNotice.ShowDialog();
						formNotice = null;
					break;
				case "SmsSend"://短信群发
					SmsSend.Image = new Bitmap(Application.StartupPath + "/image/按钮8.bmp");
						FormSms formSms=new FormSms();
						formSms.ShowDialog();
						formSms = null;
					break;
				case "EmailSend"://邮件群发
					EmailSend.Image = new Bitmap(Application.StartupPath + "/image/按钮9.bmp");
						FormEmail formEmail=new FormEmail();
						formEmail.ShowDialog();
						formEmail = null;
					break;
				case "AddWarranty"://录入售后服务，修改为营销记录录入
					AddWarranty.Image = new Bitmap(Application.StartupPath + "/image/按钮71.bmp");
						// The static flag is set before the form is built, so FormSalerecord opens
						// in add mode.
						SalerecordService.flag = "添加";//判断是添加还是修改
						FormSalerecord formSalerecord=new FormSalerecord();
						formSalerecord.ShowDialog();
						formSalerecord = null;
					break;
				case "Explorer"://资源管理器
					Explorer.Image = new Bitmap(Application.StartupPath + "/image/按钮8.bmp");
						FormExplorer formExplorer=new FormExplorer();
						formExplorer.ShowDialog();
						formExplorer = null;
					break;
				case "DataBak"://数据备份
					DataBak.Image = new Bitmap(Application.StartupPath + "/image/按钮3.bmp");
						// The mode reaches FormSysParam through the static showflag, so it must be
						// set before the form is created; the next two cases do the same.
						FormSysParam.showflag="备份";
						FormSysParam formSysParam1=new FormSysParam();
						formSysParam1.ShowDialog();
						formSysParam1 = null;
					break;
				case "ContentSet"://内容设置
					ContentSet.Image = new Bitmap(Application.StartupPath + "/image/按钮4.bmp");
						FormSysParam.showflag = "内容";
						FormSysParam formSysParam2 = new FormSysParam();
						formSysParam2.ShowDialog();
						formSysParam2 = null;
					break;
				case "MenuSet"://菜单设置
					MenuSet.Image = new Bitmap(Application.StartupPath + "/image/按钮10.bmp");
						FormSysParam.showflag = "菜单";
						FormSysParam formSysParam3 = new FormSysParam();
						//更新左侧菜单
						if (formSysParam3.ShowDialog() == DialogResult.OK)
						{
							// The tree is rebuilt only on OK, since that dialog can change which
							// categories it shows.
							getCustomerTreeView();
						}
						formSysParam3 = null;
					break;
			}
		}

		//--------------------
		//窗口的大小自动适应以满足最后1024*768分辨率下运行界面不变形
		protected void MainFormSizeChanged(object sender, EventArgs e)
		{
			//窗口由最小化状态恢复到标准大小
			if (window_state != "最小化" && WindowState==FormWindowState.Normal)
			{
				// Restoring from maximized to Normal forces 1009 x 745; restoring from minimized
				// finds "最小化" and keeps the size.
				window_state = "";
				this.Width = 1009;
				this.Height = 745;
			}
			if (WindowState == FormWindowState.Maximized)//窗口最大化
			{
				window_state = "";
			}
			if (WindowState == FormWindowState.Minimized)//窗口最小化
			{
				window_state = "最小化";
			}
			//分辨率=1024*768
			panel1.Width = this.Width-groupBoxMenu.Width-10;
			// At 1009 x 745 with panel1.Top 91 and a 17-pixel status label, panel1 becomes 1009 −
			// 192 − 10 = 807 wide and 745 − 91 − 17 − 32 = 605 high.
			panel1.Height = this.Height - panel1.Top-toolStripStatusLabel1.Height-32;
			
			//加载展示框界面
			AutoLoadUControl(currentFunction);
		}
		//--------------------------
		protected void Timer1Tick(object sender, EventArgs e)
		{
			//系统启动即进行营销提示
			if(isAlarm)
			{
				// System data is loaded before AlarmCount is read.
				SysService.InitSystemData();
				if(SysService.AlarmCount()>0)
				{
					FormAlarm formAlarm=new FormAlarm();
					// Show, not ShowDialog, so the alert window does not block the main form.
					formAlarm.Show();
				}
				// Cleared so the alert check can run only once per start.
				isAlarm = false;
			}
			// Disabling on the first tick means the SMS sending, settings read and ShowGG below
			// also run only once per start.
			timer1.Enabled = false;

			//短信发送
			SysService.SearchAndSendSms();

			//获取用户当前设置项
			SysService.GetUserSetupParam();

            //显示广告
            ShowGG();
		}

        //显示广告
		private void ShowGG()
		{
            //宣传文字设置
            if (Authorizate.Authorizate_CopyRight.Equals("商品企业"))
            {
			    //动态显示广告信息
			    string uri = System.Configuration.ConfigurationSettings.AppSettings["广告网址"].ToString();
			    // A random five-character query value is appended, so each request uses a distinct
			    // URL.
			    string uri1 = string.Format("{0}/khsysgg1.htm?i={1}", uri, CCommon.CreateRandomCode(5));
			    string backValue = WebHttpOperator.WebClientForDownload(uri1);
			    // The page is shown only when the downloaded text contains the doctype prefix,
			    // compared in lower case; a null download leaves the browser hidden.
			    if (backValue != null && backValue.ToLower().IndexOf("<!doctype html public".ToLower()) >= 0)
			    {
				    wbGG1.Navigate(uri1);
				    // The browser is stretched to 30 pixels short of panel2's right edge, measured
				    // from its own left.
				    wbGG1.Width = panel2.Width - wbGG1.Left - 30;
                    wbGG1.Visible = true;
			    }

			    uri1 = string.Format("{0}/khsysgg2.htm?i={1}", uri, CCommon.CreateRandomCode(5));
			    string backValue2 = WebHttpOperator.WebClientForDownload(uri1);
			    if (backValue2 != null && backValue2.ToLower().IndexOf("<!doctype html public".ToLower()) >= 0)
			    {
				    wbGG2.Navigate(uri1);
				    wbGG2.Visible = true;
			    }

                // Cleared before the download, so old text does not remain when the new text is
                // missing or malformed.
                toolStripStatusLabel3.Text = "";
			    uri1 = string.Format("{0}/toolgg.txt?i={1}", uri, CCommon.CreateRandomCode(5));
			    string backValue3 = WebHttpOperator.WebClientForDownload(uri1);
			    // Text shorter than 10 characters is ignored and the label stays empty.
			    if (backValue3 != null && backValue3.Length >= 10)
			    {
				    // The label is set only when the text holds 联系人: before 广告网址:. For
				    // "..联系人:ABC广告网址:XYZ" the label shows ABC and GG3Url becomes XYZ.
				    int contactAt = backValue3.IndexOf("联系人:");
				    int siteAt = backValue3.IndexOf("广告网址:");
				    if (contactAt >= 0 && siteAt > contactAt)
				    {
					    toolStripStatusLabel3.Text = backValue3.Substring(contactAt, siteAt - contactAt).Replace("联系人:", "");
				    }
				    // GG3Url takes everything after the first "广告网址:" to the end of the text, and
				    // is set even when "联系人:" is missing.
				    if (backValue3 != null && backValue3.ToLower().IndexOf("广告网址:".ToLower()) >= 0)
				    {
					    GG3Url = backValue3.Substring(backValue3.IndexOf("广告网址:"), backValue3.Length - backValue3.IndexOf("广告网址:")).Replace("广告网址:", "");
				    }
			    }
            }
		}
		//-------------------------
		//加载客户类别树结构
		private void getCustomerTreeView()
		{
			//提前清空空间内容
			tvCustomer.Nodes.Clear();

			// Clear at the start means the Nodes[i] indexing below matches the row just added.
			string sql = "";
			string categoryText = "";
			//查询要显示的树列表
			SysParamService sysParamService = new SysParamService();
			sql = "select * from [系统列表信息] where 控件名称='客户分类显示'";
			// Rows for '客户分类显示' decide the layout: none hides the tree and moves the menus up, any
			// makes it visible and fills it.
			DataTable dtTree = sysParamService.GetSysList(sql);
			//查询是否按意向度排序
			if(dtTree == null || dtTree.Rows.Count <= 0)
			{
				//是否加载过此项
				if(tvCustomer.Visible == true)
				{
					int curHeight = 0;
				    //重新加载窗体
					if (tvCustomer.Visible == true)
					{
						// panel12 shrinks only while the tree is still visible, so repeated calls
						// do not shrink it twice; from 355 it becomes 355 − 243 − 7 = 105.
						panel12.Height = panel12.Height - tvCustomer.Height - 7;
					}

					// With "启用" menuWarranty is hidden and five labels are stacked from panel15's
					// top in steps of menuSeeCustomer.Height (41: 0, 41, 82, 123, 164); otherwise
					// menuWarranty takes the top slot and six are stacked.
					if(WarrantyEnable.Equals("启用"))
					{
						curHeight = menuSeeCustomer.Height;
						
						menuWarranty.Visible = false;
						menuSeeCustomer.Location = new System.Drawing.Point(15, panel15.Location.Y);
						menuSalerecord.Location = new System.Drawing.Point(15, panel15.Location.Y + menuSeeCustomer.Height);
						menuNotice.Location = new System.Drawing.Point(15, panel15.Location.Y + menuSeeCustomer.Height*2);
						menuEmail.Location = new System.Drawing.Point(15, panel15.Location.Y + menuSeeCustomer.Height*3);
						menuSms.Location=new System.Drawing.Point(15, panel15.Location.Y+menuSeeCustomer.Height*4);
					}
					else
					{
						menuWarranty.Location=new System.Drawing.Point(15,panel15.Location.Y);
                        menuSeeCustomer.Location = new System.Drawing.Point(15, panel15.Location.Y + menuSeeCustomer.Height);
                        menuSalerecord.Location = new System.Drawing.Point(15, panel15.Location.Y + menuSeeCustomer.Height*2);
                        menuNotice.Location = new System.Drawing.Point(15, panel15.Location.Y + menuSeeCustomer.Height * 3);
                        menuEmail.Location = new System.Drawing.Point(15, panel15.Location.Y + menuSeeCustomer.Height*4);
                        menuSms.Location=new System.Drawing.Point(15, panel15.Location.Y+menuSeeCustomer.Height*5);
					}

					tvCustomer.Visible = false;
				}
			}
			else
			{
				if(dtTree != null && dtTree.Rows.Count > 0)
				{
					int curHeight = 0;
					//是否加载过此项
					if(!tvCustomer.Visible)
					{
						//重新加载窗体
						panel12.Height = panel12.Height + 243;
					}

					if(WarrantyEnable.Equals("启用"))
					{
						curHeight = menuSeeCustomer.Height;
						
						menuWarranty.Visible = false;
						menuSeeCustomer.Location = new System.Drawing.Point(15, panel15.Location.Y);
                        menuSalerecord.Location = new System.Drawing.Point(15, panel15.Location.Y + menuSeeCustomer.Height);
                        menuNotice.Location = new System.Drawing.Point(15, panel15.Location.Y + menuSeeCustomer.Height * 2);
                        menuEmail.Location = new System.Drawing.Point(15, panel15.Location.Y + menuSeeCustomer.Height * 3);
                        menuSms.Location = new System.Drawing.Point(15, panel15.Location.Y + menuSeeCustomer.Height * 4);
					}
					else
					{
						menuWarranty.Location=new System.Drawing.Point(15,panel15.Location.Y);
                        menuSeeCustomer.Location = new System.Drawing.Point(15, panel15.Location.Y + menuSeeCustomer.Height);
                        menuSalerecord.Location = new System.Drawing.Point(15, panel15.Location.Y + menuSeeCustomer.Height * 2);
                        menuNotice.Location = new System.Drawing.Point(15, panel15.Location.Y + menuSeeCustomer.Height * 3);
                        menuEmail.Location = new System.Drawing.Point(15, panel15.Location.Y + menuSeeCustomer.Height * 4);
                        menuSms.Location = new System.Drawing.Point(15, panel15.Location.Y + menuSeeCustomer.Height * 5);
					}

					tvCustomer.Visible = true;
				}
				//查询使用哪种列表显示
				sql = "select * from [系统列表信息] where 控件名称='客户类别列表'";
				// Rows[0] of the '客户类别列表' result is read, so a non-null table needs at least one
				// row; "是" builds a two-level tree, "否" a flat list, and any other value leaves
				// the tree empty.
				DataTable dtList = sysParamService.GetSysList(sql);
				if(dtList != null && dtList.Rows[0]["是否使用"].ToString().Equals("是"))//显示客户类别列表
				{
					if(dtTree != null)
					{
						for(int i = 0; i < dtTree.Rows.Count; i++)
						{
							// Brackets are removed and the text is split at commas: "[A],[B]"
							// becomes "A,B" and then {"A", "B"}.
							categoryText = dtTree.Rows[i]["客户类别"].ToString().Replace("[", "").Replace("]", "");
							string type = dtTree.Rows[i]["客户类别"].ToString();
							string[] list = categoryText.Split(',');
							string v = dtTree.Rows[i]["客户类别父类"].ToString();

							TreeNode treeRoot = new TreeNode();
							treeRoot.ImageIndex = 0;
							// A child's Name is the parent's column and its Text the value;
							// TvCustomerAfterSelect turns them into the filter.
							treeRoot.Name = type;
							treeRoot.Text = v;
							tvCustomer.Nodes.Add(treeRoot);
							for(int j = 0; j < list.Length; j++)
							{
								TreeNode treeSub = new TreeNode();
								treeSub.ImageIndex = 1;
								treeSub.Name = v;
								treeSub.Text = list[j];
								// Children go under Nodes[i], the root added for this row, since
								// the tree was cleared and one root is added per row.
								tvCustomer.Nodes[i].Nodes.Add(treeSub);
								treeSub = null;
							}
							treeRoot = null;
						}
					}
				}
				else if(dtList != null && dtList.Rows[0]["是否使用"].ToString().Equals("否"))//显示客户分类列表
				{
					if(dtTree != null)
					{
						for(int i = 0; i < dtTree.Rows.Count; i++)
						{
							categoryText = dtTree.Rows[i]["客户类别"].ToString();
							categoryText = categoryText.Replace("[", "").Replace("]", "");
							string type = dtTree.Rows[i]["客户类别"].ToString();
							string[] list = categoryText.Split(',');
							for(int j = 0; j < list.Length; j++)
							{
								TreeNode treeSub = new TreeNode();
								treeSub.ImageIndex = 0;
								// In the flat list each node's Name is the raw 客户类别 text, brackets
								// included, and TvCustomerAfterSelect uses it as the column name.
								treeSub.Name = type;
								treeSub.Text = list[j];
								tvCustomer.Nodes.Add(treeSub);
								treeSub = null;
							}
						}
					}
				}
				tvCustomer.ExpandAll();
			}
		}
		//-----------------
		//客户层叠树链接
		protected void TvCustomerAfterSelect(object sender, TreeViewEventArgs e)
		{
			SysParamService sysParamService = new SysParamService();
			string sql = "select * from [系统列表信息] where 控件名称='客户分类点击响应'";
			DataTable dt = sysParamService.GetSysList(sql);
			// Navigation needs a prior click (tvCustomerEnabled), so selections made while the
			// tree is rebuilt do nothing until then; with "是" only child nodes filter, with "否"
			// any node does.
			if(tvCustomerEnabled && dt != null && ((dt.Rows[0]["是否使用"].ToString().Equals("是") && tvCustomer.SelectedNode.Parent != null) || dt.Rows[0]["是否使用"].ToString().Equals("否")))
			{
				string columnName = tvCustomer.SelectedNode.Name;
				string nodeText = tvCustomer.SelectedNode.Text;
				// Single quotes in the text are doubled: a node named 地区 with text O'B gives "[地区]
				// = 'O''B'".
				CFService.condition = string.Format(@"[{0}] = '{1}'", columnName, nodeText.Replace("'", "''"));
				// "QQResource" is not one of the MyQuery names, and the condition is already set,
				// so the Customer case keeps this filter.
				senderFunction = "QQResource";

				//跳转到Customer功能面板
				currentFunction = "Customer";
				AutoLoadUControl(currentFunction);
			}
		}
		//-----------------
		//客户类别树结构单击事件
		private void TvCustomerClick(object sender, EventArgs e)
		{
			// Set on the first click and never cleared, so later selections of any kind navigate.
			tvCustomerEnabled = true;
		}
		//-------------------
		//菜单单击事件，从无售后管理界面到有售后管理界面
		private void Label1Click(object sender, EventArgs e)
		{
			int x = 0;
			int y = 0;

			// Each label takes the position of the one above it and the top one takes menuSms's
			// saved position, so the stack moves up one slot and the top item wraps to the bottom.
			if(WarrantyEnable.Equals("启用"))
			{
				x = menuSms.Location.X;
				y = menuSms.Location.Y;

				menuSms.Location=new Point(menuEmail.Location.X, menuEmail.Location.Y);//短信群发
				menuEmail.Location=new Point(menuNotice.Location.X, menuNotice.Location.Y);//邮件群发
				menuNotice.Location=new Point(menuSalerecord.Location.X, menuSalerecord.Location.Y);//回访提醒
				menuSalerecord.Location=new Point(menuSeeCustomer.Location.X, menuSeeCustomer.Location.Y);//营销记录
				menuSeeCustomer.Location=new Point(x,y);//查询售后客户
			}
			else
			{
				x = menuSms.Location.X;
				y = menuSms.Location.Y;

				menuSms.Location=new Point(menuEmail.Location.X, menuEmail.Location.Y);
				menuEmail.Location=new Point(menuNotice.Location.X, menuNotice.Location.Y);
				menuNotice.Location=new Point(menuSalerecord.Location.X, menuSalerecord.Location.Y);
				menuSalerecord.Location=new Point(menuSeeCustomer.Location.X, menuSeeCustomer.Location.Y);
				menuSeeCustomer.Location=new Point(menuWarranty.Location.X, menuWarranty.Location.Y);
				menuWarranty.Location=new Point(x,y);
			}
		}
		//---------------
		//菜单单击事件，从有售后管理界面到无售后管理界面
		private void Label2Click(object sender, EventArgs e)
		{
			int x = 0;
			int y = 0;

			// The reverse of Label1Click: each label moves down one slot and the bottom position
			// wraps to the top.
			if(WarrantyEnable.Equals("启用"))
			{
				x = menuSeeCustomer.Location.X;
				y = menuSeeCustomer.Location.Y;

				menuSeeCustomer.Location=new Point(menuSalerecord.Location.X, menuSalerecord.Location.Y);
				menuSalerecord.Location=new Point(menuNotice.Location.X, menuNotice.Location.Y);
				menuNotice.Location=new Point(menuEmail.Location.X, menuEmail.Location.Y);
				menuEmail.Location=new Point(menuSms.Location.X, menuSms.Location.Y);
				menuSms.Location=new Point(x,y);
			}
			else
			{
				x = menuWarranty.Location.X;
				y = menuWarranty.Location.Y;

				menuWarranty.Location=new Point(menuSeeCustomer.Location.X, menuSeeCustomer.Location.Y);
				menuSeeCustomer.Location=new Point(menuSalerecord.Location.X, menuSalerecord.Location.Y);
				menuSalerecord.Location=new Point(menuNotice.Location.X, menuNotice.Location.Y);
				menuNotice.Location=new Point(menuEmail.Location.X, menuEmail.Location.Y);
				menuEmail.Location=new Point(menuSms.Location.X, menuSms.Location.Y);
				menuSms.Location=new Point(x,y);
			}
		}
		//----------------
		//下面指鼠标放在图片（菜单）上变色逻辑
		private void RegCustomerMouseLeave(object sender, EventArgs e)
		{
			// Each top button swaps to a highlighted image and blue text on hover and back to its
			// plain image and gray text on leave; every pair below follows this pattern.
			RegCustomer.Image = new Bitmap(Application.StartupPath + "/image/按钮1.bmp");
			RegCustomer.ForeColor = Color.Gray;
		}
		
		private void RegCustomerMouseMove(object sender, MouseEventArgs	e)
		{
			RegCustomer.ForeColor = Color.Blue;
			RegCustomer.Image = new Bitmap(Application.StartupPath + "/image/按钮11.bmp");
		}
		
		private void QQonlineMouseLeave(object sender, EventArgs e)
		{
			QQonline.ForeColor = Color.Gray;
			QQonline.Image = new Bitmap(Application.StartupPath + "/image/按钮232.bmp");
		}
		
		private void QQonlineMouseMove(object sender, MouseEventArgs e)
		{
			QQonline.ForeColor = Color.Blue;
			QQonline.Image = new Bitmap(Application.StartupPath + "/image/按钮2121.bmp");
		}
		
		private void SearchCustomerMouseLeave(object sender, EventArgs e)
		{
			SearchCustomer.ForeColor = System.Drawing.Color.Gray;
			SearchCustomer.Image = new Bitmap(Application.StartupPath + "/image/按钮23.bmp");
		}
		
		private void SearchCustomerMouseMove(object sender, MouseEventArgs e)
		{
			SearchCustomer.ForeColor = System.Drawing.Color.Blue;
			SearchCustomer.Image = new Bitmap(Application.StartupPath + "/image/按钮2321.bmp");
		}
		
		private void SeeCustomerMouseLeave(object sender, EventArgs e)
		{
			SeeCustomer.ForeColor = Color.Gray;
			SeeCustomer.Image = new Bitmap(Application.StartupPath + "/image/按钮26.bmp");
		}
		
		private void SeeCustomerMouseMove(object sender, MouseEventArgs e)
		{
			SeeCustomer.ForeColor = Color.Blue;
			SeeCustomer.Image = new Bitmap(Application.StartupPath + "/image/按钮261.bmp");
		}
		
		private void PlanAlertMouseLeave(object sender, EventArgs e)
		{
			PlanAlert.ForeColor = Color.Gray;
			PlanAlert.Image = new Bitmap(Application.StartupPath + "/image/按钮29.bmp");
		}
		
		private void PlanAlertMouseMove(object sender, MouseEventArgs e)
		{
			PlanAlert.ForeColor = Color.Blue;
			PlanAlert.Image = new Bitmap(Application.StartupPath + "/image/按钮2822.bmp");
		}
		
		private void SmsSendMouseLeave(object sender, EventArgs e)
		{
			SmsSend.ForeColor = Color.Gray;
			SmsSend.Image = new Bitmap(Application.StartupPath + "/image/按钮212.bmp");
		}
		
		private void SmsSendMouseMove(object sender, MouseEventArgs e)
		{
			SmsSend.ForeColor = Color.Blue;
			SmsSend.Image = new Bitmap(Application.StartupPath + "/image/按钮1211.bmp");
		}
		
		private void EmailSendMouseLeave(object sender, EventArgs e)
		{
			EmailSend.ForeColor = Color.Gray;
			EmailSend.Image = new Bitmap(Application.StartupPath + "/image/按钮211.bmp");
		}
		
		private void EmailSendMouseMove(object sender, MouseEventArgs e)
		{
			EmailSend.ForeColor = Color.Blue;
			EmailSend.Image = new Bitmap(Application.StartupPath + "/image/按钮11111.bmp");
		}
		
		private void AddWarrantyMouseLeave(object sender, EventArgs e)
		{
			AddWarranty.ForeColor = Color.Gray;
			AddWarranty.Image = new Bitmap(Application.StartupPath + "/image/按钮21.bmp");
		}
		
		private void AddWarrantyMouseMove(object sender, MouseEventArgs e)
		{
			AddWarranty.ForeColor = Color.Blue;
			AddWarranty.Image = new Bitmap(Application.StartupPath + "/image/按钮212.bmp");
		}
		
		private void ExplorerMouseLeave(object sender, EventArgs e)
		{
			Explorer.ForeColor = System.Drawing.Color.Gray;
			Explorer.Image = new Bitmap(Application.StartupPath + "/image/按钮27.bmp");
		}
		
		private void ExplorerMouseMove(object sender, MouseEventArgs e)
		{
			Explorer.ForeColor = System.Drawing.Color.Blue;
			Explorer.Image = new Bitmap(Application.StartupPath + "/image/按钮272.bmp");
		}
		
		private void DataBakMouseLeave(object sender, EventArgs e)
		{
			DataBak.ForeColor = System.Drawing.Color.Gray;
			DataBak.Image = new Bitmap(Application.StartupPath + "/image/按钮244.bmp");
		}
		
		private void DataBakMouseMove(object sender, MouseEventArgs e)
		{
			DataBak.ForeColor = System.Drawing.Color.Blue;
			DataBak.Image = new Bitmap(Application.StartupPath + "/image/按钮243.bmp");
		}

		private void ContentSetMouseLeave(object sender, EventArgs e)
		{
			ContentSet.ForeColor = System.Drawing.Color.Gray;
			ContentSet.Image = new Bitmap(Application.StartupPath + "/image/按钮234.bmp");
		}
		
		private void ContentSetMouseMove(object sender, MouseEventArgs e)
		{
			ContentSet.ForeColor = System.Drawing.Color.Blue;
			ContentSet.Image = new Bitmap(Application.StartupPath + "/image/按钮235.bmp");
		}
		
		private void MenuSetMouseLeave(object sender, EventArgs e)
		{
			MenuSet.ForeColor = System.Drawing.Color.Gray;
			MenuSet.Image = new Bitmap(Application.StartupPath + "/image/按钮2101.bmp");
		}
		
		private void MenuSetMouseMove(object sender, MouseEventArgs e)
		{
			MenuSet.ForeColor = System.Drawing.Color.Blue;
			MenuSet.Image = new Bitmap(Application.StartupPath + "/image/按钮2102.bmp");
		}

		//-----------------
		//宣传文字链接指向的网页
		private void ToolStripStatusLabel2Click(object sender, EventArgs e)
		{
			// Opens the fixed site address through PubShare.openUrl.
			PubShare.openUrl("http://www.telmebex.net");
		}
        //广告标签
        private void ToolStripStatusLabel3Click(object sender, EventArgs e)
        {
            // An empty or one-character address is ignored, so the label does nothing until ShowGG
            // has filled GG3Url.
            if (GG3Url.Length > 1)
            {
                PubShare.openUrl(GG3Url);
            }
        }
	}
}
