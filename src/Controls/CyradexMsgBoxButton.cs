/*
 * Shows text in a docked label and recolors the label's foreground as the mouse hovers, presses
 * and releases, raising MouseClickButton on a click. The label's mouse and click events are
 * forwarded to the control's own handlers, so input over the label and over any uncovered part of
 * the control takes the same path. A hover flag, set by hover and cleared by leave, decides which
 * color mouse-up restores. The color properties only store values; a new color shows up at the
 * next mouse event that applies it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UpdateUtil.Controls
{
    public partial class CyradexMsgBoxButton : UserControl
    {
        public delegate void MouseClickMsgBox(object o, EventArgs e);

        /// <summary>
        /// Raised on a click of the control or its label; handlers get a new object as sender, not
        /// this control.
        /// </summary>
        public event MouseClickMsgBox MouseClickButton;

        public enum MsgBoxAlign
        {
            Left,
            Right
        }

        private Color colorHover;
        private Color colorPushed;
        private Color color;
        private MsgBoxAlign align;
        /// <summary>
        /// Set only by hover and leave, and read by mouse-up to choose between Hover and Color.
        /// </summary>
        private bool bIsHover = false;

		public CyradexMsgBoxButton()
        {
            InitializeComponent();
        }

        public Color Hover
        {
            get
            {
                return colorHover;
            }
            set
            {
                colorHover = value;
            }
        }

        public Color Pushed
        {
            get
            {
                return colorPushed;
            }
            set
            {
                colorPushed = value;
            }
        }

        public Color Color
        {
            get
            {
                return color;
            }
            set
            {
                color = value;
            }
        }

        /// <summary>
        /// Only Left and Right change the label, replacing the designer's MiddleCenter; no value of
        /// this enum restores centered text.
        /// </summary>
        public MsgBoxAlign Align
        {
            get
            {
                return align;
            }
            set
            {
                align = value;

                if (align == MsgBoxAlign.Left)
                {
                    label.TextAlign = ContentAlignment.MiddleLeft;
                }
                else if (align == MsgBoxAlign.Right)
                {
                    label.TextAlign = ContentAlignment.MiddleRight;
                }
            }
        }

        private void CyradexMsgBoxButton_MouseHover(object sender, EventArgs e)
        {
            bIsHover = true;
            label.ForeColor = colorHover;
        }

        private void CyradexMsgBoxButton_MouseLeave(object sender, EventArgs e)
        {
            bIsHover = false;
            label.ForeColor = color;
        }

        private void CyradexMsgBoxButton_MouseDown(object sender, MouseEventArgs e)
        {
            label.ForeColor = colorPushed;
        }

        /// <summary>
        /// After a leave has cleared bIsHover, for example when the pointer is dragged off before
        /// release, this shows Color rather than Hover.
        /// </summary>
        private void CyradexMsgBoxButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (bIsHover)
            {
                label.ForeColor = colorHover;
            }
            else
            {
                label.ForeColor = color;
            }
        }

		private void CyradexMsgBoxButton_Click(object sender, EventArgs e)
        {
            if (MouseClickButton != null)
            {
                MouseClickButton(new object(), new EventArgs());
            }
        }
        /// <summary>
        /// The label fills the control and gets most mouse input, so these handlers pass it on to
        /// share the same state.
        /// </summary>
        private void label_MouseDown(object sender, MouseEventArgs e)
        {
            this.CyradexMsgBoxButton_MouseDown(sender, e);
        }

        private void label_MouseHover(object sender, EventArgs e)
        {
            this.CyradexMsgBoxButton_MouseHover(sender, e);
        }

        private void label_MouseLeave(object sender, EventArgs e)
        {
            this.CyradexMsgBoxButton_MouseLeave(sender, e);
        }

        private void label_MouseUp(object sender, MouseEventArgs e)
        {
            this.CyradexMsgBoxButton_MouseUp(sender, e);
        }

        private void label_Click(object sender, EventArgs e)
        {
            this.CyradexMsgBoxButton_Click(sender, e);
        }

        /// <summary>
        /// The text lives in the label, so getting or setting it reads or changes what is
        /// displayed.
        /// </summary>
        public override string Text
        {
            get
            {
                return label.Text;
            }
            set
            {
                label.Text = value;
            }
        }
    }
}
