using System.Data;

public class AddHotelRoom
{
    public string HotelID { get; set; }

    // The features that the hotel's owner listed, one row each.
    public DataSet GetOwnerHotelFeatures()
    {
        return CommonConnection.Rows("select Hotel_Features from Hot_HotelFeatures where HotelID=@HotelID", "@HotelID", HotelID);
    }
}
