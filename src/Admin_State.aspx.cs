/*
 * Manages the list of states in one editable, paged grid. A text box adds a new state, and the
 * grid's edit, cancel, update and delete events call the data layer. Each action writes a status
 * message to Label2 and rebinds from the database, so the grid always shows stored data.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_State : System.Web.UI.Page
{
    BAL b = new BAL();
    DAL d = new DAL();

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
            fillgrid();
        }
    }
    public void fillgrid()
    {
        grvState.DataSource = d.selectstate();
        grvState.DataBind();
    }
    protected void btnState_Click(object sender, EventArgs e)
    {
            // The entered text is passed as it stands; any positive count from the insert counts
            // as success.
            b.sname = txtState.Text;

            int i = d.fillstate(b);
            if (i > 0)
            {
                Label2.Text = "State Inserted";
            }
            else
            {
                Label2.Text = "State Not Inserted";
            }
            fillgrid();
    }

    protected void grvState_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        // Setting EditIndex to -1 leaves edit mode. Rebinding is needed because the grid keeps no
        // rows of its own between requests.
        grvState.EditIndex = -1;
        fillgrid();
    }


    protected void grvState_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // DataKeys holds each row's state id, indexed the same way as the visible rows on the
        // current page.
        int val = Convert.ToInt32(grvState.DataKeys[e.RowIndex].Value);
        b.sid = val;
        int i = d.deletestate(b);
        if (i > 0)
        {
            Label2.Text = "State deleted";
        }
        else
        {
            Label2.Text = "State not deleted";
        }
        grvState.EditIndex = -1;
        fillgrid();
    }

    protected void grvState_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // Setting EditIndex and then rebinding is what renders the row with its edit template,
        // which contains TextBox1.
        grvState.EditIndex = e.NewEditIndex;
        fillgrid();
    }

    protected void grvState_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        int val = Convert.ToInt32(grvState.DataKeys[e.RowIndex].Value);
        // TextBox1 exists only in the edit template of the row being updated.
        TextBox tb1 = (TextBox)grvState.Rows[e.RowIndex].FindControl("TextBox1");
        b.sname = tb1.Text;
        b.sid = val;
        int i = d.updatestate(b);
        if (i > 0)
        {
            Label2.Text = "State updated";
        }
        else
        {
            Label2.Text = "State not updated";
        }
        grvState.EditIndex = -1;
        fillgrid();
    }

    protected void grvState_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvState.PageIndex = e.NewPageIndex;
        fillgrid();
    }
}
