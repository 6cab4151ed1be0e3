/*
 * Lists the tenders for one date taken from the Udate query-string value in a paged grid. It binds
 * on the first request and rebinds on each page change.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_DatewiseTenders : System.Web.UI.Page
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
            // Udate must be present and parseable by Convert.ToDateTime in the server's culture.
            DateTime Udate = Convert.ToDateTime(Request.QueryString["Udate"].ToString());
            fillgrid(Udate);
        }
    }


    public void fillgrid(DateTime date)
    {
        grvDate.DataSource = d.DatewiseTenders(date);
        grvDate.DataBind();
    }

    protected void grvDate_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvDate.PageIndex = e.NewPageIndex;
        // The date is re-read from the query string because the query string still holds it on
        // postbacks to this URL.
        fillgrid(Convert.ToDateTime(Request.QueryString["Udate"].ToString()));
    }
}
