-- The ONLINE HOTEL database (PostgreSQL): tables, one function per stored procedure, sample rows.
CREATE TABLE Users ("UserID" serial PRIMARY KEY, "UserName" varchar(50) UNIQUE, "Password" varchar(50), "Ownertype" varchar(20), "AccessStatus" int);
CREATE TABLE Hotels ("HotelID" serial PRIMARY KEY, "HotelName" varchar(100), "ImageURL2" varchar(200), "Active" boolean, "UserID" int);
CREATE TABLE Offers ("OfferID" serial PRIMARY KEY, "HotelID" int, "Offer" varchar(200));

CREATE FUNCTION Admin_ShowHotel() RETURNS SETOF Hotels
    AS 'SELECT * FROM Hotels ORDER BY "HotelID"' LANGUAGE sql;
CREATE FUNCTION Admin_ShowHotelById(UserID int) RETURNS SETOF Hotels
    AS 'SELECT * FROM Hotels WHERE "UserID" = UserID ORDER BY "HotelID"' LANGUAGE sql;
CREATE FUNCTION Admin_OnlineOwnerCheck(UserID int) RETURNS TABLE ("UserID" int)
    AS 'SELECT "UserID" FROM Users WHERE "UserID" = UserID' LANGUAGE sql;
CREATE FUNCTION Admin_OwnerLogin(UserName text, Password text) RETURNS SETOF Users
    AS 'SELECT * FROM Users WHERE "UserName" = UserName AND "Password" = Password' LANGUAGE sql;
CREATE FUNCTION Admin_ShowPromotionalOffers(HotelID int) RETURNS SETOF Offers
    AS 'SELECT * FROM Offers WHERE "HotelID" = HotelID ORDER BY "OfferID"' LANGUAGE sql;
CREATE FUNCTION Hot_GetHotelList(UserName text) RETURNS SETOF Hotels
    AS 'SELECT h.* FROM Hotels h JOIN Users u USING ("UserID") WHERE u."UserName" = UserName ORDER BY "HotelID"' LANGUAGE sql;
CREATE FUNCTION Hot_GetHotelIDForUser(UserName text) RETURNS TABLE ("HotelID" int)
    AS 'SELECT h."HotelID" FROM Hotels h JOIN Users u USING ("UserID") WHERE u."UserName" = UserName' LANGUAGE sql;

INSERT INTO Users ("UserName", "Password", "Ownertype", "AccessStatus") VALUES
    ('owner', 'owner', 'Owner', 1), ('other', 'other', 'Owner', 1), ('nohotel', 'nohotel', 'Owner', 1),
    ('admin', 'admin', 'Admin', 1), ('agent', 'agent', 'Owner', 3);
INSERT INTO Hotels ("HotelName", "ImageURL2", "Active", "UserID")
    SELECT 'Palace ' || lpad(i::text, 2, '0'), '~/images/hotel.gif', true, 1 FROM generate_series(1, 12) i;
INSERT INTO Hotels ("HotelName", "ImageURL2", "Active", "UserID") VALUES
    ('Sea View', '~/images/hotel.gif', true, 2), ('Hill Top', '~/images/hotel.gif', true, 2);
INSERT INTO Offers ("HotelID", "Offer") VALUES
    (1, '10% off for three nights'), (1, 'Free breakfast'), (13, 'Airport pick-up');
