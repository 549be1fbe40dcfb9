namespace Norrizo.MwAccess.Client
{
	partial class TradeXmlForm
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
			this.memoEdit = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// memoEdit
			// 
			this.memoEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.memoEdit.Location = new System.Drawing.Point(0, 0);
			this.memoEdit.Name = "memoEdit";
			this.memoEdit.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.memoEdit.Properties.Appearance.Options.UseFont = true;
			this.memoEdit.Size = new System.Drawing.Size(820, 748);
			this.memoEdit.TabIndex = 0;
			// 
			// TradeXmlForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(820, 748);
			this.Controls.Add(this.memoEdit);
			this.Name = "TradeXmlForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Trade XML";
			((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.MemoEdit memoEdit;
	}
}
