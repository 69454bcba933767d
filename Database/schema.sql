-- Schema of the catalogue and shopping tables: classes, brands, product types, standards, attributes and parameters,
-- products and their pictures, prices and stock, carts and orders, promotions (group buy, seckill, activities,
-- coupons, gifts), reviews and consultations, payment and delivery settings; and the views ProClassView,
-- ProductView, SSF_ProKind and SSF_ProReview, which the code also writes through (INSERT/UPDATE/DELETE).

CREATE TABLE [dbo].[SSF_Unit] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UnitName] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[SSF_StarState] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StarOrder] int NOT NULL DEFAULT (0)
)
GO
-- Rows 1-4 give the labels of the four product flags on the product form (热销, 推荐, 特价, 新品); rows with Id > 4 are
-- the shop's own tags, ProId a comma-separated list of product ids.
CREATE TABLE [dbo].[SSF_ProTag] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TName] nvarchar(50) NULL,
    [ProId] nvarchar(4000) NULL
)
GO
CREATE TABLE [dbo].[SSF_ProCount] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProId] int NOT NULL DEFAULT (0),
    [ProStandardValue] nvarchar(500) NULL,
    [ProCount] bigint NOT NULL DEFAULT (0)
)
GO
CREATE TABLE [dbo].[SSF_OrderOperator] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [OperatorName] nvarchar(50) NULL,
    [OperatorCount] nvarchar(500) NULL,
    [OperatorTime] datetime NOT NULL DEFAULT (getdate()),
    [OrderId] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[SSF_JFConpon] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CouponId] int NOT NULL DEFAULT (0),
    [Jf] int NOT NULL DEFAULT (0),
    [BegDate] datetime NOT NULL DEFAULT (getdate()),
    [EndDate] datetime NOT NULL DEFAULT (getdate())
)
GO
CREATE TABLE [dbo].[SSF_Bank] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BankName] nvarchar(100) NULL,
    [BankCardId] nvarchar(100) NULL,
    [IsOn] int NOT NULL DEFAULT (0),
    [OrderId] int NOT NULL DEFAULT (0),
    [Payee] nvarchar(100) NULL
)
GO
-- The fields of the checkout address form, read by position (0 name, 1 region, 2 address, 3 postcode, 4 phone,
-- 5 e-mail, 6 delivery time, 7 message, 8 coupon, 9 invoice, 10 receiving time); IsShow 1 shows the field
-- (and for 0 and 2-6 requires it).
CREATE TABLE [dbo].[SSF_ReAddressSet] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [RAName] nvarchar(50) NULL,
    [IsShow] int NOT NULL DEFAULT (0),
    [Hints] nvarchar(200) NULL
)
GO
CREATE TABLE [dbo].[SSF_OrderComTemplete] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CompernyName] nvarchar(100) NULL,
    [IsUse] int NOT NULL DEFAULT (0),
    [KFile] nvarchar(200) NULL,
    [CreateDate] datetime NOT NULL DEFAULT (getdate())
)
GO
CREATE TABLE [dbo].[SSF_SetUpPlZx] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Type] int NOT NULL DEFAULT (0),
    [Show] int NOT NULL DEFAULT (0),
    [TShow] nvarchar(500) NULL
)
GO
CREATE TABLE [dbo].[SSF_DanjuMana] (
    [Id] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Number] nvarchar(50) NULL,
    [FormId] nvarchar(50) NULL,
    [UserId] nvarchar(50) NULL,
    [Type] int NOT NULL DEFAULT (0),
    [PayType] int NOT NULL DEFAULT (0),
    [ProPrice] decimal(18,2) NOT NULL DEFAULT (0),
    [PostType] int NOT NULL DEFAULT (0),
    [PostPrice] decimal(18,2) NOT NULL DEFAULT (0),
    [Price] decimal(18,2) NOT NULL DEFAULT (0),
    [GatherName] nvarchar(50) NULL,
    [Telphone] nvarchar(50) NULL,
    [Mobile] nvarchar(50) NULL,
    [Email] nvarchar(100) NULL,
    [Address] nvarchar(200) NULL,
    [PostCode] nvarchar(20) NULL,
    [Introduction] nvarchar(500) NULL,
    [AddDate] datetime NOT NULL DEFAULT (getdate()),
    [DeliveryCom] nvarchar(100) NULL,
    [DeliveryNum] nvarchar(100) NULL,
    [DeliveryPrice] decimal(18,2) NOT NULL DEFAULT (0),
    [PostTime] datetime NULL,
    [Manager] nvarchar(50) NULL,
    [UsIntroduction] nvarchar(500) NULL,
    [CompanyId] int NOT NULL DEFAULT (0),
    [Ip] nvarchar(50) NULL,
    [IsUseInvoice] int NOT NULL DEFAULT (0),
    [InvoicesRise] nvarchar(200) NULL,
    [ImpostMoney] decimal(18,2) NOT NULL DEFAULT (0)
)
GO
CREATE TABLE [dbo].[SSF_Collect] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserId] nvarchar(50) NULL,
    [ProNumber] nvarchar(50) NULL,
    [AddDate] datetime NOT NULL DEFAULT (getdate())
)
GO
CREATE TABLE [dbo].[SSF_ProPriceForMemberLevel] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProId] int NOT NULL DEFAULT (0),
    [MemberLevelId] int NOT NULL DEFAULT (0),
    [Discount] decimal(18,2) NOT NULL DEFAULT (0),
    [MemberPrice] decimal(18,2) NOT NULL DEFAULT (0)
)
GO
CREATE TABLE [dbo].[SSF_GroupPrice] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [GId] int NOT NULL DEFAULT (0),
    [MinCount] int NOT NULL DEFAULT (0),
    [Price] decimal(18,2) NOT NULL DEFAULT (0)
)
GO
CREATE TABLE [dbo].[SSF_PayOnline] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserId] nvarchar(50) NULL,
    [PayPrice] decimal(18,2) NOT NULL DEFAULT (0),
    [AddDate] datetime NOT NULL DEFAULT (getdate()),
    [PayOk] int NOT NULL DEFAULT (0),
    [PayType] int NOT NULL DEFAULT (0),
    [FormId] nvarchar(50) NULL
)
GO
-- Sender (shop) addresses for printed waybills. Mobile and Code are read as long; Address is
-- 'provinceCode:cityCode:areaCode:street'.
CREATE TABLE [dbo].[SSF_SourceMessage] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ShopName] nvarchar(100) NULL,
    [PerName] nvarchar(50) NULL,
    [Address] nvarchar(200) NULL,
    [Phone] nvarchar(50) NULL,
    [Mobile] bigint NOT NULL DEFAULT (0),
    [Code] bigint NOT NULL DEFAULT (0),
    [reMouver] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[SSF_PayType] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PayTypeName] nvarchar(50) NULL,
    [OrderId] int NOT NULL DEFAULT (0),
    [IsOnline] int NOT NULL DEFAULT (0),
    [OnLineId] nvarchar(100) NULL,
    [OnLineKey] nvarchar(200) NULL,
    [ShuoMing] nvarchar(1000) NULL,
    [Show] int NOT NULL DEFAULT (0),
    [UserId] nvarchar(100) NULL,
    [IfType] int NOT NULL DEFAULT (0)
)
GO
-- IsUnify holds the Id of the SSF_PostTemplate whose fees apply; IsDefault the names of its logistics companies, comma separated.
CREATE TABLE [dbo].[SSF_PostType] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TypeName] nvarchar(50) NULL,
    [OrderId] int NOT NULL DEFAULT (0),
    [Scope] nvarchar(500) NULL,
    [Show] int NOT NULL DEFAULT (0),
    [IsUnify] int NOT NULL DEFAULT (0),
    [IsDefault] nvarchar(500) NULL
)
GO
-- Area holds a province/city/area code; TypeId is its level (1 province, 2 city, 3 area).
CREATE TABLE [dbo].[SSF_PostArea] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AreaMoneyId] int NOT NULL DEFAULT (0),
    [TypeId] int NOT NULL DEFAULT (0),
    [Area] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[SSF_PostAreaMoney] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PostId] int NOT NULL DEFAULT (0),
    [PostAreaId] int NOT NULL DEFAULT (0),
    [PostTempId] int NOT NULL DEFAULT (0),
    [SmallerThan] decimal(18,2) NOT NULL DEFAULT (0),
    [STMoney] decimal(18,2) NOT NULL DEFAULT (0),
    [GreaterThan] decimal(18,2) NOT NULL DEFAULT (0),
    [GreaterMoney] decimal(18,2) NOT NULL DEFAULT (0)
)
GO
CREATE TABLE [dbo].[SSF_PostTemplate] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(100) NULL,
    [SmallerThan] decimal(18,2) NOT NULL DEFAULT (0),
    [STMoney] decimal(18,2) NOT NULL DEFAULT (0),
    [GreaterThan] decimal(18,2) NOT NULL DEFAULT (0),
    [GreaterMoney] decimal(18,2) NOT NULL DEFAULT (0)
)
GO
CREATE TABLE [dbo].[SSF_LogisticsCompany] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(100) NULL,
    [URL] nvarchar(200) NULL,
    [Phone] nvarchar(50) NULL,
    [Email] nvarchar(100) NULL,
    [LinkMan] nvarchar(50) NULL,
    [State] int NOT NULL DEFAULT (0),
    [Deciption] nvarchar(1000) NULL
)
GO
CREATE TABLE [dbo].[SSF_BrandArea] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AreaName] nvarchar(50) NULL,
    [OrderId] int NOT NULL DEFAULT (0)
)
GO
CREATE TABLE [dbo].[SSF_BrandKindSelf] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [KindName] nvarchar(50) NULL,
    [OrderId] int NOT NULL DEFAULT (0)
)
GO
CREATE TABLE [dbo].[SSF_OtherPic] (
    [Id] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProNumber] nvarchar(50) NULL,
    [Pic] nvarchar(200) NULL,
    [NormalPic] nvarchar(200) NULL
)
GO
CREATE TABLE [dbo].[SSF_ClassOther] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ClassId] int NOT NULL DEFAULT (0),
    [ClassOtherName] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[SSF_ClassOtherList] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ClassOtherId] int NOT NULL DEFAULT (0),
    [ClassOtherListName] nvarchar(50) NULL
)
GO
-- MemDj: comma-separated member level ids that may exchange the gift, '0' for all.
CREATE TABLE [dbo].[SSF_Gift] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [GiftName] nvarchar(100) NULL,
    [GiftPic] nvarchar(200) NULL,
    [MartPrice] decimal(18,2) NOT NULL DEFAULT (0),
    [NeedJf] int NOT NULL DEFAULT (0),
    [Synopsis] ntext NULL,
    [ChangeNum] int NOT NULL DEFAULT (0),
    [Stocks] int NOT NULL DEFAULT (0),
    [BegDate] datetime NOT NULL DEFAULT (getdate()),
    [EndDate] datetime NOT NULL DEFAULT (getdate()),
    [MemDj] nvarchar(200) NULL,
    [AddDate] datetime NOT NULL DEFAULT (getdate())
)
GO
CREATE TABLE [dbo].[SSF_BuyRecord] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserId] nvarchar(50) NULL,
    [ProId] int NOT NULL DEFAULT (0),
    [ProPrice] decimal(18,2) NOT NULL DEFAULT (0),
    [BuyCount] int NOT NULL DEFAULT (0),
    [AddDate] datetime NOT NULL DEFAULT (getdate())
)
GO
-- Product types. The typed DAL writes LANNETRA_ProKind; SSF_ProKind (SSF_StandardService, the back office's generic list code) is a view of it, below.
CREATE TABLE [dbo].[LANNETRA_ProKind] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [KindName] nvarchar(50) NULL,
    [OrderId] int NOT NULL DEFAULT (0),
    [DefaultInfo] ntext NULL,
    [BrandId] nvarchar(500) NULL
)
GO
-- TypeId is the product type (LANNETRA_ProKind.Id).
CREATE TABLE [dbo].[SSF_Standard] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TypeId] int NOT NULL DEFAULT (0),
    [StandardName] nvarchar(50) NULL,
    [OrderId] int NOT NULL DEFAULT (0),
    [DisPlayMethod] int NOT NULL DEFAULT (0)
)
GO
-- StandardValueId is named in two DELETE statements of SSF_StandardValueService.
CREATE TABLE [dbo].[SSF_StandardValue] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StandardId] int NOT NULL DEFAULT (0),
    [StandardValue] nvarchar(50) NULL,
    [OrderId] int NOT NULL DEFAULT (0),
    [ImgUrl] nvarchar(200) NULL,
    [StandardValueId] int NOT NULL DEFAULT (0)
)
GO
-- StandardValueId is a comma-separated list of SSF_StandardValue ids (one per standard).
CREATE TABLE [dbo].[SSF_ProStandardValue] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProId] int NOT NULL DEFAULT (0),
    [StandardValueId] nvarchar(200) NULL,
    [Stock] int NOT NULL DEFAULT (0),
    [SNember] nvarchar(50) NULL,
    [BPrice] decimal(18,2) NOT NULL DEFAULT (0),
    [SPrice] decimal(18,2) NOT NULL DEFAULT (0),
    [OWeight] decimal(18,2) NOT NULL DEFAULT (0),
    [MPList] nvarchar(1000) NULL
)
GO
CREATE TABLE [dbo].[SSF_Stocks] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProNumber] nvarchar(50) NULL,
    [ProName] nvarchar(200) NULL,
    [Num] int NOT NULL DEFAULT (0),
    [AdminId] nvarchar(50) NULL,
    [AddDate] datetime NOT NULL DEFAULT (getdate()),
    [ShuoMing] nvarchar(500) NULL,
    [Type] int NOT NULL DEFAULT (0)
)
GO
CREATE TABLE [dbo].[SSF_Attribute] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TypeId] int NOT NULL DEFAULT (0),
    [AttributeName] nvarchar(50) NULL,
    [OrderId] int NOT NULL DEFAULT (0),
    [IsMoreChios] int NOT NULL DEFAULT (0)
)
GO
CREATE TABLE [dbo].[SSF_AttributeValue] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AttributeId] int NOT NULL DEFAULT (0),
    [AttributeValue] nvarchar(100) NULL
)
GO
-- AttributeValueId is text: the code wraps it in commas (','+AttributeValueId+',').
CREATE TABLE [dbo].[SSF_ProAttributeValue] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProId] int NOT NULL DEFAULT (0),
    [AttributeValueId] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[SSF_DetailPara] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TypeId] int NOT NULL DEFAULT (0),
    [ProDetailParaName] nvarchar(100) NULL,
    [OrderId] int NOT NULL DEFAULT (0)
)
GO
CREATE TABLE [dbo].[SSF_ProDetailParaValue] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProId] int NOT NULL DEFAULT (0),
    [ProDetailParaId] int NOT NULL DEFAULT (0),
    [ProDetailParaValue] nvarchar(1000) NOT NULL DEFAULT ('')
)
GO
-- ActivityRule: kind of offer (2 discount, 3 amount off, 5 free postage); Condition its figure; it applies to orders
-- above AppointMoney while Issue = 1.
CREATE TABLE [dbo].[SSF_Activity] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ActivityRule] int NOT NULL DEFAULT (0),
    [ActivityName] nvarchar(100) NULL,
    [Issue] int NOT NULL DEFAULT (0),
    [BegDate] datetime NOT NULL DEFAULT (getdate()),
    [EndDate] datetime NOT NULL DEFAULT (getdate()),
    [ActivityDes] ntext NULL,
    [AppointMoney] decimal(18,2) NOT NULL DEFAULT (0),
    [Condition] nvarchar(500) NULL,
    [AddDate] datetime NOT NULL DEFAULT (getdate()),
    [ActPic] nvarchar(200) NULL
)
GO
-- Seckill. CycleType 1 days, 2 hours, else minutes; the sale ends Cycle of them after BegDate. CxBegDate and CxPrice
-- are read only by the back office's list row (LogicCombinationBase.templateCxDate); the DAL writes BegDate and Price.
CREATE TABLE [dbo].[SSF_TimeToBuy] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProId] int NOT NULL DEFAULT (0),
    [BuyTitle] nvarchar(200) NULL,
    [BegDate] datetime NOT NULL DEFAULT (getdate()),
    [Cycle] int NOT NULL DEFAULT (0),
    [CycleType] int NOT NULL DEFAULT (0),
    [IsRepeat] int NOT NULL DEFAULT (0),
    [Price] decimal(18,2) NOT NULL DEFAULT (0),
    [Target] nvarchar(200) NULL,
    [BuyCount] int NOT NULL DEFAULT (0),
    [MaxCount] int NOT NULL DEFAULT (0),
    [State] int NOT NULL DEFAULT (0),
    [Describe] nvarchar(4000) NULL,
    [AddDate] datetime NOT NULL DEFAULT (getdate()),
    [CxBegDate] datetime NULL,
    [CxPrice] decimal(18,2) NOT NULL DEFAULT (0)
)
GO
CREATE TABLE [dbo].[SSF_GroupBuy] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProId] int NOT NULL DEFAULT (0),
    [BegDate] datetime NOT NULL DEFAULT (getdate()),
    [EndDate] datetime NOT NULL DEFAULT (getdate()),
    [Discount] decimal(18,2) NOT NULL DEFAULT (0),
    [State] int NOT NULL DEFAULT (0),
    [BuyCount] int NOT NULL DEFAULT (0),
    [MaxCount] int NOT NULL DEFAULT (0),
    [Description] ntext NULL,
    [GBTitle] nvarchar(200) NULL,
    [IsMemBuy] int NOT NULL DEFAULT (0),
    [Cycle] int NOT NULL DEFAULT (0),
    [CycleType] int NOT NULL DEFAULT (0),
    [IsRepeat] int NOT NULL DEFAULT (0)
)
GO
CREATE TABLE [dbo].[SSF_Coupon] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CouponName] nvarchar(100) NULL,
    [CouPic] nvarchar(200) NULL,
    [CouMode] int NOT NULL DEFAULT (0),
    [CouType] int NOT NULL DEFAULT (0),
    [BegDate] datetime NOT NULL DEFAULT (getdate()),
    [EndDate] datetime NOT NULL DEFAULT (getdate()),
    [IsRepeatUse] int NOT NULL DEFAULT (0),
    [CouponCount] int NOT NULL DEFAULT (0),
    [LowestMoney] decimal(18,2) NOT NULL DEFAULT (0),
    [ReplaceMoney] decimal(18,2) NOT NULL DEFAULT (0),
    [AddDate] datetime NOT NULL DEFAULT (getdate())
)
GO
CREATE TABLE [dbo].[SSF_CouponList] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CouponId] int NOT NULL DEFAULT (0),
    [Account] nvarchar(50) NULL,
    [Password] nvarchar(50) NULL,
    [IsUse] int NOT NULL DEFAULT (0),
    [IsOut] int NOT NULL DEFAULT (0),
    [OutMode] int NOT NULL DEFAULT (0),
    [OutDJ] nvarchar(500) NULL
)
GO
CREATE TABLE [dbo].[SSF_Brand] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BrandName] nvarchar(100) NULL,
    [OrderId] int NOT NULL DEFAULT (0),
    [Introduction] ntext NULL,
    [Logo] nvarchar(200) NULL,
    [Keyword] nvarchar(200) NULL,
    [Description] nvarchar(500) NULL,
    [AreaId] int NOT NULL DEFAULT (0),
    [KindId] int NOT NULL DEFAULT (0),
    [SelfDefKind] int NOT NULL DEFAULT (0),
    [Trait] nvarchar(500) NULL,
    [FY_Big] nvarchar(200) NULL
)
GO
-- Begl is the parent class id (0 = top level). ProClassView is this table under another name (the code inserts into it).
CREATE TABLE [dbo].[SSF_ProClass] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ClassName] nvarchar(100) NOT NULL DEFAULT (''),
    [Begl] int NOT NULL DEFAULT (0),
    [KindId] int NOT NULL DEFAULT (0),
    [OrderId] int NOT NULL DEFAULT (0),
    [Keyword] nvarchar(200) NULL,
    [Description] nvarchar(500) NULL,
    [Trait] nvarchar(500) NULL,
    [FY_Big] nvarchar(200) NULL,
    [FY_Small] nvarchar(200) NULL,
    [HT_Long] nvarchar(200) NULL,
    [HT_Short] nvarchar(200) NULL,
    [QC] nvarchar(200) NULL,
    [ZT] nvarchar(200) NULL,
    [SHT_LongType] int NOT NULL DEFAULT (0),
    [SHT_LongId] int NOT NULL DEFAULT (0),
    [SHT_LongLink] nvarchar(200) NULL,
    [SHT_LongLinkPic] nvarchar(200) NULL,
    [SHT_ShortType] int NOT NULL DEFAULT (0),
    [SHT_ShortId] int NOT NULL DEFAULT (0),
    [SHT_ShortLink] nvarchar(200) NULL,
    [SHT_ShortLinkPic] nvarchar(200) NULL,
    [SZTType] int NOT NULL DEFAULT (0),
    [SZTId] int NOT NULL DEFAULT (0),
    [SZTLink] nvarchar(200) NULL,
    [SZTLinkPic] nvarchar(200) NULL,
    [Show] int NOT NULL DEFAULT (0),
    [OnelineNum] int NOT NULL DEFAULT (0),
    [IsEnableOther] int NOT NULL DEFAULT (0),
    [IsEnableBrand] int NOT NULL DEFAULT (0),
    [IsEnablePriceBand] int NOT NULL DEFAULT (0),
    [ShowType] int NOT NULL DEFAULT (0),
    [SWidth] int NOT NULL DEFAULT (0),
    [SHeight] int NOT NULL DEFAULT (0),
    [BWidth] int NOT NULL DEFAULT (0),
    [BHeight] int NOT NULL DEFAULT (0),
    [PCount] int NOT NULL DEFAULT (0)
)
GO
-- Price band boundaries of a class (SSF_ProClass.Id): the class page lists "below the first", each band between
-- two boundaries, and "above the last", in ascending PriceBand order.
CREATE TABLE [dbo].[SSF_PriceBand] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ClassId] int NOT NULL DEFAULT (0),
    [PriceBand] int NOT NULL DEFAULT (0)
)
GO
-- Stocks is read as long. OtherClassId/Oc hold extra class ids as text; DPNumber/DPPrice the bundle (搭配) numbers and prices.
-- HT_Long holds the product type (LANNETRA_ProKind.Id). SellNumF/SeeNumF are the shown (adjustable) sell and view counts.
-- MemberPriceOrDiscount: 0 member level discount, 1 per-product discount, else per-product member price (SSF_ProPriceForMemberLevel).
CREATE TABLE [dbo].[SSF_Product] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProName] nvarchar(200) NOT NULL DEFAULT (''),
    [Number] nvarchar(50) NOT NULL DEFAULT (''),
    [OrderId] int NOT NULL DEFAULT (0),
    [MainPrice] decimal(18,2) NOT NULL DEFAULT (0),
    [MartPrice] decimal(18,2) NOT NULL DEFAULT (0),
    [ProContent] ntext NULL,
    [ProSContent] nvarchar(4000) NULL,
    [ProKg] decimal(18,2) NOT NULL DEFAULT (0),
    [ProDW] nvarchar(20) NULL,
    [Stocks] bigint NOT NULL DEFAULT (0),
    [MinStocks] int NOT NULL DEFAULT (0),
    [OnRack] int NOT NULL DEFAULT (0),
    [SellNum] int NOT NULL DEFAULT (0),
    [SeeNum] int NOT NULL DEFAULT (0),
    [SellNumF] int NOT NULL DEFAULT (0),
    [SeeNumF] int NOT NULL DEFAULT (0),
    [AddDate] datetime NOT NULL DEFAULT (getdate()),
    [ClassId] int NOT NULL DEFAULT (0),
    [ClassKeyword] nvarchar(200) NULL,
    [OtherClassId] nvarchar(200) NULL,
    [SmallPic] nvarchar(200) NULL,
    [BigPic] nvarchar(200) NULL,
    [BrandId] int NOT NULL DEFAULT (0),
    [BrandKeyword] nvarchar(200) NULL,
    [ToHotX] int NOT NULL DEFAULT (0),
    [ToGood] int NOT NULL DEFAULT (0),
    [ToNew] int NOT NULL DEFAULT (0),
    [ToHotP] int NOT NULL DEFAULT (0),
    [JFOK] int NOT NULL DEFAULT (0),
    [JFNum] int NOT NULL DEFAULT (0),
    [Keyword] nvarchar(200) NULL,
    [Description] nvarchar(500) NULL,
    [Trait] nvarchar(500) NULL,
    [FY_Big] nvarchar(200) NULL,
    [FY_Small] nvarchar(200) NULL,
    [HT_Long] nvarchar(200) NULL,
    [TagId] nvarchar(200) NULL,
    [QC] nvarchar(200) NULL,
    [ZT] nvarchar(200) NULL,
    [ProStandardValue] nvarchar(500) NULL,
    [DPNumber] nvarchar(500) NOT NULL DEFAULT (''),
    [DPPrice] nvarchar(500) NOT NULL DEFAULT (''),
    [Oc] nvarchar(200) NOT NULL DEFAULT (''),
    [Ocl] nvarchar(200) NOT NULL DEFAULT (''),
    [MutualityPro] nvarchar(500) NULL,
    [MemberPriceOrDiscount] int NOT NULL DEFAULT (0),
    [IsSetStocks] int NOT NULL DEFAULT (0),
    [SearchKey] nvarchar(500) NULL
)
GO
-- OderFormId is '0' while the line is still in the cart.
CREATE TABLE [dbo].[SSF_ShopCart] (
    [Id] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [OderFormId] nvarchar(50) NOT NULL DEFAULT ('0'),
    [IsGift] int NOT NULL DEFAULT (0),
    [State] int NOT NULL DEFAULT (0),
    [UserId] nvarchar(50) NOT NULL DEFAULT (''),
    [ProNumber] nvarchar(50) NOT NULL DEFAULT (''),
    [ProCount] int NOT NULL DEFAULT (0),
    [UnitPrice] decimal(18,2) NOT NULL DEFAULT (0),
    [TotalPrice] decimal(18,2) NOT NULL DEFAULT (0),
    [UnitWeight] decimal(18,2) NOT NULL DEFAULT (0),
    [TotalWeight] decimal(18,2) NOT NULL DEFAULT (0),
    [AddDate] datetime NOT NULL DEFAULT (getdate()),
    [AddIp] nvarchar(50) NULL,
    [ProStandardValue] nvarchar(200) NOT NULL DEFAULT (''),
    [JF] int NOT NULL DEFAULT (0)
)
GO
-- ProGroupBuySecKillState: 0 ordinary, 1 group buy, 2 seckill. ZFState/FHState/EndState: paid, shipped, finished.
CREATE TABLE [dbo].[SSF_OrderForm] (
    [Id] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FormId] nvarchar(50) NOT NULL DEFAULT (''),
    [State] int NOT NULL DEFAULT (0),
    [UserId] nvarchar(50) NOT NULL DEFAULT (''),
    [PayType] int NOT NULL DEFAULT (0),
    [PostType] int NOT NULL DEFAULT (0),
    [ProPrice] decimal(18,2) NOT NULL DEFAULT (0),
    [PostPrice] decimal(18,2) NOT NULL DEFAULT (0),
    [Price] decimal(18,2) NOT NULL DEFAULT (0),
    [GatherName] nvarchar(50) NOT NULL DEFAULT (''),
    [Telphone] nvarchar(50) NOT NULL DEFAULT (''),
    [Mobile] nvarchar(50) NOT NULL DEFAULT (''),
    [Email] nvarchar(100) NOT NULL DEFAULT (''),
    [Address] nvarchar(200) NOT NULL DEFAULT (''),
    [PostCode] nvarchar(20) NOT NULL DEFAULT (''),
    [Introduction] nvarchar(1000) NOT NULL DEFAULT (''),
    [AddDate] datetime NOT NULL DEFAULT (getdate()),
    [Junk] int NOT NULL DEFAULT (0),
    [DeliveryCom] nvarchar(100) NOT NULL DEFAULT (''),
    [DeliveryNum] nvarchar(100) NOT NULL DEFAULT (''),
    [DeliveryPrice] decimal(18,2) NOT NULL DEFAULT (0),
    [PostTime] datetime NOT NULL DEFAULT (getdate()),
    [Manager] nvarchar(50) NOT NULL DEFAULT (''),
    [UsIntroduction] nvarchar(1000) NOT NULL DEFAULT (''),
    [CompanyId] int NOT NULL DEFAULT (0),
    [Ip] nvarchar(50) NOT NULL DEFAULT (''),
    [IsUseInvoice] int NOT NULL DEFAULT (0),
    [InvoicesRise] nvarchar(200) NOT NULL DEFAULT (''),
    [ImpostMoney] decimal(18,2) NOT NULL DEFAULT (0),
    [ProGroupBuySecKillState] int NOT NULL DEFAULT (0),
    [ZFState] int NOT NULL DEFAULT (0),
    [FHState] int NOT NULL DEFAULT (0),
    [EndState] int NOT NULL DEFAULT (0),
    [YHMoney] decimal(18,2) NOT NULL DEFAULT (0),
    [YHType] nvarchar(200) NOT NULL DEFAULT (''),
    [JMoney] decimal(18,2) NOT NULL DEFAULT (0),
    [ProvinsId] nvarchar(20) NOT NULL DEFAULT (''),
    [CityId] nvarchar(20) NOT NULL DEFAULT (''),
    [AreaId] nvarchar(20) NOT NULL DEFAULT (''),
    [ReTime] int NOT NULL DEFAULT (0)
)
GO
-- Product reviews, written by the typed DAL as LANNETRA_ProReview; SSF_ProReview (review pages, the back office's generic list code) is a view of it, below.
CREATE TABLE [dbo].[LANNETRA_ProReview] (
    [Id] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProNumber] nvarchar(50) NULL,
    [UserId] nvarchar(50) NULL,
    [Subject] nvarchar(200) NULL,
    [ReviewContent] ntext NULL,
    [Verify] int NOT NULL DEFAULT (0),
    [ReviewDate] datetime NOT NULL DEFAULT (getdate()),
    [ReplayCount] bigint NOT NULL DEFAULT (0),
    [RecommendCount] bigint NOT NULL DEFAULT (0),
    [Mark] int NOT NULL DEFAULT (0),
    [ReviewIp] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[SSF_ProReviewReplay] (
    [Id] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserId] nvarchar(50) NULL,
    [ReviewId] int NOT NULL DEFAULT (0),
    [Content] ntext NULL,
    [ReplayDate] datetime NOT NULL DEFAULT (getdate()),
    [Verify] int NOT NULL DEFAULT (0),
    [ReplayIp] nvarchar(50) NULL
)
GO
CREATE TABLE [dbo].[SSF_Consultation] (
    [Id] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserId] nvarchar(50) NULL,
    [ProNumber] nvarchar(50) NULL,
    [Verify] int NOT NULL DEFAULT (0),
    [Content] ntext NULL,
    [ConsultationIp] nvarchar(50) NULL,
    [ConsultationDate] datetime NOT NULL DEFAULT (getdate()),
    [Replay] int NOT NULL DEFAULT (0),
    [ReplayConTent] ntext NULL,
    [ReplayPleased] int NOT NULL DEFAULT (0),
    [ReplayNoPleased] int NOT NULL DEFAULT (0),
    [ReplayDate] datetime NULL
)
GO

