/*
 * Serves the site root. The page registers head-metadata and body templates, then hands rendering
 * to its master, which calls back into those templates by name. The factory below maps request
 * paths to this page and to redirect targets.
 */
using System;
using RemObjects.Elements.Web;
using RemObjects.Elements.RTL;

internal class WebProject_Default_aspx : Page
{

    private Boolean fInitialized;
    private Control fMasterPageContainer;
    /// <summary>
    /// Each page instance owns one master instance and gives it this request's Context before each
    /// render.
    /// </summary>
    private readonly WebProject_MyMasterPage_master fMasterPage = new WebProject_MyMasterPage_master();

    public WebProject_Default_aspx()
    {
        // Template names must match those the master page looks up.
        AddContentTemplate("HeadMetaDataBlock", new CompiledTemplateBuilder(new BuildTemplateMethod(__RenderControl_HeadMetaDataBlock)));
        AddContentTemplate("Content", new CompiledTemplateBuilder(new BuildTemplateMethod(__RenderControl_Content)));
    }

    private string RelativePath => "~/Default.aspx";
    private string AbsolutePath => "/Users/developer/Code/ESP Getting Started/Project/Default.aspx";

    private Boolean __initialized { get => this.fInitialized;  set => this.fInitialized = value; }

    private WebProject_MyMasterPage_master MasterPage => fMasterPage;

    private Control __MasterPageContainer { get => this.fMasterPageContainer;  set => this.fMasterPageContainer = value; }

    public override void RenderControl(Control __Container)
    {
        __MasterPageContainer = __Container;
        fMasterPage.Context = Context;
        // Passing this page as the container means the master's ContentTemplates lookups find the
        // templates added in the constructor.
        fMasterPage.RenderControl(this);
    }

    private void __RenderControl_HeadMetaDataBlock(Control __Container)
    {
        Response.Write("\n        ");
        // A new metadata control is built per render. SiteName set here replaces the "Example
        // Corp." default. CardDescription stays null, so the Twitter description reuses
        // Description.
        var lMetaData = new WebProject_Controls_MetaData_ascx();
        lMetaData.Context = Context;
        lMetaData.SiteName = "Sample Website.";
        lMetaData.TwitterHandle = "ExampleCorp";
        lMetaData.Description = "Description goes here";
        lMetaData.Keywords = "keywords;go;here";
        // Image is appended after the site host by the meta control, so it is a path on the site.
        lMetaData.Image = "/images/site-logos/examplecorp-2048.png";
        lMetaData.CardTitle = "Card Title Goes Here.";
        lMetaData.RenderControl(this);
        Response.Write("\n      ");
    }

    private void __RenderControl_Content(Control __Container)
    {
        Response.Write("\n\n        <div class=\"product-body-section\">\n          <div class=\"product-body-nested-narrow\">\n            <h1>This is a test page</h1>\n          </div>\n        </div>\n\n      ");
    }
}

namespace WebProject
{
public class __WebPageFactory : WebPageFactory
{

  private static __WebPageFactory _Instance;
  private static bool _InstanceAssigned;
  protected static readonly object _InstanceLock = new object();

  public static __WebPageFactory Instance
  {
    get
    {
      // The check is done twice: the unlocked test skips the lock once an instance is assigned,
      // and the test inside the lock stops two threads that both saw false from each creating an
      // instance.
      if (!_InstanceAssigned)
      {
        lock (_InstanceLock)
        {
          if (!_InstanceAssigned)
          {
            _Instance = new __WebPageFactory();
            _InstanceAssigned = true;
          }
        }
      }
      return _Instance;
    }
    // Setting marks the instance as assigned, so later gets return the set value, even null,
    // instead of creating a default.
    set
    {
        lock (_InstanceLock)
        {
            _Instance = value;
            _InstanceAssigned = true;
        }
    }
  }

  public override Page FindClassForPath(string aPath)
  {
    if (aPath == null)
      throw new System.ArgumentNullException("aPath");
    // Comparisons use the caseInsensitive result with plain equality; only "/" yields a page, and
    // every other path returns null.
    var lPath = RemObjects.Elements.RTL.__Global.caseInsensitive(aPath);
    if (lPath == "/")
      return new WebProject_Default_aspx();
    return null;
  }

  public override string FindRedirectForPath(string aPath)
  {
    if (aPath == null)
      throw new System.ArgumentNullException("aPath");
    var lPath = RemObjects.Elements.RTL.__Global.caseInsensitive(aPath);
    // Root, "/Default" and "/Default.aspx" all map to "/", and any other path yields null.
    if (lPath == "/")
      return "/";
    if (lPath == "/Default")
      return "/";
    if (lPath == "/Default.aspx")
      return "/";
    return null;
  }
}

}
