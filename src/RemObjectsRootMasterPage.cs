/*
 * Master page base that adds a settable GATrackingID string for derived master pages.
 */
using RemObjects.Elements.Web;
using RemObjects.Elements.RTL;

public class RemObjectsRootMasterPage : MasterPage 
{

      public string GATrackingID { get; set; }
    
}
