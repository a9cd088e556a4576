/*
 * Lists the session user's hotels in a paged DataGrid with running serial numbers, or opens a
 * login modal when no user name is in session. The first request binds the grid. Later page
 * changes set slno to the new page's starting offset and bind again, and DGHotelList_SerialNo then
 * numbers each shown row from that offset. Access status "3" or "4" runs the Hot_GetHotelIDForUser
 * stored procedure into a DataSet instead.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class OwnerHotelOffers : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    /// <summary>
    /// Instance field, so it starts at 0 on every request; only PageIndexChanged sets it before
    /// binding.
    /// </summary>
    int slno;
    protected void Page_Load(object sender, EventArgs e) {
        // Marks the response uncacheable and keeps it out of browser history.
        Response.Cache.SetCacheability(HttpCacheability.NoCache);
        Response.Cache.SetAllowResponseInBrowserHistory(false);
        if (Session["UserName"] != null) {
            Page.MaintainScrollPositionOnPostBack = true;//For maintaining the Scroll position
            if (!IsPostBack) {
                slno = 0;
                PopulateDGHotelList();
            }
        }
        else {
            Page.ClientScript.RegisterStartupScript(GetType(), "open", "<script>" + "OpenModal('OwnerLogin.aspx?value=1','600px','320px');" + "</script>");
        }
    }

    /// <summary>
    ///This method is used to update serial number of Rooms to be Displayed in Gridview
    /// </summary>
    public void DGHotelList_SerialNo() {
        // Writes slno + 1 onward into the first cell of each row; with slno 20 and ten rows it
        // writes 21 to 30.
        for (int i = 0; i < DGHotelList.Items.Count; i++) {
            DGHotelList.Items[i].Cells[0].Text = (slno + 1).ToString();
            slno = slno + 1;
        }
    }

    /// <summary>
    /// This method is used to bind gridview with rooms
    /// </summary>
    public void PopulateDGHotelList() {
        // Session["AccessStatus"] must be present, since ToString on a missing value throws.
        if ((Session["AccessStatus"].ToString() != "4") && (Session["AccessStatus"].ToString() != "3")) 
        {
            AddHotelRoom cAccess = new AddHotelRoom();
            cAccess.UserName = Session["UserName"].ToString();
            DataSet workingDS = cAccess.GetHotelList();

            // An empty first table hides the grid and shows the message instead.
            if (workingDS.Tables[0].Rows.Count != 0) {
                lblMsg.Visible = false;
                DGHotelList.Visible = true;
                DGHotelList.DataSource = workingDS;
                DGHotelList.DataBind();
                DGHotelList_SerialNo();
            }
            else {
                lblMsg.Visible = true;
                DGHotelList.Visible = false;
                lblMsg.Text = "You don't have a hotel to your name at the specified location";
            }
        }
        else {
            string strConnection = CommonConnection.Connection();
            System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(strConnection);
            con.Open();
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("Hot_GetHotelIDForUser", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = con;
            System.Data.SqlClient.SqlParameter param = cmd.Parameters.Add("@UserName", SqlDbType.VarChar, 50);
            param.Value = Session["UserName"].ToString();
            System.Data.SqlClient.SqlDataAdapter dAdapter = new System.Data.SqlClient.SqlDataAdapter();
            DataSet ds = new DataSet();
            dAdapter.SelectCommand = cmd;
            dAdapter.Fill(ds);
            con.Close();
            con.Dispose();
            cmd.Dispose();
            dAdapter.Dispose();
            ds.Dispose();
        }
    }
    protected void DGHotelList_PageIndexChanged(object source, DataGridPageChangedEventArgs e) {
        DGHotelList.CurrentPageIndex = e.NewPageIndex;
        int pageIndex = DGHotelList.CurrentPageIndex;
        // With page size 10, page index 2 gives slno 20; the first page starts at 0.
        if (pageIndex > 0)
            slno = pageIndex * DGHotelList.PageSize;
        else
            slno = 0;
        PopulateDGHotelList();
    }
}
