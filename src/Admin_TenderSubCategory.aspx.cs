/*
 * Manages tender subcategories, each tied to a category. A dropdown filled from the category list
 * supplies the category for new rows, and an editable, paged grid handles edit, update and delete
 * through the data layer. Each action writes a status message to Label3 and rebinds. Both category
 * lists begin with a "Select Category" item whose value is "0".
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_TenderSubCategory : System.Web.UI.Page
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
            selectcat();
            fillgrid();
        }
    }
    
    public void fillgrid()
    {
        grvSubCategory.DataSource = d.selectsubcat();
        grvSubCategory.DataBind();
    }
    
    private void selectcat()
    {
        ddlCategory.DataSource = d.selectcat();
        ddlCategory.DataTextField = "CategoryName";
        ddlCategory.DataValueField = "CategoryId";
        ddlCategory.DataBind();
        // The placeholder is inserted after DataBind, otherwise binding would clear it. It keeps
        // index 0 with value "0".
        ddlCategory.Items.Insert(0, new ListItem("Select Category", "0"));
    }
    protected void btnSubCategory_Click(object sender, EventArgs e)
    {
            b.scat = txtSubCategory.Text;
            // If the placeholder is still selected, category id 0 is sent to the insert.
            b.catid = Convert.ToInt32(ddlCategory.SelectedValue);
            int i = d.fillsubcategory(b);
            if (i > 0)
            {
                Label3.Text = "SubCategory Inserted";
            }
            else
            {
                Label3.Text = "SubCategory Not Inserted";
            }
            fillgrid();
    }

    protected void grvSubCategory_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        int val = Convert.ToInt32(grvSubCategory.DataKeys[e.RowIndex].Value);
            TextBox tb1 = (TextBox)grvSubCategory.Rows[e.RowIndex].FindControl("TextBox1");
            DropDownList ddl = (DropDownList)grvSubCategory.Rows[e.RowIndex].FindControl("DropDownList1");
            b.scat = tb1.Text;
            // As in the add form, leaving the placeholder selected sends category id 0.
            b.catid = Convert.ToInt32(ddl.SelectedValue);
            b.scatid = val;
            int i = d.updatesubcat(b);

            if (i > 0)
            {
                Label3.Text = "SubCategory updated";
            }
            else
            {
                Label3.Text = "SubCategory not updated";
            }

            grvSubCategory.EditIndex = -1;
            fillgrid();
    }

    protected void grvSubCategory_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // Label1 is read from the row in its read-only form, before rebinding replaces it. Its
        // text is later used to preselect the matching category in the edit dropdown.
        Label lbl1 = (Label)grvSubCategory.Rows[e.NewEditIndex].FindControl("Label1");
        Label lbl2 = (Label)grvSubCategory.Rows[e.NewEditIndex].FindControl("Label2");
        grvSubCategory.EditIndex = e.NewEditIndex;
        // The dropdown exists only after rebinding with the new EditIndex, so it is looked up and
        // filled after this call.
        fillgrid();
        DropDownList ddl = (DropDownList)grvSubCategory.Rows[e.NewEditIndex].FindControl("DropDownList1");
        ddl.DataSource = d.selectcat();
        ddl.DataValueField = "CategoryId";
        ddl.DataTextField = "CategoryName";
        ddl.DataBind();
        ddl.Items.Insert(0, new ListItem("Select Category", "0"));
        // Selects the dropdown item whose text equals the category name the row showed. For
        // example, a row showing "Works" selects the "Works" item, and the placeholder is left
        // unselected.
        for (int j = 0; j < ddl.Items.Count; j++)
        {
            if (lbl1.Text == ddl.Items[j].Text)
                ddl.Items[j].Selected = true;
        }
        TextBox tb = (TextBox)grvSubCategory.Rows[e.NewEditIndex].FindControl("Textbox1");
        lbl2.Text = tb.Text;
    }
    protected void grvSubCategory_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        grvSubCategory.EditIndex = -1;
        fillgrid();
    }

    protected void grvSubCategory_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {

        int val = Convert.ToInt32(grvSubCategory.DataKeys[e.RowIndex].Value);
            b.scatid = val;
            int i = d.deletesubcat(b);
            if (i > 0)
            {
                Label3.Text = "SubCategory deleted";
            }
            else
            {
                Label3.Text = "SubCategory not deleted";
            }

            grvSubCategory.EditIndex = -1;
            fillgrid();
    }

    protected void grvSubCategory_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvSubCategory.PageIndex = e.NewPageIndex;
        fillgrid();
    }
}
