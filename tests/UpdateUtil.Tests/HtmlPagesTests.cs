using UpdateUtil.Controls;
using Xunit;

public class HtmlPagesTests
{
    [Fact]
    public void PagesCarryEnglishTexts()
    {
        Assert.Contains("<h1>Login</h1>", HtmlPages.Login.Html);
        Assert.DoesNotContain("%title%", HtmlPages.Login.Html);
        Assert.Contains("and click Scan for devices.</p>", HtmlPages.WaitDevice.Html);
    }

    [Fact]
    public void ReloadPagesHandsOutNewPages()
    {
        HtmlLoginPage before = HtmlPages.Login;
        HtmlPages.ReloadPages();
        Assert.NotSame(before, HtmlPages.Login);
        Assert.Equal(before.Html, HtmlPages.Login.Html);
    }

    [Fact]
    public void DeviceSelectionListsAddedDevicesInOrder()
    {
        HtmlPages.ReloadPages();
        HtmlDevices page = HtmlPages.DeviceSelection;
        page.AddDevice("Nav <1>", "id&1");
        page.AddDevice("Nav 2", "id2");
        string html = page.Html;
        int first = html.IndexOf("<div class=\"item\" unselectable=\"on\" id=\"0\" value=\"id&amp;1\" onkeydown=\"KeyCheck(0);\" onClick=\"mouseClick(0)\" ><div class=\"i_text\" unselectable=\"on\">Nav &lt;1&gt;</div></div>");
        int second = html.IndexOf("<div class=\"item_gray\" unselectable=\"on\" id=\"1\" value=\"id2\"");
        Assert.True(first > 0 && second > first);
        Assert.True(html.IndexOf("<!-- item -->") > second);
        Assert.Contains("<h1>Select your device</h1>", html);
    }
}
