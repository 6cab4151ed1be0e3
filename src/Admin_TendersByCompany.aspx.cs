/*
 * Finds tenders by company name. The grid fills only when the search button is clicked, and page
 * changes rebind using the same search.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_TendersByCompany : System.Web.UI.Page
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

    public void fillgrid(string compnm)
    {
        grvCompany.DataSource = d.TendersByCompany(compnm);
        grvCompany.DataBind();
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        string compnm = txtCompanyName.Text;
        fillgrid(compnm);
    }

    protected void grvCompany_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvCompany.PageIndex = e.NewPageIndex;
        // The text box keeps its posted value across postbacks, so paging searches with whatever
        // text it holds now, which may have been edited since the last search.
        fillgrid(txtCompanyName.Text);
    }
}
