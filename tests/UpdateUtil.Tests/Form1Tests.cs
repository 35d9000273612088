using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MelsaRo;
using UpdateUtil;
using Xunit;

// Mono's Windows Forms is not thread-safe: the test classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Form1Tests
{
    [Fact]
    public void ShownWithProgressControl()
    {
        using (Form1 form = new Form1(true))
        {
            form.Show();
            Assert.True(form.Visible);
            Assert.Single(form.Controls.OfType<CyradexProgressControl>());
        }
    }

    [Fact]
    public void HiddenWithoutShow()
    {
        using (Form1 form = new Form1(false))
        {
            form.Show();
            Assert.False(form.Visible);
        }
    }

    [Fact]
    public void DragOverProgressControlMovesWindow()
    {
        using (Form1 form = new Form1(true))
        {
            form.Show();
            form.Location = new Point(100, 100);
            CyradexProgressControl progress = form.Controls.OfType<CyradexProgressControl>().Single();
            form.Form1_MouseDown(progress, new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
            typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(progress, new object[] { new MouseEventArgs(MouseButtons.Left, 0, 30, 15, 0) });
            Assert.Equal(new Point(120, 110), form.Location);
        }
    }
}
