-- PelroDor 商城的 SQLite 数据库结构与示例数据：sqlite3 App_Data/shop.db < App_Data/shop.sql
CREATE TABLE SysSetup (ID INTEGER PRIMARY KEY AUTOINCREMENT, SetupName TEXT NOT NULL UNIQUE, SetupValue TEXT NOT NULL DEFAULT '');
CREATE TABLE ProductCatalog (ID INTEGER PRIMARY KEY AUTOINCREMENT, CatalogName TEXT NOT NULL, ParentID INTEGER NOT NULL DEFAULT 0, SType INTEGER NOT NULL DEFAULT 1, CatalogDis INTEGER NOT NULL DEFAULT 100);
CREATE TABLE Products (ID INTEGER PRIMARY KEY AUTOINCREMENT, ProductID TEXT NOT NULL UNIQUE, ProductName TEXT NOT NULL, CatalogID INTEGER NOT NULL, ProductPrice REAL NOT NULL DEFAULT 0, ProductRegiePrice REAL NOT NULL DEFAULT 0, ProductMinNum INTEGER NOT NULL DEFAULT 1, ProductMinNumAgent INTEGER NOT NULL DEFAULT 1, StockNumber INTEGER NOT NULL DEFAULT 0, ProductPic TEXT NOT NULL DEFAULT '', yanse TEXT NOT NULL DEFAULT '', chengfen TEXT NOT NULL DEFAULT '', disprice TEXT NOT NULL DEFAULT '', ProductContent TEXT NOT NULL DEFAULT '', PicPath TEXT NOT NULL DEFAULT '', ProductFlag INTEGER NOT NULL DEFAULT 1, ReadCount INTEGER NOT NULL DEFAULT 0, CreateTime DATETIME NOT NULL DEFAULT (datetime('now','localtime')));
CREATE TABLE UserGroup (ID INTEGER PRIMARY KEY AUTOINCREMENT, GroupName TEXT NOT NULL, GroupDis INTEGER NOT NULL DEFAULT 100, GroupStatic INTEGER NOT NULL);
-- UserState：1 正常，2 未通过审核，3 已锁定
CREATE TABLE Users (ID INTEGER PRIMARY KEY AUTOINCREMENT, UserName TEXT NOT NULL UNIQUE, PassWord TEXT NOT NULL, Email TEXT NOT NULL DEFAULT '', RealName TEXT NOT NULL DEFAULT '', Sex INTEGER NOT NULL DEFAULT 0, Tel TEXT NOT NULL DEFAULT '', Mobile TEXT NOT NULL DEFAULT '', Address TEXT NOT NULL DEFAULT '', Zip TEXT NOT NULL DEFAULT '', QQ TEXT NOT NULL DEFAULT '', MSN TEXT NOT NULL DEFAULT '', Mark TEXT NOT NULL DEFAULT '', Dis INTEGER NOT NULL DEFAULT 100, GroupID INTEGER NOT NULL, UserState INTEGER NOT NULL DEFAULT 1, RegTime DATETIME NOT NULL DEFAULT (datetime('now','localtime')));
CREATE TABLE Cart (ID INTEGER PRIMARY KEY AUTOINCREMENT, UserID TEXT NOT NULL, ProductID TEXT NOT NULL, PID INTEGER NOT NULL, Num INTEGER NOT NULL, ProductPrice REAL NOT NULL, chima TEXT NOT NULL DEFAULT '', mart TEXT NOT NULL DEFAULT '', CreateTime DATETIME NOT NULL DEFAULT (datetime('now','localtime')));
-- OrderState：0 已提交，1 已发货
CREATE TABLE Orders (ID INTEGER PRIMARY KEY AUTOINCREMENT, UserID TEXT NOT NULL, OrderState INTEGER NOT NULL DEFAULT 0, SendDate TEXT NOT NULL DEFAULT '', Mart TEXT NOT NULL DEFAULT '', CreateTime DATETIME NOT NULL DEFAULT (datetime('now','localtime')));
CREATE TABLE OrderInfo (ID INTEGER PRIMARY KEY AUTOINCREMENT, OrderID INTEGER NOT NULL, ProductID TEXT NOT NULL, PID INTEGER NOT NULL, Num INTEGER NOT NULL, ProductPrice REAL NOT NULL, chima TEXT NOT NULL DEFAULT '', mart TEXT NOT NULL DEFAULT '');
CREATE TABLE NewsCatalog (ID INTEGER PRIMARY KEY AUTOINCREMENT, CatalogName TEXT NOT NULL, ParentID INTEGER NOT NULL DEFAULT 0);
CREATE TABLE News (ID INTEGER PRIMARY KEY AUTOINCREMENT, CatalogID INTEGER NOT NULL, NewsTitle TEXT NOT NULL, NewsSource TEXT NOT NULL DEFAULT '', NewsContent TEXT NOT NULL DEFAULT '', PicPath TEXT NOT NULL DEFAULT '', SPicPath TEXT NOT NULL DEFAULT '', ReadCount INTEGER NOT NULL DEFAULT 0, CreateTime DATETIME NOT NULL DEFAULT (datetime('now','localtime')));
-- Flag：1 显示
CREATE TABLE Gbook (ID INTEGER PRIMARY KEY AUTOINCREMENT, RealName TEXT NOT NULL, Email TEXT NOT NULL DEFAULT '', Tel TEXT NOT NULL DEFAULT '', Content TEXT NOT NULL, Flag INTEGER NOT NULL DEFAULT 1, Reply TEXT NOT NULL DEFAULT '', CreateTime DATETIME NOT NULL DEFAULT (datetime('now','localtime')));
CREATE TABLE JoinInfo (ID INTEGER PRIMARY KEY AUTOINCREMENT, RealName TEXT NOT NULL, Tel1 TEXT NOT NULL DEFAULT '', Tel2 TEXT NOT NULL DEFAULT '', Email TEXT NOT NULL DEFAULT '', Mobile TEXT NOT NULL DEFAULT '', Address TEXT NOT NULL DEFAULT '', Zip TEXT NOT NULL DEFAULT '', BusinessType INTEGER NOT NULL, OpenTime INTEGER NOT NULL, Liaojie INTEGER NOT NULL, Kanfa INTEGER NOT NULL, Content TEXT NOT NULL DEFAULT '', City TEXT NOT NULL DEFAULT '', CreateTime DATETIME NOT NULL DEFAULT (datetime('now','localtime')));
CREATE TABLE SinglePage (ID INTEGER PRIMARY KEY AUTOINCREMENT, GroupID INTEGER NOT NULL DEFAULT 0, SingleName TEXT NOT NULL, SingleContent TEXT NOT NULL DEFAULT '');

