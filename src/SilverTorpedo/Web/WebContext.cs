using System.ServiceModel.DomainServices.Client.ApplicationServices;

namespace SilverTorpedo
{
    /// <summary>
    /// Provides domain service context access to Silverlight client applications.
    /// </summary>
    public sealed class WebContext : WebContextBase
    {
        public WebContext()
        {
        }

        /// <summary>
        /// Gets the <see cref="WebContext"/> instance associated with this domain context.
        /// </summary>
        public static new WebContext Current
        {
            get
            {
                // The cast assumes the current context is this type, as registered in the App
                // constructor.
                return (WebContext)WebContextBase.Current;
            }
        }
    }
}
