// Stand-in for Silverlight's System.Windows.Browser (the browser page) and WCF RIA Services' client context.
namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        // The page's script engine is not here: the script goes to standard error.
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            // Never the script's result, unlike Silverlight.
            return null;
        }
    }
}

namespace System.ServiceModel.DomainServices.Client.ApplicationServices
{
    public class WebContextBase
    {
        public static WebContextBase Current { get; private set; }

        public WebContextBase()
        {
            Current = this;
        }
    }
}
