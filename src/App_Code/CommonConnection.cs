using System.Configuration;
using System.Data;
using System.Data.SqlClient;

// The site's database: the connection string HotelConnection of web.config.
public class CommonConnection
{
    public static string Connection()
    {
        return ConfigurationManager.ConnectionStrings["HotelConnection"].ConnectionString;
    }

    // The rows that a query selects for one hotel, passed as @HotelID.
    public static DataSet HotelRows(string query, string hotelID)
    {
        SqlDataAdapter da = new SqlDataAdapter(query, Connection());
        da.SelectCommand.Parameters.AddWithValue("@HotelID", hotelID);
        DataSet ds = new DataSet();
        da.Fill(ds);
        return ds;
    }
}
