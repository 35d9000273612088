using System;
using System.Drawing;
using System.Windows.Forms;
//========================================================================
// Button control
//========================================================================
namespace UpdateUtil.Controls
{
	/// <summary>
	/// This class allows you to make a button that looks like its images:
	/// one image each for the Normal, Hover, Pushed and Disabled states of the control,
	/// stretched to the size of the control
	/// </summary>
	public partial class CyradexButton : UserControl
	{
		// bitmap images
		protected Bitmap m_bmpNormal;
		protected Bitmap m_bmpHover;
		protected Bitmap m_bmpPushed;
		protected Bitmap m_bmpDisabled;
		// state of the control
		protected bool m_bPushed;
		protected bool m_bHover;

		/// <summary>
		/// default constructor
		/// </summary>
		public CyradexButton()
		{
			// One-pixel placeholders give OnPaint an image for every state before the real images
			// are set, since Graphics.DrawImage throws on a null image.
			m_bmpNormal = new Bitmap(1, 1);
			m_bmpHover = new Bitmap(1, 1);
			m_bmpPushed = new Bitmap(1, 1);
			m_bmpDisabled = new Bitmap(1, 1);

			InitializeComponent();
			// ResizeRedraw repaints the whole control on every resize, because the image is
			// stretched to the full size. Double buffering keeps state changes from flickering.
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			UpdateStyles();
		}

		// repaints the control after an image change
		private void SetSize(bool bInvalidate)
		{
			// Every image setter calls this, so a new image shows without waiting for a state
			// change.
			this.Invalidate();
		}

		/// <summary>
		/// Image of the button in normal state
		/// </summary>
		public Bitmap BmpNormal
		{
			get
			{
				return m_bmpNormal;
			}
			set
			{
				m_bmpNormal = value;
				SetSize(true);
			}
		}

		/// <summary>
		/// Image of the button in Hover state
		/// </summary>
		public Bitmap BmpHover
		{
			get
			{
				return m_bmpHover;
			}
			set
			{
				m_bmpHover = value;
				SetSize(true);
			}
		}

		/// <summary>
		/// Image of the button in Pushed state
		/// </summary>
		public Bitmap BmpPushed
		{
			get
			{
				return m_bmpPushed;
			}
			set
			{
				m_bmpPushed = value;
				SetSize(true);
			}
		}

		/// <summary>
		/// Image of the button in Disabled state
		/// </summary>
		public Bitmap BmpDisabled
		{
			get
			{
				return m_bmpDisabled;
			}
			set
			{
				m_bmpDisabled = value;
				SetSize(true);
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// Clears only this one style bit from the base window style and leaves every other
				// bit as it is.
				cp.Style = cp.Style & ~0x02000000;
				return cp;
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
		}
		/// <summary>
		/// When painting the control, draws the image of the current state stretched to the control's size
		/// </summary>
		/// <param name="e">PaintEventArgs</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if (!this.Enabled)
				e.Graphics.DrawImage(m_bmpDisabled, 0,0, this.Width, this.Height);
			else if (m_bPushed)
				e.Graphics.DrawImage(m_bmpPushed, 0,0, this.Width, this.Height);
			else if (m_bHover)
				e.Graphics.DrawImage(m_bmpHover, 0,0, this.Width, this.Height);
			else
				e.Graphics.DrawImage(m_bmpNormal, 0,0, this.Width, this.Height);
		}
		protected void OnPaint2(PaintEventArgs e)
		{
			base.OnPaint(e);
		}
		#region Handling control's look and feel
		// change to pushed look
		private void CyradexButton_MouseDown(object sender, MouseEventArgs e)
		{
			if (!m_bPushed)
			{
				m_bPushed = true;
				Invalidate();
			}
		}
		// change to hover look
		private void CyradexButton_MouseHover(object sender, EventArgs e)
		{
			// MouseHover fires only after the pointer rests over the control, so the hover look
			// appears after a short delay rather than on entry.
			if (!m_bHover)
			{
				m_bHover = true;
				Invalidate();
			}
		}
		// change to normal look
		private void CyradexButton_MouseLeave(object sender, EventArgs e)
		{
			if (m_bHover)
			{
				m_bHover = false;
				Invalidate();
			}
		}
		// change to normal look
		private void CyradexButton_MouseUp(object sender, MouseEventArgs e)
		{
			// The hover flag stays set, so a release over the button repaints with the hover image
			// rather than the normal one.
			if (m_bPushed)
			{
				m_bPushed = false;
				Invalidate();
			}
		}

		private void CyradexButton_Leave(object sender, EventArgs e)
		{
		}
		#endregion

		private void CyradexButton_VisibleChanged(object sender, EventArgs e)
		{
			// Hiding the control can swallow the matching MouseUp or MouseLeave, so this reset
			// makes it reappear in its normal look.
			m_bPushed = false;
			m_bHover = false;
		}

	}
}
