-- Database of CanYin.exe (Record.db beside the program), as of version 1.0.2.6.
-- SqlHelper.CreateDB runs this file once, when the database has no tables yet; DBUpdate.checkDB then
-- upgrades it to the newest version (its steps add the later tables and columns, so they are not here).
-- Some tables are rebuilt by the steps with "insert ... select *": their column lists and order here
-- must stay as they are (TBConsumList, TBEndConsumList, TBMenuList, TBDiscountType, TBMenberType,
-- TBSystemConfig, TBPlace).

CREATE TABLE 'TBSystemConfig' (
'ShopID'	char(3) COLLATE NOCASE,
'ShopName'	nvarchar(20) COLLATE NOCASE,
'Phone'	varchar(20) COLLATE NOCASE,
'Address'	nvarchar(50) COLLATE NOCASE,
'IsChain'	integer,
'ServerIP'	varchar(20) COLLATE NOCASE,
'VpnID'	varchar(20) COLLATE NOCASE,
'VpnPW'	varchar(20) COLLATE NOCASE,
'IsPoint'	integer,
'IsCoupon'	integer,
'IsPointSettle'	integer,
'WriteCardID'	integer,
'IsRounding'	integer,
'CounterPrintWidth'	integer,
'CookPrintWidth'	integer,
'PrintPage0'	integer,
'PrintBack'	integer,
'PrintPage1'	integer,
'PrintType1'	integer,
'IsPrintSend'	integer,
'PrintType2'	integer,
'IsUsePos'	integer,
'IsUseTouch'	integer,
'LoginImage'	BLOB,
'MenuImage'	BLOB,
'SysImage'	BLOB,
'IsDirectly'	integer,
'PrintNumType'	integer,
'StockSale'	integer,
'PrintCook'	integer,
'PrintTag'	integer,
'SysVersion' Varchar(20),
'BaseVersion' Varchar(20),
'MemverVersion' Varchar(20)
);

CREATE TABLE 'TBUserInfo' (
'UserID'  char(4) NOT NULL COLLATE NOCASE,
'UserName0'  nvarchar(20) COLLATE NOCASE,
'UserName1'  nvarchar(20) COLLATE NOCASE,
'PassWord'  varchar(20),
'Sex'  integer,
'BirthDay'  varchar(20),
'IdentityCard'  varchar(20),
'Telephone'  varchar(20),
'QueryID'  varchar(20) COLLATE NOCASE,
'Address'  nvarchar(100),
'PlaceID'  char(2) COLLATE NOCASE,
'Weges'  numeric,
'BusinessRange'  integer,
'UseYN'  integer,
'Indate'  varchar(20),
'InUserID'  char(4) COLLATE NOCASE,
PRIMARY KEY ('UserID' ASC)
);

CREATE TABLE 'TBUserPower' (
'UserID'  char(4) NOT NULL COLLATE NOCASE,
'MenuTire'  char(6) NOT NULL COLLATE NOCASE
);

CREATE TABLE 'TBProgram' (
'SystemFlag'  integer,
'MenuTire'  char(6) NOT NULL COLLATE NOCASE,
'MenuTitle0'  nvarchar(30),
'MenuTitle1'  nvarchar(30),
'MenuPath'  varchar(100),
'Keys'  nvarchar(20),
'UseYn'  integer
);

CREATE TABLE 'TBComboList' (
'ListName'  varchar(20) NOT NULL COLLATE NOCASE,
'ItemText0'  nvarchar(100),
'ItemText1'  nvarchar(100),
'ItemValue'  integer,
'ItemSort'  integer
);

CREATE TABLE 'TBMessageBox' (
'ID'  integer NOT NULL,
'Message'  nvarchar(200),
'Message1'  nvarchar(200),
PRIMARY KEY ('ID' ASC)
);

CREATE TABLE 'TBLanguage' (
'FormID'  varchar(50) NOT NULL,
'ControlType'  varchar(50) NOT NULL,
'ControlName'  varchar(50) NOT NULL,
'ColName'  varchar(50) NOT NULL,
'ControlText'  nvarchar(100),
'ControlText1'  nvarchar(100),
'Indexs'  integer,
PRIMARY KEY ('FormID' ASC, 'ControlType' ASC, 'ControlName' ASC, 'ColName' ASC)
);

CREATE TABLE 'TBPlace' (
'PlaceID'  char(2) NOT NULL COLLATE NOCASE ,
'PlaceName0'  nvarchar(20) COLLATE NOCASE ,
'PlaceName1'  nvarchar(20) COLLATE NOCASE ,
'IsFront'  INTEGER,
'IsStock'  INTEGER,
'IsConsume'  INTEGER,
'Print0'  nvarchar(100) COLLATE NOCASE ,
'DeliveryID'  varchar(4) COLLATE NOCASE ,
'OrderID'  integer,
PRIMARY KEY ('PlaceID' ASC)
);

