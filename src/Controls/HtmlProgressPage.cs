namespace UpdateUtil.Controls
{
	public class HtmlProgressPage : HtmlPage
	{
		public HtmlProgressPage(string html, string title, string description) : base(html, title, description)
		{
		
		}
	}
}
