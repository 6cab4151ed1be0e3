/*
 * Maintains tender categories through an entry box and an editable grid, after a session check on
 * every request. Insert, update and delete copy values into the shared BAL b (cat, catid), call
 * the matching DAL method, and show in Label2 whether the returned count was positive. Every
 * handler ends with fillgrid, which reloads all categories from d.selectcat, so the grid reflects
 * the EditIndex and PageIndex set just before.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
public partial class Admin_TenderCategory : System.Web.UI.Page
{
    BAL b = new BAL();
    DAL d = new DAL();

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
            fillgrid();
        }
    }

    public void fillgrid()
    {
        grvCategory.DataSource = d.selectcat();
        grvCategory.DataBind();
    }

    protected void btnCategory_Click(object sender, EventArgs e)
    {
        b.cat = txtCategory.Text;
        // A return value of 0 or less is reported as a failed insert.
        int i = d.fillcategory(b);
        if (i > 0)
        {
            Label2.Text = "Category Inserted";
        }
        else
        {
            Label2.Text = "Category Not Inserted";
        }
        fillgrid();
    }

    protected void grvCategory_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // EditIndex takes effect only when the grid is rebound, which fillgrid does.
        grvCategory.EditIndex = e.NewEditIndex;
        fillgrid();

        
    }
    protected void grvCategory_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The key comes from DataKeys by row position on the current page, not from any text shown
        // in the row.
        int id = Convert.ToInt32(grvCategory.DataKeys[e.RowIndex].Value);
        b.catid = id;
        int i = d.deletecategory(b);
        if (i > 0)
        {
            Label2.Text = "Category deleted";
        }
        else
        {
            Label2.Text = "Category not deleted";
        }
        // Resetting EditIndex keeps the row that moves into the deleted row's position from
        // opening in edit mode.
        grvCategory.EditIndex = -1;
        fillgrid();
    }
    protected void grvCategory_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        grvCategory.EditIndex = -1;
        fillgrid();
    }
    protected void grvCategory_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        int id = Convert.ToInt32(grvCategory.DataKeys[e.RowIndex].Value);
        // The new name is read from the edit row's TextBox1, and the id is paired with it from
        // DataKeys.
        TextBox txt = (TextBox)grvCategory.Rows[e.RowIndex].FindControl("TextBox1");
        b.cat = txt.Text;
        b.catid = id;
        int i = d.updatecategory(b);
        if (i > 0)
        {
            Label2.Text = "Category updated";
        }
        else
        {
            Label2.Text = "Category not updated";
        }
        grvCategory.EditIndex = -1;
        fillgrid();
    }
    protected void grvCategory_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new page index shows only after the grid is rebound.
        grvCategory.PageIndex = e.NewPageIndex;
        fillgrid();
    }
}
