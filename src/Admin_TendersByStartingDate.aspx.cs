/*
 * Finds tenders whose starting date lies between two dates typed into text boxes. The grid fills
 * only when the search button is clicked, and each page change parses the boxes again.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_TendersByStartingDate : System.Web.UI.Page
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
    }

    public void fillgrid(DateTime from, DateTime to)
    {
        grvStartDate.DataSource = d.TendersBySdate(from, to);
        grvStartDate.DataBind();
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // Both boxes must hold text that Convert.ToDateTime can parse in the server's culture, or
        // a FormatException is thrown; an empty box also throws.
        DateTime from = Convert.ToDateTime(txtStartFrom.Text);
        DateTime to = Convert.ToDateTime(txtStartTo.Text);
        fillgrid(from, to);
    }

    protected void grvStartDate_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvStartDate.PageIndex = e.NewPageIndex;
        // The range is rebuilt from the boxes' current posted text, because nothing else stores
        // the search between requests.
        fillgrid(Convert.ToDateTime(txtStartFrom.Text), Convert.ToDateTime(txtStartTo.Text));
    }
}
