/*
 * Serves an error page whose load handler marks the response as 404 Not Found, and exposes the
 * request's profile and application objects as protected properties; implementing
 * IRequiresSessionState gives the page read-write session access.
 */
#pragma warning disable 1591

namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    /// <summary>
    ///error1 類別
    ///</summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public partial class error1 : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        ///Profile property.
        ///</summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // The explicit cast throws InvalidCastException if the context holds a profile of
                // another type; a null profile passes through as null.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        ///ApplicationInstance property.
        ///</summary>
        protected global::System.Web.HttpApplication ApplicationInstance {
            get {
                // Returns the HttpApplication instance handling the current request.
                return this.Context.ApplicationInstance;
            }
        }
        
        /// <summary>
        ///Page_Load 方法.
        ///</summary>
        protected void Page_Load(object sender, System.EventArgs e) {
            // Only the status line changes, and the page body still renders, so the client
            // receives this page's content with a 404 code instead of 200.
            Response.Status = "404 Not Found";
        }
        
        public error1() {
        }
    }
}
#pragma warning restore 1591
