using System.Web.UI.WebControls;

public partial class UserControl_HotelBanner_owner
{
    protected Label lblLogin;
    protected Button btnLogin;
    protected Label lblMsg;
}
