using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.User;
using Com.TELMEBEX.Forms;
using Com.TELMEBEX.Forms.SeeCustomer;
using Com.TELMEBEX.Forms.SysParam;
using Xunit;
using static Com.TELMEBEX.Tests.Fresh;

namespace Com.TELMEBEX.Tests
{
    /// <summary>
    /// Each test drives the real forms through their event handlers, found by reflection, against a
    /// fresh database.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Non-public members must be included, because the handlers and designer fields are
        /// private.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// The sender is null unless the handler reads it, as MenuClick does. The int from
        /// Fresh.ClosingMessageBoxes is what the tests compare with 0 or 1.
        /// </summary>
        static int Click(object o, string handler, object sender = null)
        {
            MethodInfo m = o.GetType().GetMethod(handler, Any);
            return Fresh.ClosingMessageBoxes(() => m.Invoke(o, new object[] { sender, EventArgs.Empty }));
        }

        /// <summary>
        /// Takes pairs of field name and value. An odd count throws IndexOutOfRangeException on the
        /// last fieldValues[i + 1].
        /// </summary>
        static void Fill(object form, params string[] fieldValues)
        {
            for (int i = 0; i < fieldValues.Length; i += 2) Field<TextBox>(form, fieldValues[i]).Text = fieldValues[i + 1];
        }