CREATE TABLE 'TBPlaceGoods' (
'PlaceID'  char(2) NOT NULL COLLATE NOCASE,
'MenuID'  varchar(20) NOT NULL,
'Stock'  REAL(18,2),
'AlarmStock'  REAL(18,2),
PRIMARY KEY ('PlaceID' ASC, 'MenuID' ASC)
);

CREATE TABLE 'TBPrint' (
'PrintID'  integer NOT NULL,
'PrintName'  nvarchar(100),
PRIMARY KEY ('PrintID' ASC)
);

CREATE TABLE 'TBDelivery' (
'DeliveryID'  varchar(4) NOT NULL COLLATE NOCASE,
'Name0'  nvarchar(20),
'Name1'  nvarchar(20),
'Prints'  nvarchar(100),
PRIMARY KEY ('DeliveryID' ASC)
);

CREATE TABLE 'TBTableArea' (
'AreaID'  integer PRIMARY KEY AUTOINCREMENT NOT NULL,
'AreaName0'  nvarchar(20) COLLATE NOCASE,
'AreaName1'  nvarchar(20) COLLATE NOCASE,
'OrderID'  integer,
'PlaceID'  char(2) COLLATE NOCASE
);

CREATE TABLE 'TBTableType' (
'TypeID'  integer PRIMARY KEY AUTOINCREMENT NOT NULL,
'TypeName0'  nvarchar(20) COLLATE NOCASE,
'TypeName1'  nvarchar(20) COLLATE NOCASE,
'BaseConsume'  numeric,
'Service'  numeric,
'OpenType'  integer
);

CREATE TABLE 'TBTableList' (
'TableID'  varchar(10) NOT NULL COLLATE NOCASE,
'TableName0'  nvarchar(20) COLLATE NOCASE,
'TableName1'  nvarchar(20) COLLATE NOCASE,
'AreaID'  integer,
'TableType'  integer,
'TableState'  integer,
'InputID'  char(12) COLLATE NOCASE,
'BookingID'  varchar(20) COLLATE NOCASE,
'Amount'  numeric,
'Deposit'  numeric,
'OrderID'  integer,
'CheckInTime'  varchar(20),
'UserID'  char(4) COLLATE NOCASE,
PRIMARY KEY ('TableID' ASC)
);

CREATE TABLE 'TBTableChange' (
'FromTable'  varchar(10) COLLATE NOCASE,
'ToTable'  varchar(10) COLLATE NOCASE,
'InputID'  char(12) COLLATE NOCASE,
'UserID'  char(4) COLLATE NOCASE,
'InDate'  varchar(20)
);

CREATE TABLE 'TBCheckIn' (
'InputID'  char(12) NOT NULL COLLATE NOCASE,
'CheckInFlag'  integer,
'TableID'  varchar(10) COLLATE NOCASE,
'GuestCount'  integer,
'GuestName'  nvarchar(50) COLLATE NOCASE,
'StrTime'  varchar(20),
'StrWorkTime'  char(8) COLLATE NOCASE,
'StrUserID'  char(4) COLLATE NOCASE,
'StrPlaceID'  char(2) COLLATE NOCASE,
'StrCounterID'  integer,
'StrOrderID'  integer,
'GroupID'  varchar(20) COLLATE NOCASE,
'ConsumPrice'  numeric,
'BaseConsume'  numeric,
'Service'  numeric,
'Rate'  numeric,
'SumShould'  numeric,
'CardDisCount'  numeric,
'DisCountType'  integer,
'DisCountCard'  varchar(20),
'PointCard'  varchar(20),
'PointNum'  numeric,
'SuiyiDisCount'  numeric,
'DJDisCount'  numeric,
'ReceivedCard'  numeric,
'MenberID'  varchar(20) COLLATE NOCASE,
'CardID'  varchar(20) COLLATE NOCASE,
'ReceivedTicket'  numeric,
'ReceivedIC'  numeric,
'ICCardNO'  varchar(50) COLLATE NOCASE,
'ReceivedCredit'  numeric,
'CompanyID'  varchar(20) COLLATE NOCASE,
'IsSettle'  integer,
'SettleType'  integer,
'ReceivedCash'  numeric,
'SumCost'  numeric,
'MPrice'  numeric,
'Memos'  nvarchar(200) COLLATE NOCASE,
'EndTime'  varchar(20),
'EndWorkTime'  char(8) COLLATE NOCASE,
'EndUserID'  char(4) COLLATE NOCASE,
'EndPlaceID'  char(2) COLLATE NOCASE,
'EndCounterID'  integer,
'EndOrderID'  integer,
'Invoice'  numeric,
PRIMARY KEY ('InputID' ASC)
);

