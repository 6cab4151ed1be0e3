/*
 * Shows the tenders that count as active on today's date in a paged grid. Every request first runs
 * the shared check that sends visitors without a UserAuthentication session to the home page. The
 * grid loads on the first request and reloads on each page change.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_ActiveTenders : System.Web.UI.Page
{
    DAL d = new DAL();
    BAL b = new BAL();
    /// <summary>
    /// Today's date as a string in the current culture's format, captured each time the page object
    /// is created, which happens once per request.
    /// </summary>
    string date = System.DateTime.Today.ToString();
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
            fillgrid(date);
        }
    }

    public void fillgrid(string d1)
    {
        grvActiveTenders.DataSource = d.ActiveTenders(d1);
        grvActiveTenders.DataBind();
    }

    protected void grvActiveTenders_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvActiveTenders.PageIndex = e.NewPageIndex;
        // The grid keeps only its page index across postbacks, so the rows are fetched again, this
        // time with a freshly computed date string.
        fillgrid(System.DateTime.Today.ToString());
    }
}
