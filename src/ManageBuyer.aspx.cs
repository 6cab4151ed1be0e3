/*
 * Shows buyers one record at a time in a DetailsView bound to d.selectBuyer, after a session check
 * on every request. Deleting passes the current record's key as b.Pid to deleteuserprofile.
 * Updating reads the chkIsBlock checkbox, stores 1 or 0 in b.IsBlock and calls BlockUser. Each
 * handler writes its outcome to Label18 and rebinds, because the view is bound in code rather than
 * from a data source control.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Admin_ManageBuyer : System.Web.UI.Page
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
            filldetail();
        }
    }

    private void filldetail()
    {
        // Rebinding is needed after every mode or page change, since the view gets its data only
        // from this call.
        BuyerDetail.DataSource = d.selectBuyer();
        BuyerDetail.DataBind();
    }

    protected void BuyerDetail_ItemDeleting(object sender, DetailsViewDeleteEventArgs e)
    {
        // DataKey[0] is the first key field of the record currently shown, so delete and update
        // act on that record.
        int id = Convert.ToInt32(BuyerDetail.DataKey[0].ToString());
        b.Pid = id;
        int i = d.deleteuserprofile(b);
        if (i > 0)
        {
            Label18.Text = "Record deleted";
        }
        else
        {
            Label18.Text = "Record not deleted";
        }
        filldetail();
    }
    protected void BuyerDetail_PageIndexChanging(object sender, DetailsViewPageEventArgs e)
    {
        BuyerDetail.PageIndex = e.NewPageIndex;
        filldetail();
    }
    protected void BuyerDetail_ItemUpdating(object sender, DetailsViewUpdateEventArgs e)
    {
        CheckBox chkblock = (CheckBox)BuyerDetail.FindControl("chkIsBlock");
        int _id = Convert.ToInt32(BuyerDetail.DataKey[0].ToString());
        b.Pid = _id;
        // A checked box maps to 1 (blocked) and an unchecked box to 0.
        if (chkblock.Checked)
        {
            b.IsBlock = 1;
        }
        else
        {
            b.IsBlock = 0;
        }
        int i = d.BlockUser(b);
        if (i > 0)
        {
            Label18.Text = "Record Updated Successfully";
        }
        else
        {
            Label18.Text = "Record Not Updated Successfully";
        }
        // The view is switched back to read-only before rebinding, so the updated record is shown
        // without the edit template.
        BuyerDetail.ChangeMode(DetailsViewMode.ReadOnly);
        filldetail();
    }
    protected void BuyerDetail_ModeChanging(object sender, DetailsViewModeEventArgs e)
    {
        // The mode is changed by hand and the view rebound so that the new mode renders with the
        // current record's data.
        BuyerDetail.ChangeMode(e.NewMode);
        filldetail();
        if (e.NewMode == DetailsViewMode.Edit)
        {
            CheckBox chk = (CheckBox)BuyerDetail.FindControl("chkIsBlock");
            if (chk.Checked)
            {
                chk.Checked = true;
            }
            else
            {
                chk.Checked = false;
            }
        }
    }
}
