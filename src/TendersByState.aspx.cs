/*
 * Lists the tenders for one state. The state is chosen from a drop-down that d.selectstate fills
 * on the first load, after a session check on every request. Search and paging both convert the
 * selected value to an int and bind the grid from d.TendersByState.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_TendersByState : System.Web.UI.Page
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
            fillState();
        }
    }
    public void fillState()
    {
        ddlState.DataSource = d.selectstate();
        ddlState.DataTextField = "StateName";
        ddlState.DataValueField = "StateId";
        ddlState.DataBind();
        // The placeholder is inserted after DataBind so it stays at index 0 with value 0, which is
        // passed on when no state is chosen.
        ddlState.Items.Insert(0, new ListItem("Select State","0"));
    }

    public void fillgrid(int sid)
    {
        grvState.DataSource = d.TendersByState(sid);
        grvState.DataBind();
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        int sid = Convert.ToInt32(ddlState.SelectedValue);
        fillgrid(sid);
    }
    protected void grvState_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvState.PageIndex = e.NewPageIndex;
        // The state is taken from the drop-down again rather than stored, so the page shown always
        // matches its current selection.
        fillgrid(Convert.ToInt32(ddlState.SelectedValue));
    }
}
