/*
 * Shows tenders one per page in a data-bound control. The current page number is kept in
 * ViewState, and first, previous, next and last link buttons move it. FillProcess fetches every
 * tender on each call, pages them with PagedDataSource, records the last page index and shows a
 * page number. Previous and next stop at the ends with a message and do not rebind.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Tenders : System.Web.UI.Page
{
    DAL d = new DAL();
    BAL b = new BAL();

    /// <summary>
    /// The current page number survives postbacks through ViewState and reads as 0 until it is
    /// first set.
    /// </summary>
    public int index
    {
        get
        {
            if (ViewState["index"] == null)
                return 0;
            return Convert.ToInt32(ViewState["index"].ToString());
        }
        set
        {
            ViewState["index"] = value;
        }
    }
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
            FillProcess();
        }
    }
    void FillProcess()
    {
        DataTable dt = d.selectTenderdetail();
        if (dt.Rows.Count > 0)
        {
            PagedDataSource objDs = new PagedDataSource();
            objDs.DataSource = dt.DefaultView;
            objDs.AllowPaging = true;
            // With one row per page, page index i shows the row at position i. For example, 5
            // tenders give PageCount 5 and a last index (LP) of 4.
            objDs.PageSize = 1;
            objDs.CurrentPageIndex = index;
            // LP is written only when at least one row exists. With no tenders it stays unset, and
            // Convert.ToInt32 on that null value gives 0.
            ViewState["LP"] = objDs.PageCount - 1;
            lblmsg.Text = "Page:" + (objDs.CurrentPageIndex + 1).ToString();
            TenderDetails.DataSource = objDs;
            TenderDetails.DataBind();
             
        }
    }

    protected void lbtnPrevious_Click(object sender, EventArgs e)
    {
        if (index == 0)
        {
            lblmsg.Text = "This is First Record";
            return;
        }
        index--;
        FillProcess();
    }
    protected void lbtnFirst_Click(object sender, EventArgs e)
    {
        index = 0;
        FillProcess();
    }
    protected void lbtnNext_Click(object sender, EventArgs e)
    {
        // On the last page this only shows a message. For example, with LP 4 and index 4, clicking
        // next keeps the index at 4.
        if (index == Convert.ToInt32(ViewState["LP"]))
        {
            lblmsg.Text = "This is Last record";
            return;
        }
        index++;
        FillProcess();
    }
    protected void lbtnLast_Click(object sender, EventArgs e)
    {
        // Jumps straight to the last page index recorded by the most recent FillProcess call.
        index = Convert.ToInt32(ViewState["LP"]);
        FillProcess();
    }
}
