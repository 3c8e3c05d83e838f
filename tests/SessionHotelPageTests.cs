/*
 * Checks the same page when the hotel comes from the session, through hotelm, hotelnm and login
 * set via TestSession.aspx, instead of a HotelID. The tests cover the shown details, a search that
 * demands check-out after check-in before redirecting to SearchHotel.aspx, a back button whose
 * target depends on a search flag, and next and previous steps between the hotels alpha and beta.
 */
using Xunit;

// The page for a hotel that the larger site named in the session (hotelm, hotelnm, login), on the sample data.
public class SessionHotelPageTests
{
    /// <summary>
    /// A logged-in session for the hotel alpha, shared by all four tests.
    /// </summary>
    private const string Alpha = "hotelm=alpha@hotels.test&hotelnm=alpha&login=Yes";

    [Fact]
    public void ShowsTheHotelNamedInTheSession()
    {
        Visitor v = new Visitor().Session(Alpha + "&CheckIn=12/20/2026&CheckOut=12/22/2026").Get("CustomerViewHotelDetails.aspx");
        Assert.Contains(">Alpha Residency</span>", v.Html);
        Assert.Contains("<a id=\"a_Image\" rel=\"lightbox\" href=\"Image_Folder/alpha.jpg\">", v.Html);
        // Star images here use Button\Star.JPG, not the star.gif of the HotelID page.
        Assert.Equal(3, v.Count("src=\"Button\\Star.JPG\""));
        Assert.Contains(">1 Lake Road, Siliguri, West Bengal</span>", v.Html);
        Assert.Contains(">Opposite the lake</span>", v.Html);
        Assert.Contains(">Alpha by the lake.</span>", v.Html);
        Assert.Contains(">Lift and parking.</span>", v.Html);
        // The rules link shows its own path as its text, unlike the fixed wording of the HotelID
        // page.
        Assert.Contains("href=\"Image_Folder/alpha_rules.htm\">Image_Folder/alpha_rules.htm</a>", v.Html);
        Assert.Contains("id=\"lblhotelcheckintime\" class=\"fieldname\" style=\"display:inline-block;color:#000099;width:80px;font-weight:bold;font-size:8.5pt;\">11:00 AM</span>", v.Html);
        Assert.Contains("id=\"txtcheckouttime\" class=\"fieldname\" style=\"display:inline-block;color:#000099;width:80px;font-weight:bold;font-size:8.5pt;\">10:00 AM</span>", v.Html);
        Assert.Contains("_Label1_0\">Parking</span>", v.Html);
        Assert.Contains("<option value=\"Single\">Single</option>", v.Html);
        Assert.Contains("title=\"Alpha Lake\"", v.Html);
        // This is the Hotelname branch of the map stub, which encodes the name, address and
        // coordinates it was given.
        Assert.Contains("<p class=\"map-hotel\">Alpha Residency<br />1 Lake Road, Siliguri, West Bengal<br />26.7271, 88.3953</p>", v.Html);
        // The CheckIn and CheckOut session values fill the date boxes.
        Assert.Contains("value=\"12/20/2026\" name=\"txt_chkin\"", v.Html);
        Assert.Contains("value=\"12/22/2026\" name=\"txt_chkout\"", v.Html);

        v.Session("hotelm=beta@hotels.test&hotelnm=beta&login=Yes").Get("CustomerViewHotelDetails.aspx");
        // Beta has no photo, so the Nophoto.jpg image is expected.
        Assert.Contains("<a id=\"a_Image\" rel=\"lightbox\" href=\"Image_Folder/Nophoto.jpg\">", v.Html);

        // With login=No the page redirects to Welcome.aspx; with no login value at all it must
        // still render without an exception message.
        Assert.Equal("/Welcome.aspx", v.Session("hotelm=alpha@hotels.test&hotelnm=alpha&login=No").Get("CustomerViewHotelDetails.aspx").Location);
        Assert.DoesNotContain("Exception", v.Session("hotelm=alpha@hotels.test&hotelnm=alpha").Get("CustomerViewHotelDetails.aspx").Html);
    }

