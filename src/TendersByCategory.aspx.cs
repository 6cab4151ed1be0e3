/*
 * Lists the tenders for one category. The category is chosen from a drop-down that d.selectcat
 * fills on the first load, after a session check on every request. The grid is bound only when
 * Search is clicked or the page changes, and each time it queries d.TendersByCategory with the
 * selected category id.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_TendersByCategory : System.Web.UI.Page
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
        if (!IsPostBack)
        {
            fillCategory();
        }
    }
    public void fillCategory()
    {
        ddlCategory.DataSource = d.selectcat();
        ddlCategory.DataTextField = "CategoryName";
        ddlCategory.DataValueField = "CategoryId";
        ddlCategory.DataBind();
        // If no category is chosen, the placeholder's value 0 goes to TendersByCategory unchanged.
        ddlCategory.Items.Insert(0, new ListItem("Select Category","0"));
    }
    public void fillgrid(int Catid)
    {
        grvCategory.DataSource = d.TendersByCategory(Catid);
        grvCategory.DataBind();
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        int cid = Convert.ToInt32(ddlCategory.SelectedValue);
        fillgrid(cid); 
    }
    protected void grvCategory_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The drop-down keeps its selection across postbacks, so paging re-runs the same category
        // query at the new page index.
        grvCategory.PageIndex = e.NewPageIndex;
        fillgrid(Convert.ToInt32(ddlCategory.SelectedValue));
    }
}