-- The class list under another name; the code also inserts, updates and deletes through it, so it stays a plain view of one table.
CREATE VIEW [dbo].[ProClassView] AS
SELECT
    [Id], [ClassName], [Begl], [KindId], [OrderId], [Keyword], [Description], [Trait],
    [FY_Big], [FY_Small], [HT_Long], [HT_Short], [QC], [ZT], [SHT_LongType], [SHT_LongId],
    [SHT_LongLink], [SHT_LongLinkPic], [SHT_ShortType], [SHT_ShortId], [SHT_ShortLink], [SHT_ShortLinkPic], [SZTType], [SZTId],
    [SZTLink], [SZTLinkPic], [Show], [OnelineNum], [IsEnableOther], [IsEnableBrand], [IsEnablePriceBand], [ShowType],
    [SWidth], [SHeight], [BWidth], [BHeight], [PCount]
FROM [dbo].[SSF_ProClass]
GO
-- Products with their seckill (SSF_TimeToBuy) price and times as IsCx/CxPrice/CxBegDate/CxEndDate/CxDes.
-- The back office updates (OnRack, DPNumber, DPPrice) and deletes products through this view, so SSF_Product is the only
-- table in its FROM clause and the seckill columns are subqueries.
CREATE VIEW [dbo].[ProductView] AS
SELECT
    p.[Id], p.[ProName], p.[Number], p.[OrderId], p.[MainPrice], p.[MartPrice], p.[ProContent],
    p.[ProSContent], p.[ProKg], p.[ProDW], p.[Stocks], p.[MinStocks], p.[OnRack], p.[SellNum],
    p.[SeeNum], p.[SellNumF], p.[SeeNumF], p.[AddDate], p.[ClassId], p.[ClassKeyword], p.[OtherClassId],
    p.[SmallPic], p.[BigPic], p.[BrandId], p.[BrandKeyword], p.[ToHotX], p.[ToGood], p.[ToNew],
    p.[ToHotP], p.[JFOK], p.[JFNum], p.[Keyword], p.[Description], p.[Trait], p.[FY_Big],
    p.[FY_Small], p.[HT_Long], p.[TagId], p.[QC], p.[ZT], p.[ProStandardValue], p.[DPNumber],
    p.[DPPrice], p.[Oc], p.[Ocl], p.[MutualityPro], p.[MemberPriceOrDiscount], p.[IsSetStocks], p.[SearchKey],
    CASE WHEN EXISTS (SELECT 1 FROM [dbo].[SSF_TimeToBuy] AS t WHERE t.[ProId] = p.[Id]) THEN 1 ELSE 0 END AS [IsCx],
    (SELECT MAX(t.[Price]) FROM [dbo].[SSF_TimeToBuy] AS t WHERE t.[ProId] = p.[Id]) AS [CxPrice],
    (SELECT MAX(t.[BegDate]) FROM [dbo].[SSF_TimeToBuy] AS t WHERE t.[ProId] = p.[Id]) AS [CxBegDate],
    (SELECT MAX(CASE t.[CycleType] WHEN 1 THEN DATEADD(day, t.[Cycle], t.[BegDate]) WHEN 2 THEN DATEADD(hour, t.[Cycle], t.[BegDate])
        ELSE DATEADD(minute, t.[Cycle], t.[BegDate]) END) FROM [dbo].[SSF_TimeToBuy] AS t WHERE t.[ProId] = p.[Id]) AS [CxEndDate],
    (SELECT MAX(t.[Describe]) FROM [dbo].[SSF_TimeToBuy] AS t WHERE t.[ProId] = p.[Id]) AS [CxDes]
