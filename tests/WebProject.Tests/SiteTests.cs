/*
 * Tests the site in two ways. ServerTests starts the stub WebServer once with the site's page
 * factory and sends real HTTP requests, checking the status code, the redirect target and where
 * text appears in the body. ControlTests skip the server. They give a generated page or control a
 * fresh HttpContext, render it directly and read what it wrote into that context's Response.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using RemObjects.Elements.Web;
using WebProject;
using Xunit;

public class ServerTests
{
    /// <summary>
    /// The static initializer runs once, so every ServerTests test shares one server and one
    /// client. Start has already bound the listener before it returns, so requests can be sent
    /// right away.
    /// </summary>
    private static readonly HttpClient Client = StartServer();

    private static HttpClient StartServer()
    {
        // Port 0 makes the OS choose a free loopback port. The probe is stopped so that
        // HttpListener can bind the same port.
        var lProbe = new TcpListener(IPAddress.Loopback, 0);
        lProbe.Start();
        var lPort = ((IPEndPoint)lProbe.LocalEndpoint).Port;
        lProbe.Stop();
        var lServer = new WebServer { PageFactory = __WebPageFactory.Instance, Port = lPort };
        lServer.Start();
        // With AllowAutoRedirect off, a 301 and its Location header reach the test instead of
        // being followed.
        return new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new Uri($"http://localhost:{lPort}") };
    }

    [Fact]
    public async Task RootServesTheLayoutInOrder()
    {
        var lResponse = await Client.GetAsync("/");
        var lBody = await lResponse.Content.ReadAsStringAsync();
        Assert.Equal(HttpStatusCode.OK, lResponse.StatusCode);
        // IndexOf gives -1 for a missing marker. Requiring lMeta >= 0 and a strictly rising chain
        // therefore also proves that all four markers exist. For example, a missing header gives
        // lHeader = -1, and lMeta < lHeader then fails.
        var lMeta = lBody.IndexOf("<meta name=\"keywords\"");
        var lHeader = lBody.IndexOf("siteheader-v5");
        var lContent = lBody.IndexOf("This is a test page");
        var lFooter = lBody.IndexOf("FOOTER");
        Assert.True(lMeta >= 0 && lMeta < lHeader && lHeader < lContent && lContent < lFooter);
        Assert.DoesNotContain("ContentPlaceHolder", lBody);
    }

    [Theory]
    [InlineData("/Default.aspx")]
    [InlineData("/default")]
    public async Task DefaultPathsRedirectToRoot(string aPath)
    {
        var lResponse = await Client.GetAsync(aPath);
        Assert.Equal(HttpStatusCode.MovedPermanently, lResponse.StatusCode);
        // OriginalString holds the Location exactly as it was sent, so this checks for the
        // relative "/" and not for a URL resolved against BaseAddress.
        Assert.Equal("/", lResponse.Headers.Location.OriginalString);
    }

    [Fact]
    public async Task UnknownPathIsNotFound()
    {
        Assert.Equal(HttpStatusCode.NotFound, (await Client.GetAsync("/nope")).StatusCode);
        // These calls go to the factory directly, without the server, and a null path must throw.
        Assert.Throws<ArgumentNullException>(() => __WebPageFactory.Instance.FindClassForPath(null));
        Assert.Throws<ArgumentNullException>(() => __WebPageFactory.Instance.FindRedirectForPath(null));
    }
}

public class ControlTests
{
    private static string RenderHeadMetaData(string aPath)
    {
        // Context must be set before rendering because Request and Response read through it. The
        // indexer throws KeyNotFoundException if the page has not registered "HeadMetaDataBlock".
        var lPage = new WebProject_Default_aspx();
        lPage.Context = new HttpContext(aPath, lPage);
        lPage.ContentTemplates["HeadMetaDataBlock"].RenderControl(lPage);
        return lPage.Response.ToString();
    }

    private static string Render(Control aControl)
    {
        // The context's Page is a new empty Page, not the control. Output collects in that
        // context's Response, which is what this method returns.
        aControl.Context = new HttpContext("/", new Page());
        aControl.RenderControl(aControl);
        return aControl.Response.ToString();
    }

    [Fact]
    public void MetaDataWritesTagsFromItsProperties()
    {
        var lOutput = RenderHeadMetaData("/");
        Assert.Contains("<meta name=\"keywords\" content=\"keywords;go;here\"/>", lOutput);
        Assert.Contains("<meta name=\"description\" content=\"Description goes here\"/>", lOutput);
        Assert.Contains("<meta property=\"og:image\" content=\"https://www.examplecorp.example/images/site-logos/examplecorp-2048.png\"/>", lOutput);
        Assert.Contains("<meta property=\"og:sitename\" content=\"Sample Website.", lOutput);
        Assert.Contains("<meta name=\"twitter:site\" content=\"@ExampleCorp\"/>", lOutput);
        Assert.Contains("<meta name=\"twitter:image\" content=\"https://www.examplecorp.example/images/site-logos/examplecorp-2048.png\"/>", lOutput);
        Assert.Contains("<meta name=\"twitter:title\" content=\"Card Title Goes Here.\"/>", lOutput);
        Assert.Contains("<meta name=\"twitter:description\" content=\"Description goes here\"/>", lOutput);
    }

    [Theory]
    [InlineData("/x/default.aspx", "/x/")]
    [InlineData("/x/page.aspx", "/x/page")]
    [InlineData("/Default.aspx", "/Default")]
    public void MetaDataTrimsTheFileNameFromOgUrl(string aPath, string aUrl)
    {
        Assert.Contains($"<meta property=\"og:url\" content=\"https://www.examplecorp.example{aUrl}\"/>", RenderHeadMetaData(aPath));
    }

    [Fact]
    public void MetaDataWithoutImageOrSiteName()
    {
        // Rendered alone, without the page's settings, the control writes no image or Twitter tags
        // and uses its own og:sitename.
        var lOutput = Render(new WebProject_Controls_MetaData_ascx());
        Assert.DoesNotContain("og:image", lOutput);
        Assert.DoesNotContain("twitter:", lOutput);
        Assert.Contains("<meta property=\"og:sitename\" content=\"Example Corp.", lOutput);
    }

    [Fact]
    public void DummyControlWritesItsPageID()
    {
        // With PageID left unset, the output must end right after "Control for ", so nothing is
        // written in its place.
        Assert.EndsWith("Control for home", Render(new WebProject_Controls_DummyControl_ascx { PageID = "home" }));
        Assert.EndsWith("Control for ", Render(new WebProject_Controls_DummyControl_ascx()));
    }
}
