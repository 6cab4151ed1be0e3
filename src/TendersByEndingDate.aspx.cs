/*
 * Lists tenders whose ending date falls between two dates typed into text boxes, after a session
 * check on every request. Nothing loads until Search is clicked. Paging re-reads both boxes and
 * queries d.TendersByEdate again.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class Admin_TendersByEndingDate : System.Web.UI.Page
{
    DAL d = new DAL();
    BAL b = new BAL();
    protected void Page_Load(object sender, EventArgs e)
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
    
    public void fillgrid(DateTime from,DateTime to)
    {
    grvEndDate.DataSource=d.TendersByEdate(from,to);
    grvEndDate.DataBind();
    }

    protected void grvEndDate_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvEndDate.PageIndex = e.NewPageIndex;
        // Convert.ToDateTime throws FormatException on text it cannot parse, so both boxes must
        // still hold dates when the page changes.
        fillgrid(Convert.ToDateTime(txtEndFrom.Text), Convert.ToDateTime(txtEndTo.Text));
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // Parsing follows the server's current culture, so 03/04 may be read as March 4 or April
        // 3.
        DateTime sd = Convert.ToDateTime(txtEndFrom.Text);
        DateTime ed = Convert.ToDateTime(txtEndTo.Text);
        fillgrid(sd, ed);
    }
}
