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

    // The rows that a query with one parameter selects.
    public static DataSet Rows(string query, string parameter, string value)
    {
        SqlDataAdapter da = new SqlDataAdapter(query, Connection());
        da.SelectCommand.Parameters.AddWithValue(parameter, value);
        DataSet ds = new DataSet();
        da.Fill(ds);
        return ds;
    }
}
