namespace UpdateUtil.Controls
{
	public class HtmlRegisterPage : HtmlPage
	{
		public HtmlRegisterPage(string html, string title, string description) : base(html, title, description)
		{
		
		}
	}
}