CREATE TABLE 'TBConsumList' (
'InputID'  char(12) NOT NULL COLLATE NOCASE ,
'OrderNo'  integer NOT NULL,
'MenuID'  integer,
'SPrice'  numeric,
'CPrice'  numeric,
'MPrice'  numeric,
'Rate'  numeric,
'BuyTime'  varchar(20),
'BuyFlag'  integer,
'TargetID'  char(12) COLLATE NOCASE ,
'BuyType'  integer,
'Counts'  numeric,
'CountFlag'  integer,
'States'  integer,
'InUser'  char(4) COLLATE NOCASE ,
'TerminalID'  integer,
'Memos'  nvarchar(200) COLLATE NOCASE ,
'PlaceID'  char(2) COLLATE NOCASE ,
'MenuType'  INTEGER,
'UnitID'  integer,
'ClassID'  integer,
PRIMARY KEY ('InputID' ASC, 'OrderNo' ASC)
);

CREATE TABLE 'TBEndConsumList' (
'InputID'  char(12) NOT NULL COLLATE NOCASE ,
'OrderNo'  integer NOT NULL,
'MenuID'  integer,
'SPrice'  numeric,
'ZPrice'  numeric,
'CPrice'  numeric,
'MPrice'  numeric,
'Rate'  numeric,
'BuyTime'  varchar(20),
'BuyFlag'  integer,
'TargetID'  char(12) COLLATE NOCASE ,
'BuyType'  integer,
'Counts'  numeric,
'CountFlag'  integer,
'InUser'  char(4) COLLATE NOCASE ,
'TerminalID'  integer,
'Memos'  nvarchar(200) COLLATE NOCASE ,
'PlaceID'  char(2) COLLATE NOCASE ,
'MenuType'  INTEGER,
'UnitID'  integer,
'ClassID'  integer,
'SettleType'  integer,
PRIMARY KEY ('InputID' ASC, 'OrderNo' ASC)
);

CREATE TABLE 'TBWaiterBonus' (
'UserID'  char(4) COLLATE NOCASE,
'InputID'  char(12) COLLATE NOCASE,
'Service'  numeric
);

CREATE TABLE 'TBEndWork' (
'CounterID'  integer NOT NULL,
'StrTime'  varchar(20) NOT NULL,
'EndTime'  varchar(20),
'ConsumPrice'  REAL(18,2),
'MoneyB'  REAL(18,2),
'MoneyU'  REAL(18,2),
'MoneyD'  REAL(18,2),
'Invoice'  REAL(18,2),
'UserID'  char(4) COLLATE NOCASE,
'InDate'  varchar(20),
PRIMARY KEY ('CounterID' ASC, 'StrTime' ASC)
);

CREATE TABLE 'TBOrderList' (
'OrderID'  integer PRIMARY KEY AUTOINCREMENT NOT NULL,
'OrderName0'  nvarchar(20),
'OrderName1'  nvarchar(20),
'StartTime'  char(4),
'EndTime'  char(4)
);

CREATE TABLE 'TBMenuClass' (
'ClassID'  integer NOT NULL,
'ClassName0'  nvarchar(20) COLLATE NOCASE,
'ClassName1'  nvarchar(20) COLLATE NOCASE,
'ParentID'  integer,
'Flag'  integer,
'OrderID'  integer,
'UseYn'  integer,
PRIMARY KEY ('ClassID' ASC)
);

CREATE TABLE 'TBUnit' (
'UnitID'  integer NOT NULL,
'UnitName0'  nvarchar(10) COLLATE NOCASE,
'UnitName1'  nvarchar(10) COLLATE NOCASE,
'UseYn'  integer,
PRIMARY KEY ('UnitID' ASC)
);

