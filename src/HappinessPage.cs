/*
 * Base user control that gives derived controls a settable PageID string to render.
 */
using RemObjects.Elements.Web;
using RemObjects.Elements.RTL;

public class HappinessPage : UserControl 
{

      public string PageID {get; set; }
    
}
