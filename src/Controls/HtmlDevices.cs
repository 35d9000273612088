/*
 * Builds a device list by inserting one HTML row per AddDevice call at a marker in the page's
 * html, with a running counter setting row ids and alternating row colours.
 */
namespace UpdateUtil.Controls
{
	public class HtmlDevices : HtmlPage
	{
		/// <summary>
		/// Zero-based index of the next row; used as the element id and the KeyCheck/mouseClick
		/// argument.
		/// </summary>
		private int count;
		
		public HtmlDevices(string html, string title, string description) : base(html, title, description)
		{
		
		}
		
		public void AddDevice(string strDeviceName, string strDeviceId)
		{
			string strClassColor = "item_gray";
			
			// set color of device row
			if (count == 0 || (count % 2) == 0)
			{
				strClassColor = "item";
			}
			
			string strCount = count.ToString();
			
			string strEncodedId = System.Net.WebUtility.HtmlEncode(strDeviceId);
			string strEncodedName = System.Net.WebUtility.HtmlEncode(strDeviceName);
			
			// The marker is written back after the new row, so each later call appends below it.
			this.html = this.html.Replace("<!-- item -->", "<div class=\"" + strClassColor + "\" unselectable=\"on\" id=\"" + strCount + "\" value=\"" + strEncodedId + "\" onkeydown=\"KeyCheck(" + strCount + ");\" onClick=\"mouseClick(" + strCount + ")\" ><div class=\"i_text\" unselectable=\"on\">" + strEncodedName + "</div></div><!-- item -->");
			
			count ++;
		}
		
		public void Reset()
		{
			// Only the counter restarts; rows already in html remain.
			count=0;
		}
	}
}
