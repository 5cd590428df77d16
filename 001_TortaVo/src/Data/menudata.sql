-- The menu file the ordering terminals download (MenuData.db beside the program). SqliteHelper.MoveBaseInfo
-- runs this file when MenuData.db has no tables yet, then empties and refills the six tables from Record.db.

CREATE TABLE tbMenuList (MenuID, MenuName0, MenuName1, QueryID, MenuImage, ClassID, UnitID, SPrice, CPrice, MPrice, Rate, OrderID, RemarkName0, RemarkName1, IsSale, PlaceID, IsCompo, IsStock, AlarmStock, IsDiscount, IsStop, IsSeason, IsService, IsMCount, IsShowClient, useYn, Stock);
CREATE TABLE TBMenuClass (ClassID, ClassName0, ClassName1, ParentID, Flag, OrderID, UseYn);
CREATE TABLE TBRemark (RemarkID, RemarkType, RemarkName0, RemarkName1, QueryID);
CREATE TABLE TBUnit (UnitID, UnitName0, UnitName1, UseYn);
CREATE TABLE TBServiceRing (RingID, RingName0, RingName1);
CREATE TABLE TBTableList (TableID, TableName0, TableName1, AreaID, TableType, TableState, InputID, BookingID, Amount, Deposit, OrderID, CheckInTime, UserID);