        [Fact]
        public void FirstRunRegistersTheUserThenLogsInOnlyWithTheRightPassword()
        {
            // Starts with no registered user, so IsRegistUser is false until FormDemoReg saves.
            Fresh.Database();
            // "Test" edition: the licence code is refused, since no licence server answers
            FormReg licence = new FormReg();
            Fill(licence, "txtAuthorizeCode", "ABC-123", "txtUserName", "admin", "txtUserPass", "secret", "txtUserPass2", "secret");
            Assert.Equal(1, Click(licence, "BtnOKClick"));
            Assert.NotEqual(DialogResult.OK, licence.DialogResult);
            Assert.False(new UserService().IsRegistUser());

            FormDemoReg reg = new FormDemoReg();
            // A confirmation that differs from the password is refused before anything is saved.
            Fill(reg, "txtUserName", "admin", "txtUserPass", "secret", "txtUserPass2", "other");
            Assert.Equal(1, Click(reg, "BtnOKClick"));
            Assert.False(new UserService().IsRegistUser());
            Fill(reg, "txtUserPass2", "secret", "txtNick", "管理员", "txtJob", "经理", "txtEmail", "admin@example.com");
            Assert.Equal(1, Click(reg, "BtnOKClick"));
            Assert.Equal(DialogResult.OK, reg.DialogResult);
            // GetUserInfo reads the user named by PubShare.UserName, so this must be set first.
            PubShare.UserName = "admin";
            UserEntity row = new UserService().GetUserInfo();
            // The stored password is not the typed "secret" but the value the registration keeps
            // in its place.
            Assert.Equal(new[] { "admin", "管理员", "经理", "admin@example.com", "5EBE2294ECD0E0F08EAB7690D2A6EE69" },
                new[] { row.UserName, row.Nick, row.Job, row.Email, row.UserPass });

            FormLogin login = new FormLogin();
            Fill(login, "txtUserName", "admin", "txtUserPass", "wrong");
            // A wrong password shows one message and opens no main window; the right one at 62
            // shows none.
            Assert.Equal(1, Click(login, "BtnLoginClick"));
            Assert.Empty(Application.OpenForms.OfType<MainForm>());
            Fill(login, "txtUserPass", "secret");
            Assert.Equal(0, Click(login, "BtnLoginClick"));
            MainForm main = Application.OpenForms.OfType<MainForm>().Single();
            Assert.Equal("欢迎您：admin", Field<Label>(main, "lblLogin").Text);
            // every left-menu and toolbar label lies inside the window, above the status strip, where it can be clicked
            Application.DoEvents();
            // The height stops at the status strip's top, so a label hidden under the strip fails.
            Rectangle inside = new Rectangle(0, 0, main.ClientSize.Width, Field<StatusStrip>(main, "statusStrip1").Top);
            // && binds tighter than ||, so every LinkLabel is checked but a plain Label only if
            // its name starts with "menu". LinkLabel derives from Label, which makes the cast
            // below valid.
            foreach (FieldInfo f in typeof(MainForm).GetFields(Any).Where(f => f.FieldType == typeof(LinkLabel) || f.FieldType == typeof(Label) && f.Name.StartsWith("menu")))
            {
                Label label = (Label)f.GetValue(main);
                Assert.True(inside.Contains(main.RectangleToClient(label.RectangleToScreen(label.ClientRectangle))), label.Text);
            }
            // so do 查询 and 删除选定 of the visits panel, with no other control over them and their captions drawn
            Click(main, "MenuClick", Field<Label>(main, "menuSeeCustomer"));
            Application.DoEvents();
            UCSeeCustomer visits = Field<Panel>(main, "panel5").Controls.OfType<UCSeeCustomer>().Single();
            foreach (Control control in new[] { Field<Control>(visits, "btnSearch"), Field<Control>(visits, "lllDeleteSome") })
            {
                Assert.True(inside.Contains(main.RectangleToClient(control.RectangleToScreen(control.ClientRectangle))), control.Text);
                Point centre = control.PointToScreen(new Point(control.Width / 2, control.Height / 2));
                Control top = main;
                // Walks down to the deepest visible child under the centre. A sibling covering the
                // control would end the walk instead and fail the Assert.Same.
                for (Control next; (next = top.GetChildAtPoint(top.PointToClient(centre), GetChildAtPointSkip.Invisible)) != null; ) top = next;
                Assert.Same(control, top);
                using (Bitmap drawn = new Bitmap(control.Width, control.Height))
                {
                    control.DrawToBitmap(drawn, control.ClientRectangle);
                    // Index i maps to pixel (i % width, i / width). The caption counts as drawn if
                    // any pixel differs from the top-left one.
                    Assert.True(Enumerable.Range(0, drawn.Width * drawn.Height).Any(i => drawn.GetPixel(i % drawn.Width, i / drawn.Width) != drawn.GetPixel(0, 0)), control.Text);
                }
            }
            FormLogin again = new FormLogin();
            Assert.Equal("admin", Field<TextBox>(again, "txtUserName").Text);
            // only the user name is remembered: the password is neither filled in nor kept in UserConfig.xml
            Assert.Equal("", Field<TextBox>(again, "txtUserPass").Text);
            // The config file must not hold the Base64 form of the password either.
            Assert.DoesNotContain(Base64.EncodeBase64("secret"), File.ReadAllText(Path.Combine(Application.StartupPath, "UserConfig.xml")));
            main.Close();
            Application.DoEvents();
        }

        [Fact]
        public void MainWindowBuildsTheCategoryTreeFiltersByItAndSwitchesEveryPanel()
        {
            Fresh.Database();
            using (MainForm main = new MainForm())
            {
                MethodInfo tree = typeof(MainForm).GetMethod("getCustomerTreeView", Any);
                tree.Invoke(main, null);
                // The second call must rebuild the tree, not append: Single() fails on a
                // duplicated root.
                tree.Invoke(main, null);
                TreeNode root = Field<TreeView>(main, "tvCustomer").Nodes.Cast<TreeNode>().Single();
                Assert.Equal("客户类型", root.Text);
                Assert.Equal(new[] { "VIP客户", "普通客户", "潜在客户" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));

                Click(main, "TvCustomerClick");
                root.TreeView.SelectedNode = root.Nodes[1];
                typeof(MainForm).GetMethod("TvCustomerAfterSelect", Any).Invoke(main, new object[] { root.TreeView, new TreeViewEventArgs(root.Nodes[1]) });
                // The node's text becomes a quoted SQL condition, which GetCFList at 118 must
                // accept.
                Assert.Equal("[客户类型] = '普通客户'", CFService.condition);
                Assert.Equal("Customer", MainForm.currentFunction);
                new CFService().GetAllFields();
                Assert.NotNull(new CFService().GetCFList("", CFService.condition));

                string[] menus = { "MySpace", "Customer", "SeeCustomer", "Notice", "Sms", "Warranty", "Salerecord", "Email" };
                // Parallel to menus: each menu shows exactly one user control in its own panel,
                // e.g. SeeCustomer in panel5, as the first test also expects.
                int[] panels = { 1, 4, 5, 6, 7, 8, 9, 10 };
                for (int i = 0; i < menus.Length; i++)
                {
                    Click(main, "MenuClick", Field<Label>(main, "menu" + menus[i]));
                    Assert.Equal(menus[i], MainForm.currentFunction);
                    Assert.Single(Field<Panel>(main, "panel" + panels[i]).Controls.OfType<UserControl>());
                }
            }
            // These statics outlive the test, so later tests get no filter and the MySpace
            // function.
            CFService.condition = "";
            MainForm.currentFunction = "MySpace";
        }