FROM [dbo].[SSF_Product] AS p
GO
-- The product types under the name the back office's generic code and SSF_StandardService use.
CREATE VIEW [dbo].[SSF_ProKind] AS
SELECT [Id], [KindName], [OrderId], [DefaultInfo], [BrandId]
FROM [dbo].[LANNETRA_ProKind]
GO
-- The product reviews under the name the review pages and the back office's generic code use.
CREATE VIEW [dbo].[SSF_ProReview] AS
SELECT
    [Id], [ProNumber], [UserId], [Subject], [ReviewContent], [Verify], [ReviewDate], [ReplayCount],
    [RecommendCount], [Mark], [ReviewIp]
FROM [dbo].[LANNETRA_ProReview]
GO

-- Site settings, templates, back-office menu and administrators, members and their records,
-- regions, content (news, help, notices, messages), links, navigation, ads and other settings.

-- Site settings. Read and written through the view ConfigView (SSF_ConfigService); the row with
-- Id 1 is the site's. Model is the Id of the SSF_ModelType row of the template set in use.
CREATE TABLE [dbo].[SSF_Config] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AllTitle] nvarchar(200) NULL,
    [Domain] nvarchar(200) NULL,
    [LOGO] nvarchar(500) NULL,
    [Trait] nvarchar(500) NULL,
    [Keyword] nvarchar(500) NULL,
    [Describe] nvarchar(1000) NULL,
    [MainPhone] nvarchar(100) NULL,
    [MainEmail] nvarchar(200) NULL,
    [BqBa] ntext NULL,
    [IsHtml] int NOT NULL DEFAULT (0),
    [Pic] int NOT NULL DEFAULT (0),
    [Model] int NOT NULL DEFAULT (1),
    [SyWz] nvarchar(200) NULL,
    [SyWzSize] int NOT NULL DEFAULT (12),
    [SyWzColor] nvarchar(50) NULL,
    [SyWzFamily] nvarchar(50) NULL,
    [SyPic] nvarchar(500) NULL,
    [SyAddress] int NOT NULL DEFAULT (0),
    [Sy] int NOT NULL DEFAULT (0),
    [SyMo] int NOT NULL DEFAULT (0),
    [IsClose] int NOT NULL DEFAULT (0),
    [NewMemJF] int NOT NULL DEFAULT (0),
    [NewMemJFCount] bigint NOT NULL DEFAULT (0),
    [ShortName] nvarchar(100) NULL,
    [Flowmeter] ntext NULL,
    [UpdatePro] nvarchar(500) NULL,
    [JiaThis] ntext NULL,
    [PCount] int NOT NULL DEFAULT (0),
    [CloseContent] ntext NULL,
    [KdKey] nvarchar(200) NULL
)
GO

