using System;
using System.Drawing;
using System.Windows.Forms;
using UpdateUtil.Properties;

namespace MelsaRo
{
    public class CyradexProgressControl : UserControl
    {
        private System.ComponentModel.IContainer components;

        public enum eMode
        {
            modeGray,
            modeBlue,
        }
        
        protected Bitmap bBackground;
        protected Bitmap bmpBack = Resources.progress_bg;
        protected Bitmap bmpLeft = Resources.progress_left;
        protected Bitmap bmpRight = Resources.progress_right; 
        protected Bitmap bmpCenter = Resources.progress_center;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
 
        public CyradexProgressControl()
        {
            this.InitializeComponent();
        }

        protected float percent;
        protected float nValueOld;
        protected eMode mode;

        public float Value 
        {
            get { return percent; }
            set
            {
                // Values outside 0 to 100 are clamped, e.g. 120 becomes 100.
                if (value < 0.0)
                    value = 0.0f;
                if (value > 100.0)
                    value = 100.0f;

                percent = value;
                this.Invalidate();
            }
        }

        public eMode Mode
        {
            get { return mode; }
            set 
            {
                mode = value;
                this._SetMode();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Until Mode is set, the blue images from the field initializers are used.
        /// </summary>
        protected void _SetMode()
        {
            if (mode == eMode.modeGray)
            {
                bmpLeft = Resources.progress_left_sd;
                bmpRight = Resources.progress_right_sd;
                bmpCenter = Resources.progress_center_sd;
            }
            else if (mode == eMode.modeBlue)
            {
                bmpLeft = Resources.progress_left;
                bmpRight = Resources.progress_right;
                bmpCenter = Resources.progress_center;
            }
        }

        protected override void OnPaint(PaintEventArgs e) 
        {
          base.OnPaint(e);
          // Bar length scales with the background image width, not the control width: at 50
          // percent and a 402-pixel-wide image it is 201 pixels.
          int nBarLen = (int)(percent / 100 * bmpBack.Width);

          // Draws on a copy so the shared background bitmap stays unchanged.
          Bitmap bmp = new Bitmap(bmpBack);
          Graphics gr = Graphics.FromImage(bmp);
          gr.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
          if (nBarLen > 0)
          {
              int i = 0;
              gr.DrawImage(bmpLeft, new Rectangle(i, 0, bmpLeft.Width, bmpLeft.Height));
              i += bmpLeft.Width;

              // Tiles the center one pixel at a time so the right cap ends at nBarLen. If nBarLen
              // is shorter than both caps together, no center is drawn and the right cap follows
              // the left, so the bar is never shorter than the caps.
              for (; i < nBarLen - bmpRight.Width; ++i)
                  gr.DrawImage(bmpCenter, new Rectangle(i, 0, 1, bmpCenter.Height));
              gr.DrawImage(bmpRight, new Rectangle(i, 0, bmpRight.Width, bmpRight.Height));
          }

          e.Graphics.DrawImage(bmp, 0, 0, bmp.Width, bmp.Height);
          gr.Dispose();
          nValueOld = Value;
        } // OnPaint

        private void CyradexProgressControl_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The control must be hosted on an UpdateUtil.Form1, or this cast fails.
        /// </summary>
        private void CyradexProgressControl_MouseDown(object sender, MouseEventArgs e)
        {
            ((UpdateUtil.Form1)this.ParentForm).Form1_MouseDown(sender, e);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CyradexProgressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Name = "CyradexProgressControl";
            this.Size = new System.Drawing.Size(402, 27);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CyradexProgressControl_MouseDown);
            this.Resize += new System.EventHandler(this.CyradexProgressControl_Resize);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
