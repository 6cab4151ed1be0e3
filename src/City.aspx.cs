/*
 * Manages the list of cities. Every request first checks that the session holds a
 * UserAuthentication entry. The first load fills the state drop-down and the city grid. Adding,
 * editing, deleting and updating each copy form values into the shared BAL object b and pass it to
 * a DAL method that returns an int. Label3 then reports whether that int was positive, and the
 * grid is rebound through fillgrid, which reloads every city from d.SelectCity.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
public partial class Admin_City : System.Web.UI.Page
{
    /// <summary>
    /// A single BAL object carries cname, sid and cid into each DAL call, so every handler must set
    /// all the fields its call reads.
    /// </summary>
    BAL b = new BAL();
    DAL d = new DAL();
    protected void Page_Load(object sender, EventArgs e)
    {
        // This check runs on postbacks too, so every button and grid event also needs the session
        // entry.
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
            selectst();
            fillgrid();
        }
    }

    public void fillgrid()
    {
        grvCity.DataSource = d.SelectCity();
        grvCity.DataBind();
    }
    private void selectst()
    {
        ddlState.DataSource = d.selectstate();
        ddlState.DataTextField = "StateName";
        ddlState.DataValueField = "StateId";
        ddlState.DataBind();
        // The placeholder sits at index 0 with value 0, so submitting without choosing a state
        // sends state id 0 to fillcity.
        ddlState.Items.Insert(0, new ListItem("Select State","0"));
    }
    protected void btnCity_Click(object sender, EventArgs e)
    {
        b.cname = txtCity.Text;
        b.sid = Convert.ToInt32(ddlState.SelectedValue);
        int i = d.fillcity(b);
        if (i > 0)
        {
            Label3.Text = "City Inserted";
        }
        else
        {
            Label3.Text = "City Not Inserted";
        }
        fillgrid();

    }
    protected void grvCity_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // Both labels are taken from the row before the grid is rebound; fillgrid then re-renders
        // that row index in edit mode.
        Label lb1 = (Label)grvCity.Rows[e.NewEditIndex].FindControl("Label1");
        Label lb2 = (Label)grvCity.Rows[e.NewEditIndex].FindControl("Label2");
        grvCity.EditIndex = e.NewEditIndex;
        fillgrid();
        // The edit row's drop-down is filled here, and the loop selects the item whose text equals
        // lb1's text, so a row showing state name X opens with X selected.
        DropDownList ddlstate = (DropDownList)grvCity.Rows[e.NewEditIndex].FindControl("DropDownList1");
        ddlstate.DataSource = d.selectstate();
        ddlstate.DataValueField = "StateId";
        ddlstate.DataTextField = "StateName";
        ddlstate.DataBind();
        ddlstate.Items.Insert(0, new ListItem("Select State", "0"));
        for (int i = 0; i < ddlstate.Items.Count; i++)
        {
            if (lb1.Text == ddlstate.Items[i].Text)
            {
                ddlstate.Items[i].Selected = true;
            }
        }
        TextBox txt = (TextBox)grvCity.Rows[e.NewEditIndex].FindControl("Textbox1");
        lb2.Text = txt.Text;
    }
    protected void grvCity_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // DataKeys is indexed by the row's position on the current page, and it gives the city key
        // for that row.
        int id = Convert.ToInt32(grvCity.DataKeys[e.RowIndex].Value);
        b.cid = id;
        int i = d.deleteCity(b);
        if (i > 0)
        {
            Label3.Text = "City deleted";
        }
        else
        {
            Label3.Text = "City not deleted";
        }
        // Clearing EditIndex stops whichever row now occupies the old index from opening in edit
        // mode.
        grvCity.EditIndex = -1;
        fillgrid();
    }
    protected void grvCity_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        int id = Convert.ToInt32(grvCity.DataKeys[e.RowIndex].Value);
        // The new name and state come from the edit row's controls, while the city id comes from
        // DataKeys.
        TextBox txt = (TextBox)grvCity.Rows[e.RowIndex].FindControl("TextBox1");
        DropDownList ddl = (DropDownList)grvCity.Rows[e.RowIndex].FindControl("DropDownList1");
        b.cname = txt.Text;
        b.sid = Convert.ToInt32(ddl.SelectedValue);
        b.cid = id;
        int i = d.updateCity(b);
        if (i > 0)
        {
            Label3.Text = "City updated";
        }
        else
        {
            Label3.Text = "City not updated";
        }
        grvCity.EditIndex = -1;
        fillgrid(); 
    }
    protected void grvCity_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        grvCity.EditIndex = -1;
        fillgrid();
    }
    protected void grvCity_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grvCity.PageIndex = e.NewPageIndex;
        fillgrid();
    }
}
