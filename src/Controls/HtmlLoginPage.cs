namespace UpdateUtil.Controls
{
	public class HtmlLoginPage : HtmlPage
	{
		public HtmlLoginPage(string html, string title, string description) : base(html, title, description)
		{
		
		}
	}
}
