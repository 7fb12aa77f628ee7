/*
 * Holds the strings a metadata control renders into head tags; each is a plain auto-property that
 * stays null until set, and the renderer substitutes defaults for some null values.
 */
using RemObjects.Elements.Web;
using RemObjects.Elements.RTL;

public class MetaData : UserControl 
{

      public string Title {get; set; }
  
      public string Keywords {get; set; }
  
      public string Description {get; set; }
  
      public string Image {get; set; }
  
      public string SiteName {get; set; }
  
      public string TwitterHandle {get; set; }
  
      public string CardTitle {get; set; }
  
      public string CardDescription {get; set; }
    
}