CREATE TABLE 'TBMenuList' (
'MenuID'  INTEGER NOT NULL,
'MenuName0'  TEXT(30),
'MenuName1'  TEXT(30),
'QueryID'  TEXT(20),
'MenuImage'  BLOB,
'ClassID'  INTEGER,
'UnitID'  INTEGER,
'SPrice'  REAL(18,2),
'CPrice'  REAL(18,2),
'MPrice'  REAL(18,2),
'Discount'  INTEGER,
'Rate'  REAL(18,2),
'OrderID'  INTEGER,
'RemarkName0'  TEXT(200),
'RemarkName1'  TEXT(200),
'IsSale'  INTEGER,
'PlaceID'  TEXT(20),
'IsCompo'  INTEGER,
'IsStock'  INTEGER,
'AlarmStock'  REAL(18,2),
'IsDiscount'  INTEGER,
'IsStop'  INTEGER,
'IsSeason'  INTEGER,
'IsService'  INTEGER,
'IsMCount'  INTEGER,
'IsShowClient'  INTEGER,
'UseYn'  INTEGER,
'Stock'  REAL(18,2),
'IsHotMenu'  INTEGER,
PRIMARY KEY ('MenuID')
);

CREATE TABLE 'TBMenuCompose' (
'MenuID'  varchar(20) NOT NULL,
'SubMenuID'  varchar(20) NOT NULL,
'Nums'  numeric,
PRIMARY KEY ('MenuID' ASC, 'SubMenuID' ASC)
);

CREATE TABLE 'TBMenuGoods' (
'MenuID'  varchar(20) NOT NULL,
'GoodsID'  varchar(20) NOT NULL,
'Nums'  numeric,
PRIMARY KEY ('MenuID' ASC, 'GoodsID' ASC)
);

CREATE TABLE 'TBRemark' (
'RemarkID'  integer NOT NULL,
'RemarkType'  integer,
'RemarkName0'  nvarchar(50) COLLATE NOCASE,
'RemarkName1'  nvarchar(50) COLLATE NOCASE,
'QueryID'  varchar(20) COLLATE NOCASE,
PRIMARY KEY ('RemarkID' ASC)
);

CREATE TABLE 'TBServiceRing' (
'RingID'  integer PRIMARY KEY AUTOINCREMENT NOT NULL,
'RingName0'  nvarchar(20),
'RingName1'  nvarchar(20)
);

CREATE TABLE 'TBDiscountType' (
'DiscountID'  integer PRIMARY KEY AUTOINCREMENT NOT NULL,
'DiscountName0'  nvarchar(30) COLLATE NOCASE ,
'DiscountName1'  nvarchar(30) COLLATE NOCASE ,
'DiscountValue'  numeric,
'DiscountFlag'  integer,
'Monday'  INTEGER,
'Tuesday'  INTEGER,
'Wednesday'  INTEGER,
'Thursday'  INTEGER,
'Friday'  INTEGER,
'Saturday'  INTEGER,
'Sunday'  INTEGER,
'StrDate'  char(4) COLLATE NOCASE ,
'EndDate'  char(4) COLLATE NOCASE ,
'OrderID'  integer,
'IsDefault'  INTEGER,
'UseYn'  integer
);

CREATE TABLE 'TBDiscountRange' (
'DiscountID'  integer NOT NULL,
'ClassID'  integer NOT NULL,
'DiscountValue'  numeric,
PRIMARY KEY ('DiscountID' ASC, 'ClassID' ASC)
);

CREATE TABLE 'TBMenberType' (
'MenberTypeID'  integer PRIMARY KEY AUTOINCREMENT NOT NULL,
'MenberTypeName0'  nvarchar(20) COLLATE NOCASE ,
'MenberTypeName1'  nvarchar(20) COLLATE NOCASE ,
'IsPoint'  numeric,
'DefaultPoint'  numeric,
'IsDiscount'  integer,
'IsDeposit'  INTEGER
);

CREATE TABLE 'TBMenberInfo' (
'MenberID'  varchar(20) NOT NULL COLLATE NOCASE,
'MenberName0'  nvarchar(20) COLLATE NOCASE,
'MenberName1'  nvarchar(20) COLLATE NOCASE,
'CardID'  varchar(20) COLLATE NOCASE,
'MenberTypeID'  integer,
'PassWord'  varchar(20),
'Sex'  integer,
'Birthday'  varchar(20),
'phone'  varchar(20),
'Point'  REAL(18,2),
'Amount'  REAL(18,2),
'IsUse'  integer,
'EndDate'  varchar(20),
'States'  integer,
'InDate'  varchar(20),
'InUser'  char(4) COLLATE NOCASE,
PRIMARY KEY ('MenberID' ASC)
);

