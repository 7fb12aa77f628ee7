/*
 * Writes the whole HTML document for a content page. It takes named templates from the page's
 * ContentTemplates and renders each into the same response between fixed markup. The content page
 * registers its templates first, then calls this master with itself as the container. A slot that
 * is absent or null is skipped, leaving only the surrounding markup.
 */
using System;
using RemObjects.Elements.Web;
using RemObjects.Elements.RTL;

/// <summary>
/// Shared layout: head links and meta slot, header, Banner and Content slots, and footer, written in that order.
/// </summary>
internal class WebProject_MyMasterPage_master : RemObjectsRootMasterPage
{

    public WebProject_MyMasterPage_master()
    {
    }

    private string RelativePath => "~/MyMasterPage.master";
    private string AbsolutePath => "/Users/developer/Code/ESP Getting Started/Project/MyMasterPage.master";

    private Boolean fInitialized;
    private Boolean __initialized { get => this.fInitialized;  set => this.fInitialized = value; }

    /// <summary>
    /// __Container is the content page whose ContentTemplates supply the slot bodies; each template
    /// is rendered with this master as its container.
    /// </summary>
    public override void RenderControl(Control __Container)
    {
        Response.Write("\n      <!DOCTYPE html>\n      <html>\n        ");
        Response.Write("\n          <meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\" /><meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\" />\n          <!--<meta name=\"viewport\" content=\"width = 1100\" />-->\n          <link rel=\"stylesheet\" type=\"text/css\" href=\"https://www.examplecorp.example/stylesV5.css?v=9\" />\n          <meta name=\"theme-color\" content=\"#404040\">\n          ");

        CompiledTemplateBuilder lHeadMetaDataBlock;
        // TryGetValue plus the null test let a page leave out a slot without failing; for example
        // Default.aspx registers no Banner, so only whitespace is written between header and
        // content.
        if (__Container.ContentTemplates.TryGetValue("HeadMetaDataBlock", out lHeadMetaDataBlock) && lHeadMetaDataBlock != null)
            lHeadMetaDataBlock.RenderControl(this);
        Response.Write("\n          <script src=\"https://www.examplecorp.example/scripts/fixOnMouseOut.js\" type=\"text/javascript\"></script>\n          <script type=\"text/javascript\" src=\"https://use.typekit.com/YOUR_TYPEKIT_KIT_ID.js\"></script>\n          <script type=\"text/javascript\">try{Typekit.load();}catch(e){}</script>\n          <link rel=\"shortcut icon\" href=\"https://www.examplecorp.example/images/icons/ExampleCorp.ico\" type=\"image/x-icon\" />\n          <link rel=\"icon\" href=\"https://www.examplecorp.example/images/icons/ExampleCorp.ico\" type=\"image/x-icon\" />\n          <link rel=\"apple-touch-icon\" sizes=\"114x114\" href=\"https://www.examplecorp.example/images/icons/apple-touch-icon-r-114.png\" />\n          <link rel=\"apple-touch-icon\" sizes=\"144x144\" href=\"https://www.examplecorp.example/images/icons/apple-touch-icon-r-144.png\" />\n        ");
        Response.Write("\n        <body style=\"margin: 0; padding: 0;\">\n          <div class=\"root\">\n\n            <div height=\"80\" width=\"100%\" class=\"siteheader-v5\">\n              <div class=\"siteheader-v5-gears\">\n                <div class=\"siteheader-v5-product-title\">\n                  <a href=\"/\" class=\"logo\">\n                    <div style=\"height: 80px; width: 400px;\"><nobr>ESP Test page</nobr></div>\n                  </a>\n                </div>\n              </div>\n            </div>\n\n            ");

        CompiledTemplateBuilder lBanner;
        if (__Container.ContentTemplates.TryGetValue("Banner", out lBanner) && lBanner != null)
            lBanner.RenderControl(this);
        Response.Write("\n            ");
        Response.Write("\n            ");

        CompiledTemplateBuilder lContent;
        // Content is rendered last among the slots, so its markup lands after the header and
        // Banner and before the footer.
        if (__Container.ContentTemplates.TryGetValue("Content", out lContent) && lContent != null)
            lContent.RenderControl(this);
        Response.Write("\n            ");
        // The closing markup comes after the Content template, so an exception thrown from that
        // template stops rendering before the footer and closing tags are written.
        Response.Write("\n\n            <div class=\"sitefooter-v5\">\n              <div class=\"sitefooter-v5-nested\">\n\n                FOOTER\n\n              </div>\n            </div>\n\n          </div>\n        </body>\n      </html>");
    }
}
