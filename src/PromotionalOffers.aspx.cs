/*
 * On every load, shows one hotel's offers in the grid, with the name HTML-encoded. A missing
 * HotelID converts to 0, and a non-numeric HotelID throws FormatException.
 */
using System;
using System.Data;
using System.Web;

public partial class PromotionalOffers : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        lblHotelName.Text = HttpUtility.HtmlEncode(Request.QueryString["HotelName"]);
        DataTable Dt = AdminBL.ShowPromotionalOffers(Convert.ToInt32(Request.QueryString["HotelID"]));
        if (Dt.Rows.Count > 0)
        {
            DGOffers.DataSource = Dt;
            DGOffers.DataBind();
        }
        else
        {
            lblMsg.Text = "No promotional offers for this hotel";
        }
    }
}