        [Fact]
        public void MySpaceShowsTodaysNoticesAndChangesTheUsersDetailsAndPassword()
        {
            Fresh.Database();
            UserService users = new UserService();
            Fresh.ClosingMessageBoxes(() => users.RegistUserInfo(new UserEntity { UserName = "admin", UserPass = "secret", Nick = "A", Memberid = PubShare.Memberid }));
            // GetUserInfo and the notice list read the user from PubShare.UserName.
            PubShare.UserName = "admin";
            // Begin and end are both today, so the notice counts as one of today's reminders.
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            new Com.TELMEBEX.AppCode.Notice.NoticeService().AddNotice(new Com.TELMEBEX.AppCode.Notice.NoticeEntity { Memberid = PubShare.Memberid, Noticecontent = "回访张三", Begdate = today, Enddate = today, Username = "admin" });

            Forms.MySpace.UCMySpace space = new Forms.MySpace.UCMySpace();
            Assert.Equal("回访张三", ((System.Data.DataTable)Field<DataGridView>(space, "dgvNotice").DataSource).Rows[0]["NOTICECONTENT"]);
            Assert.StartsWith("今日提醒：1 条", Field<Label>(space, "lblCounts").Text);
            Assert.Equal("A", Field<TextBox>(space, "txtNick").Text);

            Fill(space, "txtNick", "管理员");
            Assert.Equal(1, Click(space, "BtnSaveInfoClick"));
            Assert.Equal("管理员", users.GetUserInfo().Nick);
            Fill(space, "txtUserPass", "new", "txtUserPass2", "typo");
            // Mismatched passwords are refused; the matching pair at 154 is saved, as the login at
            // 155 proves.
            Assert.Equal(1, Click(space, "BtnSavePassClick"));
            Fill(space, "txtUserPass2", "new");
            Assert.Equal(1, Click(space, "BtnSavePassClick"));
            Assert.True(users.UserLogin(new UserEntity { UserName = "admin", UserPass = "new" }));
        }

        [Fact]
        public void ClosingTheMainWindowBacksUpTheDatabase()
        {
            Fresh.Database();
            new UserService().IsRegistUser();
            string backup = Path.Combine(Application.StartupPath, "Fonts", "fileupdate.mdf");
            // File.Delete ignores a missing file. Removing an old backup means the comparison
            // below can only pass on a fresh copy.
            File.Delete(backup);
            using (MainForm main = new MainForm())
            {
                typeof(MainForm).GetMethod("MainFormFormClosed", Any).Invoke(main, new object[] { main, new FormClosedEventArgs(CloseReason.UserClosing) });
            }
            // Application.Exit in the handler posts a quit message; it must not end a later message loop
            Application.DoEvents();
            Assert.Equal(File.ReadAllBytes(Path.Combine(Application.StartupPath, "Data", "telmebex.mdf")), File.ReadAllBytes(backup));
        }
    }
}
