/*
 * Writes HTML head meta tags for keywords, description, Open Graph and Twitter cards straight into
 * the response, reading the settings declared on MetaData. The host page creates the control, sets
 * Context and the wanted properties, then calls RenderControl inside its head template. Image
 * switches the og:image tag and the whole Twitter block on or off. Unset site name, handle and
 * card fields fall back to fixed defaults or to the general values.
 */
using System;
using RemObjects.Elements.Web;
using RemObjects.Elements.RTL;

internal class WebProject_Controls_MetaData_ascx : MetaData
{

    public WebProject_Controls_MetaData_ascx()
    {
    }

        private string RelativePath => "~/Controls/MetaData.ascx";
    private string AbsolutePath => "/Users/developer/Code/ESP Getting Started/Project/Controls/MetaData.ascx";

    private Boolean fInitialized;
    private Boolean __initialized { get => this.fInitialized;  set => this.fInitialized = value; }

        public override void RenderControl(Control __Container)
      {
                    Response.Write("\n      <meta name=\"keywords\" content=\"");
          Response.Write(this.Keywords);
          Response.Write("\"/>\n      <meta name=\"description\" content=\"");
          Response.Write(this.Description);
          Response.Write("\"/>\n      ");
          // Image is appended directly after the site host, so it is expected to be a path
          // starting with "/".
          if (this.Image != null) {
              Response.Write("<meta property=\"og:image\" content=\"https://www.examplecorp.example");
              Response.Write(this.Image);
              Response.Write("\"/>");
          }
          Response.Write("\n      <meta property=\"og:title\" content=\"");
          Response.Write(this.Page.Title);
          Response.Write("\"/>\n      <meta property=\"og:description\" content=\"");
          Response.Write(this.Description);
          Response.Write("\"/>\n      <meta property=\"og:type\" content=\"\"/>\n      <meta property=\"og:sitename\" content=\"");
          // The literal text that follows is written with no separator, so SiteName "Sample
          // Website." yields "Sample Website.RemObjects Elements.".
          Response.Write(this.SiteName == null ? "Example Corp." : this.SiteName);
          Response.Write("RemObjects Elements.\"/>\n      <meta property=\"og:url\" content=\"https://www.examplecorp.example");
          // The canonical URL drops page suffixes with an ordinal, case-sensitive test:
          // "/docs/default.aspx" (18 chars) minus 12 gives "/docs/", "/about.aspx" minus 5 gives
          // "/about", and "/Default.aspx" misses the first test and becomes "/Default".
          Response.Write((Request.Path.EndsWith("/default.aspx", StringComparison.Ordinal) ? Request.Path.Substring(0, Request.Path.Length - 12) : Request.Path.EndsWith(".aspx", StringComparison.Ordinal) ? Request.Path.Substring(0, Request.Path.Length - 5) : Request.Path));
          Response.Write("\"/>\n      ");
          // Twitter card tags are written only when an image is set, because summary_large_image
          // needs one.
          if (this.Image != null) {
              Response.Write("\n      <meta name=\"twitter:card\" content=\"summary_large_image\"/>\n      <meta name=\"twitter:site\" content=\"@");
              Response.Write(this.TwitterHandle == null ? "ExampleCorp" : this.TwitterHandle);
              Response.Write("\"/>\n      <meta name=\"twitter:image\" content=\"https://www.examplecorp.example");
              Response.Write(this.Image);
              Response.Write("\"/>\n      <meta name=\"twitter:title\" content=\"");
              // CardTitle and CardDescription fall back to the page title and Description when
              // null.
              Response.Write(this.CardTitle ?? this.Page.Title);
              Response.Write("\"/>\n      <meta name=\"twitter:description\" content=\"");
              Response.Write(this.CardDescription ?? this.Description);
              Response.Write("\"/>\n      ");
          }

      }
}
