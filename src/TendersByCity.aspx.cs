/*
 * Lists the tenders for one city. The city is chosen from a drop-down that d.SelectCity fills on
 * the first load, after a session check on every request. Search and paging both read the selected
 * city id and bind the grid from d.TendersByCity.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_TendersByCity : System.Web.UI.Page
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
            fillCity();
        }
    }
    public void fillCity()
    {
        ddlCity.DataSource = d.SelectCity();
        ddlCity.DataTextField = "CityName";
        ddlCity.DataValueField = "CityId";
        ddlCity.DataBind();
        // The placeholder has value 0, so searching without a choice passes city id 0.
        ddlCity.Items.Insert(0, new ListItem("Select City", "0"));
    }
    public void fillgrid(int Cid)
    {
        grvCity.DataSource = d.TendersByCity(Cid);
        grvCity.DataBind();
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        int cid = Convert.ToInt32(ddlCity.SelectedValue);
        fillgrid(cid);
    }
    protected void grvCity_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // Paging re-reads the current drop-down value, so changing the city without pressing
        // Search and then paging queries the new city.
        grvCity.PageIndex = e.NewPageIndex;
        fillgrid(Convert.ToInt32(ddlCity.SelectedValue));
    }
}
