namespace UpdateUtil.Controls
{
	public class HtmlPage
	{
		protected string html;
		protected string title;
		protected string description;
		
		public HtmlPage(string html, string title, string description)
		{
			this.html = html;
			this.title = title;
			this.description = description;
		}
		
		/// <summary>
		/// The page with its title and description filled in.
		/// </summary>
		public string Html
		{
			get
			{
				return html.Replace("%title%", title).Replace("%description%", description);
			}
		}
	}
}
