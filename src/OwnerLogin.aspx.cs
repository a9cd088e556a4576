/*
 * On sign-in, the first row returned for the name and password fills four session values and the
 * browser is redirected to the hotel list. If no row comes back, the page is shown again with a
 * message.
 */
using System;
using System.Data;

public partial class OwnerLogin : System.Web.UI.Page
{
    protected void btnSignIn_Click(object sender, EventArgs e)
    {
        DataTable Dt = AdminBL.OwnerLogin(txtUserName.Text, txtPassword.Text);
        if (Dt.Rows.Count > 0)
        {
            Session["User_id"] = Dt.Rows[0]["UserID"];
            Session["UserName"] = Dt.Rows[0]["UserName"];
            Session["Ownertype"] = Dt.Rows[0]["Ownertype"];
            Session["AccessStatus"] = Dt.Rows[0]["AccessStatus"];
            Response.Redirect("~/OwnerHotelOffers.aspx");
        }
        else
        {
            lblMsg.Text = "Wrong user name or password";
        }
    }
}
