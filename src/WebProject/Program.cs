/*
 * Starts a web server that resolves pages through the singleton factory and prints the port it
 * listens on. It then blocks on an auto-reset event that is never set here, so Main waits
 * indefinitely.
 */
using System;
using RemObjects.Elements.Web;
using RemObjects.Elements.RTL;

namespace WebProject
{
public static class __Global
{
  public static int Main(string[] __args)
  {
    var __WebServer = new WebServer();
    __WebServer.PageFactory = __WebPageFactory.Instance;
    __WebServer.Start();
    Console.Out.WriteLine(string.Format("Server is running on Port {0}.", __WebServer.Port));
    var __Event = new Event(/*aInitialState*/false, EventMode.AutoResetEvent);
    __Event.WaitFor();
    return 0;
  }
}

}
