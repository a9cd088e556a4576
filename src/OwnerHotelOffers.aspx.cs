/*
 * Fills the paged hotel grid DGHotelList on the first request and refills it when the user changes
 * page. An admin (Session "Ownertype" equal to "Admin") gets the table from AdminBL.ShowHotel.
 * Anyone else gets AdminBL.ShowHotelById for their Session "User_id". Paging runs the same query
 * again, because the DataGrid must be rebound for its new page index.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;



public partial class OwnerHotelOffers : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            int flag = 0;
            if (Session["User_id"] == null)
            {
                lblMsg.Text = "Please login";
                flag = 1;
            }
            else if (Request.UrlReferrer == null)
            {
                lblMsg.Text = "Please login";
                flag = 1;
            }

            // flag is 1 when either check above failed. In that case the "Please login" text is
            // replaced by the message in the else branch.
            if (flag == 0)
            {
                try
                {
                    DataTable Dt;

                    // Convert.ToInt32 throws on a non-numeric session value, and the catch below
                    // handles it.
                    int OwnerId = Convert.ToInt32(Session["User_id"]);

                    if (Convert.ToString(Session["Ownertype"]) == "Admin")
                    {
                        Dt = AdminBL.ShowHotel();
                    }
                    else
                    {
                        Dt = AdminBL.ShowHotelById(OwnerId);
                    }

                    // An empty table leaves the grid unbound and shows a message instead.
                    if (Dt.Rows.Count > 0)
                    {
                        DGHotelList.DataSource = Dt;
                        DGHotelList.DataBind();
                    }
                    else
                    {
                        lblMsg.Text = "No Hotel Found!";
                    }

                }
                catch (Exception)
                {
                    lblMsg.Text = "Error: the hotel list could not be loaded, please try again";
                }
            }
            else
            {
                lblMsg.Text = "You are not authorised to view ON-LINE Control Panel";
            }
        }
    }

    protected void DGHotelList_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        // The new index has to be set before DataBind so that the grid renders the right slice.
        // With PageSize 10, index 2 shows rows 21–30.
        DGHotelList.CurrentPageIndex = e.NewPageIndex;
        int OwnerId = Convert.ToInt32(Session["User_id"]);

        DataTable Dt;
        if (Convert.ToString(Session["Ownertype"]) == "Admin")
        {
            Dt = AdminBL.ShowHotel();
        }
        else
        {
            Dt = AdminBL.ShowHotelById(OwnerId);
        }

        DGHotelList.DataSource = Dt;
        DGHotelList.DataBind();
    }
}
