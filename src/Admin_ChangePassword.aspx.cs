/*
 * Lets a signed-in admin change their password. The session's UserAuthentication value is used as
 * the email key, the stored password is fetched, and the update runs only when that password
 * equals the "old password" entry. A second button just empties the three password boxes.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_ChangePassword : System.Web.UI.Page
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
    }

    protected void btnCP_Click(object sender, EventArgs e)
    {
        string Oldpassword = txtOldpwd.Text;
            string Newpassword = txtNewpwd.Text;
            string email = Session["UserAuthentication"].ToString();
            // Takes the first row of the lookup, and the comparison below is an exact,
            // case-sensitive string match.
            string PW = d.APassword(email).Rows[0]["Password"].ToString();
            if (PW == Oldpassword)
            {
                // Any positive count returned by the update is reported as success. Zero or less
                // gives the same message as a wrong old password.
                int retn = d.AdminChangepassword(Oldpassword, Newpassword, email);
                if (retn > 0)
                {
                    Label1.Text = "Password Successfully Changed";
                }
                else
                { Label1.Text = "Password not Changed"; }
            }
            else
            { Label1.Text = "Password not Changed"; }
    }

    protected void btnCP1_Click(object sender, EventArgs e)
    {
        txtOldpwd.Text = "";
        txtNewpwd.Text = "";
        txtConfipwd.Text = "";
    }
}
