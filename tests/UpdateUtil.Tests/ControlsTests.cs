using System;
using System.Drawing;
using System.Windows.Forms;
using MelsaRo;
using UpdateUtil.Controls;
using Xunit;

public class ControlsTests
{
    private class TestButton : CyradexButton
    {
        public void RaiseHover() { OnMouseHover(EventArgs.Empty); }
        public void RaiseDown() { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)); }
        public void RaiseUp() { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)); }
    }

    private class TestMsgBoxButton : CyradexMsgBoxButton
    {
        public void RaiseHover() { OnMouseHover(EventArgs.Empty); }
        public void RaiseLeave() { OnMouseLeave(EventArgs.Empty); }
        public void RaiseDown() { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)); }
        public void RaiseUp() { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)); }
        public void RaiseClick() { OnClick(EventArgs.Empty); }
    }

    private static Bitmap Solid(Color color)
    {
        Bitmap bmp = new Bitmap(20, 20);
        using (Graphics g = Graphics.FromImage(bmp))
        {
            g.Clear(color);
        }
        return bmp;
    }

    private static Color Pixel(Control control, int x, int y)
    {
        using (Bitmap bmp = new Bitmap(control.Width, control.Height))
        {
            control.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
            return bmp.GetPixel(x, y);
        }
    }

    [Fact]
    public void CyradexButtonDrawsTheImageOfItsState()
    {
        using (TestButton button = new TestButton())
        {
            button.Size = new Size(20, 20);
            button.BmpNormal = Solid(Color.Red);
            button.BmpHover = Solid(Color.Lime);
            button.BmpPushed = Solid(Color.Blue);
            button.BmpDisabled = Solid(Color.Yellow);
            Assert.Equal(Color.Red.ToArgb(), Pixel(button, 10, 10).ToArgb());
            button.RaiseHover();
            Assert.Equal(Color.Lime.ToArgb(), Pixel(button, 10, 10).ToArgb());
            button.RaiseDown();
            Assert.Equal(Color.Blue.ToArgb(), Pixel(button, 10, 10).ToArgb());
            button.RaiseUp();
            button.Enabled = false;
            Assert.Equal(Color.Yellow.ToArgb(), Pixel(button, 10, 10).ToArgb());
        }
    }

    [Fact]
    public void CyradexMsgBoxButtonColoursAlignsAndClicks()
    {
        using (TestMsgBoxButton button = new TestMsgBoxButton())
        {
            Label label = (Label)button.Controls[0];
            button.Hover = Color.Red;
            button.Pushed = Color.Blue;
            button.Color = Color.Black;
            button.RaiseHover();
            Assert.Equal(Color.Red, label.ForeColor);
            button.RaiseDown();
            Assert.Equal(Color.Blue, label.ForeColor);
            button.RaiseUp();
            Assert.Equal(Color.Red, label.ForeColor);
            button.RaiseLeave();
            Assert.Equal(Color.Black, label.ForeColor);
            button.RaiseDown();
            button.RaiseUp();
            Assert.Equal(Color.Black, label.ForeColor);

            button.Align = CyradexMsgBoxButton.MsgBoxAlign.Right;
            Assert.Equal(ContentAlignment.MiddleRight, label.TextAlign);
            button.Align = CyradexMsgBoxButton.MsgBoxAlign.Left;
            Assert.Equal(ContentAlignment.MiddleLeft, label.TextAlign);

            int clicks = 0;
            button.MouseClickButton += (o, e) => clicks++;
            button.RaiseClick();
            Assert.Equal(1, clicks);
        }
    }

    [Fact]
    public void CyradexProgressControlClampsAndDrawsHalfBar()
    {
        using (CyradexProgressControl progress = new CyradexProgressControl())
        {
            progress.Value = 120;
            Assert.Equal(100f, progress.Value);
            progress.Value = -5;
            Assert.Equal(0f, progress.Value);

            progress.Value = 50;
            Color blue = Pixel(progress, 200, 13);
            Color background = Pixel(progress, 201, 13);
            Assert.Equal(Color.FromArgb(0x33, 0x66, 0xcc).ToArgb(), blue.ToArgb());
            Assert.Equal(Color.FromArgb(0xe0, 0xe0, 0xe0).ToArgb(), background.ToArgb());

            progress.Mode = CyradexProgressControl.eMode.modeGray;
            Assert.Equal(Color.FromArgb(0x80, 0x80, 0x80).ToArgb(), Pixel(progress, 100, 13).ToArgb());
        }
    }
}
