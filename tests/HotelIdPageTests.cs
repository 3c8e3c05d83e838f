/*
 * Drives CustomerViewHotelDetails.aspx over HTTP through Visitor, with a page chosen by the
 * HotelID query value, and checks the rendered HTML and the redirect targets. Each test starts
 * from a new Visitor, so it has its own cookies and therefore its own session, then reuses that
 * visitor where a later step depends on what the session already holds. Clicks are sent as
 * postbacks: image buttons through their .x and .y fields, and links through __EVENTTARGET. On the
 * sample data, hotel 1 has every part filled in, hotel 2 lacks offers, rules, features, album, map
 * and rooms, and hotel 99 does not exist.
 */
using Xunit;

// The page for a hotel chosen by HotelID (CustomerViewHotelDetails.aspx?HotelID=n), on the sample data.
public class HotelIdPageTests
{
    [Fact]
    public void ShowsTheHotelAndHidesWhatItLacks()
    {
        Visitor v = new Visitor().Get("CustomerViewHotelDetails.aspx?HotelID=1");
        Assert.Contains(">Hotel Sonar Bangla</span>", v.Html);
        Assert.Contains("<a id=\"a_Image\" rel=\"lightbox\" href=\"Image_Folder/hotel1.jpg\"><img id=\"Image_show\"", v.Html);
        // Count matches the exact src text, so an extra or a missing star image fails the test.
        Assert.Equal(4, v.Count("src=\"IMAGE/star.gif\""));
        Assert.Contains(">12 Park Street, Kolkata</span>", v.Html);
        // Line breaks in the stored text are expected as <br> in the page.
        Assert.Contains(">Near Salt Lake Stadium.<br>&nbsp;2 km from the airport.</span>", v.Html);
        Assert.Contains(">A quiet hotel by the lake.<br>Every room faces the water.</span>", v.Html);
        Assert.Contains(">Third night free in December.</span>", v.Html);
        Assert.Contains("href=\"Image_Folder/rules1.htm\">HOTEL RULES & REGULATIONS WITH CANCELATION POLICY >></a>", v.Html);
        Assert.Contains(">Free breakfast and airport pick-up.</span>", v.Html);
        Assert.Contains("id=\"lblhotelcheckintime\" class=\"fieldname\" style=\"display:inline-block;color:#000099;width:80px;font-weight:bold;font-size:8.5pt;\">12:00 PM</span>", v.Html);
        Assert.Contains("id=\"txtcheckouttime\" class=\"fieldname\" style=\"display:inline-block;color:#000099;width:80px;font-weight:bold;font-size:8.5pt;\">11:00 AM</span>", v.Html);

        // The same visitor, and so the same session, asks for hotel 2, whose missing parts must
        // show fallback texts or be left out.
        v.Get("CustomerViewHotelDetails.aspx?HotelID=2");
        Assert.Contains(">Hotel Plain Stay</span>", v.Html);
        Assert.Contains(">Bed &amp; breakfast.</span>", v.Html);
        // The offers row must be absent from the markup, not merely empty.
        Assert.DoesNotContain("Tr_HotelOffers", v.Html);
        Assert.Contains(">NO RULES & REGULATIONS MENTIONED.</a>", v.Html);
        Assert.Contains(">Not Mentioned By Hotel Administrator</span>", v.Html);
    }

    [Fact]
    public void ListsFeaturesAndAlbumOnlyWhereTheHotelHasThem()
    {
        Visitor v = new Visitor().Get("CustomerViewHotelDetails.aspx?HotelID=1");
        // The features row and the album row appear only for hotel 1; the feature labels carry the
        // repeater's item index, 0 then 1, in that order.
        Assert.Contains("<tr id=\"Tr2\">", v.Html);
        Assert.Contains("_Label1_0\">Swimming Pool</span>", v.Html);
        Assert.Contains("_Label1_1\">Free Wi-Fi</span>", v.Html);
        Assert.Contains("<tr id=\"tr_album\">", v.Html);
        Assert.Contains("<a href='Image_Folder/hotel1_lobby.jpg' rel=\"lightbox\">", v.Html);
        Assert.Contains("title=\"Pool\"", v.Html);

        v.Get("CustomerViewHotelDetails.aspx?HotelID=2");
        Assert.DoesNotContain("id=\"Tr2\"", v.Html);
        Assert.DoesNotContain("id=\"tr_album\"", v.Html);
    }

    [Fact]
    public void OffersTheHotelsRoomTypes()
    {
        Visitor v = new Visitor().Get("CustomerViewHotelDetails.aspx?HotelID=1");
        Assert.Contains("<option value=\"Select Room Type\">Select Room Type</option>", v.Html);
        // Exactly one Deluxe option, so a room type is never listed twice.
        Assert.Equal(1, v.Count("<option value=\"Deluxe\">Deluxe</option>"));
        Assert.Contains("<option value=\"Suite\">Suite</option>", v.Html);

        v.Get("CustomerViewHotelDetails.aspx?HotelID=2");
        // A hotel with no rooms gets only the --No Room-- option and no prompt to choose.
        Assert.Contains("<option value=\"--No Room--\">--No Room--</option>", v.Html);
        Assert.DoesNotContain("Select Room Type</option>", v.Html);
    }