    [Fact]
    public void SearchKeepsDatesInOrderAndGoesToTheHotelSearch()
    {
        Visitor v = new Visitor().Session(Alpha).Get("CustomerViewHotelDetails.aspx");
        // A check-out before check-in, or an empty check-in, must not redirect, and the same hotel
        // is shown again.
        v.Post("txt_chkin", "12/20/2026", "txt_chkout", "12/19/2026", "Drp_Person", "2", "ddl_room_catagory", "Single", "ImageButton2.x", "4", "ImageButton2.y", "4");
        Assert.Null(v.Location);
        Assert.Contains(">Alpha Residency</span>", v.Html);
        Assert.Null(v.Post("txt_chkin", "", "txt_chkout", "12/22/2026", "Drp_Person", "2", "ddl_room_catagory", "Single", "ImageButton2.x", "4", "ImageButton2.y", "4").Location);

        v.Post("txt_chkin", "12/20/2026", "txt_chkout", "12/22/2026", "Drp_Person", "2", "ddl_room_catagory", "Single", "ImageButton2.x", "4", "ImageButton2.y", "4");
        Assert.Equal("/SearchHotel.aspx", v.Location);
        v.Get("CustomerViewHotelDetails.aspx");
        // After a valid search, the dates come back with more text after them, which the regex
        // allows, and the chosen room type stays selected.
        Assert.Matches("value=\"12/20/2026 [^\"]+\" name=\"txt_chkin\"", v.Html);
        Assert.Matches("value=\"12/22/2026 [^\"]+\" name=\"txt_chkout\"", v.Html);
        Assert.Contains("<option selected=\"selected\" value=\"Single\">Single</option>", v.Html);
    }

    [Fact]
    public void BackGoesToTheHotelSearchAfterASearchElseToTheTopCities()
    {
        // With search=yes, Back leads to SearchHotel.aspx; after the session is set again with
        // only Alpha's values, it is expected to lead to TopCities.aspx.
        Visitor v = new Visitor().Session(Alpha + "&search=yes").Get("CustomerViewHotelDetails.aspx");
        Assert.Equal("/SearchHotel.aspx", v.Post("ImageButton3.x", "4", "ImageButton3.y", "4").Location);
        v.Session(Alpha).Get("CustomerViewHotelDetails.aspx");
        Assert.Equal("/TopCities.aspx", v.Post("ImageButton3.x", "4", "ImageButton3.y", "4").Location);
    }

    [Fact]
    public void NextAndPreviousStepThroughTheHotelsByUserName()
    {
        Visitor v = new Visitor().Session(Alpha).Get("CustomerViewHotelDetails.aspx");
        // Next moves to beta and keeps the posted dates and room type. No trace of alpha may
        // remain on the page.
        v.Post("__EVENTTARGET", "lnk_next1", "txt_chkin", "12/20/2026", "txt_chkout", "12/22/2026", "Drp_Person", "2", "ddl_room_catagory", "Double").Follow();
        Assert.Contains(">Beta Inn</span>", v.Html);
        Assert.Contains(">12:30 PM</span>", v.Html);
        Assert.Contains("title=\"Beta Hill\"", v.Html);
        Assert.DoesNotContain("Alpha", v.Html);
        Assert.Contains("value=\"12/20/2026\" name=\"txt_chkin\"", v.Html);
        Assert.Contains("<option selected=\"selected\" value=\"Double\">Double</option>", v.Html);

        // Previous returns to alpha and shows its own check-in time and map point, with nothing of
        // beta left.
        v.Post("__EVENTTARGET", "lnk_pre1", "txt_chkin", "12/20/2026", "txt_chkout", "12/22/2026", "Drp_Person", "2", "ddl_room_catagory", "Family").Follow();
        Assert.Contains(">Alpha Residency</span>", v.Html);
        Assert.Contains(">11:00 AM</span>", v.Html);
        Assert.Contains("title=\"Alpha Lake\"", v.Html);
        Assert.DoesNotContain("Beta", v.Html);
    }
}