-- The code reads, inserts, updates and deletes through this view (a single-table view, so it
-- is updatable on SQL Server).
CREATE VIEW [dbo].[ConfigView] AS
SELECT [Id], [AllTitle], [Domain], [LOGO], [Trait], [Keyword], [Describe], [MainPhone], [MainEmail], [BqBa],
       [IsHtml], [Pic], [Model], [SyWz], [SyWzSize], [SyWzColor], [SyWzFamily], [SyPic], [SyAddress], [Sy],
       [SyMo], [IsClose], [NewMemJF], [NewMemJFCount], [ShortName], [Flowmeter], [UpdatePro], [JiaThis],
       [PCount], [CloseContent], [KdKey]
FROM [dbo].[SSF_Config]
GO

-- Template sets. MUrl is the folder under Web/HTMLModel with a leading slash ('/Default');
-- Mr = 1 marks the default set.
CREATE TABLE [dbo].[SSF_ModelType] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ModelName] nvarchar(100) NULL,
    [Show] int NOT NULL DEFAULT (1),
    [Mr] int NOT NULL DEFAULT (0),
    [MUrl] nvarchar(200) NULL
)
GO

-- Template texts of a set: Begl is the SSF_ModelType Id, Mname the template name.
CREATE TABLE [dbo].[SSF_ModelList] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Show] int NOT NULL DEFAULT (1),
    [Mname] nvarchar(100) NULL,
    [Mtext] ntext NULL,
    [Begl] int NOT NULL DEFAULT (0)
)
GO