INSERT INTO SysSetup (SetupName, SetupValue) VALUES
 ('webname', '佩罗多连锁'), ('webtitle', '服饰连锁网上商城'), ('keywords', '服饰,连锁,加盟,订货'),
 ('description', '佩罗多服饰连锁店的网上订货与加盟网站'), ('news_pic_width', '240'), ('news_pic_height', '180');

INSERT INTO ProductCatalog (ID, CatalogName, ParentID, SType, CatalogDis) VALUES
 (1, '女装', 0, 1, 90), (2, '男装', 0, 1, 100), (3, '连衣裙', 1, 1, 80), (4, '加盟业务', 0, 0, 100);

INSERT INTO Products (ID, ProductID, ProductName, CatalogID, ProductPrice, ProductRegiePrice, ProductMinNum, ProductMinNumAgent, StockNumber, ProductPic, yanse, chengfen, disprice, ProductContent, PicPath, ProductFlag, CreateTime) VALUES
 (1, 'PD001', '针织开衫', 1, 100, 0, 2, 5, 50, 'S/M/L', '红/黑', '棉100%', '七折', '柔软针织开衫，春秋百搭。', '/images/noimage.gif', 1, '2008-03-01 10:00:00'),
 (2, 'PD002', '碎花连衣裙', 3, 200, 0, 1, 3, 30, 'S/M', '白/蓝', '雪纺', '', '碎花雪纺连衣裙。', '', 1, '2008-03-02 10:00:00'),
 (3, 'PD003', '商务衬衫', 2, 150, 120, 1, 2, 20, 'M/L/XL', '白', '棉', '', '免烫商务衬衫。', '', 1, '2008-03-03 10:00:00'),
 (4, 'PD004', '休闲西裤', 2, 180, 0, 1, 2, 0, 'M/L', '黑/灰', '涤纶', '', '修身休闲西裤。', '', 1, '2008-03-04 10:00:00'),
 (5, 'PD005', '羊毛大衣', 1, 600, 0, 1, 1, 10, 'M/L', '驼色', '羊毛', '', '双面羊毛大衣。', '', 0, '2008-03-05 10:00:00'),
 (6, 'PD006', '牛仔外套', 2, 260, 0, 1, 2, 15, 'M/L/XL', '蓝', '牛仔布', '', '水洗牛仔外套。', '', 1, '2008-03-06 10:00:00'),
 (7, 'PD007', '真丝围巾', 1, 80, 0, 1, 5, 40, '均码', '紫/粉', '真丝', '', '桑蚕丝围巾。', '', 1, '2008-03-07 10:00:00');

