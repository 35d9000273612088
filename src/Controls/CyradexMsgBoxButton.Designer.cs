namespace UpdateUtil.Controls
{
    partial class CyradexMsgBoxButton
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
            this.label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.BackColor = System.Drawing.Color.Transparent;
            this.label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label.Location = new System.Drawing.Point(0, 0);
            this.label.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(150, 150);
            this.label.TabIndex = 0;
            this.label.Text = "label";
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            this.label.Click += new System.EventHandler(this.label_Click);
            this.label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_MouseDown);
            this.label.MouseHover += new System.EventHandler(this.label_MouseHover);
            this.label.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_MouseUp);
            // 
            // CyradexMsgBoxButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label);
            this.Name = "CyradexMsgBoxButton";
            this.MouseLeave += new System.EventHandler(this.CyradexMsgBoxButton_MouseLeave);
            this.Click += new System.EventHandler(this.CyradexMsgBoxButton_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CyradexMsgBoxButton_MouseDown);
            this.MouseHover += new System.EventHandler(this.CyradexMsgBoxButton_MouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CyradexMsgBoxButton_MouseUp);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label;
    }
}
