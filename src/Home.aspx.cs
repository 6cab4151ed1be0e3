/*
 * Admin login: reads the Admin row for the typed email and compares its Password column with the
 * typed password; on a match it stores the email in session and redirects to the admin homepage.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Home : System.Web.UI.Page
{
    DAL d = new DAL();

    protected void btnLogin_Click(object sender, EventArgs e)
    {
        DataTable dt = d.APassword(txtEmail.Text);
        if (dt.Rows.Count > 0 && dt.Rows[0]["Password"].ToString() == txtPassword.Text)
        {
            Session["UserAuthentication"] = txtEmail.Text;
            Response.Redirect("Admin_Admin_Homepage.aspx");
        }
        else
        {
            lblMsg.Text = "Login failed";
        }
    }
}
