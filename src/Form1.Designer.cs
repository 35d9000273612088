namespace UpdateUtil
{
	partial class Form1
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.webBrowser = new System.Windows.Forms.WebBrowser();
			this.progress = new MelsaRo.CyradexProgressControl();
			this.SuspendLayout();
			// 
			// webBrowser
			// 
			this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser.Location = new System.Drawing.Point(0, 0);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.Size = new System.Drawing.Size(402, 300);
			this.webBrowser.TabIndex = 0;
			// 
			// progress
			// 
			this.progress.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.progress.Location = new System.Drawing.Point(0, 300);
			this.progress.Name = "progress";
			this.progress.Size = new System.Drawing.Size(402, 27);
			this.progress.TabIndex = 1;
			this.progress.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
			// 
			// Form1
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(402, 327);
			this.Controls.Add(this.webBrowser);
			this.Controls.Add(this.progress);
			this.Name = "Form1";
			this.Text = "UpdateUtil";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.WebBrowser webBrowser;
		private MelsaRo.CyradexProgressControl progress;
	}
}
