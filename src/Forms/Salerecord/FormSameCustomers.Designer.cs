namespace Com.TELMEBEX.Forms.Salerecord
{
	partial class FormSameCustomers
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSameCustomers));
			this.dgvSameCustomers = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.dgvSameCustomers)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvSameCustomers
			// 
			this.dgvSameCustomers.BackgroundColor = System.Drawing.Color.WhiteSmoke;
			this.dgvSameCustomers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvSameCustomers.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvSameCustomers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvSameCustomers.Location = new System.Drawing.Point(0, 0);
			this.dgvSameCustomers.Name = "dgvSameCustomers";
			this.dgvSameCustomers.RowTemplate.Height = 23;
			this.dgvSameCustomers.Size = new System.Drawing.Size(567, 227);
			this.dgvSameCustomers.TabIndex = 0;
			this.dgvSameCustomers.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvSameCustomersCellClick);
			// 
			// FormSameCustomers
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(567, 227);
			this.Controls.Add(this.dgvSameCustomers);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSameCustomers";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "客户重复";
			this.Load += new System.EventHandler(this.FormSameCustomersLoad);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSameCustomersFormClosed);
			((System.ComponentModel.ISupportInitialize)(this.dgvSameCustomers)).EndInit();
			this.ResumeLayout(false);

		}
		private System.Windows.Forms.DataGridView dgvSameCustomers;
	}
}
