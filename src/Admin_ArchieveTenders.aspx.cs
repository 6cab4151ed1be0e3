/*
 * Lists archived tenders in a paged grid for a logged-in admin. It binds on the first request, and
 * on each page change it sets the new page index before fetching and binding the full list again.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_ArchieveTenders : System.Web.UI.Page
{
    DAL d = new DAL();
    BAL b = new BAL();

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
        if (!IsPostBack)
        {
            fillgrid();
        }
    }

    public void fillgrid()
    {
        // The full list is fetched and the GridView picks out the rows for its current page.
        grvArchieveTenders.DataSource = d.ArchieveTenders();
        grvArchieveTenders.DataBind();
    }
    protected void grvArchieveTenders_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvArchieveTenders.PageIndex = e.NewPageIndex;
        fillgrid();
    }
}
