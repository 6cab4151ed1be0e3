/*
 * Serves the admin home page, whose only logic is to abandon the session and redirect to the home
 * page when no UserAuthentication session value exists.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Web.UI.HtmlControls;

public partial class Admin_Admin_Homepage : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["UserAuthentication"] == null)
        {

            Session.Abandon();
            Response.Redirect("~/Home.aspx");
            Response.Cache.SetExpires(DateTime.Now.AddMinutes(-1.0));
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            Response.Cache.SetNoStore();
        }
    }
}