CREATE TABLE 'TBCardBusiness' (
'MenberID'  varchar(20) COLLATE NOCASE,
'OrderID'  varchar(20) NOT NULL COLLATE NOCASE,
'CardID'  varchar(20) COLLATE NOCASE,
'ShopName'  nvarchar(50),
'Flag'  integer,
'AmountInOut'  REAL(18,2),
'AmountService'  REAL(18,2),
'InputID'  char(12) COLLATE NOCASE,
'AmountConsum'  REAL(18,2),
'AmountMoney'  REAL(18,2),
'AmountPoint'  REAL(18,2),
'GoodsID'  integer,
'GoodsNum'  numeric,
'MinusPoint'  REAL(18,2),
'MenberIDMobile'  varchar(20) COLLATE NOCASE,
'CardIDMobile'  varchar(20) COLLATE NOCASE,
'AmountMobile'  REAL(18,2),
'AmountBalance'  REAL(18,2),
'PointBalance'  REAL(18,2),
'NewCardID'  varchar(20) COLLATE NOCASE,
'InDate'  varchar(20),
'InUser'  char(4) COLLATE NOCASE,
'UserName0'  nvarchar(20),
'UserName1'  nvarchar(20),
'DownDate'  varchar(20),
PRIMARY KEY ('MenberID' ASC, 'OrderID' ASC)
);

CREATE TABLE 'TBGetPoint' (
'GoodsID'  integer PRIMARY KEY AUTOINCREMENT NOT NULL,
'GoodsName0'  nvarchar(50),
'GoodsName1'  nvarchar(50),
'MinusPoint'  REAL(18,2),
'MaxNum'  numeric
);

CREATE TABLE 'TBCreditCompany' (
'CompanyID'  varchar(20) NOT NULL COLLATE NOCASE,
'CompanyName0'  nvarchar(50) COLLATE NOCASE,
'CompanyName1'  nvarchar(50) COLLATE NOCASE,
'QueryID'  varchar(20) COLLATE NOCASE,
'Tel'  varchar(20),
'Contact0'  nvarchar(20),
'Contact1'  nvarchar(20),
'HandPhone'  varchar(20),
'Address'  nvarchar(100),
'MaxMoney'  REAL(18,2),
'Amount'  REAL(18,2),
'CreditAmount'  REAL(18,2),
'States'  integer,
'UseYn'  integer,
PRIMARY KEY ('CompanyID' ASC)
);

CREATE TABLE 'TBCreditList' (
'CompanyID'  varchar(20) COLLATE NOCASE,
'OrderID'  varchar(20) NOT NULL COLLATE NOCASE,
'InputID'  char(12) COLLATE NOCASE,
'Amount'  REAL(18,2),
'CreditAmount'  REAL(18,2),
'BalanceAmount'  REAL(18,2),
'InDate'  varchar(20),
'InUser'  char(4) COLLATE NOCASE,
'UserName0'  nvarchar(20),
'UserName1'  nvarchar(20),
'DownDate'  varchar(20),
PRIMARY KEY ('CompanyID' ASC, 'OrderID' ASC)
);

CREATE TABLE 'TBBookingMain' (
'BookingID'  varchar(20) NOT NULL COLLATE NOCASE,
'CheckInFlag'  integer,
'GuestName'  nvarchar(50) COLLATE NOCASE,
'GuestCount'  integer,
'Tel'  varchar(50),
'StrTime'  varchar(20),
'OrderID'  integer,
'EndTime'  varchar(20),
'BookingFlag'  integer,
'Deposit'  numeric,
'Tables'  nvarchar(500),
'Adds'  nvarchar(100),
'Remark'  nvarchar(200),
'InDate'  varchar(20),
'InUser'  char(4) COLLATE NOCASE,
PRIMARY KEY ('BookingID' ASC)
);

CREATE TABLE 'TBBookingList' (
'BookingID'  varchar(20) NOT NULL COLLATE NOCASE,
'MenuID'  varchar(20) NOT NULL,
'Counts'  numeric,
'Remark'  nvarchar(200),
'InDate'  varchar(20),
'InUser'  char(4) COLLATE NOCASE
);

CREATE TABLE 'TBTakeAway' (
'Tel'  varchar(50) NOT NULL,
'Adds'  nvarchar(100),
'Price'  numeric,
'Counts'  integer
);

CREATE TABLE 'TBSupplier' (
'SupplierID'  integer PRIMARY KEY AUTOINCREMENT NOT NULL,
'SupplierName0'  nvarchar(50) COLLATE NOCASE,
'SupplierName1'  nvarchar(50) COLLATE NOCASE,
'QueryID'  varchar(20) COLLATE NOCASE,
'Contact0'  nvarchar(20),
'Contact1'  nvarchar(20),
'OfficePhone'  varchar(20),
'Fax'  varchar(20),
'HandPhone'  varchar(20),
'Address'  nvarchar(100)
);

