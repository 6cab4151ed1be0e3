/*
 * Shows company records one at a time in a DetailsView. The admin can set or clear a block flag,
 * or delete the record. Each handler changes the view's page or mode, calls the data layer using
 * the record's first data key, writes a status message to Label18 and rebinds so the view shows
 * fresh data.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_ManageCompany : System.Web.UI.Page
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
            filldetail();
        }
    }

    private void filldetail()
    {
        CompanyDetail.DataSource = d.selectCompany();
        CompanyDetail.DataBind();
    }

    protected void CompanyDetail_PageIndexChanging(object sender, DetailsViewPageEventArgs e)
    {
        CompanyDetail.PageIndex = e.NewPageIndex;
        filldetail();
    }
    protected void CompanyDetail_ModeChanging(object sender, DetailsViewModeEventArgs e)
    {
        // The mode must change before rebinding so that binding builds the edit template, which is
        // where chkIsBlock is found.
        CompanyDetail.ChangeMode(e.NewMode);
        filldetail();
        if (e.NewMode == DetailsViewMode.Edit)
        {
            CheckBox chkBlock = (CheckBox)CompanyDetail.FindControl("chkIsBlock");
            if (chkBlock.Checked)
            {
                chkBlock.Checked = true;
            }
            else
            {
                chkBlock.Checked = false;
            }
        }
    }

    protected void CompanyDetail_ItemUpdating(object sender, DetailsViewUpdateEventArgs e)
    {
        CheckBox chkBlock = (CheckBox)CompanyDetail.FindControl("chkIsBlock");
        // The first data key of the shown record is the id sent to the update. The checkbox maps
        // to IsBlock as checked=1 and unchecked=0.
        int pid = Convert.ToInt32(CompanyDetail.DataKey[0].ToString());
        b.Pid = pid;
        if (chkBlock.Checked)
            b.IsBlock = 1;
        else
            b.IsBlock = 0;
        int i = d.BlockUser(b);
        if (i > 0)
        {
            Label18.Text = "Record Updated Successfully";
        }
        else
        {
            Label18.Text = "Record Not Updated Successfully";
        }
        // The update is handled here rather than through a data source, so the view is returned to
        // read-only mode by hand and refilled.
        CompanyDetail.ChangeMode(DetailsViewMode.ReadOnly);
        filldetail();
    }
    protected void CompanyDetail_ItemDeleting(object sender, DetailsViewDeleteEventArgs e)
    {
        int pid = Convert.ToInt32(CompanyDetail.DataKey[0].ToString());
        b.Pid = pid;
        int i = d.deleteuserprofile(b);
        if (i > 0)
        {
            Label18.Text = "Record deleted";
        }
        else
        {
            Label18.Text = "Record not deleted";
        }
        // Rebinding after a delete makes the view show whatever record now falls at the current
        // page index.
        filldetail();
    }
}
