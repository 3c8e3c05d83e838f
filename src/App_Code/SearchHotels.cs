using System.Data;

public class SearchHotels
{
    public string HotelID { get; set; }

    // The hotel's own row: name, photo, address, description, location, times, offers, rules, features, star and position.
    public DataSet GetHotelDetails1()
    {
        return CommonConnection.Rows("select * from Hot_HotelDetails where HotelID=@HotelID", "@HotelID", HotelID);
    }
}
