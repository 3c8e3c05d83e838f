-- Schema and sample data of the page's tables, in SQL that both SQL Server and SQLite load.
-- Hotels chosen by HotelID (CustomerViewHotelDetails.aspx?HotelID=n)
CREATE TABLE Hot_HotelDetails (HotelID INT PRIMARY KEY, HotelName NVARCHAR(100), ImageURL NVARCHAR(200), HotelAddress NVARCHAR(200),
    HotelDescription NVARCHAR(2000), Hotellocation NVARCHAR(500), CheckInTime NVARCHAR(20), CheckOutTime NVARCHAR(20),
    HotelOffers NVARCHAR(1000), Rules NVARCHAR(200), HotelFeatures NVARCHAR(1000), Star INT, Latitude FLOAT, Longitude FLOAT);
CREATE TABLE Hot_HotelAlbum (HotelID INT, ImageURL NVARCHAR(200), ImageURL2 NVARCHAR(200), caption NVARCHAR(100));
CREATE TABLE Hot_HotelFeatures (HotelID INT, Hotel_Features NVARCHAR(100));
CREATE TABLE Hot_HotelRooms (HotelID INT, RoomNo NVARCHAR(10), Category NVARCHAR(50));
INSERT INTO Hot_HotelDetails VALUES (1, 'Hotel Sonar Bangla', 'Image_Folder/hotel1.jpg', '12 Park Street, Kolkata',
    'A quiet hotel by the lake.
Every room faces the water.', 'Near Salt Lake Stadium.
 2 km from the airport.', '12:00 PM', '11:00 AM',
    'Third night free in December.', 'Image_Folder/rules1.htm', 'Free breakfast and airport pick-up.', 4, 22.5726, 88.3639);
INSERT INTO Hot_HotelDetails VALUES (2, 'Hotel Plain Stay', 'Image_Folder/hotel2.jpg', '5 Mall Road, Darjeeling',
    'Bed & breakfast.', '', '10:00 AM', '09:00 AM', '', '', '', 1, NULL, NULL);
INSERT INTO Hot_HotelDetails VALUES (3, 'Hotel River View', 'Image_Folder/hotel3.jpg', '8 Strand Road, Howrah',
    'By the river.', 'Beside the ferry ghat.', '01:00 PM', '12:00 PM', '', '', '', 2, 22.5958, 88.2636);
INSERT INTO Hot_HotelAlbum VALUES (1, 'Image_Folder/hotel1_lobby.jpg', 'Image_Folder/hotel1_lobby.jpg', 'Lobby');
INSERT INTO Hot_HotelAlbum VALUES (1, 'Image_Folder/hotel1_pool.jpg', 'Image_Folder/hotel1_pool.jpg', 'Pool');
INSERT INTO Hot_HotelFeatures VALUES (1, 'Swimming Pool');
INSERT INTO Hot_HotelFeatures VALUES (1, 'Free Wi-Fi');
INSERT INTO Hot_HotelRooms VALUES (1, '101', 'Deluxe');
INSERT INTO Hot_HotelRooms VALUES (1, '102', 'Deluxe');
INSERT INTO Hot_HotelRooms VALUES (1, '201', 'Suite');
INSERT INTO Hot_HotelRooms VALUES (3, '1', 'Standard');
-- Hotels named in the session by the larger site (Session["hotelnm"] = UserName, Session["hotelm"] = Hotel_Owner)
CREATE TABLE Hotel_Reg (UserName NVARCHAR(50) PRIMARY KEY, Hotel_Owner NVARCHAR(100), Name NVARCHAR(100), Image1 NVARCHAR(200),
    Address1 NVARCHAR(200), Landmark NVARCHAR(200), Location NVARCHAR(100), City NVARCHAR(100), Hotel_Star NVARCHAR(10),
    Description NVARCHAR(2000), Hotel_info NVARCHAR(1000), Table_No INT, lat NVARCHAR(20), lng NVARCHAR(20), offer NVARCHAR(1000),
    CheckIn_Time NVARCHAR(20), CheckOut_Time NVARCHAR(20));
CREATE TABLE Hotel_Home (UserName NVARCHAR(50), Rules NVARCHAR(200));
CREATE TABLE Hotel_Features (UserName NVARCHAR(50), Hotel_Features NVARCHAR(100));
CREATE TABLE Hotel_Image (Hotel_Email NVARCHAR(100), caption NVARCHAR(100), imageurl NVARCHAR(200), imageurl2 NVARCHAR(200));
CREATE TABLE Hotel_Rooms (UserName NVARCHAR(50), Category NVARCHAR(50));
INSERT INTO Hotel_Reg VALUES ('alpha', 'alpha@hotels.test', 'Alpha Residency', 'alpha.jpg', '1 Lake Road', 'Opposite the lake', 'West Bengal', 'Siliguri',
    '3 Star', 'Alpha by the lake.', 'Lift and parking.', 1, '26.7271', '88.3953', 'Ten percent off in winter.', '11:00 AM', '10:00 AM');
INSERT INTO Hotel_Reg VALUES ('beta', 'beta@hotels.test', 'Beta Inn', '', '2 Hill Cart Road', 'Near the bus stand', 'West Bengal', 'Kurseong',
    '5 Star', 'Beta on the hill.', 'Room service.', 2, '26.8800', '88.2800', '', '12:30 PM', '11:30 AM');
INSERT INTO Hotel_Reg VALUES ('gamma', 'gamma@hotels.test', 'Gamma Lodge', 'gamma.jpg', '3 Tea Garden Lane', 'Behind the station', 'West Bengal', 'Darjeeling',
    '1 Star', 'Gamma in the tea gardens.', 'Garden view.', 3, '27.0410', '88.2663', 'Free tea tasting.', '02:00 PM', '01:00 PM');
INSERT INTO Hotel_Home VALUES ('alpha', 'Image_Folder/alpha_rules.htm');
INSERT INTO Hotel_Home VALUES ('beta', 'Image_Folder/beta_rules.htm');
INSERT INTO Hotel_Home VALUES ('gamma', 'Image_Folder/gamma_rules.htm');
INSERT INTO Hotel_Features VALUES ('alpha', 'Parking');
INSERT INTO Hotel_Features VALUES ('beta', 'Room Service');
INSERT INTO Hotel_Features VALUES ('gamma', 'Tea Garden');
INSERT INTO Hotel_Image VALUES ('alpha@hotels.test', 'Alpha Lake', 'Image_Folder/alpha_lake.jpg', 'Image_Folder/alpha_lake.jpg');
INSERT INTO Hotel_Image VALUES ('beta@hotels.test', 'Beta Hill', 'Image_Folder/beta_hill.jpg', 'Image_Folder/beta_hill.jpg');
INSERT INTO Hotel_Image VALUES ('gamma@hotels.test', 'Gamma Garden', 'Image_Folder/gamma_garden.jpg', 'Image_Folder/gamma_garden.jpg');
INSERT INTO Hotel_Rooms VALUES ('alpha', 'Single');
INSERT INTO Hotel_Rooms VALUES ('alpha', 'Double');
INSERT INTO Hotel_Rooms VALUES ('beta', 'Double');
INSERT INTO Hotel_Rooms VALUES ('beta', 'Family');
INSERT INTO Hotel_Rooms VALUES ('gamma', 'Cottage');
