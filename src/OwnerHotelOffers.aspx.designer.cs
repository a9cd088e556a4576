using System;
using System.Drawing;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class OwnerHotelOffers
{
    protected UserControl_HotelBanner_owner HotelBanner_owner1;
    protected UserControl_OwnerControlPanel OwnerControlPanel1;
    protected Label lblMsg;
    protected HyperLink HyperLink1;
    protected DataGrid DGHotelList;
    protected UserControl_HotelFooter HotelFooter1;
    protected HtmlForm form1;

    protected override void FrameworkInitialize()
    {
        base.FrameworkInitialize();
        BuildPage();
    }

    private void BuildPage()
    {
        Controls.Add(new LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\" >\r\n"));
        Controls.Add(BuildHead());
        Controls.Add(new LiteralControl("\r\n<body oncontextmenu=\"return false;\">\r\n    "));
        Controls.Add(BuildForm());
        Controls.Add(new LiteralControl("\r\n</body>\r\n</html>\r\n\r\n"));
    }

    private HtmlHead BuildHead()
    {
        HtmlHead head = new HtmlHead("head");

        HtmlTitle title = new HtmlTitle();
        title.Text = "|| ONLINE HOTEL ||";
        head.Controls.Add(title);

        head.Controls.Add(CreateStyleLink("style/mainstyle.css"));
        head.Controls.Add(new LiteralControl("\r\n    \r\n    <script type=\"text/javascript\" src=\"jsclass/dhtmlwindow.js\"></script>\r\n    "));
        head.Controls.Add(CreateStyleLink("style/modal.css"));
        head.Controls.Add(new LiteralControl("\r\n    <script type=\"text/javascript\" src=\"jsclass/modal.js\"></script> \r\n"));

        return head;
    }

    private static HtmlLink CreateStyleLink(string href)
    {
        HtmlLink link = new HtmlLink();
        link.Href = href;
        link.Attributes["type"] = "text/css";
        link.Attributes["rel"] = "stylesheet";
        return link;
    }

    private HtmlForm BuildForm()
    {
        form1 = new HtmlForm();
        form1.ID = "form1";

        form1.Controls.Add(new LiteralControl("\r\n    <div align=\"center\" style=\"padding-right:10px; padding-left:10px;\">\r\n        "));

        HotelBanner_owner1 = (UserControl_HotelBanner_owner)LoadControl("~/UserControl/HotelBanner_owner.ascx");
        HotelBanner_owner1.ID = "HotelBanner_owner1";
        form1.Controls.Add(HotelBanner_owner1);

        OwnerControlPanel1 = (UserControl_OwnerControlPanel)LoadControl("~/UserControl/OwnerControlPanel.ascx");
        OwnerControlPanel1.ID = "OwnerControlPanel1";
        form1.Controls.Add(OwnerControlPanel1);

        lblMsg = new Label();
        lblMsg.ID = "lblMsg";
        lblMsg.CssClass = "fieldname";
        lblMsg.Font.Bold = false;
        lblMsg.Font.Names = new string[] { "Verdana" };
        lblMsg.Font.Size = FontUnit.Point(9);
        lblMsg.ForeColor = Color.Blue;
        form1.Controls.Add(lblMsg);

        HyperLink1 = new HyperLink();
        HyperLink1.ID = "HyperLink1";
        HyperLink1.CssClass = "font";
        HyperLink1.Font.Bold = false;
        HyperLink1.Font.Names = new string[] { "Verdana" };
        HyperLink1.Font.Size = FontUnit.Point(9);
        HyperLink1.ForeColor = Color.Red;
        HyperLink1.NavigateUrl = "~/QuickPayment.aspx";
        HyperLink1.Visible = false;
        HyperLink1.Text = "Click Here";
        form1.Controls.Add(HyperLink1);

        form1.Controls.Add(new LiteralControl("\r\n                           "));

        form1.Controls.Add(BuildHotelGrid());

        HotelFooter1 = (UserControl_HotelFooter)LoadControl("~/UserControl/HotelFooter.ascx");
        HotelFooter1.ID = "HotelFooter1";
        form1.Controls.Add(HotelFooter1);

        form1.Controls.Add(new LiteralControl("\r\n        \r\n "));

        return form1;
    }

    private DataGrid BuildHotelGrid()
    {
        DGHotelList = new DataGrid();
        DGHotelList.ID = "DGHotelList";
        DGHotelList.AllowPaging = true;
        DGHotelList.AutoGenerateColumns = false;
        DGHotelList.BorderColor = Color.Black;
        DGHotelList.BorderWidth = Unit.Pixel(1);
        DGHotelList.CellPadding = 4;
        DGHotelList.Font.Bold = false;
        DGHotelList.Font.Names = new string[] { "Verdana" };
        DGHotelList.HorizontalAlign = HorizontalAlign.Center;
        DGHotelList.PageSize = 10;
        DGHotelList.Width = Unit.Pixel(610);
        DGHotelList.ForeColor = Color.FromArgb(51, 51, 51);
        DGHotelList.GridLines = GridLines.None;
        DGHotelList.Font.Italic = false;
        DGHotelList.Font.Overline = false;
        DGHotelList.Font.Strikeout = false;
        DGHotelList.Font.Underline = false;
        DGHotelList.CssClass = "fieldname";
        DGHotelList.Font.Size = FontUnit.Point(9);

        DGHotelList.FooterStyle.BackColor = Color.FromArgb(93, 123, 157);
        DGHotelList.FooterStyle.ForeColor = Color.White;
        DGHotelList.FooterStyle.Font.Bold = true;

        DGHotelList.SelectedItemStyle.BackColor = Color.FromArgb(226, 222, 214);
        DGHotelList.SelectedItemStyle.Font.Bold = true;
        DGHotelList.SelectedItemStyle.ForeColor = Color.FromArgb(51, 51, 51);

        DGHotelList.PagerStyle.ForeColor = Color.Navy;
        DGHotelList.PagerStyle.HorizontalAlign = HorizontalAlign.Right;
        DGHotelList.PagerStyle.Mode = PagerMode.NumericPages;
        DGHotelList.PagerStyle.PageButtonCount = 5;
        DGHotelList.PagerStyle.Position = PagerPosition.TopAndBottom;

        DGHotelList.ItemStyle.BackColor = Color.FromArgb(247, 246, 243);
        DGHotelList.ItemStyle.ForeColor = Color.FromArgb(51, 51, 51);

        DGHotelList.HeaderStyle.BackColor = Color.FromArgb(93, 123, 157);
        DGHotelList.HeaderStyle.Font.Bold = true;
        DGHotelList.HeaderStyle.ForeColor = Color.White;

        BoundColumn serialColumn = new BoundColumn();
        serialColumn.HeaderText = "Sl No";
        DGHotelList.Columns.Add(serialColumn);

        TemplateColumn imageColumn = new TemplateColumn();
        imageColumn.ItemTemplate = new HotelImageTemplate();
        imageColumn.HeaderText = "Hotel Image";
        DGHotelList.Columns.Add(imageColumn);

        TemplateColumn nameColumn = new TemplateColumn();
        nameColumn.ItemTemplate = new HotelNameTemplate();
        nameColumn.HeaderText = "Hotel Name";
        nameColumn.HeaderStyle.Font.Bold = true;
        nameColumn.HeaderStyle.Font.Italic = false;
        nameColumn.HeaderStyle.Font.Overline = false;
        nameColumn.HeaderStyle.Font.Strikeout = false;
        nameColumn.HeaderStyle.Font.Underline = false;
        nameColumn.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
        nameColumn.HeaderStyle.Width = Unit.Pixel(300);
        nameColumn.ItemStyle.Font.Bold = false;
        nameColumn.ItemStyle.Font.Italic = false;
        nameColumn.ItemStyle.Font.Overline = false;
        nameColumn.ItemStyle.Font.Strikeout = false;
        nameColumn.ItemStyle.Font.Underline = false;
        nameColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
        DGHotelList.Columns.Add(nameColumn);

        TemplateColumn offersColumn = new TemplateColumn();
        offersColumn.ItemTemplate = new OffersButtonTemplate();
        DGHotelList.Columns.Add(offersColumn);

        BoundColumn hotelIdColumn = new BoundColumn();
        hotelIdColumn.DataField = "HotelID";
        hotelIdColumn.Visible = false;
        DGHotelList.Columns.Add(hotelIdColumn);

        BoundColumn activeColumn = new BoundColumn();
        activeColumn.DataField = "Active";
        activeColumn.HeaderText = "Active";
        activeColumn.Visible = false;
        DGHotelList.Columns.Add(activeColumn);

        DGHotelList.EditItemStyle.BackColor = Color.FromArgb(153, 153, 153);

        DGHotelList.AlternatingItemStyle.BackColor = Color.White;
        DGHotelList.AlternatingItemStyle.ForeColor = Color.FromArgb(40, 71, 117);

        DGHotelList.PageIndexChanged += new DataGridPageChangedEventHandler(DGHotelList_PageIndexChanged);

        return DGHotelList;
    }

    private static string EvalField(Control control, string field)
    {
        DataGridItem item = (DataGridItem)control.BindingContainer;
        return Convert.ToString(DataBinder.Eval(item.DataItem, field), CultureInfo.CurrentCulture);
    }

    private static string ModalUrl(Control control)
    {
        return "PromotionalOffers.aspx?HotelID="
            + HttpUtility.UrlEncode(EvalField(control, "HotelID"))
            + "&HotelName="
            + HttpUtility.UrlEncode(EvalField(control, "HotelName"));
    }

    private class HotelImageTemplate : ITemplate
    {
        public void InstantiateIn(Control container)
        {
            container.Controls.Add(new LiteralControl("\r\n                                                                "));

            Label hotelIdLabel = new Label();
            hotelIdLabel.ID = "lbl_hid";
            hotelIdLabel.Font.Names = new string[] { "Verdana" };
            hotelIdLabel.Font.Size = FontUnit.Point(8);
            hotelIdLabel.DataBinding += delegate
            {
                hotelIdLabel.Text = "[<b>" + HttpUtility.HtmlEncode(EvalField(hotelIdLabel, "HotelID")) + "</b>]";
            };
            container.Controls.Add(hotelIdLabel);

            LiteralControl offerLink = new LiteralControl();
            offerLink.DataBinding += delegate
            {
                offerLink.Text = "<br />   \r\n                                                                    <a class=\"font\" href=\""
                    + HttpUtility.HtmlAttributeEncode("javascript:OpenModal('"
                        + HttpUtility.JavaScriptStringEncode(ModalUrl(offerLink)).Replace("%", "%25")
                        + "','650px','330px')")
                    + "\">";
            };
            container.Controls.Add(offerLink);

            System.Web.UI.WebControls.Image hotelImage = new System.Web.UI.WebControls.Image();
            hotelImage.ID = "Image1";
            hotelImage.Attributes["class"] = "effect1";
            hotelImage.Attributes["onmousedown"] = "this.className='effect3'";
            hotelImage.Attributes["onmouseover"] = "this.className='effect'";
            hotelImage.Attributes["onmouseout"] = "this.className='effect1'";
            hotelImage.Height = Unit.Pixel(49);
            hotelImage.Width = Unit.Pixel(52);
            hotelImage.BorderStyle = BorderStyle.Outset;
            hotelImage.BorderWidth = Unit.Pixel(1);
            hotelImage.DataBinding += delegate
            {
                hotelImage.ImageUrl = EvalField(hotelImage, "ImageURL2");
            };
            container.Controls.Add(hotelImage);

            container.Controls.Add(new LiteralControl("</a>\r\n                                                                "));
        }
    }

    private class HotelNameTemplate : ITemplate
    {
        public void InstantiateIn(Control container)
        {
            container.Controls.Add(new LiteralControl("\r\n                                                        "));

            Label nameLabel = new Label();
            nameLabel.ID = "name";
            nameLabel.Width = Unit.Pixel(370);
            nameLabel.DataBinding += delegate
            {
                nameLabel.Text = HttpUtility.HtmlEncode(EvalField(nameLabel, "HotelName"));
            };
            container.Controls.Add(nameLabel);

            container.Controls.Add(new LiteralControl("\r\n                                                    "));
        }
    }

    private class OffersButtonTemplate : ITemplate
    {
        public void InstantiateIn(Control container)
        {
            LiteralControl offersButton = new LiteralControl();
            offersButton.DataBinding += delegate
            {
                offersButton.Text = "\r\n                                                                    \r\n                                                                    <input type=button onclick=\""
                    + HttpUtility.HtmlAttributeEncode("javascript:OpenModal('"
                        + HttpUtility.JavaScriptStringEncode(ModalUrl(offersButton))
                        + "','650px','330px')")
                    + "\" value=\"Promotional Offers\" style=\"width: 125px\" />\r\n                                                                ";
            };
            container.Controls.Add(offersButton);
        }
    }
}
