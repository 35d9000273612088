namespace UpdateUtil.Controls
{
	public class HtmlMessagePage : HtmlPage
	{
		public HtmlMessagePage(string html, string title, string description) : base(html, title, description)
		{
		
		}
	}
}
