/*
 * Shows whether an owner is signed in and makes sure that the session's user id still matches an
 * owner record. On the first load it sets the label and button text from Session "User_id". It
 * then calls AdminBL.OnlineOwnerCheck with that id and sends the user to OwnerLogin.aspx when the
 * session is empty or the check fails. In the failure case it clears Session "User_id" first.
 * btnLogin either goes to the login page or signs the user out, depending on its current text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class UserControl_HotelBanner_owner : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!Page.IsPostBack)
            {
                if (Session["User_id"] == null)
                {
                    lblLogin.Text = "Please login";
                    btnLogin.Text = "SIGN IN";
                    lblLogin.ForeColor = System.Drawing.Color.PowderBlue;
                }
                else
                {
                    lblLogin.Text = "" + Session["User_id"];
                    btnLogin.Text = "Sign Out";
                    lblLogin.ForeColor = System.Drawing.Color.FromName("#ffee94");
                }
                

                DataTable Dt_Owner;
                int OwnerId_VerificationCheck;
                
                if (Session["User_id"] == null)
                {
                    Response.Redirect("OwnerLogin.aspx");
                }
                else
                {
                    OwnerId_VerificationCheck = Convert.ToInt32(Session["User_id"]);
                    Dt_Owner = AdminBL.OnlineOwnerCheck(OwnerId_VerificationCheck);

                    if (Dt_Owner.Rows.Count > 0)
                    {
                        // The session id must equal UserID in the first returned row. For example,
                        // session 7 and row UserID 7 stay on the page, while row UserID 9 clears
                        // the session and redirects.
                        if (Convert.ToInt32(Session["User_id"]) != Convert.ToInt32(Dt_Owner.Rows[0]["UserID"]))
                        {
                            Session["User_id"] = null;
                            Response.Redirect("OwnerLogin.aspx");
                        }
                    }
                    else
                    {
                        // No matching row counts as not verified, so the session id is cleared
                        // before the redirect.
                        Session["User_id"] = null;
                        Response.Redirect("OwnerLogin.aspx");
                    }
                }        
            }

        }
        catch (Exception)
        {

            // Response.Redirect(url) ends the request with a ThreadAbortException, so this handler
            // also runs on each redirect above before the abort carries on.
            lblMsg.Text = "Error: the owner could not be checked, please try again";



        }
    }

    protected void lblLogin_Click(object sender, EventArgs e)
    {
    }
    protected void btnLogin_Click(object sender, EventArgs e)
    {
        // The button text was set in Page_Load on the first request and is kept across postbacks
        // in view state, so it tells which state the button is in.
        if (btnLogin.Text == "SIGN IN")
        {
            Response.Redirect("OwnerLogin.aspx");
        }
        else
        {
            // Both session keys are cleared so that a later Page_Load sees no signed-in user.
            Session["UserName"] = null;
            Session["User_id"] = null;
            lblLogin.Text = "";
            btnLogin.Text = "SIGN IN";
            Response.Redirect("OwnerLogin.aspx");
        }
    }
}
