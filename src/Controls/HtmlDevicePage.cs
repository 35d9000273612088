namespace UpdateUtil.Controls
{
	public class HtmlDevicePage : HtmlPage
	{
		public HtmlDevicePage(string html, string title, string description) : base(html, title, description)
		{
		
		}
	}
}
