using System.Web.UI.WebControls;

public partial class OwnerLogin
{
    protected TextBox txtUserName;
    protected TextBox txtPassword;
    protected Label lblMsg;
}
