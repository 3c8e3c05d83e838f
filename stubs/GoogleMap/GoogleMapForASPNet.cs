// Stand-in for the GoogleMapForASPNet user control (~/UserControl/GoogleMapForASPNet.ascx inherits it),
// which draws a Google map: a service that can't be reached here. It takes what the page sets and
// renders the hotel and each point plainly, info text and coordinates, in a block of the map's size.
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Web.UI;

public class GooglePoint
{
    public string ID { get; set; }
    public string IconImage { get; set; }
    public string InfoHTML { get; set; }
    public string ToolTip { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
}

public class GoogleObject
{
    private List<GooglePoint> points = new List<GooglePoint>();

    public string APIKey { get; set; }
    public string APIVersion { get; set; }
    public string Width { get; set; }
    public string Height { get; set; }
    public int ZoomLevel { get; set; }
    public List<GooglePoint> Points { get { return points; } }
}

public class GoogleMapForASPNet : UserControl
{
    private GoogleObject googleMapObject = new GoogleObject();

    public GoogleObject GoogleMapObject { get { return googleMapObject; } }
    public string lati { get; set; }
    public string Longi { get; set; }
    public string MapID { get; set; }
    public string Hotelname { get; set; }
    public string Hoteladdress { get; set; }

    protected override void Render(HtmlTextWriter writer)
    {
        writer.Write("<div id=\"" + ClientID + "\" style=\"width:" + GoogleMapObject.Width + ";height:" + GoogleMapObject.Height + ";overflow:auto\">");
        if (Hotelname != null)
            writer.Write("<p class=\"map-hotel\">" + HttpUtility.HtmlEncode(Hotelname) + "<br />" + HttpUtility.HtmlEncode(Hoteladdress)
                + "<br />" + HttpUtility.HtmlEncode(lati) + ", " + HttpUtility.HtmlEncode(Longi) + "</p>");
        foreach (GooglePoint point in GoogleMapObject.Points)
            writer.Write("<p class=\"map-point\" title=\"" + HttpUtility.HtmlAttributeEncode(point.ToolTip) + "\"><img src=\"" + HttpUtility.HtmlAttributeEncode(point.IconImage)
                + "\" alt=\"\" /> " + point.InfoHTML + "<br />" + point.Latitude.ToString(CultureInfo.InvariantCulture) + ", " + point.Longitude.ToString(CultureInfo.InvariantCulture) + "</p>");
        writer.Write("</div>");
    }
}
