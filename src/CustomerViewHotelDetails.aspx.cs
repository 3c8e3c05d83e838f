/*
 * Shows one hotel's details, loaded by one of two routes that Page_Load picks. The first route
 * starts from a HotelID in the query string or in session, or from the search list in session, and
 * runs show, GoogleMap and the room-type query through SearchHotels, AddHotelRoom and
 * GetRoomBooking. The second route starts from the session entries hotelm and hotelnm and runs
 * SessionHotel_Load, whose fill methods share one SqlConnection field. Previous, Next and the two
 * image-button handlers check Session["HotelId"] and hand off to their SessionHotel_ twins when it
 * is absent. Moving to another hotel stores state in session and redirects, so each step starts on
 * a new page object.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

// The hotel chosen by ?HotelID=n, or by its place (Session["no"]) in the search's list (Session["Total"]).
public partial class CustomerViewHotelDetails : System.Web.UI.Page
{
    /// <summary>
    /// Position of the shown hotel in the string array in Session["Total"]. A new page object is
    /// made for each request, so this starts at 0 and is set from Session["no"] only inside show().
    /// Previous and Next then move it by one.
    /// </summary>
    private int no;

    /// <summary>
    /// A HotelID in the query string comes first and is copied into session. Next a stored HotelId
    /// selects the list route, then Session["hotelm"] selects the SessionHotel_ route. With none of
    /// these, the visitor goes back to the search page.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        if (Request.QueryString["HotelID"] != null)
        {
            // ASP.NET session keys ignore case, so HotelID and HotelId name the same entry, and
            // the query value replaces any hotel left from an earlier visit.
            Session.Remove("HotelID");
            Session["HotelId"] = Request.QueryString["HotelID"];
        }
        if (Session["HotelId"] != null)
        {
            // show() must run before anything else reads Session["HotelId"], because when a search
            // list is in session it swaps that ID for the list entry at Session["no"]. It also
            // runs on postbacks, so the star images added in code are built again and no is set
            // before Previous or Next runs.
            show();
            GoogleMap();
            // The room-type list keeps its items across postbacks, so it is filled only on the
            // first request and the visitor's choice survives.
            if (!Page.IsPostBack)
            {
                GetRoomBooking grb = new GetRoomBooking();
                grb.HotelID = Session["HotelID"].ToString();
                DataSet ds = grb.RoomCatagoryCount();
                int count = ds.Tables[0].Rows.Count;
                if (count > 0)
                {
                    ddl_room_catagory.DataSource = ds;
                    ddl_room_catagory.DataBind();
                    // The prompt goes in at index 0 after DataBind, because binding replaces the
                    // whole item list.
                    ddl_room_catagory.Items.Insert(0, new ListItem("Select Room Type", "Select Room Type"));
                }
                else
                {
                    // With no categories this is the only item, and ImageButton2_Click passes its
                    // text on as the room type.
                    ddl_room_catagory.Items.Insert(0, "--No Room--");
                }
            }
        }
        else if (Session["hotelm"] != null)
        {
            SessionHotel_Load(sender, e);
        }
        else
        {


            Response.Redirect("CustomerSearch.aspx?value=2&country=--Select--&state=--Select--&district=--Select--&city=--Select--");
        }
    }
    /// <summary>
    /// Fills the main details on the list route. Any exception in the method sends the visitor back
    /// to the search page, for example a Session["no"] beyond the end of the list.
    /// </summary>
    private void show()
    {
        try
        {

            // The arrow links only apply when both a search list and a position are stored;
            // otherwise both links are hidden.
            if (Session["Total"] != null && Session["no"] != null)
            {

                if (Session["no"] != null)
                {

                    no = Convert.ToInt32(Session["no"].ToString());
                }
                // Example: with three IDs and Session["no"] = 2, the third hotel is shown, the
                // previous link is enabled, and the next link is disabled because Length - 1
                // equals 2.
                string[] hotelIds = (string[])Session["Total"];
                Session["HotelId"] = hotelIds[no];
                if (no == 0)
                {
                    lnk_pre1.Enabled = false;

                }
                else
                {
                    lnk_pre1.Enabled = true;
                }
                if (hotelIds.Length - 1 == no)
                {
                    lnk_next1.Enabled = false;
                }
                else
                {
                    lnk_next1.Enabled = true;
                }
            }
            else
            {
                lnk_pre1.Visible = false;
                lnk_next1.Visible = false;
            }


            SearchHotels sh = new SearchHotels();
            sh.HotelID = Session["HotelId"].ToString();
            DataSet ds = sh.GetHotelDetails1();
            // With no row the labels keep their markup values, but features, album and map still
            // run for the same ID.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Single-line values are HTML-encoded here, while multi-line fields go through
                // convert, which encodes each character and keeps line breaks.
                lbl_nm.Text = HttpUtility.HtmlEncode(ds.Tables[0].Rows[0]["HotelName"].ToString());
                a_Image.HRef = ds.Tables[0].Rows[0]["ImageURL"].ToString();
                Image_show.ImageUrl = ds.Tables[0].Rows[0]["ImageURL"].ToString();
                lbl_address.Text = HttpUtility.HtmlEncode(ds.Tables[0].Rows[0]["HotelAddress"].ToString());
                lbl_description.Text = convert(ds.Tables[0].Rows[0]["HotelDescription"].ToString());
                lbl_location.Text = convert(ds.Tables[0].Rows[0]["Hotellocation"].ToString());
                lblhotelcheckintime.Text = ds.Tables[0].Rows[0]["CheckInTime"].ToString();
                txtcheckouttime.Text = ds.Tables[0].Rows[0]["CheckOutTime"].ToString();
                // An empty offer hides the whole offers row rather than showing a blank label.
                if (ds.Tables[0].Rows[0]["HotelOffers"].ToString() != "")
                {
                    lbl_offers.Text = convert(ds.Tables[0].Rows[0]["HotelOffers"].ToString());
                }
                else
                {
                    Tr_HotelOffers.Visible = false;
                }

                if (ds.Tables[0].Rows[0]["Rules"].ToString() != "")
                {
                    hlk_rules.InnerHtml = "HOTEL RULES & REGULATIONS WITH CANCELATION POLICY >>";
                    // The stored Rules text becomes the link target. With no rules the link gets
                    // an empty target and its text says none are given.
                    hlk_rules.HRef = ds.Tables[0].Rows[0]["Rules"].ToString();
                }
                else
                {
                    hlk_rules.InnerHtml = "NO RULES & REGULATIONS MENTIONED.";
                    hlk_rules.HRef = "";
                }

                if (ds.Tables[0].Rows[0]["HotelFeatures"].ToString() != "")
                {
                    lbl_features.Text = convert(ds.Tables[0].Rows[0]["HotelFeatures"].ToString());
                }
                else
                {
                    lbl_features.Text = "Not Mentioned By Hotel Administrator";
                }
                try
                {
                    // Star must hold a whole number; text that does not convert throws, and the
                    // empty catch leaves the star area blank. Example: 3 adds images with IDs
                    // NewImage0, NewImage1 and NewImage2, and 0 or a negative number adds none.
                    int stars = Convert.ToInt32(ds.Tables[0].Rows[0]["Star"].ToString());
                    for (int i = 0; i < stars; i++)
                    {
                        Image im = new Image();
                        im.ID = "NewImage" + i.ToString();
                        im.ImageUrl = "IMAGE/star.gif";
                        PlaceHolder_Star.Controls.Add(im);
                    }
                }
                catch (Exception ex)
                { }

            }
            // Both feature rows are shown only when at least one feature row comes back.
            AddHotelRoom ahr = new AddHotelRoom();
            ahr.HotelID = Session["HotelId"].ToString();
            DataSet ds6 = ahr.GetOwnerHotelFeatures();
            int count6 = ds6.Tables[0].Rows.Count;
            if (count6 > 0)
            {
                Tr1.Visible = true;
                Tr2.Visible = true;
                DL_Features.DataSource = ds6;
                DL_Features.DataBind();
            }
            else
            {
                Tr1.Visible = false;
                Tr2.Visible = false;
            }
            // Album_show reads Session["HotelId"] itself, so it relies on the list entry chosen
            // above.
            Album_show();
        }
        catch
        {
            // This redirect ends the request, so GoogleMap and the room-type query in Page_Load do
            // not run after a failure here.
            Response.Redirect("CustomerSearch.aspx?value=2&country=--Select--&state=--Select--&district=--Select--&city=--Select--");
        }
    }
    // Function to convert a text (a text area) into string containing <br> instead of \n
    public static string convert(string msg)
    {
        // Builds the result one character at a time. last records whether the previous output was
        // a line break, so spaces after a break become &nbsp; and keep indentation. Example:
        // "a\r\n  b" gives "a<br>&nbsp;&nbsp;b". A leading space in " x" gives "&nbsp;x", but only
        // the first leading space is converted, because str is no longer empty after it.
        string str = "";
        // An empty input returns an empty string. Callers pass DataRow ToString results, which are
        // never null.
        if (msg != "")
        {
            string last = "";

            for (int i = 0; i <= msg.Length - 1; i++)
            {
                if (msg.Substring(i, 1) == " ")
                {
                    if (str == "" || last == "br")
                    {
                        str = str + "&nbsp;";
                    }
                    else
                    {
                        str = str + " ";
                    }

                }
                else if (msg.Substring(i, 1) == "\r")
                {
                    str = str + "<br>";
                    last = "br";
                    // The extra step skips the character after \r, which is the \n of a \r\n pair.
                    // A \r at the very end just ends the loop.
                    i = i + 1;
                }
                else
                {
                    // Every other character, including a \n with no \r before it, is encoded
                    // alone, so markup in the stored text shows as plain text.
                    str = str + HttpUtility.HtmlEncode(msg.Substring(i, 1));
                    last = "";
                }
            }
        }
        return str;
    }
    /// <summary>
    /// Binds the hotel's album images and sizes the list by how many there are. Database errors are
    /// swallowed, leaving the album row as the markup sets it.
    /// </summary>
    private void Album_show()
    {

        string strCon = CommonConnection.Connection();
        SqlConnection sCon = new SqlConnection(strCon);
        string select = "select * from Hot_HotelAlbum where HotelID=@HotelID";
        SqlDataAdapter da = new SqlDataAdapter(select, sCon);
        da.SelectCommand.Parameters.AddWithValue("@HotelID", Session["HotelId"].ToString());
        DataSet ds = new DataSet();
        try
        {
            // Fill opens the closed connection for the query and closes it again, so no explicit
            // Open is needed.
            da.Fill(ds);

            if (ds.Tables[0].Rows.Count > 0)
            {
                DL_album.Visible = true;
                DL_album.DataSource = ds;
                DL_album.DataBind();

                // Each image gets 13 percent of the width: 3 images give width:39%; and 7 give
                // 91%. From 8 images on, the width is fixed at 99%, since 8 x 13 would pass 100.
                if (ds.Tables[0].Rows.Count < 8)
                {
                    DL_album.Style.Value = "width:" + Convert.ToString(13 * ds.Tables[0].Rows.Count) + "%;";
                }
                else
                {
                    DL_album.Style.Value = "width:99%;";
                }
            }
            else
            {
                tr_album.Visible = false;
            }
        }
        catch
        {
        }
        finally
        {
            // The finally block disposes the connection, data set and adapter whether the fill
            // worked or not.
            sCon.Dispose();
            ds.Dispose();
            da.Dispose();
        }
    }
    /// <summary>
    /// Adds one marker for the hotel to the map control, looked up by Session["HotelID"], the same
    /// entry as HotelId. A hotel with no row sends the visitor to the search page. A row with an
    /// empty Latitude hides both map rows but still adds the marker at the default point.
    /// </summary>
    private void GoogleMap()
    {
        GoogleMapForASPNet1.GoogleMapObject.APIKey = "YOUR_GOOGLE_MAPS_API_KEY";
        GoogleMapForASPNet1.GoogleMapObject.APIVersion = "2";
        GoogleMapForASPNet1.GoogleMapObject.Width = "98%";
        GoogleMapForASPNet1.GoogleMapObject.Height = "600px";
        GoogleMapForASPNet1.GoogleMapObject.ZoomLevel = 14;
        GooglePoint mapPoint = new GooglePoint();
        // Setting the map point properties 
        // Each Map point is refered by an ID
        mapPoint.ID = "GP1";
        mapPoint.IconImage = "IMAGE/3.png";

        // Default marker position, kept only when the row has no Latitude.
        double lat = 22.632391;
        double lng = 88.436165;
        string strCon = CommonConnection.Connection();
        SqlConnection sCon = new SqlConnection(strCon);
        string _query = "select HotelName,Latitude,Longitude from Hot_HotelDetails where HotelID=@HotelID";
        SqlDataAdapter da = new SqlDataAdapter(_query, sCon);
        da.SelectCommand.Parameters.AddWithValue("@HotelID", Session["HotelID"].ToString());
        DataSet ds = new DataSet();
        da.Fill(ds);
        if (ds.Tables[0].Rows.Count > 0)
        {
            if (ds.Tables[0].Rows[0]["Latitude"].ToString() != "")
            {
                lat = Convert.ToDouble(ds.Tables[0].Rows[0]["Latitude"].ToString());
                lng = Convert.ToDouble(ds.Tables[0].Rows[0]["Longitude"].ToString());
                // The name is encoded for the info window's HTML, while the tooltip takes the raw
                // name.
                mapPoint.InfoHTML = "This is <font color='red'><b>'" + HttpUtility.HtmlEncode(ds.Tables[0].Rows[0]["HotelName"].ToString()) + "'</b></font>";
                mapPoint.ToolTip = ds.Tables[0].Rows[0]["HotelName"].ToString();
            }
            else
            {
                tr_g.Visible = false;
                tr_gm.Visible = false;
            }
            mapPoint.Latitude = lat;
            mapPoint.Longitude = lng;
            GoogleMapForASPNet1.GoogleMapObject.Points.Add(mapPoint);
            // Dispose the Dataset
            sCon.Dispose();
            ds.Dispose();
            da.Dispose();
        }
        else
        {
            // Dispose the Dataset
            sCon.Dispose();
            ds.Dispose();
            da.Dispose();
            // Response.Redirect ends the request by throwing ThreadAbortException, which is why
            // disposal is done inside each branch before the redirect.
            Response.Redirect("CustomerSearch.aspx?value=1");
        }
    }
    /// <summary>
    /// Saves no - 1 and reloads the page. no already holds Session["no"], because Page_Load ran
    /// show() earlier in the same postback. Without a HotelId, the SessionHotel_ version walks the
    /// hotel table instead.
    /// </summary>
    protected void Previous(object sender, EventArgs e)
    {
        if (Session["HotelId"] == null) { SessionHotel_Previous(sender, e); return; }
        no--;
        Session["no"] = no;
        Response.Redirect("CustomerViewHotelDetails.aspx");
    }
    /// <summary>
    /// Mirror of Previous: saves no + 1 and reloads. show() disables this link on the last list
    /// entry.
    /// </summary>
    protected void Next(object sender, EventArgs e)
    {
        if (Session["HotelId"] == null) { SessionHotel_Next(sender, e); return; }

        no++;
        Session["no"] = no;
        Response.Redirect("CustomerViewHotelDetails.aspx");
    }

    /// <summary>
    /// Sends the hotel, room type, dates and guest count to the room page in the query string, with
    /// the form values URL-encoded.
    /// </summary>
    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        if (Session["HotelId"] == null) { SessionHotel_ImageButton2_Click(sender, e); return; }
        string inn = txt_chkin.Text;
        string out1 = txt_chkout.Text;
        Response.Redirect("RoomDetailsForCustomer.aspx?HotelId=" + Session["HotelId"].ToString() + "&RoomType=" + HttpUtility.UrlEncode(ddl_room_catagory.SelectedItem.Text) + "&in=" + HttpUtility.UrlEncode(inn) + "&out=" + HttpUtility.UrlEncode(out1) + "&Person=" + HttpUtility.UrlEncode(Drp_Person.SelectedItem.Text) + "");
    }
    /// <summary>
    /// Returns to the stored search URL, or to the search page when none was stored.
    /// </summary>
    protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
    {
        if (Session["HotelId"] == null) { SessionHotel_ImageButton3_Click(sender, e); return; }
        try
        {
            // Response.Redirect inside this try throws ThreadAbortException. The first catch takes
            // it, so the general catch, which clears the session, runs only for other errors. The
            // runtime rethrows the abort after that catch, so the redirect still completes.
            if (Session["SEARCHURL"] != null)
            {
                Response.Redirect(Session["SEARCHURL"].ToString());
            }
            else
            {
                Response.Redirect("CustomerSearch.aspx?value=1&country=&state=&district=&city=");
            }

        }
        catch (System.Threading.ThreadAbortException)
        { }
        catch
        {
            // Clear removes every session entry at once, including the hotel, the search list and
            // any login flag.
            Session.Clear();
        }
    }
}

// The hotel that the larger site named in the session (hotelm, hotelnm, login); the page runs these
// when it holds no HotelId.
public partial class CustomerViewHotelDetails : System.Web.UI.Page
{
    /// <summary>
    /// email holds the owner's e-mail from Session["hotelm"], and UserName holds the hotel's user
    /// name from Session["hotelnm"]. Both start empty on each request and are set only in
    /// SessionHotel_Load or in the Next and Previous handlers, so the fill methods depend on that
    /// order.
    /// </summary>
    string email = "";
    string UserName = "";
    /// <summary>
    /// One connection per page object, shared by the fill, star, image and navigation methods. Each
    /// opens it only when closed and closes it again, because a later command cannot run while an
    /// earlier reader is still open on it.
    /// </summary>
    SqlConnection con = new SqlConnection(CommonConnection.Connection());

    /// <summary>
    /// Does its work only on the first request. It restores the dates, draws the stars and main
    /// image, checks that Session["login"] is "Yes", then fills the page from tables keyed by
    /// UserName or email. Any exception, such as a missing login entry or a missing Hotel_Reg row,
    /// replaces the address text with a message and skips the remaining fills.
    /// </summary>
    protected void SessionHotel_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            try
            {
                // Dates saved by the booking button or by Next and Previous return to the text
                // boxes, so moving between hotels keeps them.
                if (Session["CheckIn"] != null && Session["CheckOut"] != null)
                {
                    txt_chkin.Text = Session["CheckIn"].ToString();
                    txt_chkout.Text = Session["CheckOut"].ToString();
                }


                if (Session["hotelm"] != null)
                {
                    email = Session["hotelm"].ToString();
                    UserName = Session["hotelnm"].ToString();
                    lblstar(UserName);
                    lblImage(UserName);

                }
                else
                {
                    // The redirect throws ThreadAbortException; the catch below also runs for it,
                    // but the abort is rethrown at its end, so the request still ends.
                    Response.Redirect("Welcome.aspx");
                }

                if (Session["login"].ToString() == "Yes")
                {


                    // fill_details has no try of its own, so a user name without a Hotel_Reg row
                    // throws here and the fills below are skipped.
                    fill_details();
                    fillhoteloffers();
                    fillhotelrulesandregulation();
                    fillcheckinandcheckouttime();
                    fillhotelfeatures();
                    // The categories must be bound before the saved category can be selected.
                    fillcategory();
                    if (Session["Category"] != null)
                    {
                        // When the saved text is not in the list, FindByText returns null, IndexOf
                        // gives -1, and the list is left with no selection.
                        ddl_room_catagory.SelectedIndex = ddl_room_catagory.Items.IndexOf(ddl_room_catagory.Items.FindByText(Session["Category"].ToString()));
                    }
                    fill_image();

                }
                else
                {
                    Response.Redirect("Welcome.aspx");
                }
            }
            catch
            {
                lbl_address.Text = "The hotel's details could not be loaded.";
            }
        }
    }
    /// <summary>
    /// Session["search"] becomes "yes" once the booking button has run. Convert.ToString turns a
    /// missing entry into an empty string, which leads to the top-cities page.
    /// </summary>
    protected void SessionHotel_ImageButton3_Click(object sender, ImageClickEventArgs e)
    {
        if (Convert.ToString(Session["search"]) == "yes")
            Response.Redirect("SearchHotel.aspx");
        else
            Response.Redirect("TopCities.aspx");
    }
    /// <summary>
    /// Both boxes must parse as dates and checkout must not be earlier than check-in, or the click
    /// does nothing. A checkout on the check-in day passes.
    /// </summary>
    protected void SessionHotel_ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        DateTime chkin, chkout;
        if (!DateTime.TryParse(txt_chkin.Text, out chkin) || !DateTime.TryParse(txt_chkout.Text, out chkout))
            return;

        if (chkout < chkin)
            return;
        else
        {
            // SessionHotel_Load reads CheckIn, CheckOut and Category back when this page opens
            // again. The dates are stored as DateTime strings in the server's culture.
            Session["CheckIn"] = chkin.ToString();
            Session["CheckOut"] = chkout.ToString();
            Session["nopr"] = Drp_Person.SelectedItem.Text;
            Session["Category"] = ddl_room_catagory.SelectedItem.Text;
            Session["search"] = "yes";
            Response.Redirect("SearchHotel.aspx");
        }
    }

    /// <summary>
    /// Binds the hotel's distinct room categories. For any row count other than one, SelectedIndex
    /// is set to 1 before DataBind. Any exception in the method is swallowed by the empty catch.
    /// </summary>
    public void fillcategory()
    {
        string query = "select Distinct Category from Hotel_Rooms where UserName=@UserName";
        try
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, con);
            cmd.Parameters.AddWithValue("@UserName", UserName);
            if (con.State == ConnectionState.Closed)
                con.Open();
            cmd.ExecuteNonQuery();
            con.Close();
            // The adapter runs the same command again, opening and closing the connection itself,
            // to fill the table.
            SqlDataAdapter adapter = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            if (dt.Rows.Count != 1)
            {
                ddl_room_catagory.SelectedIndex = 1;
            }

            ddl_room_catagory.DataSource = dt;
            ddl_room_catagory.DataBind();

        }
        catch (Exception e)
        { }
    }

    /// <summary>
    /// Fills the map control, labels and main image from the hotel's Hotel_Reg row. Only Rows[0] is
    /// read, so several rows show whichever comes first, and no row throws out to
    /// SessionHotel_Load's catch.
    /// </summary>
    public void fill_details()
    {
        string query = "";

        query = query + "select Name,Image1,Address1,Landmark,Location,City,Hotel_Star,Description,Hotel_info,Table_No,lat,lng ";
        query = query + "from Hotel_Reg where UserName=@UserName";

        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, con);
        cmd.Parameters.AddWithValue("@UserName", UserName);

        if (con.State == ConnectionState.Closed)
            con.Open();
        cmd.ExecuteNonQuery();
        con.Close();

        SqlDataAdapter adapter = new SqlDataAdapter(cmd);

        DataTable dt = new DataTable();
        adapter.Fill(dt);


        string lat = dt.Rows[0]["lat"].ToString();
        string lng = dt.Rows[0]["lng"].ToString();
        // On this route the map control takes coordinates as strings and is keyed by the user
        // name, unlike the marker built in GoogleMap.
        GoogleMapForASPNet1.lati = lat;
        GoogleMapForASPNet1.Longi = lng;
        GoogleMapForASPNet1.MapID = UserName;
        GoogleMapForASPNet1.Hotelname = dt.Rows[0]["Name"].ToString();
        GoogleMapForASPNet1.Hoteladdress = dt.Rows[0]["Address1"].ToString() + ", " + dt.Rows[0]["City"].ToString() + ", " + dt.Rows[0]["Location"].ToString();

        lbl_nm.Text = HttpUtility.HtmlEncode(dt.Rows[0]["Name"].ToString());
        // The address line, city and location are joined with commas and encoded as one string on
        // the next line. Example: "A", "B" and "C" show as "A, B, C".
        lbl_address.Text =dt.Rows[0]["Address1"].ToString() + ", " + dt.Rows[0]["City"].ToString() + ", " + dt.Rows[0]["Location"].ToString(); 
        lbl_address.Text = HttpUtility.HtmlEncode(lbl_address.Text);
        lbl_location.Text = HttpUtility.HtmlEncode(dt.Rows[0]["Landmark"].ToString());

        lbl_description.Text = HttpUtility.HtmlEncode(dt.Rows[0]["Description"].ToString());
        lbl_features.Text = HttpUtility.HtmlEncode(dt.Rows[0]["Hotel_info"].ToString());

        // An empty Image1 or the text "No Photo" both fall back to the shared no-photo image.
        // Otherwise Image1 is a file name under Image_Folder.
        if (dt.Rows[0]["Image1"].ToString() == "" || dt.Rows[0]["Image1"].ToString() == "No Photo")
        {
            Image_show.ImageUrl = "~/Image_Folder/Nophoto.jpg";
            a_Image.HRef = "~/Image_Folder/Nophoto.jpg";

        }
        else
        {
            Image_show.ImageUrl = "~/Image_Folder/" + dt.Rows[0]["Image1"].ToString();
            a_Image.HRef = "~/Image_Folder/" + dt.Rows[0]["Image1"].ToString();
        }

        Image_show.AlternateText = dt.Rows[0]["Name"].ToString();
        Image_show.ToolTip = dt.Rows[0]["Name"].ToString();
    }

    /// <summary>
    /// Uses the single Rules value from Hotel_Home as both link text and link target; InnerText
    /// encodes it as text. An empty value points the link at "#". With no Hotel_Home row, the link
    /// stays as the markup sets it.
    /// </summary>
    public void fillhotelrulesandregulation()
    {
        string query = "select Rules from Hotel_Home where UserName=@UserName";
        try
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, con);
            cmd.Parameters.AddWithValue("@UserName", UserName);
            if (con.State == ConnectionState.Closed)
                con.Open();
            cmd.ExecuteNonQuery();
            con.Close();
            // The connection is reopened for the reader because the line above closed it. Closing
            // it at the end also ends the reader before the next fill method uses con.
            if (con.State == ConnectionState.Closed)
                con.Open();
            System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    hlk_rules.InnerText = dr.GetValue(0).ToString();
                    hlk_rules.HRef = dr.GetValue(0).ToString();
                    if (dr.GetValue(0).ToString() == "")
                    {
                        hlk_rules.HRef = "#";
                    }

                }
            }
            con.Close();
        }
        catch (Exception e)
        { }
    }

    /// <summary>
    /// Puts the offer text into txt_offer and shows its row only when the text is not empty. No
    /// Hotel_Reg row also hides the row.
    /// </summary>
    public void fillhoteloffers()
    {
        string query = "select offer from Hotel_Reg where UserName=@UserName";
       
        try
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, con);
            cmd.Parameters.AddWithValue("@UserName", UserName);
            if (con.State == ConnectionState.Closed)
                con.Open();
            cmd.ExecuteNonQuery();
            con.Close();
            if (con.State == ConnectionState.Closed)
                con.Open();
            System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    txt_offer.Text = dr.GetValue(0).ToString();

                    if (dr.GetValue(0).ToString() == "")
                    {
                        Tr_HotelOffers.Visible = false;
                    }
                    else
                    {
                        Tr_HotelOffers.Visible = true;
                    }
                }
            }
            else
            {
                Tr_HotelOffers.Visible = false;
            }
            con.Close();
        }
        catch (Exception e)
        { }
    }

    /// <summary>
    /// Unlike the other fill methods, this one finds the Hotel_Reg row by Hotel_Owner against the
    /// e-mail from Session["hotelm"], so it depends on email rather than UserName.
    /// </summary>
    public void fillcheckinandcheckouttime()
    {
        string query = "select CheckIn_Time,CheckOut_Time from Hotel_Reg where Hotel_Owner=@Hotel_Owner";
        try
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, con);
            cmd.Parameters.AddWithValue("@Hotel_Owner", email);
            if (con.State == ConnectionState.Closed)
                con.Open();
            cmd.ExecuteNonQuery();
            con.Close();
            if (con.State == ConnectionState.Closed)
                con.Open();
            System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    lblhotelcheckintime.Text = HttpUtility.HtmlEncode(dr.GetValue(0).ToString());
                    txtcheckouttime.Text = HttpUtility.HtmlEncode(dr.GetValue(1).ToString());
                }
            }
            con.Close();
        }
        catch (Exception e)
        { }
    }

    /// <summary>
    /// Binds feature rows when any exist. With none, DL_Features, Tr1 and Tr2 keep whatever the
    /// markup sets, since nothing here hides them.
    /// </summary>
    public void fillhotelfeatures()
    {
        string query = "select Hotel_Features from Hotel_Features where UserName=@UserName";

        try
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, con);
            cmd.Parameters.AddWithValue("@UserName", UserName);
            if (con.State == ConnectionState.Closed)
                con.Open();
            cmd.ExecuteNonQuery();
            con.Close();
            SqlDataAdapter adapter = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            adapter.Fill(dt);

            if (dt.Rows.Count > 0)
            {
                DL_Features.DataSource = dt;
                DL_Features.DataBind();
            }
        }
        catch (Exception ex)
        { }
    }

    /// <summary>
    /// Loads the album from Hotel_Image by the owner's e-mail and shows the album row only when it
    /// holds images.
    /// </summary>
    public void fill_image()
    {
        string query = "select caption,imageurl,imageurl2 from Hotel_Image where Hotel_Email=@Hotel_Email";

        try
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, con);
            cmd.Parameters.AddWithValue("@Hotel_Email", email);
            if (con.State == ConnectionState.Closed)
                con.Open();
            cmd.ExecuteNonQuery();
            con.Close();
            SqlDataAdapter adapter = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            adapter.Fill(dt);

            if (dt.Rows.Count > 0)
            {
                tr_album.Visible = true;

                DL_album.DataSource = dt;
                DL_album.DataBind();
            }
            else
            {
                tr_album.Visible = false;
            }
        }
        catch (Exception ex)
        { }
    }

    /// <summary>
    /// Turns the Hotel_Star text into that many 20 by 20 star buttons. Only the exact texts "1
    /// Star" to "7 Star" match; any other value, or no row, adds none. Example: "4 Star" runs i
    /// from 1 to 4 and adds buttons with IDs "1", "2", "3" and "4".
    /// </summary>
    public void lblstar(string nm)
    {
        string query = "select Hotel_Star from Hotel_Reg where UserName=@UserName";

        try
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, con);
            cmd.Parameters.AddWithValue("@UserName", nm);
            if (con.State == ConnectionState.Closed)
                con.Open();
            cmd.ExecuteNonQuery();
            con.Close();
            if (con.State == ConnectionState.Closed)
                con.Open();
            System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();

            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    // Every branch is the same loop with a different stop value. i is raised
                    // before each button is built, so the IDs start at 1.
                    if (dr.GetValue(0).ToString() == "1 Star")
                    {
                        int i = 0;
                        while (i != 1)
                        {
                            i++;
                            ImageButton img = new ImageButton();
                            img.ImageUrl = "Button\\Star.JPG";
                            img.ID = i.ToString();
                            img.Height = new Unit(20);
                            img.Width = new Unit(20);
                            PlaceHolder_Star.Controls.Add(img);
                        }
                    }
                    else if (dr.GetValue(0).ToString() == "2 Star")
                    {
                        int i = 0;
                        while (i != 2)
                        {
                            i++;
                            ImageButton img = new ImageButton();
                            img.ImageUrl = "Button\\Star.JPG";
                            img.ID = i.ToString();
                            img.Height = new Unit(20);
                            img.Width = new Unit(20);
                            PlaceHolder_Star.Controls.Add(img);
                        }
                    }
                    else if (dr.GetValue(0).ToString() == "3 Star")
                    {
                        int i = 0;
                        while (i != 3)
                        {
                            i++;
                            ImageButton img = new ImageButton();
                            img.ImageUrl = "Button\\Star.JPG";
                            img.ID = i.ToString();
                            img.Height = new Unit(20);
                            img.Width = new Unit(20);
                            PlaceHolder_Star.Controls.Add(img);
                        }
                    }
                    else if (dr.GetValue(0).ToString() == "4 Star")
                    {
                        int i = 0;
                        while (i != 4)
                        {
                            i++;
                            ImageButton img = new ImageButton();
                            img.ImageUrl = "Button\\Star.JPG";
                            img.ID = i.ToString();
                            img.Height = new Unit(20);
                            img.Width = new Unit(20);
                            PlaceHolder_Star.Controls.Add(img);
                        }
                    }
                    else if (dr.GetValue(0).ToString() == "5 Star")
                    {
                        int i = 0;
                        while (i != 5)
                        {
                            i++;
                            ImageButton img = new ImageButton();
                            img.ImageUrl = "Button\\Star.JPG";
                            img.ID = i.ToString();
                            img.Height = new Unit(20);
                            img.Width = new Unit(20);
                            PlaceHolder_Star.Controls.Add(img);
                        }

                    }
                    else if (dr.GetValue(0).ToString() == "6 Star")
                    {
                        int i = 0;
                        while (i != 6)
                        {
                            i++;
                            ImageButton img = new ImageButton();
                            img.ImageUrl = "Button\\Star.JPG";
                            img.ID = i.ToString();
                            img.Height = new Unit(20);
                            img.Width = new Unit(20);
                            PlaceHolder_Star.Controls.Add(img);
                        }
                    }
                    else if (dr.GetValue(0).ToString() == "7 Star")
                    {
                        int i = 0;
                        while (i != 7)
                        {
                            i++;
                            ImageButton img = new ImageButton();
                            img.ImageUrl = "Button\\Star.JPG";
                            img.ID = i.ToString();
                            img.Height = new Unit(20);
                            img.Width = new Unit(20);
                            PlaceHolder_Star.Controls.Add(img);
                        }

                    }
                }
            }
            con.Close();
        }


        catch (Exception e)
        { }

    }

    /// <summary>
    /// Moves to the hotel whose user name comes next in the database's sort order. The query
    /// returns every larger name in ascending order and only the first is read. Example: current
    /// "b" with names "a", "c" and "d" gives "c". With no larger name, the visitor goes to
    /// SearchHotel.aspx.
    /// </summary>
    protected void SessionHotel_Next(object sender, EventArgs e)
    {
        // UserName is read from session here, because SessionHotel_Load skips its work on
        // postbacks and so does not set it.
        UserName = Convert.ToString(Session["hotelnm"]);
        string query = "select UserName from Hotel_Reg WHERE UserName > @UserName order by UserName";

        try
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, con);
            cmd.Parameters.AddWithValue("@UserName", UserName);
            if (con.State == ConnectionState.Closed)
                con.Open();
            cmd.ExecuteNonQuery();
            con.Close();
            if (con.State == ConnectionState.Closed)
                con.Open();
            System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    Session["hotelnm"] = dr.GetValue(0).ToString();
                    // The new hotel's owner e-mail is stored as hotelm, so both session entries
                    // that select this route name the same hotel.
                    Session["hotelm"] = HotelEmail(dr.GetValue(0).ToString());
                    Session["CheckIn"] = txt_chkin.Text;
                    Session["CheckOut"] = txt_chkout.Text;
                    Session["nopr"] = Drp_Person.SelectedItem.Text;
                    Session["Category"] = ddl_room_catagory.SelectedItem.Text;
                    // The redirect throws to end the request. The empty catch below sees the abort
                    // but it is rethrown, and the finally still closes con.
                    Response.Redirect("CustomerViewHotelDetails.aspx");
                }
                else
                {
                    Response.Redirect("SearchHotel.aspx");
                }
            }
            else
                Response.Redirect("SearchHotel.aspx");


        }
        catch (Exception ex)
        { }
        finally
        { con.Close(); }
    }
    /// <summary>
    /// Same as SessionHotel_Next in the other direction: smaller names, largest first, so the
    /// nearest earlier one is read. Example: current "c" with "a" and "b" gives "b". With no
    /// smaller name, the visitor goes to SearchHotel.aspx.
    /// </summary>
    protected void SessionHotel_Previous(object sender, EventArgs e)
    {
        UserName = Convert.ToString(Session["hotelnm"]);
        string query = "select UserName from Hotel_Reg WHERE UserName < @UserName order by UserName desc";
        try
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, con);
            cmd.Parameters.AddWithValue("@UserName", UserName);
            if (con.State == ConnectionState.Closed)
                con.Open();
            cmd.ExecuteNonQuery();
            con.Close();
            if (con.State == ConnectionState.Closed)
                con.Open();
            System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    Session["hotelnm"] = dr.GetValue(0).ToString();
                    Session["hotelm"] = HotelEmail(dr.GetValue(0).ToString());
                    Session["CheckIn"] = txt_chkin.Text;
                    Session["CheckOut"] = txt_chkout.Text;
                    Session["nopr"] = Drp_Person.SelectedItem.Text;
                    Session["Category"] = ddl_room_catagory.SelectedItem.Text;
                    Response.Redirect("CustomerViewHotelDetails.aspx");
                }
                else
                {
                    Response.Redirect("SearchHotel.aspx");
                }
            }
            else
                Response.Redirect("SearchHotel.aspx");

        }
        catch (Exception ex)
        { }
        finally
        { con.Close(); }
    }

    // The e-mail (Hotel_Owner) of the hotel with this user name, which Session["hotelm"] holds.
    private string HotelEmail(string userName)
    {
        // Only the first row is read. A user name with no Hotel_Reg row throws, and the calling
        // handler's catch swallows it.
        DataSet ds = CommonConnection.Rows("select Hotel_Owner from Hotel_Reg where UserName=@UserName", "@UserName", userName);
        return ds.Tables[0].Rows[0]["Hotel_Owner"].ToString();
    }

    /// <summary>
    /// Sets the main image and its link from Image1, with the same no-photo fallback as
    /// fill_details. On the logged-in route fill_details sets the same two controls later, so its
    /// result is the one shown.
    /// </summary>
    public void lblImage(String UserNm)
    {
        string query = "SELECT Image1 FROM Hotel_Reg where UserName=@UserName";

        try
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, con);
            cmd.Parameters.AddWithValue("@UserName", UserNm);
            if (con.State == ConnectionState.Closed)
                con.Open();
            cmd.ExecuteNonQuery();
            con.Close();

            SqlDataAdapter adp = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            adp.Fill(dt);
            // The connection is reopened after the adapter has closed it and is closed again once
            // the image is chosen.
            if (con.State == ConnectionState.Closed)
                con.Open();

            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0]["Image1"].ToString() == "" || dt.Rows[0]["Image1"].ToString() == "No Photo")
                {
                    Image_show.ImageUrl = "~/Image_Folder/Nophoto.jpg";
                    a_Image.HRef = "~/Image_Folder/Nophoto.jpg";
                }
                else
                {
                    Image_show.ImageUrl = "~/Image_Folder/" + dt.Rows[0]["Image1"].ToString();
                    a_Image.HRef = "~/Image_Folder/" + dt.Rows[0]["Image1"].ToString();
                }
            }
            con.Close();

        }
        catch (Exception ex)
        {
        }

    }

}
