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
public partial class CustomerViewHotelDetails : System.Web.UI.Page
{
    private int no;

    // Function to convert a text (a text area) into string containing <br> instead of \n

    protected void Page_Load(object sender, EventArgs e)
    {

        if (Request.QueryString["HotelID"] != null)
        {
            Session.Remove("HotelID");
            Session["HotelId"] = Request.QueryString["HotelID"].ToString();
        }
        if (Session["HotelId"] != null)
        {
            show();
            GoogleMap();
            if (!Page.IsPostBack)
            {
                GetRoomBooking hood = new GetRoomBooking();
                hood.HotelID = Session["HotelID"].ToString();
                DataSet ds = hood.RoomCatagoryCount();
                int count = ds.Tables[0].Rows.Count;
                if (count > 0)
                {
                    ddl_room_catagory.DataSource = ds;
                    ddl_room_catagory.DataBind();
                    ddl_room_catagory.Items.Insert(0, new ListItem("Select Room Type", "Select Room Type"));
                }
                else
                {
                    ddl_room_catagory.Items.Insert(0, "--No Room--");
                }
            }
        }
        else
        {


            Response.Redirect("CustomerSearch.aspx?value=2&country=--Select--&state=--Select--&district=--Select--&city=--Select--");
        }
    }
    private void show()
    {
        try
        {

            if (Session["Total"] != null && Session["no"] != null)
            {

                if (Session["no"] != null)
                {

                    no = Convert.ToInt32(Session["no"].ToString());
                }
                string[] a = new string[0];
                a = (string[])Session["Total"];
                Session["HotelId"] = a.GetValue(no).ToString();
                if (no == 0)
                {
                    lnk_pre1.Enabled = false;

                }
                else
                {
                    lnk_pre1.Enabled = true;
                }
                if (a.Length - 1 == no)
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
            if (ds.Tables[0].Rows.Count > 0)
            {
                lbl_nm.Text = ds.Tables[0].Rows[0]["HotelName"].ToString();
                a_Image.HRef = ds.Tables[0].Rows[0]["ImageURL"].ToString();
                Image_show.ImageUrl = ds.Tables[0].Rows[0]["ImageURL"].ToString();
                lbl_address.Text = ds.Tables[0].Rows[0]["HotelAddress"].ToString();
                lbl_description.Text = convert(ds.Tables[0].Rows[0]["HotelDescription"].ToString());
                lbl_location.Text = convert(ds.Tables[0].Rows[0]["Hotellocation"].ToString());
                lblhotelcheckintime.Text = ds.Tables[0].Rows[0]["CheckInTime"].ToString();
                txtcheckouttime.Text = ds.Tables[0].Rows[0]["CheckOutTime"].ToString();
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
                    int ss = Convert.ToInt32(ds.Tables[0].Rows[0]["Star"].ToString());
                    for (int i = 0; i < ss; i++)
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
            Album_show();
        }
        catch
        {
            Response.Redirect("CustomerSearch.aspx?value=2&country=--Select--&state=--Select--&district=--Select--&city=--Select--");
        }
    }
    public static string convert(string msg)
    {
        string str = "";
        if (msg != "")
        {
            string ss = msg;
            string mn1 = "";

            for (int i = 0; i <= ss.Length - 1; i++)
            {
                if (ss.Substring(i, 1) == " ")
                {
                    if (str == "" || mn1 == "br")
                    {
                        str = str + "&nbsp;";
                    }
                    else
                    {
                        str = str + " ";
                    }

                }
                else if (ss.Substring(i, 1) == "\r")
                {
                    str = str + "<br>";
                    mn1 = "br";
                    i = i + 1;
                }
                else
                {
                    str = str + ss.Substring(i, 1);
                    mn1 = "";
                }
            }
        }
        return str;
    }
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
            da.Fill(ds);

            if (ds.Tables[0].Rows.Count > 0)
            {
                DL_album.Visible = true;
                DL_album.DataSource = ds;
                DL_album.DataBind();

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
        catch (Exception ex)
        {
            string message = ex.Message.ToString();
        }
        finally
        {
            sCon.Dispose();
            ds.Dispose();
            da.Dispose();
        }
    }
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
                mapPoint.InfoHTML = ds.Tables[0].Rows[0]["HotelName"].ToString();
                mapPoint.InfoHTML = "This is <font color='red'><b>'" + ds.Tables[0].Rows[0]["HotelName"].ToString() + "'</b></font>";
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
            Response.Redirect("CustomerSearch.aspx?value=1");
        }
    }
    protected void Previous(object sender, EventArgs e)
    {
        no--;
        Session["no"] = no;
        Response.Redirect("CustomerViewHotelDetails.aspx");
    }
    protected void Next(object sender, EventArgs e)
    {

        no++;
        Session["no"] = no;
        Response.Redirect("CustomerViewHotelDetails.aspx");
    }

    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        string inn = txt_chkin.Text;
        string out1 = txt_chkout.Text;
        Response.Redirect("RoomDetailsForCustomer.aspx?HotelId=" + Session["HotelId"].ToString() + "&RoomType=" + ddl_room_catagory.SelectedItem.Text + "&in=" + inn + "&out=" + out1 + "&Person=" + Drp_Person.SelectedItem.Text + "");
    }
    protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (Session["SEARCHURL"] != null)
            {
                Response.Redirect(Session["SEARCHURL"].ToString());
            }
            else
            {
                Response.Redirect("CustomerSearch.aspx?value=1&country=&state=&district=&city=");
            }

        }
        catch
        {
            Session.Clear();
        }
    }
}