-- Back-office menu: TopMenuName (header tab) > LeftTopMenuName (group) > LeftBodyMenuName (page).
-- Show = 1 rows are drawn in the menu; every row counts for rights (SSF_Admin.Limits holds Ids).
CREATE TABLE [dbo].[SSF_Menu] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TopMenuName] nvarchar(50) NULL,
    [LeftTopMenuName] nvarchar(50) NULL,
    [LeftBodyMenuName] nvarchar(50) NULL,
    [LinkUrl] nvarchar(200) NULL,
    [OrderId] int NOT NULL DEFAULT (0),
    [Show] int NOT NULL DEFAULT (1)
)
GO

-- Administrators. Password is the upper-case hex MD5 of the password; JiBie 0 is the
-- administrator level, otherwise a department Id; Limits is a comma list of SSF_Menu Ids.
CREATE TABLE [dbo].[SSF_Admin] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AdminId] nvarchar(50) NULL,
    [Password] nvarchar(100) NULL,
    [TrueName] nvarchar(50) NULL,
    [JiBie] int NOT NULL DEFAULT (0),
    [Limits] nvarchar(4000) NULL,
    [AddDate] datetime NOT NULL DEFAULT (getdate())
)
GO

CREATE TABLE [dbo].[SSF_DepartmentManagement] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DepartmentName] nvarchar(100) NULL,
    [Departmentdescription] nvarchar(500) NULL,
    [DepartmentaddDate] datetime NOT NULL DEFAULT (getdate()),
    [Limits] nvarchar(4000) NULL
)
GO

