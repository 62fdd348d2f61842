using System.Runtime.CompilerServices;

namespace Com.TELMEBEX.Forms.Email
{
    partial class FormEmail
    {
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.TextBox txtMailTo;
        private System.Windows.Forms.ListBox ltbAccessory;
        private System.Windows.Forms.Button btnDelAccessory;
        private System.Windows.Forms.Button btnAddAccessory;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox txtEmailTitle;
        private System.Windows.Forms.TextBox txtCCObject;
        private System.Windows.Forms.TextBox txtEmailContent;
        private System.Windows.Forms.Button btnSendEmail;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.ComponentModel.IContainer components = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEmail));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ltbAccessory = new System.Windows.Forms.ListBox();
            this.btnDelAccessory = new System.Windows.Forms.Button();
            this.btnAddAccessory = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtEmailTitle = new System.Windows.Forms.TextBox();
            this.txtCCObject = new System.Windows.Forms.TextBox();
            this.txtMailTo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEmailContent = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.btnSendEmail = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.groupBox1.Controls.Add(this.ltbAccessory);
            this.groupBox1.Controls.Add(this.btnDelAccessory);
            this.groupBox1.Controls.Add(this.btnAddAccessory);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtEmailTitle);
            this.groupBox1.Controls.Add(this.txtCCObject);
            this.groupBox1.Controls.Add(this.txtMailTo);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(683, 125);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // ltbAccessory
            // 
            this.ltbAccessory.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ltbAccessory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ltbAccessory.FormattingEnabled = true;
            this.ltbAccessory.ItemHeight = 12;
            this.ltbAccessory.Location = new System.Drawing.Point(449, 64);
            this.ltbAccessory.Name = "ltbAccessory";
            this.ltbAccessory.Size = new System.Drawing.Size(184, 50);
            this.ltbAccessory.TabIndex = 14;
            // 
            // btnDelAccessory
            // 
            this.btnDelAccessory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelAccessory.BackgroundImage")));
            this.btnDelAccessory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDelAccessory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelAccessory.FlatAppearance.BorderSize = 0;
            this.btnDelAccessory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelAccessory.ForeColor = System.Drawing.Color.Transparent;
            this.btnDelAccessory.Location = new System.Drawing.Point(639, 90);
            this.btnDelAccessory.Name = "btnDelAccessory";
            this.btnDelAccessory.Size = new System.Drawing.Size(37, 21);
            this.btnDelAccessory.TabIndex = 11;
            this.btnDelAccessory.Text = "删除";
            this.btnDelAccessory.UseVisualStyleBackColor = true;
            this.btnDelAccessory.Click += new System.EventHandler(this.BtnDelAccessoryClick);
            // 
            // btnAddAccessory
            // 
            this.btnAddAccessory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddAccessory.BackgroundImage")));
            this.btnAddAccessory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddAccessory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddAccessory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddAccessory.ForeColor = System.Drawing.Color.Transparent;
            this.btnAddAccessory.Location = new System.Drawing.Point(639, 64);
            this.btnAddAccessory.Name = "btnAddAccessory";
            this.btnAddAccessory.Size = new System.Drawing.Size(40, 23);
            this.btnAddAccessory.TabIndex = 10;
            this.btnAddAccessory.Text = "添加";
            this.btnAddAccessory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddAccessory.UseVisualStyleBackColor = true;
            this.btnAddAccessory.Click += new System.EventHandler(this.BtnAddAccessoryClick);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(412, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "附件：";
            // 
            // txtEmailTitle
            // 
            this.txtEmailTitle.Location = new System.Drawing.Point(79, 91);
            this.txtEmailTitle.Name = "txtEmailTitle";
            this.txtEmailTitle.Size = new System.Drawing.Size(320, 21);
            this.txtEmailTitle.TabIndex = 5;
            // 
            // txtCCObject
            // 
            this.txtCCObject.Location = new System.Drawing.Point(79, 64);
            this.txtCCObject.Name = "txtCCObject";
            this.txtCCObject.Size = new System.Drawing.Size(320, 21);
            this.txtCCObject.TabIndex = 4;
            // 
            // txtMailTo
            // 
            this.txtMailTo.Location = new System.Drawing.Point(79, 12);
            this.txtMailTo.Multiline = true;
            this.txtMailTo.Name = "txtMailTo";
            this.txtMailTo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMailTo.Size = new System.Drawing.Size(598, 46);
            this.txtMailTo.TabIndex = 3;
            this.txtMailTo.Leave += new System.EventHandler(this.TxtSendObjectLeave);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(27, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "主  题：";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(27, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "抄送人：";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(27, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "收件人：";
            // 
            // txtEmailContent
            // 
            this.txtEmailContent.Location = new System.Drawing.Point(0, 131);
            this.txtEmailContent.Multiline = true;
            this.txtEmailContent.Name = "txtEmailContent";
            this.txtEmailContent.Size = new System.Drawing.Size(683, 385);
            this.txtEmailContent.TabIndex = 1;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel9);
            this.groupBox2.Controls.Add(this.listBox1);
            this.groupBox2.Location = new System.Drawing.Point(686, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 469);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // panel9
            // 
            this.panel9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel9.BackgroundImage")));
            this.panel9.Controls.Add(this.label6);
            this.panel9.Location = new System.Drawing.Point(0, 7);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(200, 22);
            this.panel9.TabIndex = 63;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(7, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 19);
            this.label6.TabIndex = 1;
            this.label6.Text = "分公司邮箱";
            // 
            // listBox1
            // 
            this.listBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox1.ForeColor = System.Drawing.Color.Gray;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(5, 31);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(192, 432);
            this.listBox1.TabIndex = 61;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.ListBox1SelectedIndexChanged);
            // 
            // btnSendEmail
            // 
            this.btnSendEmail.BackColor = System.Drawing.Color.Transparent;
            this.btnSendEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendEmail.FlatAppearance.BorderSize = 0;
            this.btnSendEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendEmail.ForeColor = System.Drawing.Color.White;
            this.btnSendEmail.Image = ((System.Drawing.Image)(resources.GetObject("btnSendEmail.Image")));
            this.btnSendEmail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSendEmail.Location = new System.Drawing.Point(727, 475);
            this.btnSendEmail.Name = "btnSendEmail";
            this.btnSendEmail.Size = new System.Drawing.Size(108, 32);
            this.btnSendEmail.TabIndex = 63;
            this.btnSendEmail.Text = "发送邮件";
            this.btnSendEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSendEmail.UseVisualStyleBackColor = false;
            this.btnSendEmail.Click += new System.EventHandler(this.BtnSendEmailClick);
            // 
            // FormEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(886, 519);
            this.Controls.Add(this.btnSendEmail);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.txtEmailContent);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEmail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发送邮件";
            this.Load += new System.EventHandler(this.FormEmailLoad);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormEmailFormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
