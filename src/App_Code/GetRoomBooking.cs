/*
 * Lists one hotel's room categories in sorted order, with HotelID as the query's only parameter.
 */
using System.Data;

public class GetRoomBooking
{
    /// <summary>
    /// Set this before calling RoomCatagoryCount, because it selects which hotel's rows are read.
    /// </summary>
    public string HotelID { get; set; }

    // The hotel's room categories, each once.
    public DataSet RoomCatagoryCount()
    {
        return CommonConnection.Rows("select distinct Category from Hot_HotelRooms where HotelID=@HotelID order by Category", "@HotelID", HotelID);
    }
}