-- Type 0: administrator log-in, 1: member log-in.
CREATE TABLE [dbo].[SSF_LoginLog] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserId] nvarchar(50) NULL,
    [LoginTime] datetime NOT NULL DEFAULT (getdate()),
    [LiginIp] nvarchar(50) NULL,
    [Type] int NOT NULL DEFAULT (0)
)
GO

-- Members. PassWord is the upper-case hex MD5 of the password. Province/City/Area hold region
-- codes (SSF_Province.Code ...). DJ 0 means the level follows JF; IsActivation '1' = activated.
CREATE TABLE [dbo].[SSF_Member] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserId] nvarchar(50) NULL,
    [PassWord] nvarchar(100) NULL,
    [Email] nvarchar(200) NULL,
    [JF] bigint NOT NULL DEFAULT (0),
    [RegDate] datetime NOT NULL DEFAULT (getdate()),
    [RegIp] nvarchar(50) NULL,
    [TrueName] nvarchar(50) NULL,
    [Phone] nvarchar(50) NULL,
    [Mobile] nvarchar(50) NULL,
    [Province] nvarchar(50) NULL,
    [City] nvarchar(50) NULL,
    [Area] nvarchar(50) NULL,
    [Code] nvarchar(20) NULL,
    [Address] nvarchar(500) NULL,
    [Pass] int NOT NULL DEFAULT (1),
    [MyCount] decimal(18,2) NOT NULL DEFAULT (0),
    [DJ] int NOT NULL DEFAULT (0),
    [Sex] int NOT NULL DEFAULT (0),
    [IDCard] nvarchar(50) NULL,
    [BirthDate] datetime NOT NULL DEFAULT (getdate()),
    [LogonType] int NOT NULL DEFAULT (0),
    [IsActivation] nvarchar(10) NULL,
    [PayCount] int NOT NULL DEFAULT (0),
    [QQFigureUrl] nvarchar(500) NULL,
    [FUrl] nvarchar(200) NULL
)
GO

-- Member levels. Discount is in tenths (10 = full price); IsTS 1 marks a special level given by
-- hand (DJJF 0), otherwise the level applies from DJJF points up.
CREATE TABLE [dbo].[SSF_MemberDJ] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DJName] nvarchar(50) NULL,
    [DJPic] nvarchar(500) NULL,
    [DJOrderId] int NOT NULL DEFAULT (0),
    [DJJF] bigint NOT NULL DEFAULT (0),
    [Discount] decimal(18,2) NOT NULL DEFAULT (10),
    [IsTS] int NOT NULL DEFAULT (0),
    [IsShowLogin] int NOT NULL DEFAULT (0)
)
GO

-- Coupons and gifts a member has taken (ChangeId: coupon/gift Id, ChangeType: kind).
CREATE TABLE [dbo].[SSF_MemberChange] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [MemberId] nvarchar(50) NULL,
    [ChangeId] int NOT NULL DEFAULT (0),
    [ChangeType] int NOT NULL DEFAULT (0),
    [ChangeDate] datetime NOT NULL DEFAULT (getdate())
)
GO

CREATE TABLE [dbo].[SSF_MemUseJf] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserId] nvarchar(50) NULL,
    [UseJf] int NOT NULL DEFAULT (0)
)
GO

-- Points records.
CREATE TABLE [dbo].[SSF_Integral] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserId] nvarchar(50) NULL,
    [Integral] int NOT NULL DEFAULT (0),
    [IsType] int NOT NULL DEFAULT (0),
    [Remark] nvarchar(500) NULL,
    [AddDate] datetime NOT NULL DEFAULT (getdate())
)
GO

-- Withdrawal requests.
CREATE TABLE [dbo].[SSF_Wthdraw] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserId] nvarchar(50) NULL,
    [Money] decimal(18,2) NOT NULL DEFAULT (0),
    [IsVerify] int NOT NULL DEFAULT (0),
    [Requirement] nvarchar(500) NULL,
    [Remark] nvarchar(500) NULL,
    [PayType] int NOT NULL DEFAULT (0),
    [AccountNum] nvarchar(100) NULL,
    [Payee] nvarchar(50) NULL,
    [BankName] nvarchar(100) NULL,
    [AddDate] datetime NOT NULL DEFAULT (getdate())
)
GO

-- Prepaid balance records.
CREATE TABLE [dbo].[SSF_Financing] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserId] nvarchar(50) NULL,
    [Money] decimal(18,2) NOT NULL DEFAULT (0),
    [IsType] int NOT NULL DEFAULT (0),
    [Remark] nvarchar(500) NULL,
    [AddDate] datetime NOT NULL DEFAULT (getdate())
)
GO

-- Referrals: Recommend referred Recommended.
CREATE TABLE [dbo].[SSF_Popularize] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Recommend] nvarchar(50) NULL,
    [Recommended] nvarchar(50) NULL,
    [IsTime] int NOT NULL DEFAULT (0),
    [IsMemDj] int NOT NULL DEFAULT (0),
    [EndTime] datetime NOT NULL DEFAULT (getdate()),
    [MemDj] int NOT NULL DEFAULT (0),
    [IsJf] int NOT NULL DEFAULT (0),
    [Jf] int NOT NULL DEFAULT (0),
    [ReType] int NOT NULL DEFAULT (0),
    [ReDate] datetime NOT NULL DEFAULT (getdate())
)
GO

