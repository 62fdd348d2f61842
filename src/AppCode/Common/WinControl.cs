/*
 * Static helpers that build WinForms user interface in code. They style a DataGridView and append
 * read-only text, drop-down, check box, button and image columns to it, and they bind or read
 * ComboBoxes. They also create labels, input fields and panels for forms laid out at runtime. The
 * single-row builders share one layout: a 90x21 label at (4, 5) and a field at (100, 5).
 * SetControl_Panel wraps these into a row, by default 280x30, that the SetControl_ helpers place
 * on a Form, GroupBox or Panel. The control builders return null when a property setter throws,
 * and getPageContent reads the shared static page and writes its page count into the static
 * allPages of the user control named by a menu flag.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Com.Server.AppCode.Common;

namespace Com.TELMEBEX.AppCode.Common
{
    /// <summary>
    /// Every member is static, so the three fields below are shared by all forms in the process
    /// that use this class.
    /// </summary>
    public class WinControl
    {
        /// <summary>
        /// Current page number that getPageContent puts into its text. It starts at 1, and callers
        /// assign it before asking for the paging text.
        /// </summary>
        public static int page = 1;
        public static int recordCount = 0;
        public static Color ControlColor = SystemColors.Control;

        /// <summary>
        /// 操作DataGridView函数
        /// </summary>
        /// <param name="dgv"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void SetDataGridViewStyle(DataGridView dgv)
        {
            // Turns off drag-drop and every user change to rows and column order, so the grid's
            // shape is fixed by the code that adds columns.
            dgv.AllowDrop = false;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToOrderColumns = false;
            dgv.AllowUserToResizeRows = false;

            // AutoResizeRows resizes only the rows already in the grid at this moment; rows loaded
            // after this call are not resized by it. Column auto-sizing is switched off, so column
            // widths stay as the column helpers set them.
            dgv.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCells);
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            dgv.RowHeadersWidth = 30;
            dgv.RowHeadersVisible = true;

            dgv.GridColor = SystemColors.GradientActiveCaption;

            // Odd-indexed rows get an Azure background, and selected cells show black text on pale
            // turquoise.
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.Azure;
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgv.DefaultCellStyle.SelectionBackColor = Color.PaleTurquoise;
            dgv.DefaultCellStyle.SelectionForeColor = Color.Black;
            return;
        }

        /// <summary>
        /// 增加一栏DataGridView的文本框
        /// </summary>
        /// <param name="ColumnName">列的名称</param>
        /// <param name="dgv">dataGridView in</param>
        /// <param name="HeaderText">所绑定表的列头标签</param>
        /// <param name="DataPropertyName">所绑定表的列名称</param>
        /// <param name="Width">此列的宽度,值为0时为自动</param>
        /// <param name="Visible">是否显示该列</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void AddTextBoxColumn(string ColumnName, DataGridView dgv, string HeaderText, string DataPropertyName, int Width, bool Visible)
        {
            // Builds a read-only string column and appends it after the grid's existing columns. A
            // Width of 0 or less keeps the default width, and an empty DataPropertyName leaves the
            // column unbound.
            DataGridViewTextBoxColumn dgvc = new DataGridViewTextBoxColumn();
            dgvc.Name = ColumnName;
            // DataPropertyName.Length throws on null, so callers pass an empty string rather than
            // null for an unbound column.
            if (DataPropertyName.Length > 0) dgvc.DataPropertyName = DataPropertyName;
            dgvc.HeaderText = HeaderText;
            dgvc.ValueType = typeof(string);
            dgvc.ReadOnly = true;
            dgvc.Visible = Visible;
            dgvc.Frozen = false;
            dgvc.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            if (Width > 0) dgvc.Width = Width;
            dgv.Columns.Add(dgvc);
            if (Width > 0) dgv.Columns[ColumnName].Width = Width;
            return;
        }

        /// <summary>
        /// 增加一栏DataGridView的文本框
        /// </summary>
        /// <param name="ColumnName">列的名称</param>
        /// <param name="dgv">dataGridView in</param>
        /// <param name="HeaderText">所绑定表的列头标签</param>
        /// <param name="DataPropertyName">所绑定表的列名称</param>
        /// <param name="Width">此列的宽度,值为0时为自动</param>
        /// <param name="Visible">是否显示该列</param>
        /// <param name="AutoSizeColumnMode">设定此列宽度为可变宽或大小所有行不变大小或前几行作用为标准</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void AddTextBoxColumn(string ColumnName, DataGridView dgv, string HeaderText, string DataPropertyName, int Width, bool Visible, DataGridViewAutoSizeColumnMode AutoSizeColumnMode)
        {
            // Same as the overload above, except that the caller chooses the column's auto-size
            // mode instead of DisplayedCells.
            DataGridViewTextBoxColumn dgvc = new DataGridViewTextBoxColumn();
            dgvc.Name = ColumnName;
            if (DataPropertyName.Length > 0) dgvc.DataPropertyName = DataPropertyName;
            dgvc.HeaderText = HeaderText;
            dgvc.ValueType = typeof(string);
            dgvc.ReadOnly = true;
            dgvc.Visible = Visible;
            dgvc.Frozen = false;
            dgvc.AutoSizeMode = AutoSizeColumnMode;
            if (Width > 0) dgvc.Width = Width;
            dgv.Columns.Add(dgvc);
            if (Width > 0) dgv.Columns[ColumnName].Width = Width;
            return;
        }

        /// <summary>
        ///增加一栏DataGridView的下拉框
        /// </summary>
        /// <param name="ColumnName">列的名称</param>
        /// <param name="dgv">dataGridView in</param>
        /// <param name="dt">下拉框绑定的DataTable</param>
        /// <param name="HeaderText">所绑定表的列头标签</param>
        /// <param name="DataPropertyName">所绑定表的列名称</param>
        /// <param name="DisplayMember">下拉框绑定类型为DataTable时设置显示的字段名称</param>
        /// <param name="ValueMember">下拉框绑定类型为DataTable时设置真实的字段名称</param>
        /// <param name="Width">此列的宽度,值为0时为自动</param>
        /// <param name="Visible">是否显示该列</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void AddComboBoxColumn(string ColumnName, DataGridView dgv, DataTable dt, string HeaderText, string DataPropertyName, string DisplayMember, string ValueMember, int Width, bool Visible)
        {
            // Appends a drop-down column whose list comes from dt: DisplayMember names the field
            // shown in the list and ValueMember the field stored as the cell value. When
            // DataPropertyName is set, that stored value is the one exchanged with the bound row.
            // An empty ColumnName falls back to the name ComboBoxColumn.
            DataGridViewComboBoxColumn dgvc = new DataGridViewComboBoxColumn();
            dgvc.Name = ColumnName.Length > 0 ? ColumnName : "ComboBoxColumn";
            dgvc.HeaderText = HeaderText;
            dgvc.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            dgvc.FlatStyle = FlatStyle.Standard;
            // The Honeydew background is set on CellTemplate, so it is copied into every cell the
            // grid creates for this column.
            dgvc.CellTemplate.Style.BackColor = Color.Honeydew;
            if (DataPropertyName.Length > 0) dgvc.DataPropertyName = DataPropertyName;
            dgvc.DataSource = dt;
            dgvc.DisplayMember = DisplayMember;
            dgvc.ValueMember = ValueMember;
            dgvc.Visible = Visible;
            if (Width > 0) dgvc.Width = Width;
            dgvc.Frozen = false;
            dgv.Columns.Add(dgvc);
            // The lookup uses dgvc.Name rather than ColumnName, so it still finds the column when
            // the fallback name was applied.
            if (Width > 0) dgv.Columns[dgvc.Name].Width = Width;
            return;
        }

        /// <summary>
        /// 增加一栏DataGridView的选择框
        /// </summary>
        /// <param name="ColumnName">列的名称</param>
        /// <param name="dgv">dataGridView in</param>
        /// <param name="HeaderText">所绑定表的列头标签</param>
        /// <param name="DataPropertyName">所绑定表的列名称</param>
        /// <param name="Width">此列的宽度,值为0时为自动</param>
        /// <param name="Visible">是否显示该列</param>
        /// <param name="Frozen">是否锁定</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void AddCheckBoxColumn(string ColumnName, DataGridView dgv, string HeaderText, string DataPropertyName, int Width, bool Visible, bool Frozen)
        {
            // Checking or clearing a cell stores the boolean true or false as the cell value,
            // because TrueValue and FalseValue are plain bools.
            DataGridViewCheckBoxColumn dgvc = new DataGridViewCheckBoxColumn();

            dgvc.Name = ColumnName.Length > 0 ? ColumnName : "CheckBoxColumn";
            dgvc.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            dgvc.HeaderText = HeaderText;
            dgvc.TrueValue = true;
            dgvc.FalseValue = false;
            dgvc.Visible = Visible;
            // With Frozen true, the column stays in place when the grid scrolls horizontally.
            dgvc.Frozen = Frozen;
            if (Width > 0) dgvc.Width = Width;
            if (DataPropertyName.Length > 0) dgvc.DataPropertyName = DataPropertyName;
            dgv.Columns.Add(dgvc);
            if (Width > 0) dgv.Columns[dgvc.Name].Width = Width;
            return;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void AddCheckBoxColumn(string ColumnName, DataGridView dgv, string HeaderText, string DataPropertyName, int Width, bool Visible)
        {
            // Unlike the overload above, this one never freezes the column and uses AutoSizeMode
            // None. Any exception's message is handed to CFileLog.ExceptionToLog instead of
            // reaching the caller. A failure after Columns.Add leaves the column in the grid.
            try
            {
                DataGridViewCheckBoxColumn dgvc = new DataGridViewCheckBoxColumn();

                dgvc.Name = ColumnName.Length > 0 ? ColumnName : "CheckBoxColumn";
                dgvc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgvc.HeaderText = HeaderText;
                dgvc.TrueValue = true;
                dgvc.FalseValue = false;
                dgvc.Visible = Visible;
                dgvc.Frozen = false;
                if (Width > 0) dgvc.Width = Width;
                if (DataPropertyName.Length > 0) dgvc.DataPropertyName = DataPropertyName;
                dgv.Columns.Add(dgvc);
                if (Width > 0) dgv.Columns[dgvc.Name].Width = Width;
            }
            catch (Exception ex)
            {
                CFileLog.ExceptionToLog(ex.Message);
            }
        }

        /// <summary>
        /// 增加一栏DataGridView的按钮
        /// </summary>
        /// <param name="ColumnName">列的名称</param>
        /// <param name="dgv">dataGridView in</param>
        /// <param name="DataPropertyName">所绑定表的列名称（可以为空）</param>
        /// <param name="HeaderText">所绑定表的列头标签</param>
        /// <param name="LableText">按钮上显示的文字</param>
        /// <param name="Width">此列的宽度,值为0时为自动</param>
        /// <param name="Visible">是否显示该列</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void AddButtonColumn(string ColumnName, DataGridView dgv, string DataPropertyName, string HeaderText, string LableText, int Width, bool Visible)
        {
            // Every button shows LableText, because UseColumnTextForButtonValue makes the column's
            // Text replace the cell value as the caption. DataPropertyName therefore ties the cell
            // to a field without changing what the button says.
            DataGridViewButtonColumn dgvc = new DataGridViewButtonColumn();
            dgvc.Name = ColumnName.Length > 0 ? ColumnName : "ButtonColumn";
            dgvc.HeaderText = HeaderText;
            dgvc.Text = LableText;
            dgvc.UseColumnTextForButtonValue = true;
            // Fill makes the grid size this column from the space left over by the other columns,
            // in proportion to its fill weight.
            dgvc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvc.FlatStyle = FlatStyle.Standard;
            dgvc.Visible = Visible;
            if (Width > 0) dgvc.Width = Width;
            if (DataPropertyName.Length > 0) dgvc.DataPropertyName = DataPropertyName;
            dgvc.CellTemplate.Style.BackColor = Color.Honeydew;
            dgvc.Frozen = false;
            dgv.Columns.Add(dgvc);
            if (Width > 0) dgv.Columns[dgvc.Name].Width = Width;
            return;
        }

        /// <summary>
        /// 增加一栏DataGridView的图片列
        /// </summary>
        /// <param name="ColumnName">列的名称</param>
        /// <param name="dgv">dataGridView in</param>
        /// <param name="DataPropertyName">所绑定表的列名称（可以为空）</param>
        /// <param name="HeaderText">所绑定表的列头标签</param>
        /// <param name="ImageName">显示的图片文件名称（图片在程序目录下）</param>
        /// <param name="Width">此列的宽度,值为0时为自动</param>
        /// <param name="Visible">是否显示该列</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void AddImageColumn(string ColumnName, DataGridView dgv, string DataPropertyName, string HeaderText, string ImageName, int Width, bool Visible)
        {
            // The false argument tells the column that its values are Images, not Icons.
            DataGridViewImageColumn dgvc = new DataGridViewImageColumn(false);
            Image image;
            // StartupPath is joined to ImageName with no separator added, so ImageName must begin
            // with one; for example, \a.png gives StartupPath\a.png. A missing or unreadable file
            // makes the Bitmap constructor throw, and this method does not catch it.
            using (Bitmap file = new Bitmap(Application.StartupPath + ImageName))
            {
                // A 16x16 scaled copy is made, so the bitmap read from the file can be disposed at
                // the end of the using block while the column keeps the copy.
                image = new Bitmap(file, 16, 16);
            }
            // This image is drawn in cells of the column that have no value of their own.
            dgvc.Image = image;

            dgvc.Name = ColumnName.Length > 0 ? ColumnName : "ImageColumn";
            dgvc.HeaderText = HeaderText;
            dgvc.Visible = Visible;
            dgvc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgvc.Frozen = false;
            dgvc.ToolTipText = HeaderText;
            if (Width > 0) dgvc.Width = Width;
            if (DataPropertyName.Length > 0) dgvc.DataPropertyName = DataPropertyName;
            dgv.Columns.Add(dgvc);
        }

        /// <summary>
        /// 增加一栏DataGridView的图片列
        /// </summary>
        /// <param name="ColumnName">列的名称</param>
        /// <param name="dgv">dataGridView in</param>
        /// <param name="DataPropertyName">所绑定表的列名称（可以为空）</param>
        /// <param name="HeaderText">所绑定表的列头标签</param>
        /// <param name="ImageName">显示的图片文件名称（图片在程序目录下）</param>
        /// <param name="Width">此列的宽度,值为0时为自动</param>
        /// <param name="Visible">是否显示该列</param>
        /// <param name="Frozen">是否锁定</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void AddImageColumn(string ColumnName, DataGridView dgv, string DataPropertyName, string HeaderText, string ImageName, int Width, bool Visible, bool Frozen)
        {
            // Same as the overload above, with the frozen state chosen by the caller.
            DataGridViewImageColumn dgvc = new DataGridViewImageColumn(false);
            Image image;
            using (Bitmap file = new Bitmap(Application.StartupPath + ImageName))
            {
                image = new Bitmap(file, 16, 16);
            }
            dgvc.Image = image;

            dgvc.Name = ColumnName.Length > 0 ? ColumnName : "ImageColumn";
            dgvc.HeaderText = HeaderText;
            dgvc.Visible = Visible;
            dgvc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgvc.Frozen = Frozen;
            dgvc.ToolTipText = HeaderText;
            if (Width > 0) dgvc.Width = Width;
            if (DataPropertyName.Length > 0) dgvc.DataPropertyName = DataPropertyName;
            dgv.Columns.Add(dgvc);
        }

        /// <summary>
        /// 绑定下拉列表
        /// </summary>
        /// <param name="comboBox">下拉列表</param>
        /// <param name="dt">绑定的表</param>
        /// <param name="DisplayMember">下拉框绑定类型为DataTable时设置显示的字段名称</param>
        /// <param name="ValueMember">下拉框绑定类型为DataTable时设置真实的字段名称</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void BindCombox(ComboBox comboBox, DataTable dt, string DisplayMember, string ValueMember)
        {
            // A null dt leaves the combo box's current data source and items as they were.
            if (dt != null)
            {
                comboBox.DataSource = dt;
                comboBox.DisplayMember = DisplayMember;
                comboBox.ValueMember = ValueMember;
            }
            // This clears only the method's own copy of the reference; the caller's DataTable and
            // the combo box's binding to it are unchanged.
            dt = null;
        }

        /// <summary>
        /// 获取下拉列表的值 防止为空
        /// </summary>
        /// <param name="comboBox">下拉列表名称</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string GetComboxValue(ComboBox comboBox)
        {
            // Convert.ToString turns a null SelectedValue, as when nothing is selected, into an
            // empty string, so callers never get null back. Any other value comes back in its
            // ToString form.
            return Convert.ToString(comboBox.SelectedValue);
        }

        /// <summary>
        /// 添加控件到窗体
        /// </summary>
        /// <param name="frm">窗体名称</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void SetControl_Form(Form frm,Control control)
        {
            // Adds control as the last child of frm; a control that already has another parent is
            // moved out of it.
            frm.Controls.Add(control);
        }

        /// <summary>
        /// 添加控件到Group
        /// </summary>
        /// <param name="groupBox">GroupBox名称</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void SetControl_GroupBox(GroupBox groupBox, Control control)
        {
            groupBox.Controls.Add(control);
        }


        /// <summary>
        /// 添加控件到Panel
        /// </summary>
        /// <param name="panel">Panel名称</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void SetControl_Panel(Panel panel, Control control)
        {
            panel.Controls.Add(control);
        }

        /// <summary>
        /// 创建Panel
        /// </summary>
        /// <param name="control">控件</param>
        /// <param name="PanelLength">Length</param>
        /// <param name="PanelHight">High</param>
        /// <param name="x">距离x值</param>
        /// <param name="y">距离y值</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static Panel SetControl_Panel(string PanelName, Control control, int PanelLength, int PanelHight, int x, int y)
        {
            // Sizes of 0 or less fall back to 280 by 30, which holds one row from the standard
            // builders. A field at x 100 with the default width 125 ends at 225, and at y 5 with
            // height 21 it ends at 26.
            if (PanelLength <= 0) PanelLength = 280;
            if (PanelHight <= 0) PanelHight = 30;
            Panel panel = new Panel();
            // On any exception, the half-built panel is dropped and null is returned. The finally
            // block runs after the return value has been taken, so clearing the local does not
            // change what the caller receives.
            try
            {
                panel.Name = PanelName;
                panel.Controls.Add(control);
                panel.Size = new System.Drawing.Size(PanelLength, PanelHight);
                panel.Location = new System.Drawing.Point(x, y);
                return panel;
            }
            catch
            {
                return null;
            }
            finally
            {
                panel = null;
            }
        }

        /// <summary>
        /// 创建Panel
        /// </summary>
        /// <param name="label">Label标签</param>
        /// <param name="control">控件</param>
        /// <param name="PanelLength">Length</param>
        /// <param name="PanelHight">High</param>
        /// <param name="x">距离x值</param>
        /// <param name="y">距离y值</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static Panel SetControl_Panel(string PanelName, Label label, Control control, int PanelLength, int PanelHight, int x, int y)
        {
            // The label and control keep their own Locations, which count from the panel's corner,
            // so placing the panel at (x, y) moves the whole row together.
            if (PanelLength <= 0) PanelLength = 280;
            if (PanelHight <= 0) PanelHight = 30;
            Panel panel = new Panel();
            try
            {
                panel.Name = PanelName;
                panel.Controls.Add(label);
                panel.Controls.Add(control);
                panel.Size = new System.Drawing.Size(PanelLength, PanelHight);
                panel.Location = new System.Drawing.Point(x, y);
                return panel;
            }
            catch
            {
                return null;
            }
            finally
            {
                panel = null;
            }
        }

        /// <summary>
        /// 创建Label标签
        /// </summary>
        /// <param name="labelName">Label标签的name属性</param>
        /// <param name="labelText">Label标签的value属性</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static Label SetControl_Label(string labelName,string labelText)
        {
            Label label = new Label();
            try
            {
                label.Name = labelName;
                label.Text = labelText;
                // The label ends at x 94 and the field controls start at x 100, leaving a 6-pixel
                // gap inside the panel row. It is as high as the field beside it: Mono draws no
                // line of text that does not fit in the label's height.
                label.Size = new System.Drawing.Size(90, 21);//Size属性
                label.Location = new System.Drawing.Point(4, 5);//Location属性
                // Right alignment puts the text against the field that starts just to its right.
                label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                label.Visible = true;
                return label;
            }
            catch
            {
                return null;
            }
            finally
            {
                label = null;
            }
        }

        /// <summary>
        /// 创建TextBox文本框
        /// </summary>
        /// <param name="textBoxName">TextBox文本框的ID属性</param>
        /// <param name="textBoxText">TextBox文本框的Text属性</param>
        /// <param name="textBoxLength">TextBox文本框的Length属性</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static TextBox SetControl_TextBox(string textBoxName, string textBoxText,int textBoxLength)
        {
            // Only exactly 0 selects the default width of 125; a negative width is passed to Size
            // unchanged.
            if (textBoxLength == 0) textBoxLength = 125;
            TextBox textBox = new TextBox();
            try
            {
                textBox.Name = textBoxName;
                textBox.Text = textBoxText;
                textBox.Size = new System.Drawing.Size(textBoxLength, 21);//Size属性
                // Fixed slot beside a label from SetControl_Label, in the coordinates of the panel
                // it is added to.
                textBox.Location = new System.Drawing.Point(100, 5);//Location属性
                textBox.Visible = true;
                return textBox;
            }
            catch
            {
                return null;
            }
            finally
            {
                textBox = null;
            }
        }

        /// <summary>
        /// 创建ComboBox下拉列表
        /// </summary>
        /// <param name="comboBoxName">ComboBox下拉列表的ID属性</param>
        /// <param name="comboBoxItems">ComboBox下拉列表的Item集合(逗号分隔)</param>
        /// <param name="comboBoxText">ComboBox下拉列表的选中值</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static ComboBox SetControl_ComboBox(string comboBoxName, string comboBoxItems,string comboBoxText)
        {
            // <SPLIT/> becomes a comma before the split, so it separates items just as a comma
            // does, while <BR/> becomes a | that stays inside an item. For example,
            // A<SPLIT/>B<BR/>C becomes A,B|C and yields the items A and B|C. This runs outside the
            // try, so a null comboBoxItems throws to the caller, and an empty string yields one
            // empty item.
            comboBoxItems = comboBoxItems.Replace("<SPLIT/>", ",").Replace("<BR/>", "|");
            String[] items = comboBoxItems.Split(',');
            ComboBox comboBox = new ComboBox();
            try
            {
                comboBox.Name = comboBoxName;
                comboBox.Size = new System.Drawing.Size(121, 21);//Size属性
                comboBox.Location = new System.Drawing.Point(100, 5);//Location属性
                comboBox.Visible = true;

                for (int i = 0; i < items.Length; i++)
                {
                    comboBox.Items.Add(items[i]);
                }
                // Text is set after the items exist. A value equal to an item selects that item,
                // and any other value stays as free text in the edit box.
                comboBox.Text = comboBoxText;
                return comboBox;
            }
            catch
            {
                return null;
            }
            finally
            {
                comboBox = null;
            }
        }

        /// <summary>
        /// 创建CheckBox选择框
        /// </summary>
        /// <param name="checkBoxName">CheckBox选择框的ID属性</param>
        /// <param name="checkBoxText">CheckBox选择框的Text属性</param>
        /// <param name="checkEnable">CheckBox选择框的选中值</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static CheckBox SetControl_CheckBox(string checkBoxName, string checkBoxText,bool checkEnable)
        {
            // Uses the same 121x21 slot at (100, 5) as the other row fields; checkEnable gives the
            // starting checked state.
            CheckBox checkBox = new CheckBox();
            try
            {
                checkBox.Name = checkBoxName;
                checkBox.Text = checkBoxText;
                checkBox.Checked = checkEnable;
                checkBox.Size = new System.Drawing.Size(121, 21);//Size属性
                checkBox.Location = new System.Drawing.Point(100, 5);//Location属性
                checkBox.Visible = true;
                return checkBox;
            }
            catch
            {
                return null;
            }
            finally
            {
                checkBox = null;
            }
        }

        /// <summary>
        /// 创建DateTimePicker选择框
        /// </summary>
        /// <param name="dateTimePickerName">DateTimePicker选择框的ID属性</param>
        /// <param name="CustomFormat">DateTimePicker选择框的CustomFormat属性</param>
        /// <param name="dateTimePickerText">DateTimePicker选择框的Text属性</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static DateTimePicker SetControl_DateTimePicker(string dateTimePickerName, string CustomFormat, string dateTimePickerText)
        {
            DateTimePicker dateTimePicker = new DateTimePicker();
            try
            {
                dateTimePicker.Name = dateTimePickerName;
                dateTimePicker.Size = new System.Drawing.Size(121, 21);//Size属性
                dateTimePicker.Location = new System.Drawing.Point(100, 5);//Location属性
                dateTimePicker.Visible = true;
                // Format must be Custom for the CustomFormat pattern to be used when the date is
                // shown.
                dateTimePicker.Format = DateTimePickerFormat.Custom;
                dateTimePicker.CustomFormat = CustomFormat;
                // Text is set last and is read as a date. If the setter throws, as it does for a
                // string that is not a date, the catch returns null.
                dateTimePicker.Text = dateTimePickerText;
                return dateTimePicker;
            }
            catch
            {
                return null;
            }
            finally
            {
                dateTimePicker = null;
            }
        }

        /// <summary>
        /// 创建Label标签
        /// </summary>
        /// <param name="labelName">Label标签的name属性</param>
        /// <param name="labelText">Label标签的value属性</param>
        /// <param name="alignment">Label标签的alignment属性</param>
        /// <param name="color">Label标签的color属性</param>
        /// <param name="width">Label标签的width属性</param>
        /// <param name="height">Label标签的height属性</param>
        /// <param name="x">Label标签的x属性</param>
        /// <param name="y">Label标签的y属性</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static Label SetControl_Label(string labelName, string labelText, ContentAlignment alignment, Color color, int width, int height, int x, int y)
        {
            // Unlike the row-label overload, size, position, alignment and text colour all come
            // from the caller, and width and height are used as given, with no default for 0.
            Label label = new Label();
            try
            {
                label.Name = labelName;
                label.Text = labelText;
                label.Size = new Size(width, height);//Size属性
                label.Location = new Point(x, y);//Location属性
                label.TextAlign = alignment;
                label.ForeColor = color;
                label.Visible = true;
                return label;
            }
            catch
            {
                return null;
            }
            finally
            {
                label = null;
            }
        }

        /// <summary>
        /// 创建TextBox文本框
        /// </summary>
        /// <param name="textBoxName">TextBox文本框的ID属性</param>
        /// <param name="textBoxText">TextBox文本框的Text属性</param>
        /// <param name="textBoxLength">TextBox文本框的Length属性</param>
        /// <param name="x">TextBox文本框的X属性</param>
        /// <param name="y">TextBox文本框的Y属性</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static TextBox SetControl_TextBox(string textBoxName, string textBoxText, int textBoxLength, int x, int y)
        {
            // Same as the row overload, including the default width of 125 for exactly 0, but
            // placed at (x, y) instead of the fixed slot.
            if (textBoxLength == 0) textBoxLength = 125;
            TextBox textBox = new TextBox();
            try
            {
                textBox.Name = textBoxName;
                textBox.Text = textBoxText;
                textBox.Size = new Size(textBoxLength, 21);//Size属性
                textBox.Location = new Point(x, y);//Location属性
                textBox.Visible = true;
                return textBox;
            }
            catch
            {
                return null;
            }
            finally
            {
                textBox = null;
            }
        }

        /// <summary>
        /// 创建ComboBox下拉列表
        /// </summary>
        /// <param name="comboBoxName">ComboBox下拉列表的ID属性</param>
        /// <param name="comboBoxItems">ComboBox下拉列表的Item集合(逗号分隔)</param>
        /// <param name="comboBoxText">ComboBox下拉列表的选中值</param>
        /// <param name="x">ComboBox下拉列表的X属性</param>
        /// <param name="y">ComboBox下拉列表的Y属性</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static ComboBox SetControl_ComboBox(string comboBoxName, string comboBoxItems, string comboBoxText, int x, int y)
        {
            // Items are parsed as in the row overload: <SPLIT/> separates items, and <BR/> becomes
            // a | inside an item.
            comboBoxItems = comboBoxItems.Replace("<SPLIT/>", ",").Replace("<BR/>", "|");
            String[] items = comboBoxItems.Split(',');
            ComboBox comboBox = new ComboBox();
            try
            {
                comboBox.Name = comboBoxName;
                comboBox.Size = new Size(121, 21);//Size属性
                comboBox.Location = new Point(x, y);//Location属性
                comboBox.Visible = true;

                for (int i = 0; i < items.Length; i++)
                {
                    comboBox.Items.Add(items[i]);
                }
                comboBox.Text = comboBoxText;
                return comboBox;
            }
            catch
            {
                return null;
            }
            finally
            {
                comboBox = null;
            }
        }

        /// <summary>
        /// 创建CheckBox选择框
        /// </summary>
        /// <param name="checkBoxName">CheckBox选择框的ID属性</param>
        /// <param name="checkBoxText">CheckBox选择框的Text属性</param>
        /// <param name="checkEnable">CheckBox选择框的选中值</param>
        /// <param name="x">CheckBox选择框的X属性</param>
        /// <param name="y">CheckBox选择框的Y属性</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static CheckBox SetControl_CheckBox(string checkBoxName, string checkBoxText, bool checkEnable, int x, int y)
        {
            CheckBox checkBox = new CheckBox();
            try
            {
                checkBox.Name = checkBoxName;
                checkBox.Text = checkBoxText;
                checkBox.Checked = checkEnable;
                checkBox.Size = new Size(121, 21);//Size属性
                checkBox.Location = new Point(x, y);//Location属性
                checkBox.Visible = true;
                return checkBox;
            }
            catch
            {
                return null;
            }
            finally
            {
                checkBox = null;
            }
        }

        /// <summary>
        /// 创建RadioButton选择按钮
        /// </summary>
        /// <param name="radioButtonName">RadioButton选择框的ID属性</param>
        /// <param name="radioButtonText">RadioButton选择框的Text属性</param>
        /// <param name="checkEnable">RadioButton选择框的选中值</param>
        /// <param name="x">RadioButton选择框的X属性</param>
        /// <param name="y">RadioButton选择框的Y属性</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static RadioButton SetControl_RadioButton(string radioButtonName, string radioButtonText, bool checkEnable, int x, int y)
        {
            // RadioButtons that share a parent act as one group, so once several are added to the
            // same panel, checking one clears the others.
            RadioButton radioButton = new RadioButton();
            try
            {
                radioButton.Name = radioButtonName;
                radioButton.Text = radioButtonText;
                radioButton.Checked = checkEnable;
                radioButton.Size = new Size(121, 21);//Size属性
                radioButton.Location = new Point(x, y);//Location属性
                radioButton.Visible = true;
                return radioButton;
            }
            catch
            {
                return null;
            }
            finally
            {
                radioButton = null;
            }
        }

        /// <summary>
        /// 创建CheckedListBox多选框
        /// </summary>
        /// <param name="checkedListBoxName">CheckedListBox多选框名称</param>
        /// <param name="checkedListBoxItems">逗号分隔的选项列表字符串</param>
        /// <param name="checkedListBoxItemsValue">选项对应的选中值列表字符串(值之间用逗号隔开,1为选中)</param>
        /// <param name="width">多选框的宽度</param>
        /// <param name="height">多选框的高度</param>
        /// <param name="x">X坐标</param>
        /// <param name="y">Y坐标</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static CheckedListBox SetControl_CheckedListBox(string checkedListBoxName, string checkedListBoxItems, string checkedListBoxItemsValue, int width, int height, int x, int y)
        {
            // Only the item list gets the marker replacement; the value list is split on plain
            // commas.
            checkedListBoxItems = checkedListBoxItems.Replace("<SPLIT/>", ",").Replace("<BR/>", "|");
            String[] items = checkedListBoxItems.Split(',');

            String[] ItemsValue = checkedListBoxItemsValue.Split(',');
            CheckedListBox checkedListBox = new CheckedListBox();
            try
            {
                // Items and values must have the same count; otherwise nothing is set up, and the
                // method falls through to the final return null. For example, items A,B,C with
                // values 1,0,1 checks A and C, while values 1,0 gives null.
                if (ItemsValue.Length == items.Length)
                {
                    checkedListBox.Name = checkedListBoxName;
                    checkedListBox.BorderStyle = BorderStyle.FixedSingle;
                    checkedListBox.Size = new Size(width, height);//Size属性
                    checkedListBox.Location = new Point(x, y);//Location属性
                    checkedListBox.Visible = true;
                    for (int i = 0; i < items.Length; i++)
                    {
                        checkedListBox.Items.Add(items[i]);
                        // SetItemChecked runs right after the Add, so index i already exists. Only
                        // the exact string 1 checks an item, so values such as true or a 1 with
                        // spaces around it leave it unchecked.
                        checkedListBox.SetItemChecked(i, ItemsValue[i].Equals("1"));
                    }
                    return checkedListBox;
                }

            }
            catch
            {
                return null;
            }
            finally
            {
                checkedListBox = null;
            }
            return null;
        }
        #region 形成分页内容
        /// <summary>
        /// 组合分页内容
        /// </summary>
        /// <param name="dtcount">记录数</param>
        /// <param name="pagesize">页大小</param>
        /// <param name="menuflag">菜单类型</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string getPageContent(int dtcount, int pagesize, string menuflag)
        {

            string pagecontent = "";
            //==============分页代码
            double pages = 0;//总页数
            // A page size of 0 skips the division, which would otherwise throw
            // DivideByZeroException.
            if (pagesize != 0)
            {
                // Integer division plus one for any remainder rounds up. For example, 45 records
                // at 20 per page give 45 / 20 = 2 with remainder 5, so 3 pages. The result is then
                // stored as a double.
                pages = dtcount / pagesize + (dtcount % pagesize > 0 ? 1 : 0);
            }
            // A total of zero, from no records or a page size of 0, is reported as one page, so
            // the text never shows 0 pages.
            if (pages == 0)
            {
                pages = 1;
            }


            // The menu flag picks which user control's static allPages receives the count. The
            // match is exact and case-sensitive, and a flag matching none of the six names updates
            // none of them but still gets the text back.
            if (menuflag == ("Customer"))
            {
                Com.TELMEBEX.Forms.Customer.UCCustomer.allPages = pages;
            }
            else if (menuflag == ("Email"))
            {
                Com.TELMEBEX.Forms.Email.UCEmail.allPages = pages;
            }
            else if (menuflag == ("Salerecord"))
            {
                Com.TELMEBEX.Forms.Salerecord.UCSalerecord.allPages = pages;
            }
            else if (menuflag == ("SeeCustomer"))
            {
                Com.TELMEBEX.Forms.SeeCustomer.UCSeeCustomer.allPages = pages;
            }
            else if (menuflag == ("Sms"))
            {
                Com.TELMEBEX.Forms.Sms.UCSms.allPages = pages;
            }
            else if (menuflag == ("Warranty"))
            {
                Com.TELMEBEX.Forms.Warranty.UCWarranty.allPages = pages;
            }

            // The current page comes from the shared static page, not from a parameter, so the
            // caller must set WinControl.page first. With page 2 and the numbers above, the result
            // is 共45条记录&nbsp;每页20条&nbsp;当前2/3页&nbsp;, with the &nbsp; entities kept as literal
            // text.
            pagecontent = "共" + dtcount.ToString() + "条记录" + "&nbsp;每页" + pagesize + "条&nbsp;当前" + page + "/" + pages + "页&nbsp;";

            return pagecontent;
        }
        #endregion
    }
}
