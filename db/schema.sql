-- LorveLio database: the tables the program reads and writes, for a new, empty SQL Server database.
-- Run once:  sqlcmd -S <server> -d <database> -i db/schema.sql
-- The older tables are written to by position ("insert into car values (...)"), so their column order
-- matters; each ends with the replication column rowguid, and columns added later come after it.
-- dbo.AppMachineConfig and dbo.CompanyDirectory are made by the program itself on first use.

-- vehicle entries: one row per turn, open while TimeEnd is null
create table dbo.Car (
    ID nvarchar(100) null,
    TimeStart datetime null,
    TimeEnd datetime null,
    Digit nvarchar(100) null,
    IDIn nvarchar(50) null,
    IDOut nvarchar(50) null,
    Cost int null,
    Part nvarchar(100) null,
    Seri nvarchar(50) null,
    IDTicketMonth nvarchar(100) null,
    IDPart nvarchar(50) null,
    Images nvarchar(500) null,
    Images2 nvarchar(500) null,
    Images3 nvarchar(500) null,
    Images4 nvarchar(500) null,
    MatThe int null,
    Computer nvarchar(100) null,
    Note nvarchar(350) null,
    Account nvarchar(50) null,
    CostBefore int null,
    DateUpdate datetime null,
    rowguid uniqueidentifier null default newid(),
    [Status] int null,
    IKey nvarchar(255) null,
    ErrorLog nvarchar(1000) null,
    DateProcess datetime null,
    NoTax nvarchar(50) null
);
create index IX_Car_ID on dbo.Car (ID, TimeStart);
GO

-- monthly tickets: every change adds a row; the ticket's current row is its highest RowID
create table dbo.TicketMonth (
    RowID int not null,
    STT int null,
    ID nvarchar(100) null,
    ProcessDate datetime null,
    Digit nvarchar(100) null,
    TenKH nvarchar(250) null,
    CMND nvarchar(100) null,
    Company nvarchar(250) null,
    EMail nvarchar(250) null,
    [Address] nvarchar(500) null,
    CarKind nvarchar(200) null,
    IDPart int null,
    DateStart datetime null,
    DateEnd datetime null,
    Note nvarchar(1000) null,
    Amount nvarchar(50) null,
    ChargesAmount nvarchar(50) null,
    [Status] int null,
    Account nvarchar(100) null,
    Images nvarchar(500) null,
    DayUnLimit datetime null,
    rowguid uniqueidentifier null default newid()
);
create index IX_TicketMonth_ID on dbo.TicketMonth (ID);
GO

-- history of the monthly tickets, and their e-invoice state
create table dbo.TicketLog (
    RowID int null,
    ProcessType nvarchar(150) null,
    STT nvarchar(50) null,
    ID nvarchar(50) null,
    DateProcess datetime null,
    Digit nvarchar(100) null,
    TenKH nvarchar(250) null,
    CMND nvarchar(100) null,
    Company nvarchar(250) null,
    EMail nvarchar(250) null,
    [Address] nvarchar(500) null,
    CarKind nvarchar(200) null,
    IDPart nvarchar(250) null,
    DateStart nvarchar(50) null,
    DateEnd nvarchar(50) null,
    Note nvarchar(1000) null,
    Amount nvarchar(150) null,
    ChargesAmount nvarchar(150) null,
    Account nvarchar(100) null,
    Images nvarchar(500) null,
    DayUnLimit nvarchar(250) null,
    rowguid uniqueidentifier null default newid(),
    [status] int null,
    ikey nvarchar(255) null,
    errorlog nvarchar(1000) null,
    timeprocess datetime null,
    Notax nvarchar(50) null,
    TypeInv int null,
    Location nvarchar(50) null,
    ProductName nvarchar(500) null,
    ArisingDate datetime null
);
GO

-- RFID cards
create table dbo.SmartCard (
    Identify int null,
    ID nvarchar(100) null,
    [Using] bit null,
    [Type] int null,
    DayUnLimit datetime null,
    rowguid uniqueidentifier null default newid()
);
GO

-- vehicle types
create table dbo.Part (
    ID int not null primary key,
    [Name] nvarchar(100) null,
    Amount int null,
    Sign nvarchar(50) null,
    [Limit] int null,
    rowguid uniqueidentifier null default newid()
);
GO

