using System.Drawing;
using System.Windows.Forms;
using UpdateUtil.Controls;

namespace UpdateUtil {
	/// <summary>
	/// Main window: the html browser gui above the progress bar
	/// </summary>
	public partial class Form1 : Form {
		private bool showForm;
		// pointer position where the left button went down
		private Point ptDrag;

		public Form1(bool showForm) {
			this.showForm = showForm;
			InitializeComponent();
			webBrowser.DocumentText = HtmlPages.Login.Html;
		}

		/// <summary>
		/// Without /show the window never becomes visible
		/// </summary>
		protected override void SetVisibleCore(bool value) {
			base.SetVisibleCore(showForm && value);
		}

		/// <summary>
		/// Start dragging the window with the left button
		/// </summary>
		public void Form1_MouseDown(object sender, MouseEventArgs e) {
			if(e.Button==MouseButtons.Left) ptDrag = e.Location;
		}

		private void Form1_MouseMove(object sender, MouseEventArgs e) {
			if(e.Button==MouseButtons.Left) this.Location = new Point(this.Left + e.X - ptDrag.X, this.Top + e.Y - ptDrag.Y);
		}
	}
}
