CREATE TABLE Administrator (
    Seqno INTEGER PRIMARY KEY AUTOINCREMENT,
    User_Name TEXT,
    Pass_word TEXT,
    MyTemplatePath TEXT,
    Template_ID INTEGER,
    WebPath TEXT,
    CreateDate DATETIME,
    CreateBy TEXT,
    LastupdateDate DATETIME,
    LastupdateBy TEXT,
    DefaultLcid INTEGER,
    DefaultHomePage TEXT,
    FilePath TEXT,
    Html_Create_Folder TEXT,
    WebSite TEXT
);
CREATE TABLE Base_Chat_Tools (
    Seqno INTEGER PRIMARY KEY AUTOINCREMENT,
    Chat_Tool_CODE TEXT,
    Chat_Tool_Name TEXT,
    Chat_Tool_Template TEXT
);
CREATE TABLE Base_Chat_Tools_style (
    Base_Chat_Tools_Style_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Chat_Style_Code TEXT,
    Chat_Style_Src TEXT,
    Chat_Tool_CODE TEXT,
    Chat_Style_Name TEXT
);
CREATE TABLE Base_Dict_Tag (
    Base_Dict_Tag_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Tag_Name TEXT,
    Tag_Value TEXT
);
CREATE TABLE Base_Express_Inc (
    Seqno INTEGER PRIMARY KEY AUTOINCREMENT,
    Company_Name TEXT,
    Query_URL TEXT,
    Desc TEXT,
    Create_Date DATETIME,
    Create_By TEXT,
    Last_update_Date DATETIME,
    Last_update_By TEXT
);
CREATE TABLE Base_Home_Pics (
    Base_Home_Pics_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    TITLE TEXT,
    TYPE TEXT,
    LINK TEXT,
    FILENAME TEXT,
    Licd INTEGER,
    CREATEBY TEXT,
    CREATEDATE DATETIME
);
CREATE TABLE base_leave_message (
    Seqno INTEGER PRIMARY KEY AUTOINCREMENT,
    User_Name TEXT,
    User_Email TEXT,
    Tel TEXT,
    Content TEXT,
    Is_View INTEGER,
    My_Opinion TEXT,
    Create_Date DATETIME,
    Laste_Update_Date DATETIME,
    Send_To TEXT
);
CREATE TABLE Base_My_Chat_Tools (
    Base_My_Chat_Tools_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Chat_Tool_CODE TEXT,
    Chat_Tool_Name TEXT,
    Chat_Num TEXT,
    Show_Name TEXT,
    Chat_Style TEXT,
    Createby TEXT,
    Link_Content TEXT
);
CREATE TABLE Base_Templates (
    Template_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Template_Name TEXT,
    Template_Floder TEXT,
    Template_Thumbnail_path TEXT,
    Desc TEXT,
    HomePage TEXT,
    version TEXT,
    Authoter TEXT,
    Create_Date DATETIME,
    Create_By TEXT,
    Laste_update_by TEXT,
    Limit_Num INTEGER
);
CREATE TABLE Bus_Issue_Info (
    Seqno INTEGER PRIMARY KEY AUTOINCREMENT,
    Info_Type TEXT,
    Title TEXT,
    Desc TEXT,
    Contents TEXT,
    CreateBy TEXT,
    CreateDate DATETIME,
    Laste_Update_Date DATETIME,
    Laste_Update_By TEXT,
    Lcid INTEGER,
    code TEXT,
    FileName TEXT
);
CREATE TABLE CompanyInfo (
    Seqno INTEGER PRIMARY KEY AUTOINCREMENT,
    Title TEXT,
    Description TEXT,
    Introduction TEXT,
    Code TEXT,
    FileName TEXT,
    Key_Word TEXT,
    Contact_Us TEXT,
    Acc_Statistics_Code TEXT,
    Companyname TEXT,
    hangye TEXT,
    guimao TEXT,
    Linkman TEXT,
    Phone TEXT,
    Mobile TEXT,
    Address TEXT,
    Zip TEXT,
    Email TEXT,
    Fax TEXT,
    Qq TEXT,
    Msn TEXT,
    ShenFen TEXT,
    City TEXT,
    CreateBy TEXT,
    CreateDate DATETIME,
    LasteUpdate_date DATETIME,
    Licd INTEGER
);
CREATE TABLE download_file (
    DownLoad_File_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Title TEXT,
    Class_Type TEXT,
    Code TEXT,
    Show_Idx INTEGER,
    File_Logo TEXT,
    View_Times INTEGER,
    Requests TEXT,
    SoftWare_Size TEXT,
    Version TEXT,
    DownLoad_Times INTEGER,
    Createby TEXT,
    Createdate DATETIME,
    Brief TEXT,
    Content TEXT,
    File_path1 TEXT,
    File_name1 TEXT,
    File_path2 TEXT,
    File_name2 TEXT,
    File_path3 TEXT,
    File_name3 TEXT
);
CREATE TABLE download_file_type (
    DownLoad_File_Type_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Type_Name TEXT,
    Desc TEXT,
    CreateBy TEXT,
    CreateDate DATETIME,
    Lcid INTEGER
);
CREATE TABLE EmailSever (
    MsgId INTEGER PRIMARY KEY AUTOINCREMENT,
    Code TEXT,
    EmailFrom TEXT,
    EmailTo TEXT,
    PassWord TEXT,
    IsSend INTEGER,
    Smtp TEXT,
    CreateBy TEXT
);
CREATE TABLE File_List (
    Seqno INTEGER PRIMARY KEY AUTOINCREMENT,
    key_value INTEGER,
    key_Type TEXT,
    File_Path TEXT,
    File_Name TEXT,
    Sequence INTEGER,
    IsLink INTEGER
);
CREATE TABLE FriendLink (
    SEQNO INTEGER PRIMARY KEY AUTOINCREMENT,
    TITLE TEXT,
    TYPE TEXT,
    LINK TEXT,
    FILENAME TEXT,
    Licd INTEGER,
    CREATEBY TEXT,
    CREATEDATE DATETIME
);
CREATE TABLE Leave_msg_Mgnt (
    Msg_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Key_Type TEXT,
    Key_Value TEXT,
    Msg_Content TEXT,
    Msg_Title TEXT,
    IP TEXT,
    Status INTEGER,
    Parent_ID INTEGER,
    Rating INTEGER,
    Create_Date DATETIME,
    Create_By TEXT,
    Last_update_Date DATETIME,
    Last_update_By TEXT,
    receiver_id TEXT,
    is_viewed INTEGER,
    HaveNews INTEGER,
    MainId INTEGER
);
CREATE TABLE LevelWord (
    LevelWordID INTEGER PRIMARY KEY AUTOINCREMENT,
    Title TEXT,
    Content TEXT,
    UserName TEXT,
    TypeName TEXT,
    TypeValue TEXT,
    state INTEGER,
    CreateDt DATETIME,
    ipAddress TEXT
);
CREATE TABLE Login_Info (
    Seqno INTEGER PRIMARY KEY AUTOINCREMENT,
    Ip_Address TEXT,
    Login_Time DATETIME,
    Login_Name TEXT
);
CREATE TABLE MyAllChild (
    seqno INTEGER PRIMARY KEY AUTOINCREMENT,
    Mainid INTEGER,
    Mychildid INTEGER,
    Type TEXT
);
CREATE TABLE MyPayment (
    Seqno INTEGER PRIMARY KEY AUTOINCREMENT,
    PayCode TEXT,
    Content TEXT,
    CreateBy TEXT,
    Createdate DATETIME,
    PayMentNo TEXT,
    aliPay_partner TEXT,
    aliPay_Key TEXT,
    PayMentName TEXT
);
CREATE TABLE News (
    Seqno INTEGER PRIMARY KEY AUTOINCREMENT,
    Title TEXT,
    Type INTEGER,
    Code TEXT,
    Content TEXT,
    ShowDescr TEXT,
    valid_Data DATETIME,
    Createby TEXT,
    CreateDate DATETIME,
    LasteUpdateBy TEXT,
    LasteUpdateDate DATETIME,
    scan_Times INTEGER,
    Is_Valid INTEGER,
    Licd INTEGER,
    FileName TEXT,
    IsFist INTEGER,
    IsHot INTEGER,
    show_idx INTEGER
);
CREATE TABLE NewsType (
    Seqno INTEGER PRIMARY KEY AUTOINCREMENT,
    Title TEXT,
    Code TEXT,
    ParentID INTEGER,
    Content TEXT,
    ShowContent TEXT,
    CreateBy TEXT,
    CreateDate DATETIME,
    LasteUpdateBy TEXT,
    LasteUpdateDate DATETIME,
    Licd INTEGER
);
CREATE TABLE Order_Apply (
    Order_Apply_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Order_NO TEXT,
    Order_Status INTEGER,
    Product_Seller TEXT,
    Res_User_NO TEXT,
    Create_Date DATETIME,
    Last_Update_Date DATETIME
);
CREATE TABLE Order_Apply_Item (
    Order_Apply_Item_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Order_Apply_ID INTEGER,
    Product_ID INTEGER,
    Product_Name TEXT,
    Count INTEGER,
    Unit_Price DOUBLE,
    Tatol DOUBLE,
    Vaild INTEGER,
    Create_Date DATETIME,
    Laste_Update_Date DATETIME
);
CREATE TABLE PaymentApi (
    Seqno INTEGER PRIMARY KEY AUTOINCREMENT,
    Name TEXT,
    State TEXT,
    Logo TEXT,
    ReturnUrl TEXT,
    RequestUrl TEXT,
    Fee DOUBLE,
    CurrencyType TEXT,
    Code TEXT,
    ConfigUrl TEXT
);
CREATE TABLE Products (
    Seqno INTEGER PRIMARY KEY AUTOINCREMENT,
    Title TEXT,
    Type INTEGER,
    Descr TEXT,
    feature TEXT,
    ShortDescr TEXT,
    price DOUBLE,
    Nowprice DOUBLE,
    Sore DOUBLE,
    KeyWord TEXT,
    Isfirst INTEGER,
    Level INTEGER,
    Createby TEXT,
    CreateDate DATETIME,
    LasteUpdateby TEXT,
    LasteUpdateDate DATETIME,
    Licd INTEGER,
    Img_Big_Path TEXT,
    Img_Smaill_Path TEXT,
    File_List_ID INTEGER,
    Code TEXT,
    Mail_Price DOUBLE,
    Stocks INTEGER
);
CREATE TABLE Products_Type (
    Seqno INTEGER PRIMARY KEY AUTOINCREMENT,
    Title TEXT,
    Parentid INTEGER,
    Level INTEGER,
    ShowDescr TEXT,
    code TEXT,
    KeyWord TEXT,
    Content TEXT,
    FileName TEXT,
    Licd INTEGER,
    CreateDate DATETIME,
    CreateBy TEXT,
    LastupdateDate DATETIME,
    LastupdateBy TEXT
);
CREATE TABLE Res_User (
    Res_User_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    User_NO TEXT,
    Passd_Wod TEXT,
    User_Name TEXT,
    Address TEXT,
    post_Code TEXT,
    credit_level INTEGER,
    MSN TEXT,
    QQ TEXT,
    Office_TEL TEXT,
    Home_Tel TEXT,
    Mobile TEXT,
    Email TEXT,
    Sellerid TEXT,
    Create_Date DATETIME,
    grade_integral INTEGER,
    consume_integral INTEGER,
    Brith_Day DATETIME
);
CREATE TABLE UserAddressInfo (
    Seqno INTEGER PRIMARY KEY AUTOINCREMENT,
    Res_User_NO TEXT,
    Receiver TEXT,
    Address TEXT,
    Post_Code TEXT,
    Phone TEXT
);
CREATE TABLE UserMenu (
    Seqno INTEGER PRIMARY KEY AUTOINCREMENT,
    ID TEXT,
    Title TEXT,
    NavigateUrl TEXT,
    AdminType TEXT,
    Show INTEGER,
    ImageUrl TEXT,
    CreateBy TEXT,
    CreateDate DATETIME,
    ParentId INTEGER,
    IsDefault INTEGER
);
CREATE VIEW Products_Type_Tree AS SELECT * FROM Products_Type;
