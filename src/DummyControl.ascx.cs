/*
 * Renders a small user control that writes fixed whitespace and the text "Control for " straight
 * to the response, followed by the PageID string from HappinessPage. PageID must be set on the
 * instance before RenderControl is called.
 */
using System;
using RemObjects.Elements.Web;
using RemObjects.Elements.RTL;

internal class WebProject_Controls_DummyControl_ascx : HappinessPage
{

    public WebProject_Controls_DummyControl_ascx()
    {
    }

        private string RelativePath => "~/Controls/DummyControl.ascx";
    private string AbsolutePath => "/Users/developer/Code/ESP Getting Started/Project/Controls/DummyControl.ascx";

    private Boolean fInitialized;
    private Boolean __initialized { get => this.fInitialized;  set => this.fInitialized = value; }

        public override void RenderControl(Control __Container)
      {
                    Response.Write("\n      ");
          Response.Write("\n\n      Control for ");
          Response.Write(this.PageID);

      }
}
