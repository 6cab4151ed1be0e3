/*
 * Guards the FAQ page the same way: on a non-postback request without the UserAuthentication
 * session entry, the session is abandoned and the browser is sent to the home page with caching
 * disabled.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_FAQ : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["UserAuthentication"] == null)
            {
                Session.Abandon();
                Response.Redirect("~/Home.aspx");
                Response.Cache.SetExpires(DateTime.Now.AddMinutes(-1));
                Response.Cache.SetCacheability(HttpCacheability.NoCache);
                Response.Cache.SetNoStore();
            }
            
        }
    }
}