-- Referral commissions on orders.
CREATE TABLE [dbo].[SSF_TCPopularize] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Recommend] nvarchar(50) NULL,
    [Recommended] nvarchar(50) NULL,
    [OrderFrom] nvarchar(50) NULL,
    [TcPrice] decimal(18,2) NOT NULL DEFAULT (0),
    [BuyDate] datetime NOT NULL DEFAULT (getdate()),
    [IsOrder] int NOT NULL DEFAULT (0)
)
GO

-- Referral settings; the row with Id 1 is read.
CREATE TABLE [dbo].[SSF_SetPopularize] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsTime] int NOT NULL DEFAULT (0),
    [IsMemDj] int NOT NULL DEFAULT (0),
    [EndTime] datetime NOT NULL DEFAULT (getdate()),
    [MemDj] int NOT NULL DEFAULT (0),
    [IsJf] int NOT NULL DEFAULT (0),
    [Jf] int NOT NULL DEFAULT (0),
    [Content] ntext NULL,
    [TiCheng] decimal(18,2) NOT NULL DEFAULT (0)
)
GO

-- Members who joined a group buy.
CREATE TABLE [dbo].[SSF_GroupMember] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [MemId] nvarchar(50) NULL,
    [ProId] int NOT NULL DEFAULT (0),
    [GUnitPrice] decimal(18,2) NOT NULL DEFAULT (0),
    [Gcount] int NOT NULL DEFAULT (0),
    [IsOrder] int NOT NULL DEFAULT (0),
    [AddDate] datetime NOT NULL DEFAULT (getdate())
)
GO

-- Member delivery addresses; ProvinceCode/CityCode/AreaCode are region codes.
CREATE TABLE [dbo].[SSF_ReceiveAddress] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserId] nvarchar(50) NULL,
    [ReceiveName] nvarchar(50) NULL,
    [Address] ntext NULL,
    [Phone] nvarchar(50) NULL,
    [ZipCode] nvarchar(20) NULL,
    [Email] nvarchar(200) NULL,
    [ReDate] datetime NOT NULL DEFAULT (getdate()),
    [ProvinceCode] nvarchar(20) NULL,
    [CityCode] nvarchar(20) NULL,
    [AreaCode] nvarchar(20) NULL
)
GO

-- Regions. Codes are numeric text; SSF_City.ProvinceId holds the province's Code and
-- SSF_Area.CityId the city's Code (the drop-downs bind Code as value).
CREATE TABLE [dbo].[SSF_Province] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(20) NULL,
    [Name] nvarchar(50) NULL
)
GO

CREATE TABLE [dbo].[SSF_City] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(20) NULL,
    [Name] nvarchar(50) NULL,
    [ProvinceId] nvarchar(20) NULL
)
GO

CREATE TABLE [dbo].[SSF_Area] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(20) NULL,
    [Name] nvarchar(50) NULL,
    [CityId] nvarchar(20) NULL
)
GO

CREATE TABLE [dbo].[SSF_NewsType] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TypeName] nvarchar(100) NULL,
    [OrderId] int NOT NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[SSF_News] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ManagerId] nvarchar(50) NULL,
    [Title] nvarchar(200) NULL,
    [TypeId] int NOT NULL DEFAULT (0),
    [Content] ntext NULL,
    [ToTop] int NOT NULL DEFAULT (0),
    [AddDate] datetime NOT NULL DEFAULT (getdate()),
    [Color] nvarchar(50) NULL
)
GO

CREATE TABLE [dbo].[SSF_HelpType] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TypeName] nvarchar(100) NULL,
    [OrderId] int NOT NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[SSF_Help] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Title] nvarchar(200) NULL,
    [HelpContent] ntext NULL,
    [OrderId] int NOT NULL DEFAULT (0),
    [TypeId] int NOT NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[SSF_HelpBottom] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Title] nvarchar(200) NULL,
    [HelpContent] ntext NULL,
    [OrderId] int NOT NULL DEFAULT (0)
)
GO

-- Notices. ShowXz 0: site notice (GgAdd), otherwise a member notice.
CREATE TABLE [dbo].[SSF_Bulletin] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ManageId] nvarchar(50) NULL,
    [Title] nvarchar(200) NULL,
    [Cont] ntext NULL,
    [ToTop] int NOT NULL DEFAULT (0),
    [AddDate] datetime NOT NULL DEFAULT (getdate()),
    [ShowXz] int NOT NULL DEFAULT (0),
    [ToHeader] int NOT NULL DEFAULT (0),
    [ToIndex] int NOT NULL DEFAULT (0),
    [ToUserCenter] int NOT NULL DEFAULT (0),
    [UserDjList] nvarchar(500) NULL,
    [Color] nvarchar(50) NULL
)
GO

-- Guest book messages.
CREATE TABLE [dbo].[SSF_Message] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserName] nvarchar(50) NULL,
    [Subject] nvarchar(200) NULL,
    [Content] ntext NULL,
    [Email] nvarchar(200) NULL,
    [Phone] nvarchar(50) NULL,
    [AddDate] datetime NOT NULL DEFAULT (getdate()),
    [Pass] int NOT NULL DEFAULT (0),
    [Replay] ntext NULL,
    [ReplayDate] datetime NOT NULL DEFAULT (getdate())
)
GO

-- Online service contacts (QQ, MSN, ... numbers).
CREATE TABLE [dbo].[SSF_ConUs] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PhoneNum] nvarchar(100) NULL,
    [Name] nvarchar(50) NULL,
    [OrderId] int NOT NULL DEFAULT (0),
    [Type] int NOT NULL DEFAULT (0),
    [IsUse] int NOT NULL DEFAULT (1),
    [Modle] int NOT NULL DEFAULT (0),
    [ShowProZz] int NOT NULL DEFAULT (0)
)
GO

-- The INSERT names Id, so Id is not an identity column.
CREATE TABLE [dbo].[SSF_ComAbout] (
    [Id] int NOT NULL PRIMARY KEY,
    [Company] nvarchar(200) NULL,
    [AboutUs] ntext NULL
)
GO

CREATE TABLE [dbo].[SSF_FriendLink] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FName] nvarchar(100) NULL,
    [NetAddress] nvarchar(500) NULL,
    [Icon] nvarchar(500) NULL,
    [OrderId] int NOT NULL DEFAULT (0),
    [IsDisplay] int NOT NULL DEFAULT (1)
)
GO

-- Storefront navigation. Rows 1-16 are fixed entries the code reads by Id (IsEdit 0); IsEdit 1:
-- added by hand, 2: a class link (NavigateUrl ends in =<class Id>).
CREATE TABLE [dbo].[SSF_NavigateBar] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [NavigateName] nvarchar(100) NULL,
    [NavigateUrl] nvarchar(500) NULL,
    [OrderId] int NOT NULL DEFAULT (0),
    [IsShow] int NOT NULL DEFAULT (1),
    [IsEdit] int NOT NULL DEFAULT (1)
)
GO

-- Side ad of a product class.
CREATE TABLE [dbo].[SSF_SideAd] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ClassId] int NOT NULL DEFAULT (0),
    [AdPic] nvarchar(500) NULL,
    [AdText] nvarchar(500) NULL,
    [AdLinkUrl] nvarchar(500) NULL
)
GO