CREATE TABLE 'TBManifest' (
'ManifestID'  varchar(20) NOT NULL COLLATE NOCASE,
'SupplierID'  integer,
'Payables'  REAL(18,2),
'Paid'  REAL(18,2),
'Receivables'  REAL(18,2),
'Receiving'  REAL(18,2),
'OutDepot'  char(2) COLLATE NOCASE,
'InDepot'  char(2) COLLATE NOCASE,
'Remark'  nvarchar(200),
'InUser'  char(4) COLLATE NOCASE,
'InDate'  varchar(20),
PRIMARY KEY ('ManifestID' ASC)
);

CREATE TABLE 'TBManifestList' (
'ManifestID'  varchar(20) NOT NULL COLLATE NOCASE,
'MenuID'  varchar(20) NOT NULL,
'SPrice'  REAL(18,2),
'Amount'  REAL(18,2),
'Price'  REAL(18,2),
'InUser'  char(4) COLLATE NOCASE,
'InDate'  varchar(20)
);

-- Base rows

INSERT INTO TBSystemConfig (ShopID,ShopName,Phone,Address,IsChain,ServerIP,VpnID,VpnPW,IsPoint,IsCoupon,IsPointSettle,WriteCardID,IsRounding,CounterPrintWidth,CookPrintWidth,PrintPage0,PrintBack,PrintPage1,PrintType1,IsPrintSend,PrintType2,IsUsePos,IsUseTouch,LoginImage,MenuImage,SysImage,IsDirectly,PrintNumType,StockSale,PrintCook,PrintTag,SysVersion,BaseVersion,MemverVersion)
VALUES ('','','','',0,'','','',0,0,0,0,0,0,0,1,0,1,0,0,0,0,0,X'',NULL,X'',0,0,0,0,0,'1.0.2.6','','');

INSERT INTO TBPlace (PlaceID,PlaceName0,PlaceName1,IsFront,IsStock,IsConsume,Print0,DeliveryID,OrderID) VALUES ('01','吧台','吧台',1,1,1,'','0',1);

INSERT INTO TBUserInfo (UserID,UserName0,UserName1,PassWord,Sex,BirthDay,IdentityCard,Telephone,QueryID,Address,PlaceID,Weges,BusinessRange,UseYN,Indate,InUserID)
VALUES ('0000','管理员','管理员','0000',0,'','','','GLY','','01',0,0,0,datetime('now','localtime'),'0000');

INSERT INTO TBMenuClass (ClassID,ClassName0,ClassName1,ParentID,Flag,OrderID,UseYn) VALUES (1,'消耗品','消耗品',1,0,1,0);
INSERT INTO TBMenuClass (ClassID,ClassName0,ClassName1,ParentID,Flag,OrderID,UseYn) VALUES (2,'套餐','套餐',2,0,1,0);
INSERT INTO TBMenuClass (ClassID,ClassName0,ClassName1,ParentID,Flag,OrderID,UseYn) VALUES (3,'原材料','原材料',3,0,1,0);

INSERT INTO TBUnit (UnitID,UnitName0,UnitName1,UseYn) VALUES (1,'份','份',0);
INSERT INTO TBUnit (UnitID,UnitName0,UnitName1,UseYn) VALUES (2,'个','个',0);
INSERT INTO TBUnit (UnitID,UnitName0,UnitName1,UseYn) VALUES (3,'盘','盘',0);
INSERT INTO TBUnit (UnitID,UnitName0,UnitName1,UseYn) VALUES (4,'瓶','瓶',0);
INSERT INTO TBUnit (UnitID,UnitName0,UnitName1,UseYn) VALUES (5,'斤','斤',0);
INSERT INTO TBUnit (UnitID,UnitName0,UnitName1,UseYn) VALUES (6,'碗','碗',0);
INSERT INTO TBTableType (TypeID,TypeName0,TypeName1,BaseConsume,Service,OpenType) VALUES (1,'普通','普通',0,0,0);
INSERT INTO TBTableArea (AreaID,AreaName0,AreaName1,OrderID,PlaceID) VALUES (1,'大厅','大厅',1,'01');
INSERT INTO TBTableList (TableID,TableName0,TableName1,AreaID,TableType,TableState,InputID,BookingID,Amount,Deposit,OrderID,CheckInTime,UserID) VALUES ('01','1号桌','1号桌',1,1,1,'','',0,0,1,'1900-01-01 00:00:00','0');
INSERT INTO TBTableList (TableID,TableName0,TableName1,AreaID,TableType,TableState,InputID,BookingID,Amount,Deposit,OrderID,CheckInTime,UserID) VALUES ('02','2号桌','2号桌',1,1,1,'','',0,0,2,'1900-01-01 00:00:00','0');
INSERT INTO TBTableList (TableID,TableName0,TableName1,AreaID,TableType,TableState,InputID,BookingID,Amount,Deposit,OrderID,CheckInTime,UserID) VALUES ('03','3号桌','3号桌',1,1,1,'','',0,0,3,'1900-01-01 00:00:00','0');
INSERT INTO TBTableList (TableID,TableName0,TableName1,AreaID,TableType,TableState,InputID,BookingID,Amount,Deposit,OrderID,CheckInTime,UserID) VALUES ('04','4号桌','4号桌',1,1,1,'','',0,0,4,'1900-01-01 00:00:00','0');
INSERT INTO TBTableList (TableID,TableName0,TableName1,AreaID,TableType,TableState,InputID,BookingID,Amount,Deposit,OrderID,CheckInTime,UserID) VALUES ('05','5号桌','5号桌',1,1,1,'','',0,0,5,'1900-01-01 00:00:00','0');
INSERT INTO TBTableList (TableID,TableName0,TableName1,AreaID,TableType,TableState,InputID,BookingID,Amount,Deposit,OrderID,CheckInTime,UserID) VALUES ('06','6号桌','6号桌',1,1,1,'','',0,0,6,'1900-01-01 00:00:00','0');

INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('TableState','待用','待用',1,1);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('TableState','就餐','就餐',2,2);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('TableState','预订','预订',3,3);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('TableState','维修','维修',4,4);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('TableState','反结','反结',5,5);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('OpenType','非开放','非开放',0,1);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('OpenType','开放','开放',1,2);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('BuyFlag','点单','点单',1,1);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('BuyFlag','退单','退单',2,2);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('BuyFlag','赠送','赠送',3,3);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('BuyFlag','转菜','转菜',4,4);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('BuyFlag','预订','预订',5,5);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('BuyFlag','外卖','外卖',6,6);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('BuyType','即起','即起',0,1);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('BuyType','叫起','叫起',1,2);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('RemarkType','菜品备注','菜品备注',0,0);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('RemarkType','退菜原因','退菜原因',1,1);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('DiscountFlag','每天','每天',0,1);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('DiscountFlag','按星期','按星期',1,2);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('DiscountFlag','按日期','按日期',2,3);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('Sex','男','男',0,1);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('Sex','女','女',1,2);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('UseYn','使用','使用',0,1);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('UseYn','停用','停用',1,2);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('ExitYn','在职','在职',0,1);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('ExitYn','离职','离职',1,2);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('YesNo','是','是',1,1);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('YesNo','否','否',0,2);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('InOutFlag','充值','充值',1,1);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('InOutFlag','取款','取款',2,2);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('ALL','全部','全部',0,0);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('ZDSZJE','最大挂账金额为0时不限制','最大挂账金额为0时不限制',0,0);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('MBPWCG','会员密码为空时不需输入原密码','会员密码为空时不需输入原密码',0,0);
INSERT INTO TBComboList (ListName,ItemText0,ItemText1,ItemValue,ItemSort) VALUES ('JZFS','消费总额|实收现金|代金券|会员卡| 银行卡|挂账金额|优惠金额|免单金额','消费总额|实收现金|代金券|会员卡| 银行卡|挂账金额|优惠金额|免单金额',0,0);