    [Fact]
    public void MapsTheHotelAtItsCoordinates()
    {
        Visitor v = new Visitor().Get("CustomerViewHotelDetails.aspx?HotelID=1");
        // The GoogleMapForASPNet stub writes a point's InfoHTML without encoding, so the font and
        // b tags appear as they are, followed by the coordinates in invariant-culture form.
        Assert.Contains("This is <font color='red'><b>'Hotel Sonar Bangla'</b></font><br />22.5726, 88.3639</p>", v.Html);

        v.Get("CustomerViewHotelDetails.aspx?HotelID=2");
        Assert.DoesNotContain("id=\"tr_g\"", v.Html);
        Assert.DoesNotContain("id=\"tr_gm\"", v.Html);
    }

    [Fact]
    public void RedirectsToTheSearchWithoutAHotel()
    {
        // An unknown HotelID gives value=1; no HotelID at all with an empty session gives value=2
        // and the --Select-- placeholders. Visitor URL-decodes Location before the comparison.
        Assert.Equal("/CustomerSearch.aspx?value=1", new Visitor().Get("CustomerViewHotelDetails.aspx?HotelID=99").Location);
        Assert.Equal("/CustomerSearch.aspx?value=2&country=--Select--&state=--Select--&district=--Select--&city=--Select--",
            new Visitor().Get("CustomerViewHotelDetails.aspx").Location);
    }

    [Fact]
    public void SearchGoesToTheRoomsWithTheChosenDatesPersonsAndType()
    {
        Visitor v = new Visitor().Get("CustomerViewHotelDetails.aspx?HotelID=1");
        // Post also sends the hidden fields of the page just fetched, so the postback carries
        // hotel 1's view state.
        v.Post("txt_chkin", "12/20/2026", "txt_chkout", "12/22/2026", "Drp_Person", "3", "ddl_room_catagory", "Suite", "ImageButton2.x", "4", "ImageButton2.y", "4");
        Assert.Equal("/RoomDetailsForCustomer.aspx?HotelId=1&RoomType=Suite&in=12/20/2026&out=12/22/2026&Person=3", v.Location);
    }

    [Fact]
    public void BackGoesToTheSearchAddressOrTheSearch()
    {
        // SEARCHURL is URL-encoded so its own ? and & survive the TestSession query. The GET
        // without HotelID afterwards is expected to still show hotel 1 from the session.
        Visitor v = new Visitor().Session("SEARCHURL=CustomerSearch.aspx%3Fvalue%3D1%26city%3DKolkata").Get("CustomerViewHotelDetails.aspx?HotelID=1");
        v.Post("ImageButton3.x", "4", "ImageButton3.y", "4");
        Assert.Equal("/CustomerSearch.aspx?value=1&city=Kolkata", v.Location);
        Assert.Contains(">Hotel Sonar Bangla</span>", v.Get("CustomerViewHotelDetails.aspx").Html);

        v = new Visitor().Get("CustomerViewHotelDetails.aspx?HotelID=1");
        v.Post("ImageButton3.x", "4", "ImageButton3.y", "4");
        Assert.Equal("/CustomerSearch.aspx?value=1&country=&state=&district=&city=", v.Location);
    }

    [Fact]
    public void PreviousAndNextStepThroughTheSearchResults()
    {
        // The value no=1 is hotel 2's zero-based place in the list 1,2,3. Next goes to hotel 3 and
        // is then disabled at the list's end, and Previous returns to hotel 2 and enables Next
        // again.
        Visitor v = new Visitor().Session("Total=1,2,3&no=1").Get("CustomerViewHotelDetails.aspx?HotelID=2");
        Assert.Contains(">Hotel Plain Stay</span>", v.Html);
        v.Post("__EVENTTARGET", "lnk_next1").Follow();
        Assert.Contains(">Hotel River View</span>", v.Html);
        Assert.Contains("<a id=\"lnk_next1\" class=\"aspNetDisabled font\"", v.Html);
        v.Post("__EVENTTARGET", "lnk_pre1").Follow();
        Assert.Contains(">Hotel Plain Stay</span>", v.Html);
        Assert.Contains("<a id=\"lnk_next1\" class=\"font\" href=", v.Html);

        // At place 0 the Previous link is rendered disabled.
        v.Session("Total=1,2,3&no=0").Get("CustomerViewHotelDetails.aspx?HotelID=1");
        Assert.Contains("<a id=\"lnk_pre1\" class=\"aspNetDisabled font\"", v.Html);

        // A fresh visitor has no Total, so neither link is rendered.
        v = new Visitor().Get("CustomerViewHotelDetails.aspx?HotelID=1");
        Assert.DoesNotContain("lnk_pre1", v.Html);
        Assert.DoesNotContain("lnk_next1", v.Html);
    }
}
