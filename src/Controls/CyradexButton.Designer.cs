namespace UpdateUtil.Controls
{
	partial class CyradexButton
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CyradexButton
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CyradexButton";
			this.VisibleChanged += new System.EventHandler(this.CyradexButton_VisibleChanged);
			this.MouseLeave += new System.EventHandler(this.CyradexButton_MouseLeave);
			this.Leave += new System.EventHandler(this.CyradexButton_Leave);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CyradexButton_MouseDown);
			this.MouseHover += new System.EventHandler(this.CyradexButton_MouseHover);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CyradexButton_MouseUp);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