-- Home page slides. The INSERT names Id, so Id is not an identity column.
CREATE TABLE [dbo].[SSF_DefaultFlash] (
    [Id] int NOT NULL PRIMARY KEY,
    [Type] int NOT NULL DEFAULT (0),
    [TypeId] int NOT NULL DEFAULT (0),
    [OutLink] nvarchar(500) NULL,
    [OutLinkBigPic] nvarchar(500) NULL,
    [OutLinkSmallPic] nvarchar(500) NULL,
    [Title] nvarchar(200) NULL,
    [ShuoMing] nvarchar(500) NULL
)
GO

CREATE TABLE [dbo].[SSF_SearchKey] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SearchKey] nvarchar(100) NULL,
    [OrderId] int NOT NULL DEFAULT (0),
    [SearchCount] int NOT NULL DEFAULT (0)
)
GO

-- Text-message templates, one column per message kind, in the row with Id 1; IDCode/PenCode
-- are the SMS account's id and password (SSF_ShortMessageService.getIdCodePenCode).
CREATE TABLE [dbo].[SSF_ShortMessage] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Reg] nvarchar(500) NULL,
    [Login] nvarchar(500) NULL,
    [PasswordReturn] nvarchar(500) NULL,
    [PasswordChange] nvarchar(500) NULL,
    [OrderUnOperator] nvarchar(500) NULL,
    [OrderWaitePayDollor] nvarchar(500) NULL,
    [OrderWaiteFH] nvarchar(500) NULL,
    [OrderWaiteComplate] nvarchar(500) NULL,
    [ReturnOrder] nvarchar(500) NULL,
    [OrderComplate] nvarchar(500) NULL,
    [OrderDisuse] nvarchar(500) NULL,
    [IDCode] nvarchar(100) NULL,
    [PenCode] nvarchar(100) NULL
)
GO

-- Sent text messages.
CREATE TABLE [dbo].[SSF_ShortMessageThink] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [MemberUid] nvarchar(50) NULL,
    [StarTime] datetime NOT NULL DEFAULT (getdate()),
    [ShortContent] nvarchar(1000) NULL,
    [SetState] nvarchar(100) NULL
)
GO

-- Currencies offered; CrrcyId is an SSF_Crrcy Id.
CREATE TABLE [dbo].[SSF_CrrcyManage] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CrrcyName] nvarchar(50) NULL,
    [CrrcyId] int NOT NULL DEFAULT (0),
    [CrrcySign] nvarchar(20) NULL,
    [ExchangeRate] decimal(18,4) NOT NULL DEFAULT (1),
    [IsDefault] int NOT NULL DEFAULT (0)
)
GO

CREATE TABLE [dbo].[SSF_Crrcy] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CrrcyName] nvarchar(50) NULL,
    [CrrcyNum] nvarchar(20) NULL
)
GO

-- Price display switches; the row with Id 1 is read.
CREATE TABLE [dbo].[SSF_ShowPriceType] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsShowMarketPriceOfList] int NOT NULL DEFAULT (1),
    [IsShowMainPriceOfList] int NOT NULL DEFAULT (1),
    [IsShowMembersPriceOfList] int NOT NULL DEFAULT (1),
    [IsShowMarketPriceOfDetail] int NOT NULL DEFAULT (1),
    [IsShowMainPriceOfDetail] int NOT NULL DEFAULT (1),
    [IsShowMembersPriceOfDetail] int NOT NULL DEFAULT (1)
)
GO

-- Shop settings; the row with Id 1 is read.
CREATE TABLE [dbo].[SSF_Set] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PStocks] bigint NOT NULL DEFAULT (0),
    [PMinStocks] int NOT NULL DEFAULT (0),
    [PProKg] decimal(18,2) NOT NULL DEFAULT (0),
    [PSellNum] int NOT NULL DEFAULT (0),
    [PSeeNum] int NOT NULL DEFAULT (0),
    [PToHotX] int NOT NULL DEFAULT (0),
    [PToGood] int NOT NULL DEFAULT (0),
    [PToNew] int NOT NULL DEFAULT (0),
    [PToHotP] int NOT NULL DEFAULT (0),
    [PJFType] int NOT NULL DEFAULT (0),
    [PJFNum] int NOT NULL DEFAULT (0),
    [SWidth] int NOT NULL DEFAULT (0),
    [SHeight] int NOT NULL DEFAULT (0),
    [BWidth] int NOT NULL DEFAULT (0),
    [BHeight] int NOT NULL DEFAULT (0),
    [TWidth] int NOT NULL DEFAULT (0),
    [THeight] int NOT NULL DEFAULT (0),
    [IsRegStocks] int NOT NULL DEFAULT (0),
    [RegStocks] int NOT NULL DEFAULT (0),
    [IsLogStocks] int NOT NULL DEFAULT (0),
    [LogStocks] int NOT NULL DEFAULT (0),
    [IsOrderStocks] int NOT NULL DEFAULT (0),
    [Proportion] decimal(18,2) NOT NULL DEFAULT (0),
    [FriendLinkShowType] int NOT NULL DEFAULT (0),
    [DefaultStock] bigint NOT NULL DEFAULT (0),
    [IsUseQQ] int NOT NULL DEFAULT (0),
    [QQModle] int NOT NULL DEFAULT (0),
    [RegAgreement] ntext NULL,
    [IsUserBuy] int NOT NULL DEFAULT (0),
    [InvoiceImpost] decimal(18,2) NOT NULL DEFAULT (0),
    [IsUseEmail] int NOT NULL DEFAULT (0),
    [IsTrustLogon] int NOT NULL DEFAULT (0),
    [IsWightType] nvarchar(20) NULL,
    [IsInvoice] int NOT NULL DEFAULT (0),
    [IsTrueSN] int NOT NULL DEFAULT (0),
    [IsTrueSl] int NOT NULL DEFAULT (0),
    [Contrast] int NOT NULL DEFAULT (0)
)
GO

-- Register form fields, read in Id order as a list: 1 user id, 2 password, 3 confirm, 4 e-mail,
-- 5 check code, 6 true name, 7 sex, 8 ID card, 9 phone, 10 mobile, 11 region, 12 address,
-- 13 zip code, 14 birth date, 15 referrer; 16 is the agreement entry of the settings page.
CREATE TABLE [dbo].[SSF_RegSet] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [RegName] nvarchar(50) NULL,
    [IsShow] int NOT NULL DEFAULT (1),
    [IsBT] int NOT NULL DEFAULT (0),
    [Rules] nvarchar(500) NULL,
    [NoNull] nvarchar(500) NULL,
    [IsExist] nvarchar(500) NULL,
    [Format] nvarchar(500) NULL,
    [Through] nvarchar(500) NULL
)
GO

-- Third-party sign-in settings, read by Id: 1 Taobao, 2 Alipay, 3 QQ, 4 Renren, 5 Sina,
-- 6 Baidu, 7 MSN.
CREATE TABLE [dbo].[SSF_TrustLogon] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TLName] nvarchar(50) NULL,
    [IsUse] int NOT NULL DEFAULT (0),
    [OnLineId] nvarchar(200) NULL,
    [OnLineKey] nvarchar(200) NULL,
    [UserId] nvarchar(200) NULL,
    [OnLineSecret] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[SSF_FC] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FCName] nvarchar(100) NULL,
    [OrderId] int NOT NULL DEFAULT (0)
)
GO

-- Shop mailbox (row Id 1) and mail templates. Email.Send logs in as Email/Password and sends
-- through host "smtp." + the domain of Email.
CREATE TABLE [dbo].[SSF_MailBox] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Email] nvarchar(200) NULL,
    [Password] nvarchar(100) NULL,
    [FromTitle] nvarchar(200) NULL,
    [FromContent] ntext NULL,
    [PwdTitle] nvarchar(200) NULL,
    [PwdContent] ntext NULL,
    [RegTitle] nvarchar(200) NULL,
    [RegContent] ntext NULL,
    [RegJHTitle] nvarchar(200) NULL,
    [RegJHContent] ntext NULL
)
GO
