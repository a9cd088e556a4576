using System.Web.UI.WebControls;

public partial class PromotionalOffers
{
    protected Label lblHotelName;
    protected DataGrid DGOffers;
    protected Label lblMsg;
}
