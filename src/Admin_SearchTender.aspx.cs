/*
 * Lists the tenders that match a title passed as the Title query-string value in a paged grid. It
 * binds on the first request and on every page change.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_SearchTender : System.Web.UI.Page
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
            string title = Convert.ToString(Request.QueryString["Title"]);
            fillgrid(title);
        }
    }

    public void fillgrid(string title)
    {
        grvTitle.DataSource = d.SearchTender(title);
        grvTitle.DataBind();
    }


    protected void grvTitle_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvTitle.PageIndex = e.NewPageIndex;
        // Reading the title from the query string again keeps the same search while paging,
        // because the URL stays the same on postback.
        fillgrid(Convert.ToString(Request.QueryString["Title"]));
    }
}
