// Stand-in for the imported web-page framework: only the members the site's files call,
// with a small HTTP server on .NET's HttpListener.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace RemObjects.Elements.Web
{
    public class HttpRequest
    {
        public string Path { get; set; }
    }

    public class HttpResponse
    {
        private readonly StringBuilder fOutput = new StringBuilder();

        public void Write(string aText) => fOutput.Append(aText);

        public override string ToString() => fOutput.ToString();
    }

    /// <summary>One request: its path, the response it gathers and the page that serves it.</summary>
    public class HttpContext
    {
        public HttpContext(string aPath, Page aPage)
        {
            Request = new HttpRequest { Path = aPath };
            Page = aPage;
        }

        public HttpRequest Request { get; }
        public HttpResponse Response { get; } = new HttpResponse();
        public Page Page { get; }
    }

    public delegate void BuildTemplateMethod(Control aContainer);

    public class CompiledTemplateBuilder
    {
        private readonly BuildTemplateMethod fMethod;

        public CompiledTemplateBuilder(BuildTemplateMethod aMethod)
        {
            fMethod = aMethod;
        }

        public void RenderControl(Control aContainer) => fMethod(aContainer);
    }

    public class Control
    {
        public HttpContext Context { get; set; }
        public HttpRequest Request => Context.Request;
        public HttpResponse Response => Context.Response;
        public Page Page => Context.Page;
        public Dictionary<string, CompiledTemplateBuilder> ContentTemplates { get; } = new Dictionary<string, CompiledTemplateBuilder>();

        public virtual void RenderControl(Control aContainer)
        {
        }
    }

    public class UserControl : Control
    {
    }

    public class MasterPage : Control
    {
    }

    public class Page : Control
    {
        public string Title { get; set; }

        public void AddContentTemplate(string aName, CompiledTemplateBuilder aBuilder) => ContentTemplates[aName] = aBuilder;
    }

    public abstract class WebPageFactory
    {
        public abstract Page FindClassForPath(string aPath);
        public abstract string FindRedirectForPath(string aPath);
    }

    public class WebServer
    {
        public WebPageFactory PageFactory { get; set; }
        public int Port { get; set; } = 8080;

        /// <summary>Listens on loopback at Port and serves in the background.</summary>
        public void Start()
        {
            var lListener = new HttpListener();
            lListener.Prefixes.Add($"http://localhost:{Port}/");
            lListener.Prefixes.Add($"http://127.0.0.1:{Port}/");
            lListener.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    var lContext = await lListener.GetContextAsync();
                    _ = Task.Run(() => Serve(lContext));
                }
            });
        }

        private void Serve(HttpListenerContext aContext)
        {
            var lResponse = aContext.Response;
            try
            {
                var lPath = aContext.Request.Url.AbsolutePath;
                var lRedirect = PageFactory.FindRedirectForPath(lPath);
                Page lPage = null;
                if (lRedirect != null && lRedirect != lPath)
                {
                    lResponse.StatusCode = 301;
                    lResponse.RedirectLocation = lRedirect;
                }
                else if ((lPage = PageFactory.FindClassForPath(lPath)) == null)
                {
                    lResponse.StatusCode = 404;
                }
                else
                {
                    lPage.Context = new HttpContext(lPath, lPage);
                    lPage.RenderControl(lPage);
                    var lBody = Encoding.UTF8.GetBytes(lPage.Response.ToString());
                    lResponse.ContentType = "text/html; charset=utf-8";
                    lResponse.ContentLength64 = lBody.Length;
                    lResponse.OutputStream.Write(lBody, 0, lBody.Length);
                }
            }
            catch (Exception)
            {
                lResponse.StatusCode = 500;
            }
            finally
            {
                lResponse.Close();
            }
        }
    }
}
