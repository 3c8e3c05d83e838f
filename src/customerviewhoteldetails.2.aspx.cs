using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;


public partial class CustomerViewHotelDetails : System.Web.UI.Page
{
    string email = "";
    string UserName = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            try
            {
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
                    Response.Redirect("Welcome.aspx");
                }

                if (Session["login"].ToString() == "Yes")
                {

                    if (Session["Category"] != null)
                    {
                        ddl_room_catagory.SelectedItem.Text = Session["Category"].ToString();
                    }


                    fill_details();
                    fillhoteloffers();
                    fillhotelrulesandregulation();
                    fillcheckinandcheckouttime();
                    fillhotelfuture();
                    fillcategory();
                    fill_image();

                }
                else
                {
                    Response.Redirect("Welcome.aspx");
                }
            }
            catch (Exception ex)
            {
                lbl_address.Text = ex.ToString();
            }
        }
    }
    protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
    {
        if (Session["search"].ToString() == "yes")
            Response.Redirect("SearchHotel.aspx");
        else
            Response.Redirect("TopCities.aspx");
    }
    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        DateTime chkin = Convert.ToDateTime(txt_chkin.Text);
        DateTime chkout = Convert.ToDateTime(txt_chkout.Text);

        if (chkout < chkin)
            return;
        else
        {
            Session["CheckIn"] = chkin.ToString();
            Session["CheckOut"] = chkout.ToString();
            Session["nopr"] = Drp_Person.SelectedItem.Text;
            Session["Category"] = ddl_room_catagory.SelectedItem.Text;
            Session["search"] = "yes";
            Response.Redirect("SearchHotel.aspx");
        }
    }

    public void fillcategory()
    {
        string query = "";
        query = "select Distinct Category from Hotel_Rooms where UserName=@UserName";
        int rowEfectuates;
        try
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, con);
            cmd.Parameters.AddWithValue("@UserName", UserName);
            if (con.State == ConnectionState.Closed)
                con.Open();
            rowEfectuates = cmd.ExecuteNonQuery();
            con.Close();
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
        GoogleMapForASPNet1.lati = lat;
        GoogleMapForASPNet1.Longi = lng;
        GoogleMapForASPNet1.MapID = UserName;
        GoogleMapForASPNet1.Hotelname = dt.Rows[0]["Name"].ToString();
        GoogleMapForASPNet1.Hoteladdress = dt.Rows[0]["Address1"].ToString() + ", " + dt.Rows[0]["City"].ToString() + ", " + dt.Rows[0]["Location"].ToString();

        lbl_nm.Text = HttpUtility.HtmlEncode(dt.Rows[0]["Name"].ToString());
        lbl_address.Text =dt.Rows[0]["Address1"].ToString() + ", " + dt.Rows[0]["City"].ToString() + ", " + dt.Rows[0]["Location"].ToString(); 
        lbl_address.Text = HttpUtility.HtmlEncode(lbl_address.Text);
        lbl_location.Text = HttpUtility.HtmlEncode(dt.Rows[0]["Landmark"].ToString());

        lbl_description.Text = HttpUtility.HtmlEncode(dt.Rows[0]["Description"].ToString());
        lbl_features.Text = HttpUtility.HtmlEncode(dt.Rows[0]["Hotel_info"].ToString());

        if (dt.Rows[0]["Image1"].ToString() == "")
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

    public void fillhotelrulesandregulation()
    {
        string query = "";
        query = "select Rules from Hotel_Home where UserName=@UserName";
        int rowEfectuates;
        try
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, con);
            cmd.Parameters.AddWithValue("@UserName", UserName);
            if (con.State == ConnectionState.Closed)
                con.Open();
            rowEfectuates = cmd.ExecuteNonQuery();
            con.Close();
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

    public void fillhoteloffers()
    {
       String query = "";
       query = "select offer from Hotel_Reg where UserName=@UserName";
       
        int rowEfectuates;
        try
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, con);
            cmd.Parameters.AddWithValue("@UserName", UserName);
            if (con.State == ConnectionState.Closed)
                con.Open();
            rowEfectuates = cmd.ExecuteNonQuery();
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

    public void fillcheckinandcheckouttime()
    {
        string query = "";
        query = "select CheckIn_Time,CheckOut_Time from Hotel_Reg where Hotel_Owner=@Hotel_Owner";
        int rowEfectuates;
        try
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, con);
            cmd.Parameters.AddWithValue("@Hotel_Owner", email);
            if (con.State == ConnectionState.Closed)
                con.Open();
            rowEfectuates = cmd.ExecuteNonQuery();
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

    public void fillhotelfuture()
    {
        string query = "";

        query = "select Hotel_Features from Hotel_Features where UserName=@UserName";

        int rowEfectuates;
        try
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, con);
            cmd.Parameters.AddWithValue("@UserName", UserName);
            if (con.State == ConnectionState.Closed)
                con.Open();
            rowEfectuates = cmd.ExecuteNonQuery();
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

    public void fill_image()
    {
        string query = "";

        query = "select caption,imageurl,imageurl2 from Hotel_Image where Hotel_Email=@Hotel_Email";

        int rowEfectuates;
        try
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, con);
            cmd.Parameters.AddWithValue("@Hotel_Email", email);
            if (con.State == ConnectionState.Closed)
                con.Open();
            rowEfectuates = cmd.ExecuteNonQuery();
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

    public void lblstar(string nm)
    {
        string query1 = "select Hotel_Star from Hotel_Reg where UserName=@UserName";

        int rowEfectuates;
        try
        {
            System.Data.SqlClient.SqlCommand cmd1 = new System.Data.SqlClient.SqlCommand(query1, con);
            cmd1.Parameters.AddWithValue("@UserName", nm);
            if (con.State == ConnectionState.Closed)
                con.Open();
            rowEfectuates = cmd1.ExecuteNonQuery();
            con.Close();
            if (con.State == ConnectionState.Closed)
                con.Open();
            System.Data.SqlClient.SqlDataReader dr = cmd1.ExecuteReader();

            if (dr.HasRows)
            {
                if (dr.Read())
                {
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
                    else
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

    protected void Next(object sender, EventArgs e)
    {
        UserName = Convert.ToString(Session["hotelnm"]);
        string query = "select UserName from Hotel_Reg WHERE UserName > @UserName order by UserName";

        int rowEfectuates;
        try
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, con);
            cmd.Parameters.AddWithValue("@UserName", UserName);
            if (con.State == ConnectionState.Closed)
                con.Open();
            rowEfectuates = cmd.ExecuteNonQuery();
            con.Close();
            if (con.State == ConnectionState.Closed)
                con.Open();
            System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    Session["hotelnm"] = dr.GetValue(0).ToString();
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


        }
        catch (Exception ex)
        { }
    }
    protected void Previous(object sender, EventArgs e)
    {
        UserName = Convert.ToString(Session["hotelnm"]);
        string query = "select UserName from Hotel_Reg WHERE UserName < @UserName order by UserName desc";
        int rowEfectuates;
        try
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, con);
            cmd.Parameters.AddWithValue("@UserName", UserName);
            if (con.State == ConnectionState.Closed)
                con.Open();
            rowEfectuates = cmd.ExecuteNonQuery();
            con.Close();
            if (con.State == ConnectionState.Closed)
                con.Open();
            System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    Session["hotelnm"] = dr.GetValue(0).ToString();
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

        }
        catch (Exception ex)
        { }
    }

    public void lblImage(String UserNm)
    {
        string congrat;
        congrat = "SELECT Image1 FROM Hotel_Reg where UserName=@UserName";

        int rowEffected;
        try
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(congrat, con);
            cmd.Parameters.AddWithValue("@UserName", UserNm);
            if (con.State == ConnectionState.Closed)
                con.Open();
            rowEffected = cmd.ExecuteNonQuery();
            con.Close();

            SqlDataAdapter adp = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            adp.Fill(dt);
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