INSERT INTO UserGroup (ID, GroupName, GroupDis, GroupStatic) VALUES (1, '直营店', 90, 2), (2, '代理商', 80, 3);

INSERT INTO Users (UserName, PassWord, Email, RealName, Sex, Tel, Mobile, Address, Zip, QQ, MSN, Mark, Dis, GroupID, UserState, RegTime) VALUES
 ('store', '123456', 'store@example.com', '张店长', 0, '010-12345678', '13800000001', '北京市朝阳区', '100020', '10001', 'store@msn.example', '直营店会员', 95, 1, 1, '2008-01-01 09:00:00'),
 ('agent', '123456', 'agent@example.com', '李代理', 1, '021-12345678', '13800000002', '上海市徐汇区', '200030', '10002', '', '代理商会员', 100, 2, 1, '2008-01-02 09:00:00'),
 ('pending', '123456', 'pending@example.com', '王待审', 0, '', '', '', '', '', '', '', 100, 1, 2, '2008-01-03 09:00:00'),
 ('locked', '123456', 'locked@example.com', '赵锁定', 1, '', '', '', '', '', '', '', 100, 2, 3, '2008-01-04 09:00:00');

INSERT INTO NewsCatalog (ID, CatalogName, ParentID) VALUES (1, '公司新闻', 0), (2, '行业动态', 0);

INSERT INTO News (CatalogID, NewsTitle, NewsSource, NewsContent, PicPath, SPicPath, CreateTime) VALUES
 (1, '佩罗多第十家直营店开业', '本站', '第十家直营店在北京开业。', '/images/noimage.gif', '/images/noimage.gif', '2008-02-01 09:00:00'),
 (2, '春季服装流行趋势', '服装周刊', '今春流行碎花与针织。', '', '', '2008-02-02 09:00:00'),
 (1, '加盟商培训会召开', '本站', '全国加盟商培训会在上海召开。', '/images/noimage.gif', '/images/noimage.gif', '2008-02-03 09:00:00'),
 (2, '面料价格小幅上涨', '纺织报', '棉花价格上涨带动面料涨价。', '', '', '2008-02-04 09:00:00'),
 (1, '会员订货系统上线', '本站', '会员可在线订货。', '', '', '2008-02-05 09:00:00'),
 (1, '春季新品到店', '本站', '春季新品已到各店。', '/images/noimage.gif', '/images/noimage.gif', datetime('now','localtime'));

INSERT INTO SinglePage (GroupID, SingleName, SingleContent) VALUES
 (0, '加盟须知', '加盟须知：认同品牌理念，具备店铺与资金。'), (0, '加盟流程', '加盟流程：提交申请、考察、签约、开业。'), (0, '联系我们', '电话：400-000-0000');

INSERT INTO Gbook (RealName, Email, Tel, Content, Flag, Reply, CreateTime) VALUES
 ('陈女士', 'chen@example.com', '13900000001', '请问有加大码吗？', 1, '', '2008-02-10 10:00:00'),
 ('刘先生', 'liu@example.com', '13900000002', '想了解加盟政策。', 1, '', '2008-02-11 10:00:00'),
 ('周小姐', 'zhou@example.com', '', '待审核的留言。', 0, '', '2008-02-12 10:00:00');