-- staff, and their roles with the permission codes of each role
create table dbo.UserCar (
    ID nvarchar(50) null,
    Account nvarchar(100) null,
    Pass nvarchar(100) null,
    NameUser nvarchar(50) null,
    Sex bit null,
    Working bit null,
    IDFunct nvarchar(10) null,
    rowguid uniqueidentifier null default newid()
);
create table dbo.Functional (
    ID nvarchar(10) not null primary key,
    [Name] nvarchar(100) null,
    Sec nvarchar(max) null,
    rowguid uniqueidentifier null default newid()
);
-- shifts
create table dbo.WorkAssign (
    ID nvarchar(50) null,
    TimeStart datetime null,
    TimeEnd datetime null,
    Computer nvarchar(100) null,
    rowguid uniqueidentifier null default newid()
);
GO

-- fee formulas: ID is the kind of formula (SetCard.Kind), one row per vehicle type
create table dbo.Computer (
    ID int not null,
    IDPart int not null,
    Normal1 float null,
    Normal2 float null,
    Normal3 float null,
    Night float null,
    HourBegin float null,
    HourEnd float null,
    HourBeginPT float null,
    HourEndPT float null,
    Normal4 float null,
    IsAdd int null,
    UnitTicket float null,
    MoneyTicket float null,
    rowguid uniqueidentifier null default newid()
);
-- the settings row
create table dbo.SetCard (
    Title nvarchar(250) null,
    Kind int null,
    isGetMoneyTicket bit null,
    IsEmSaveLostTicket bit null,
    IsSeeReport bit null,
    NumberOfDay int null,
    LostCard int null,
    TotalSpace int null,
    TicketSpace int null,
    TicketLimitDay int null,
    NightLitmit int null,
    TitleReport nvarchar(250) null,
    Logo nvarchar(500) null,
    rowguid uniqueidentifier null default newid()
);
GO

-- black-listed plates, recorder folders, parking areas, activity log
create table dbo.BienSoDen (
    Digit nvarchar(100) null,
    rowguid uniqueidentifier null default newid()
);
create table dbo.BlackBox (
    [Name] nvarchar(250) null,
    [Path] nvarchar(500) null,
    rowguid uniqueidentifier null default newid()
);
create table dbo.ChoTrong (
    MaBai nvarchar(50) null,
    TenBai nvarchar(250) null,
    ChoTrongToiDa int null,
    ChoTrongHienTai int null,
    rowguid uniqueidentifier null default newid()
);
create table dbo.[Log] (
    LoaiThaoTac nvarchar(150) null,
    ThongTin nvarchar(500) null,
    NguoiXuLy nvarchar(50) null,
    NgayXuly datetime null,
    May nvarchar(50) null,
    rowguid uniqueidentifier null default newid()
);
GO

-- e-invoice service settings, one row per Location
create table dbo.Invoice (
    InvoiceConfigID int identity(1,1) not null primary key,
    isIkey int null,
    [user] nvarchar(50) null,
    [password] nvarchar(100) null,
    CCuser nvarchar(50) null,
    CCpassword nvarchar(100) null,
    [url] nvarchar(1000) null,
    url1 nvarchar(1000) null,
    url2 nvarchar(1000) null,
    urlDemo nvarchar(1000) null,
    location nvarchar(10) null,
    Serial nvarchar(10) null,
    Pattern nvarchar(10) null,
    Thuesuat int null
);
GO

-- the software-update settings of each location (UpdateConfigurationProcess)
create table dbo.AppUpdateConfig (
    Location nvarchar(50) not null primary key,
    ApiBaseUrl nvarchar(500) null,
    AppCode nvarchar(100) null,
    Enabled bit not null default 0
);
GO

-- what a new installation needs: the roles, one administrator, the settings row
insert into dbo.Functional (ID, [Name], Sec) values (N'Ad', N'Quản trị', N'');
insert into dbo.Functional (ID, [Name], Sec) values (N'nh', N'Nhân viên', N'');
insert into dbo.UserCar (ID, Account, Pass, NameUser, Sex, Working, IDFunct)
    values (N'admin', N'Quản trị', N'admin', N'admin', 1, 1, N'Ad');
insert into dbo.SetCard (Title, Kind, isGetMoneyTicket, IsEmSaveLostTicket, IsSeeReport, NumberOfDay, LostCard,
    TotalSpace, TicketSpace, TicketLimitDay, NightLitmit, TitleReport, Logo)
    values (N'', 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, N'', N'');
GO