-- BEGIN backoffice: TBProgram menu rows and TBUserPower rows of user '0000' (owner: backoffice helper).
-- Write them as of version 1.0.2.6, i.e. with the MenuTire codes before the DBUpdate steps move them:
-- Get1026 moves 040600 to 040700 and adds 040600; Get1049 moves 080300 to 080400 and adds 080300;
-- Get1053 moves 011200/011300 to 020100/020200; Get1058 moves 040500-040800 up by one and 050000 to
-- 040500; Get1060 moves 080400 to 080500 and 060300-060500 up by one; Get1070 moves 030800-031100 up
-- by one. Several steps add their own TBProgram and TBUserPower rows (see DBUpdate.cs).
-- MenuPath is read as "TortaVo.IXVELIN." + MenuPath; UseYn 0 = shown. DBUpdate adds 040600 TotalStockM, 020300/020400,
-- 030800 MemberCountM, 060300 QueryFanM, 080300 ADM, 080400 frmSMS, 070800-071100 and the rights it grants itself.
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','010000','基本设置','基本设置','','','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','010100','商品信息管理','商品信息管理','BaseInfo.GoodsM','【&G】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','010200','餐台信息管理','餐台信息管理','BaseInfo.TableM','【&T】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','010300','房台区域管理','房台区域管理','BaseInfo.AreaM','【&A】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','010400','条码商品管理','条码商品管理','BaseInfo.GoodsC','【&B】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','010500','传菜部管理','传菜部管理','BaseInfo.DeliveryM','【&D】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','010600','部门管理','部门管理','BaseInfo.PlaceM','【&P】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','010700','套餐管理','套餐管理','BaseInfo.SetMenuM','【&S】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','010800','点/退单备注管理','点/退单备注管理','BaseInfo.MoreM','【&M】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','010900','消耗品管理','消耗品管理','BaseInfo.ConsumablesM','【&C】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','011000','打折方案管理','打折方案管理','BaseInfo.DiscountM','【&Z】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','011100','原材料管理','原材料管理','BaseInfo.RawM','【&R】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','011200','员工管理','员工管理','Kaoqin.UserM','【&U】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','011300','市别管理','市别管理','Kaoqin.OrderM','【&O】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','011400','服务铃管理','服务铃管理','BaseInfo.RingM','【&L】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','020000','考勤管理','考勤管理','','','1');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','030000','会员管理','会员管理','','','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','030100','会员信息管理','会员信息管理','Menbers.MenberInfoM','【&I】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','030200','会员类型管理','会员类型管理','Menbers.MenberTypeM','【&T】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','030300','会员存取款管理','会员存取款管理','Menbers.CardMoneyM','【&M】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','030400','会员换卡管理','会员换卡管理','Menbers.CardChangeM','【&C】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','030500','会员密码管理','会员密码管理','Menbers.PassWordM','【&P】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','030600','会员积分兑换','会员积分兑换','Menbers.GetPointM','【&G】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','030700','会员消费查询','会员消费查询','Menbers.MemberConsumM','【&Q】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','030800','挂账单位管理','挂账单位管理','Menbers.CreditCompanyM','【&D】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','030900','挂账结算管理','挂账结算管理','Menbers.CreditListM','【&L】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','031000','挂账信息查询','挂账信息查询','Menbers.QueryCreditListM','【&S】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','040000','库存管理','库存管理','','','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','040100','采购进货管理','采购进货管理','StockInfo.PurchaseM','【&P】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','040200','采购退货管理','采购退货管理','StockInfo.ReturnsM','【&R】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','040300','总部采购管理','总部采购管理','StockInfo.AllocationM','【&H】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','040400','盘点管理','盘点管理','StockInfo.InventoryM','【&I】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','040500','调拨管理','调拨管理','StockInfo.AllocationM1','【&A】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','040600','供货商管理','供货商管理','StockInfo.SupplierM','【&S】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','050000','财务管理','财务管理','StockInfo.Caiwu','【&F】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','060000','查询统计','查询统计','','','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','060100','结帐单查询','结帐单查询','TotalCount.QueryCheckOutM','【&C】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','060200','收银明细查询','收银明细查询','TotalCount.QueryMoneyM','【&M】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','060300','消费明细查询','消费明细查询','TotalCount.QueryConsumM','【&X】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','060400','商品销售统计','商品销售统计','TotalCount.CountConsumM','【&S】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','060500','服务员提成统计','服务员提成统计','TotalCount.QueryWaiterM','【&W】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','070000','网络管理','网络管理','','','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','070200','云端菜单管理','云端菜单管理','Wang.MenuInfoM','【&D】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','070300','发布招聘','发布招聘','Wang.JopM','【&J】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','070500','微信管理员注册','微信管理员注册','Wang.Weixin','【&W】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','070600','连锁店设置','连锁店设置','Wang.Chain','【&L】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','070700','微信转帐申请','微信转帐申请','Wang.WeixinPay','【&P】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','080000','系统维护','系统维护','','','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','080100','系统设置','系统设置','Systems.frmConfig','【&C】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','080200','密码管理','密码管理','Systems.frmPassword','【&P】','0');
insert into TBProgram (SystemFlag,MenuTire,MenuTitle0,MenuTitle1,MenuPath,Keys,UseYn)values('0','080300','系统语言设定','系统语言设定','Systems.frmLanguage','【&L】','0');
-- the first user's rights: every code the menu ends with, as DBUpdate leaves it (011200/011300 are
-- moved to 020100/020200 by 1053; 031200, 060600 and 080500 are inserted by 1070/1060 unguarded).
insert into TBUserPower (UserID,MenuTire) select '0000',MenuTire from TBProgram where SystemFlag='0' and substr(MenuTire,3,4)<>'0000';
insert into TBUserPower (UserID,MenuTire)values('0000','031100');
insert into TBUserPower (UserID,MenuTire)values('0000','040700');
insert into TBUserPower (UserID,MenuTire)values('0000','040800');
-- END backoffice
