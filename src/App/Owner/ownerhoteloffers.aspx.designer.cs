using System.Web.UI;

public partial class OwnerHotelOffers {

    protected global::ASP.usercontrol_hotelbanner_owner_ascx HotelBanner_owner1;

    protected global::ASP.usercontrol_ownercontrolpanel_ascx OwnerControlPanel1;

    protected global::System.Web.UI.WebControls.Label lblMsg;

    protected global::System.Web.UI.WebControls.HyperLink HyperLink1;

    protected global::System.Web.UI.WebControls.DataGrid DGHotelList;

    protected global::ASP.usercontrol_hotelfooter_ascx HotelFooter1;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// Profile property.
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    /// <summary>
    /// ApplicationInstance property.
    /// </summary>
    protected global::System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }
}
