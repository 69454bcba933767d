-- Seed rows for the catalogue and shopping tables: categories, brands, a product type with a standard (colour),
-- an attribute and a parameter, six products on the rack, payment and delivery settings, a coupon batch, a group buy,
-- a seckill, an activity, a gift for points and the fixed rows the pages read by position or by type.
-- Region codes are those of SSF_Province/SSF_City/SSF_Area row 1 (440000/440300/440305); member level 1 is SSF_MemberDJ 1.

-- Product type 1 (服装) with both brands; class 1 and 4 and product 1 use it.
SET IDENTITY_INSERT [dbo].[LANNETRA_ProKind] ON;
INSERT INTO [dbo].[LANNETRA_ProKind] ([Id], [KindName], [OrderId], [DefaultInfo], [BrandId]) VALUES (1, N'服装', 1, N'', N'1,2');
SET IDENTITY_INSERT [dbo].[LANNETRA_ProKind] OFF;
GO

-- Classes: three top-level ones and 上衣 under 服装. Picture fields hold '0' when unset (the code lists only rows whose
-- picture is not '0'); SZTType 3 with SZTLinkPic '0' is the state the back office sets when it removes a class picture.
SET IDENTITY_INSERT [dbo].[SSF_ProClass] ON;
INSERT INTO [dbo].[SSF_ProClass] ([Id], [ClassName], [Begl], [KindId], [OrderId], [Keyword], [Description], [Trait], [FY_Big], [FY_Small], [HT_Long], [HT_Short], [QC], [ZT], [SHT_LongType], [SHT_LongId], [SHT_LongLink], [SHT_LongLinkPic], [SHT_ShortType], [SHT_ShortId], [SHT_ShortLink], [SHT_ShortLinkPic], [SZTType], [SZTId], [SZTLink], [SZTLinkPic], [Show], [OnelineNum], [IsEnableOther], [IsEnableBrand], [IsEnablePriceBand], [ShowType], [SWidth], [SHeight], [BWidth], [BHeight], [PCount]) VALUES (1, N'服装', 0, 1, 1, N'服装', N'服装', N'', N'0', N'0', N'0', N'0', N'0', N'0', 0, 0, N'', N'0', 0, 0, N'', N'0', 3, 0, N'', N'0', 1, 4, 0, 1, 0, 1, 160, 160, 400, 400, 20);
INSERT INTO [dbo].[SSF_ProClass] ([Id], [ClassName], [Begl], [KindId], [OrderId], [Keyword], [Description], [Trait], [FY_Big], [FY_Small], [HT_Long], [HT_Short], [QC], [ZT], [SHT_LongType], [SHT_LongId], [SHT_LongLink], [SHT_LongLinkPic], [SHT_ShortType], [SHT_ShortId], [SHT_ShortLink], [SHT_ShortLinkPic], [SZTType], [SZTId], [SZTLink], [SZTLinkPic], [Show], [OnelineNum], [IsEnableOther], [IsEnableBrand], [IsEnablePriceBand], [ShowType], [SWidth], [SHeight], [BWidth], [BHeight], [PCount]) VALUES (2, N'家居', 0, 0, 2, N'家居', N'家居', N'', N'0', N'0', N'0', N'0', N'0', N'0', 0, 0, N'', N'0', 0, 0, N'', N'0', 3, 0, N'', N'0', 1, 4, 0, 1, 0, 1, 160, 160, 400, 400, 20);
INSERT INTO [dbo].[SSF_ProClass] ([Id], [ClassName], [Begl], [KindId], [OrderId], [Keyword], [Description], [Trait], [FY_Big], [FY_Small], [HT_Long], [HT_Short], [QC], [ZT], [SHT_LongType], [SHT_LongId], [SHT_LongLink], [SHT_LongLinkPic], [SHT_ShortType], [SHT_ShortId], [SHT_ShortLink], [SHT_ShortLinkPic], [SZTType], [SZTId], [SZTLink], [SZTLinkPic], [Show], [OnelineNum], [IsEnableOther], [IsEnableBrand], [IsEnablePriceBand], [ShowType], [SWidth], [SHeight], [BWidth], [BHeight], [PCount]) VALUES (3, N'数码', 0, 0, 3, N'数码', N'数码', N'', N'0', N'0', N'0', N'0', N'0', N'0', 0, 0, N'', N'0', 0, 0, N'', N'0', 3, 0, N'', N'0', 1, 4, 0, 1, 0, 1, 160, 160, 400, 400, 20);
INSERT INTO [dbo].[SSF_ProClass] ([Id], [ClassName], [Begl], [KindId], [OrderId], [Keyword], [Description], [Trait], [FY_Big], [FY_Small], [HT_Long], [HT_Short], [QC], [ZT], [SHT_LongType], [SHT_LongId], [SHT_LongLink], [SHT_LongLinkPic], [SHT_ShortType], [SHT_ShortId], [SHT_ShortLink], [SHT_ShortLinkPic], [SZTType], [SZTId], [SZTLink], [SZTLinkPic], [Show], [OnelineNum], [IsEnableOther], [IsEnableBrand], [IsEnablePriceBand], [ShowType], [SWidth], [SHeight], [BWidth], [BHeight], [PCount]) VALUES (4, N'上衣', 1, 1, 1, N'上衣', N'上衣', N'', N'0', N'0', N'0', N'0', N'0', N'0', 0, 0, N'', N'0', 0, 0, N'', N'0', 3, 0, N'', N'0', 1, 4, 0, 1, 0, 1, 160, 160, 400, 400, 20);
SET IDENTITY_INSERT [dbo].[SSF_ProClass] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_Brand] ON;
INSERT INTO [dbo].[SSF_Brand] ([Id], [BrandName], [OrderId], [Introduction], [Logo], [Keyword], [Description], [AreaId], [KindId], [SelfDefKind], [Trait], [FY_Big]) VALUES (1, N'优品', 1, N'优品服饰。', N'/UploadFile/brand1.jpg', N'优品', N'优品', 0, 0, 0, N'', N'/UploadFile/brand1.jpg');
INSERT INTO [dbo].[SSF_Brand] ([Id], [BrandName], [OrderId], [Introduction], [Logo], [Keyword], [Description], [AreaId], [KindId], [SelfDefKind], [Trait], [FY_Big]) VALUES (2, N'乐家', 2, N'乐家家居数码。', N'/UploadFile/brand2.jpg', N'乐家', N'乐家', 0, 0, 0, N'', N'/UploadFile/brand2.jpg');
SET IDENTITY_INSERT [dbo].[SSF_Brand] OFF;
GO

-- Six products on the rack. Product 1 has the colour standard with stock per colour, product 2 the group buy,
-- product 3 the seckill, product 4 a member price (MemberPriceOrDiscount 2, see SSF_ProPriceForMemberLevel),
-- product 6 a collocation (product P0004 with it at 49).
SET IDENTITY_INSERT [dbo].[SSF_Product] ON;
INSERT INTO [dbo].[SSF_Product] ([Id], [ProName], [Number], [OrderId], [MainPrice], [MartPrice], [ProContent], [ProSContent], [ProKg], [ProDW], [Stocks], [MinStocks], [OnRack], [SellNum], [SeeNum], [SellNumF], [SeeNumF], [AddDate], [ClassId], [ClassKeyword], [OtherClassId], [SmallPic], [BigPic], [BrandId], [BrandKeyword], [ToHotX], [ToGood], [ToNew], [ToHotP], [JFOK], [JFNum], [Keyword], [Description], [Trait], [FY_Big], [FY_Small], [HT_Long], [TagId], [QC], [ZT], [ProStandardValue], [DPNumber], [DPPrice], [Oc], [Ocl], [MutualityPro], [MemberPriceOrDiscount], [IsSetStocks], [SearchKey]) VALUES (1, N'纯棉T恤', N'P0001', 1, 99.00, 129.00, N'<p>纯棉T恤，品质保证。</p>', N'纯棉T恤', 0.30, N'件', 100, 5, 1, 0, 0, 10, 50, '2026-12-01 10:00:00', 4, N'', N'', N'/UploadFile/pro1.jpg', N'/UploadFile/pro1_big.jpg', 1, N'', 1, 1, 1, 1, 1, 10, N'纯棉T恤', N'纯棉T恤', N'', N'0', N'0', N'1', N'', N'', N'', N'', N'', N'', N'', N'', N'', 0, 0, N'纯棉T恤');
INSERT INTO [dbo].[SSF_Product] ([Id], [ProName], [Number], [OrderId], [MainPrice], [MartPrice], [ProContent], [ProSContent], [ProKg], [ProDW], [Stocks], [MinStocks], [OnRack], [SellNum], [SeeNum], [SellNumF], [SeeNumF], [AddDate], [ClassId], [ClassKeyword], [OtherClassId], [SmallPic], [BigPic], [BrandId], [BrandKeyword], [ToHotX], [ToGood], [ToNew], [ToHotP], [JFOK], [JFNum], [Keyword], [Description], [Trait], [FY_Big], [FY_Small], [HT_Long], [TagId], [QC], [ZT], [ProStandardValue], [DPNumber], [DPPrice], [Oc], [Ocl], [MutualityPro], [MemberPriceOrDiscount], [IsSetStocks], [SearchKey]) VALUES (2, N'直筒牛仔裤', N'P0002', 2, 199.00, 259.00, N'<p>直筒牛仔裤，品质保证。</p>', N'直筒牛仔裤', 0.60, N'条', 50, 5, 1, 0, 0, 20, 100, '2026-12-02 10:00:00', 1, N'', N'', N'/UploadFile/pro2.jpg', N'/UploadFile/pro2_big.jpg', 1, N'', 1, 0, 1, 0, 1, 10, N'直筒牛仔裤', N'直筒牛仔裤', N'', N'0', N'0', N'1', N'', N'', N'', N'', N'', N'', N'', N'', N'', 0, 0, N'直筒牛仔裤');
INSERT INTO [dbo].[SSF_Product] ([Id], [ProName], [Number], [OrderId], [MainPrice], [MartPrice], [ProContent], [ProSContent], [ProKg], [ProDW], [Stocks], [MinStocks], [OnRack], [SellNum], [SeeNum], [SellNumF], [SeeNumF], [AddDate], [ClassId], [ClassKeyword], [OtherClassId], [SmallPic], [BigPic], [BrandId], [BrandKeyword], [ToHotX], [ToGood], [ToNew], [ToHotP], [JFOK], [JFNum], [Keyword], [Description], [Trait], [FY_Big], [FY_Small], [HT_Long], [TagId], [QC], [ZT], [ProStandardValue], [DPNumber], [DPPrice], [Oc], [Ocl], [MutualityPro], [MemberPriceOrDiscount], [IsSetStocks], [SearchKey]) VALUES (3, N'轻便运动鞋', N'P0003', 3, 299.00, 399.00, N'<p>轻便运动鞋，品质保证。</p>', N'轻便运动鞋', 0.80, N'双', 30, 5, 1, 0, 0, 30, 150, '2026-12-03 10:00:00', 1, N'', N'', N'/UploadFile/pro3.jpg', N'/UploadFile/pro3_big.jpg', 1, N'', 0, 1, 0, 1, 1, 10, N'轻便运动鞋', N'轻便运动鞋', N'', N'0', N'0', N'1', N'', N'', N'', N'', N'', N'', N'', N'', N'', 0, 0, N'轻便运动鞋');
INSERT INTO [dbo].[SSF_Product] ([Id], [ProName], [Number], [OrderId], [MainPrice], [MartPrice], [ProContent], [ProSContent], [ProKg], [ProDW], [Stocks], [MinStocks], [OnRack], [SellNum], [SeeNum], [SellNumF], [SeeNumF], [AddDate], [ClassId], [ClassKeyword], [OtherClassId], [SmallPic], [BigPic], [BrandId], [BrandKeyword], [ToHotX], [ToGood], [ToNew], [ToHotP], [JFOK], [JFNum], [Keyword], [Description], [Trait], [FY_Big], [FY_Small], [HT_Long], [TagId], [QC], [ZT], [ProStandardValue], [DPNumber], [DPPrice], [Oc], [Ocl], [MutualityPro], [MemberPriceOrDiscount], [IsSetStocks], [SearchKey]) VALUES (4, N'不锈钢保温杯', N'P0004', 4, 59.00, 79.00, N'<p>不锈钢保温杯，品质保证。</p>', N'不锈钢保温杯', 0.40, N'个', 80, 5, 1, 0, 0, 40, 200, '2026-12-04 10:00:00', 2, N'', N'', N'/UploadFile/pro4.jpg', N'/UploadFile/pro4_big.jpg', 2, N'', 1, 1, 0, 0, 1, 10, N'不锈钢保温杯', N'不锈钢保温杯', N'', N'0', N'0', N'0', N'', N'', N'', N'', N'', N'', N'', N'', N'', 2, 0, N'不锈钢保温杯');
INSERT INTO [dbo].[SSF_Product] ([Id], [ProName], [Number], [OrderId], [MainPrice], [MartPrice], [ProContent], [ProSContent], [ProKg], [ProDW], [Stocks], [MinStocks], [OnRack], [SellNum], [SeeNum], [SellNumF], [SeeNumF], [AddDate], [ClassId], [ClassKeyword], [OtherClassId], [SmallPic], [BigPic], [BrandId], [BrandKeyword], [ToHotX], [ToGood], [ToNew], [ToHotP], [JFOK], [JFNum], [Keyword], [Description], [Trait], [FY_Big], [FY_Small], [HT_Long], [TagId], [QC], [ZT], [ProStandardValue], [DPNumber], [DPPrice], [Oc], [Ocl], [MutualityPro], [MemberPriceOrDiscount], [IsSetStocks], [SearchKey]) VALUES (5, N'蓝牙耳机', N'P0005', 5, 149.00, 199.00, N'<p>蓝牙耳机，品质保证。</p>', N'蓝牙耳机', 0.20, N'副', 60, 5, 1, 0, 0, 50, 250, '2026-12-05 10:00:00', 3, N'', N'', N'/UploadFile/pro5.jpg', N'/UploadFile/pro5_big.jpg', 2, N'', 0, 0, 1, 1, 1, 10, N'蓝牙耳机', N'蓝牙耳机', N'', N'0', N'0', N'0', N'', N'', N'', N'', N'', N'', N'', N'', N'', 0, 0, N'蓝牙耳机');
INSERT INTO [dbo].[SSF_Product] ([Id], [ProName], [Number], [OrderId], [MainPrice], [MartPrice], [ProContent], [ProSContent], [ProKg], [ProDW], [Stocks], [MinStocks], [OnRack], [SellNum], [SeeNum], [SellNumF], [SeeNumF], [AddDate], [ClassId], [ClassKeyword], [OtherClassId], [SmallPic], [BigPic], [BrandId], [BrandKeyword], [ToHotX], [ToGood], [ToNew], [ToHotP], [JFOK], [JFNum], [Keyword], [Description], [Trait], [FY_Big], [FY_Small], [HT_Long], [TagId], [QC], [ZT], [ProStandardValue], [DPNumber], [DPPrice], [Oc], [Ocl], [MutualityPro], [MemberPriceOrDiscount], [IsSetStocks], [SearchKey]) VALUES (6, N'双肩背包', N'P0006', 6, 129.00, 169.00, N'<p>双肩背包，品质保证。</p>', N'双肩背包', 0.90, N'个', 40, 5, 1, 0, 0, 60, 300, '2026-12-06 10:00:00', 2, N'', N'', N'/UploadFile/pro6.jpg', N'/UploadFile/pro6_big.jpg', 2, N'', 1, 0, 0, 0, 1, 10, N'双肩背包', N'双肩背包', N'', N'0', N'0', N'0', N'', N'', N'', N'', N'P0004', N'49', N'', N'', N'', 0, 0, N'双肩背包');
SET IDENTITY_INSERT [dbo].[SSF_Product] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_OtherPic] ON;
INSERT INTO [dbo].[SSF_OtherPic] ([Id], [ProNumber], [Pic], [NormalPic]) VALUES (1, N'P0001', N'/UploadFile/pro1_2.jpg', N'/UploadFile/pro1_2.jpg');
SET IDENTITY_INSERT [dbo].[SSF_OtherPic] OFF;
GO

-- Member prices of level 1 (used by products whose MemberPriceOrDiscount is not 0; Discount is in tenths).
SET IDENTITY_INSERT [dbo].[SSF_ProPriceForMemberLevel] ON;
INSERT INTO [dbo].[SSF_ProPriceForMemberLevel] ([Id], [ProId], [MemberLevelId], [Discount], [MemberPrice]) VALUES (1, 1, 1, 9.50, 94.00);
INSERT INTO [dbo].[SSF_ProPriceForMemberLevel] ([Id], [ProId], [MemberLevelId], [Discount], [MemberPrice]) VALUES (2, 2, 1, 9.50, 189.00);
INSERT INTO [dbo].[SSF_ProPriceForMemberLevel] ([Id], [ProId], [MemberLevelId], [Discount], [MemberPrice]) VALUES (3, 3, 1, 9.50, 284.00);
INSERT INTO [dbo].[SSF_ProPriceForMemberLevel] ([Id], [ProId], [MemberLevelId], [Discount], [MemberPrice]) VALUES (4, 4, 1, 9.00, 53.00);
INSERT INTO [dbo].[SSF_ProPriceForMemberLevel] ([Id], [ProId], [MemberLevelId], [Discount], [MemberPrice]) VALUES (5, 5, 1, 9.50, 141.00);
INSERT INTO [dbo].[SSF_ProPriceForMemberLevel] ([Id], [ProId], [MemberLevelId], [Discount], [MemberPrice]) VALUES (6, 6, 1, 9.50, 122.00);
SET IDENTITY_INSERT [dbo].[SSF_ProPriceForMemberLevel] OFF;
GO

-- Standard 颜色 of type 1 with two values; product 1 sells each colour with its own stock.
SET IDENTITY_INSERT [dbo].[SSF_Standard] ON;
INSERT INTO [dbo].[SSF_Standard] ([Id], [TypeId], [StandardName], [OrderId], [DisPlayMethod]) VALUES (1, 1, N'颜色', 1, 0);
SET IDENTITY_INSERT [dbo].[SSF_Standard] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_StandardValue] ON;
INSERT INTO [dbo].[SSF_StandardValue] ([Id], [StandardId], [StandardValue], [OrderId], [ImgUrl], [StandardValueId]) VALUES (1, 1, N'红色', 1, N'', 0);
INSERT INTO [dbo].[SSF_StandardValue] ([Id], [StandardId], [StandardValue], [OrderId], [ImgUrl], [StandardValueId]) VALUES (2, 1, N'蓝色', 2, N'', 0);
SET IDENTITY_INSERT [dbo].[SSF_StandardValue] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_ProStandardValue] ON;
INSERT INTO [dbo].[SSF_ProStandardValue] ([Id], [ProId], [StandardValueId], [Stock], [SNember], [BPrice], [SPrice], [OWeight], [MPList]) VALUES (1, 1, N'1', 60, N'P0001-R', 99.00, 99.00, 0.30, N'');
INSERT INTO [dbo].[SSF_ProStandardValue] ([Id], [ProId], [StandardValueId], [Stock], [SNember], [BPrice], [SPrice], [OWeight], [MPList]) VALUES (2, 1, N'2', 40, N'P0001-B', 99.00, 99.00, 0.30, N'');
SET IDENTITY_INSERT [dbo].[SSF_ProStandardValue] OFF;
GO

-- Attributes 1-12 (TypeId 0) are the product page's fixed price and display labels, read by position in Id order;
-- OrderId 1 shows the item. Attribute 13 belongs to product type 1.
SET IDENTITY_INSERT [dbo].[SSF_Attribute] ON;
INSERT INTO [dbo].[SSF_Attribute] ([Id], [TypeId], [AttributeName], [OrderId], [IsMoreChios]) VALUES (1, 0, N'商城价', 1, 0);
INSERT INTO [dbo].[SSF_Attribute] ([Id], [TypeId], [AttributeName], [OrderId], [IsMoreChios]) VALUES (2, 0, N'市场价', 1, 0);
INSERT INTO [dbo].[SSF_Attribute] ([Id], [TypeId], [AttributeName], [OrderId], [IsMoreChios]) VALUES (3, 0, N'商品编号', 1, 0);
INSERT INTO [dbo].[SSF_Attribute] ([Id], [TypeId], [AttributeName], [OrderId], [IsMoreChios]) VALUES (4, 0, N'商品品牌', 1, 0);
INSERT INTO [dbo].[SSF_Attribute] ([Id], [TypeId], [AttributeName], [OrderId], [IsMoreChios]) VALUES (5, 0, N'赠送积分', 1, 0);
INSERT INTO [dbo].[SSF_Attribute] ([Id], [TypeId], [AttributeName], [OrderId], [IsMoreChios]) VALUES (6, 0, N'库存', 1, 0);
INSERT INTO [dbo].[SSF_Attribute] ([Id], [TypeId], [AttributeName], [OrderId], [IsMoreChios]) VALUES (7, 0, N'满意度', 1, 0);
INSERT INTO [dbo].[SSF_Attribute] ([Id], [TypeId], [AttributeName], [OrderId], [IsMoreChios]) VALUES (8, 0, N'团购价', 1, 0);
INSERT INTO [dbo].[SSF_Attribute] ([Id], [TypeId], [AttributeName], [OrderId], [IsMoreChios]) VALUES (9, 0, N'秒杀价', 1, 0);
INSERT INTO [dbo].[SSF_Attribute] ([Id], [TypeId], [AttributeName], [OrderId], [IsMoreChios]) VALUES (10, 0, N'商品重量', 1, 0);
INSERT INTO [dbo].[SSF_Attribute] ([Id], [TypeId], [AttributeName], [OrderId], [IsMoreChios]) VALUES (11, 0, N'销量', 1, 0);
INSERT INTO [dbo].[SSF_Attribute] ([Id], [TypeId], [AttributeName], [OrderId], [IsMoreChios]) VALUES (12, 0, N'浏览量', 1, 0);
INSERT INTO [dbo].[SSF_Attribute] ([Id], [TypeId], [AttributeName], [OrderId], [IsMoreChios]) VALUES (13, 1, N'材质', 1, 0);
SET IDENTITY_INSERT [dbo].[SSF_Attribute] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_AttributeValue] ON;
INSERT INTO [dbo].[SSF_AttributeValue] ([Id], [AttributeId], [AttributeValue]) VALUES (1, 13, N'纯棉');
INSERT INTO [dbo].[SSF_AttributeValue] ([Id], [AttributeId], [AttributeValue]) VALUES (2, 13, N'涤纶');
SET IDENTITY_INSERT [dbo].[SSF_AttributeValue] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_ProAttributeValue] ON;
INSERT INTO [dbo].[SSF_ProAttributeValue] ([Id], [ProId], [AttributeValueId]) VALUES (1, 1, N'1');
SET IDENTITY_INSERT [dbo].[SSF_ProAttributeValue] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_DetailPara] ON;
INSERT INTO [dbo].[SSF_DetailPara] ([Id], [TypeId], [ProDetailParaName], [OrderId]) VALUES (1, 1, N'产地', 1);
SET IDENTITY_INSERT [dbo].[SSF_DetailPara] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_ProDetailParaValue] ON;
INSERT INTO [dbo].[SSF_ProDetailParaValue] ([Id], [ProId], [ProDetailParaId], [ProDetailParaValue]) VALUES (1, 1, 1, N'中国');
SET IDENTITY_INSERT [dbo].[SSF_ProDetailParaValue] OFF;
GO

-- Labels of the four product flags (rows 1-4).
SET IDENTITY_INSERT [dbo].[SSF_ProTag] ON;
INSERT INTO [dbo].[SSF_ProTag] ([Id], [TName], [ProId]) VALUES (1, N'热销', N'');
INSERT INTO [dbo].[SSF_ProTag] ([Id], [TName], [ProId]) VALUES (2, N'推荐', N'');
INSERT INTO [dbo].[SSF_ProTag] ([Id], [TName], [ProId]) VALUES (3, N'特价', N'');
INSERT INTO [dbo].[SSF_ProTag] ([Id], [TName], [ProId]) VALUES (4, N'新品', N'');
SET IDENTITY_INSERT [dbo].[SSF_ProTag] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_Unit] ON;
INSERT INTO [dbo].[SSF_Unit] ([Id], [UnitName]) VALUES (1, N'件');
INSERT INTO [dbo].[SSF_Unit] ([Id], [UnitName]) VALUES (2, N'个');
SET IDENTITY_INSERT [dbo].[SSF_Unit] OFF;
GO

-- Group buy on product 2 at 8 tenths of the price, December 2026 to January 2027.
SET IDENTITY_INSERT [dbo].[SSF_GroupBuy] ON;
INSERT INTO [dbo].[SSF_GroupBuy] ([Id], [ProId], [BegDate], [EndDate], [Discount], [State], [BuyCount], [MaxCount], [Description], [GBTitle], [IsMemBuy], [Cycle], [CycleType], [IsRepeat]) VALUES (1, 2, '2026-12-01 00:00:00', '2027-01-31 23:59:59', 8.00, 1, 0, 100, N'牛仔裤限时团购，八折。', N'直筒牛仔裤团购', 0, 0, 1, 0);
SET IDENTITY_INSERT [dbo].[SSF_GroupBuy] OFF;
GO

-- Seckill on product 3 from 2026-12-01 for 31 days (CycleType 1 = days); IsRepeat 1 lists it on the seckill page.
SET IDENTITY_INSERT [dbo].[SSF_TimeToBuy] ON;
INSERT INTO [dbo].[SSF_TimeToBuy] ([Id], [ProId], [BuyTitle], [BegDate], [Cycle], [CycleType], [IsRepeat], [Price], [Target], [BuyCount], [MaxCount], [State], [Describe], [AddDate], [CxBegDate], [CxPrice]) VALUES (1, 3, N'轻便运动鞋限时秒杀', '2026-12-01 00:00:00', 31, 1, 1, 199.00, N'', 0, 100, 1, N'限时秒杀价199元。', '2026-12-01 00:00:00', '2026-12-01 00:00:00', 199.00);
SET IDENTITY_INSERT [dbo].[SSF_TimeToBuy] OFF;
GO

-- Activity: 5 yuan off orders above 100 yuan (rule 3), in force December 2026 to January 2027.
SET IDENTITY_INSERT [dbo].[SSF_Activity] ON;
INSERT INTO [dbo].[SSF_Activity] ([Id], [ActivityRule], [ActivityName], [Issue], [BegDate], [EndDate], [ActivityDes], [AppointMoney], [Condition], [AddDate], [ActPic]) VALUES (1, 3, N'满100元减5元', 1, '2026-12-01 00:00:00', '2027-01-31 23:59:59', N'订单满100元立减5元。', 100.00, N'5', '2026-12-01 00:00:00', N'/UploadFile/activity1.jpg');
SET IDENTITY_INSERT [dbo].[SSF_Activity] OFF;
GO

-- Coupon batch: 10 yuan off orders above 50 yuan (CouMode 1 = cash), with two offline codes (OutMode 2).
SET IDENTITY_INSERT [dbo].[SSF_Coupon] ON;
INSERT INTO [dbo].[SSF_Coupon] ([Id], [CouponName], [CouPic], [CouMode], [CouType], [BegDate], [EndDate], [IsRepeatUse], [CouponCount], [LowestMoney], [ReplaceMoney], [AddDate]) VALUES (1, N'满50减10元优惠券', N'/UploadFile/coupon1.jpg', 1, 1, '2026-12-01 00:00:00', '2027-12-31 23:59:59', 0, 2, 50.00, 10.00, '2026-12-01 00:00:00');
SET IDENTITY_INSERT [dbo].[SSF_Coupon] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_CouponList] ON;
INSERT INTO [dbo].[SSF_CouponList] ([Id], [CouponId], [Account], [Password], [IsUse], [IsOut], [OutMode], [OutDJ]) VALUES (1, 1, N'YHQ0001', N'111111', 0, 1, 2, N'');
INSERT INTO [dbo].[SSF_CouponList] ([Id], [CouponId], [Account], [Password], [IsUse], [IsOut], [OutMode], [OutDJ]) VALUES (2, 1, N'YHQ0002', N'222222', 0, 1, 2, N'');
SET IDENTITY_INSERT [dbo].[SSF_CouponList] OFF;
GO

-- Gift for 100 points, open to every member level (MemDj '0').
SET IDENTITY_INSERT [dbo].[SSF_Gift] ON;
INSERT INTO [dbo].[SSF_Gift] ([Id], [GiftName], [GiftPic], [MartPrice], [NeedJf], [Synopsis], [ChangeNum], [Stocks], [BegDate], [EndDate], [MemDj], [AddDate]) VALUES (1, N'精美水杯', N'/UploadFile/gift1.jpg', 29.00, 100, N'积分兑换精美水杯一个。', 5, 20, '2026-12-01 00:00:00', '2027-12-31 23:59:59', N'0', '2026-12-01 00:00:00');
SET IDENTITY_INSERT [dbo].[SSF_Gift] OFF;
GO

-- Pay types, at the ids the code reads: 1 Alipay (PayEdit panel 1; OrderOk/OrderFormShow read the IfType of row 1:
-- 4 sends to /PayOnline/Alipay/Gateway/alipayto.aspx), 2 Tenpay (PayEdit panel 2; the Tenpay pages look it up by
-- name), 3 99Bill, 4 cash on delivery (OrderList/OrderPublic treat PayType 4 so), 5 bank transfer (PayEdit's bank
-- list), 6 ChinaBank (PayEdit panel 6 and the ChinaBank return page's key; OrderOk reads its IfType for Tenpay:
-- 0 = direct, 1 = tenpay_med), 7 prepayment (MakeSure/OrderFormShow treat PayType 7 so). 99Bill and ChinaBank
-- have no sending page here, so they are not offered (Show 0). The pages match 货到付款/预存款支付 by exact name.
SET IDENTITY_INSERT [dbo].[SSF_PayType] ON;
INSERT INTO [dbo].[SSF_PayType] ([Id], [PayTypeName], [OrderId], [IsOnline], [OnLineId], [OnLineKey], [ShuoMing], [Show], [UserId], [IfType]) VALUES (1, N'支付宝在线支付', 1, 1, N'', N'', N'支付宝在线支付', 1, N'', 4);
INSERT INTO [dbo].[SSF_PayType] ([Id], [PayTypeName], [OrderId], [IsOnline], [OnLineId], [OnLineKey], [ShuoMing], [Show], [UserId], [IfType]) VALUES (2, N'财付通在线支付', 2, 1, N'', N'', N'财付通在线支付', 1, N'', 0);
INSERT INTO [dbo].[SSF_PayType] ([Id], [PayTypeName], [OrderId], [IsOnline], [OnLineId], [OnLineKey], [ShuoMing], [Show], [UserId], [IfType]) VALUES (3, N'快钱在线支付', 3, 1, N'', N'', N'快钱在线支付', 0, N'', 0);
INSERT INTO [dbo].[SSF_PayType] ([Id], [PayTypeName], [OrderId], [IsOnline], [OnLineId], [OnLineKey], [ShuoMing], [Show], [UserId], [IfType]) VALUES (4, N'货到付款', 4, 0, N'', N'', N'送货上门后付款', 1, N'', 0);
INSERT INTO [dbo].[SSF_PayType] ([Id], [PayTypeName], [OrderId], [IsOnline], [OnLineId], [OnLineKey], [ShuoMing], [Show], [UserId], [IfType]) VALUES (5, N'银行汇款', 5, 0, N'', N'', N'汇款到本店银行账户', 1, N'', 0);
INSERT INTO [dbo].[SSF_PayType] ([Id], [PayTypeName], [OrderId], [IsOnline], [OnLineId], [OnLineKey], [ShuoMing], [Show], [UserId], [IfType]) VALUES (6, N'网银在线支付', 6, 1, N'', N'', N'网银在线支付', 0, N'', 0);
INSERT INTO [dbo].[SSF_PayType] ([Id], [PayTypeName], [OrderId], [IsOnline], [OnLineId], [OnLineKey], [ShuoMing], [Show], [UserId], [IfType]) VALUES (7, N'预存款支付', 7, 0, N'', N'', N'使用账户余额支付', 1, N'', 0);
SET IDENTITY_INSERT [dbo].[SSF_PayType] OFF;
GO

-- Post templates hold the fees: first SmallerThan kg for STMoney, then GreaterMoney for every further GreaterThan kg.
SET IDENTITY_INSERT [dbo].[SSF_PostTemplate] ON;
INSERT INTO [dbo].[SSF_PostTemplate] ([Id], [Name], [SmallerThan], [STMoney], [GreaterThan], [GreaterMoney]) VALUES (1, N'快递运费', 1.00, 10.00, 1.00, 5.00);
INSERT INTO [dbo].[SSF_PostTemplate] ([Id], [Name], [SmallerThan], [STMoney], [GreaterThan], [GreaterMoney]) VALUES (2, N'EMS运费', 1.00, 20.00, 1.00, 10.00);
SET IDENTITY_INSERT [dbo].[SSF_PostTemplate] OFF;
GO

-- Post types; IsUnify is the template that prices them.
SET IDENTITY_INSERT [dbo].[SSF_PostType] ON;
INSERT INTO [dbo].[SSF_PostType] ([Id], [TypeName], [OrderId], [Scope], [Show], [IsUnify], [IsDefault]) VALUES (1, N'快递', 1, N'全国', 1, 1, N'顺丰速运');
INSERT INTO [dbo].[SSF_PostType] ([Id], [TypeName], [OrderId], [Scope], [Show], [IsUnify], [IsDefault]) VALUES (2, N'EMS', 2, N'全国', 1, 2, N'顺丰速运');
SET IDENTITY_INSERT [dbo].[SSF_PostType] OFF;
GO

-- Province 440000 pays 8 yuan for the first kg and 4 per further kg on template 1 (express); PostAreaId 0 as the back
-- office stores it.
SET IDENTITY_INSERT [dbo].[SSF_PostAreaMoney] ON;
INSERT INTO [dbo].[SSF_PostAreaMoney] ([Id], [PostId], [PostAreaId], [PostTempId], [SmallerThan], [STMoney], [GreaterThan], [GreaterMoney]) VALUES (1, 0, 0, 1, 1.00, 8.00, 1.00, 4.00);
SET IDENTITY_INSERT [dbo].[SSF_PostAreaMoney] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_PostArea] ON;
INSERT INTO [dbo].[SSF_PostArea] ([Id], [AreaMoneyId], [TypeId], [Area]) VALUES (1, 1, 1, N'440000');
SET IDENTITY_INSERT [dbo].[SSF_PostArea] OFF;
GO

-- LinkMan is the company's key: orders store it in DeliveryCom.
SET IDENTITY_INSERT [dbo].[SSF_LogisticsCompany] ON;
INSERT INTO [dbo].[SSF_LogisticsCompany] ([Id], [Name], [URL], [Phone], [Email], [LinkMan], [State], [Deciption]) VALUES (1, N'顺丰速运', N'http://www.sf-express.com', N'95338', N'', N'shunfeng', 1, N'');
SET IDENTITY_INSERT [dbo].[SSF_LogisticsCompany] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_Bank] ON;
INSERT INTO [dbo].[SSF_Bank] ([Id], [BankName], [BankCardId], [IsOn], [OrderId], [Payee]) VALUES (1, N'中国工商银行', N'6222000000000000000', 1, 1, N'示例商城');
SET IDENTITY_INSERT [dbo].[SSF_Bank] OFF;
GO

-- Sender address for waybills (the shop's own, also where goods are returned).
SET IDENTITY_INSERT [dbo].[SSF_SourceMessage] ON;
INSERT INTO [dbo].[SSF_SourceMessage] ([Id], [ShopName], [PerName], [Address], [Phone], [Mobile], [Code], [reMouver]) VALUES (1, N'示例商城', N'李四', N'440000:440300:440305:科技园路2号', N'0755-87654321', 13800000001, 518000, N'');
SET IDENTITY_INSERT [dbo].[SSF_SourceMessage] OFF;
GO

-- Checkout address form fields, in the order the page reads them.
SET IDENTITY_INSERT [dbo].[SSF_ReAddressSet] ON;
INSERT INTO [dbo].[SSF_ReAddressSet] ([Id], [RAName], [IsShow], [Hints]) VALUES (1, N'收货人姓名', 1, N'请填写收货人真实姓名');
INSERT INTO [dbo].[SSF_ReAddressSet] ([Id], [RAName], [IsShow], [Hints]) VALUES (2, N'所在地区', 1, N'');
INSERT INTO [dbo].[SSF_ReAddressSet] ([Id], [RAName], [IsShow], [Hints]) VALUES (3, N'详细地址', 1, N'请填写街道门牌号');
INSERT INTO [dbo].[SSF_ReAddressSet] ([Id], [RAName], [IsShow], [Hints]) VALUES (4, N'邮政编码', 1, N'');
INSERT INTO [dbo].[SSF_ReAddressSet] ([Id], [RAName], [IsShow], [Hints]) VALUES (5, N'联系电话', 1, N'手机或固定电话');
INSERT INTO [dbo].[SSF_ReAddressSet] ([Id], [RAName], [IsShow], [Hints]) VALUES (6, N'电子邮件', 0, N'');
INSERT INTO [dbo].[SSF_ReAddressSet] ([Id], [RAName], [IsShow], [Hints]) VALUES (7, N'送货时间', 0, N'');
INSERT INTO [dbo].[SSF_ReAddressSet] ([Id], [RAName], [IsShow], [Hints]) VALUES (8, N'订单留言', 1, N'');
INSERT INTO [dbo].[SSF_ReAddressSet] ([Id], [RAName], [IsShow], [Hints]) VALUES (9, N'优惠券', 1, N'');
INSERT INTO [dbo].[SSF_ReAddressSet] ([Id], [RAName], [IsShow], [Hints]) VALUES (10, N'发票信息', 1, N'');
INSERT INTO [dbo].[SSF_ReAddressSet] ([Id], [RAName], [IsShow], [Hints]) VALUES (11, N'收货时间', 1, N'');
SET IDENTITY_INSERT [dbo].[SSF_ReAddressSet] OFF;
GO

-- Review (Type 1) and consultation (Type 2) settings; the settings page reads both rows.
SET IDENTITY_INSERT [dbo].[SSF_SetUpPlZx] ON;
INSERT INTO [dbo].[SSF_SetUpPlZx] ([Id], [Type], [Show], [TShow]) VALUES (1, 1, 1, N'感谢您的评论！');
INSERT INTO [dbo].[SSF_SetUpPlZx] ([Id], [Type], [Show], [TShow]) VALUES (2, 2, 1, N'感谢您的咨询！');
SET IDENTITY_INSERT [dbo].[SSF_SetUpPlZx] OFF;
GO

-- Seed rows: site settings, the Default template set, the back-office menu, one administrator
-- (admin / admin888), one member level, one member (member1 / 123456) with an address, one region,
-- register form fields, storefront navigation, a news item, a help page, a notice, a friend link and
-- the singleton setting rows (Id 1) the pages read.

-- Site settings, row 1: site open (IsClose 0), dynamic pages (IsHtml 0), template set SSF_ModelType 1,
-- 20 products a page in the storefront's lists (PCount).
SET IDENTITY_INSERT [dbo].[SSF_Config] ON;
INSERT INTO [dbo].[SSF_Config] ([Id], [AllTitle], [Domain], [LOGO], [Trait], [Keyword], [Describe], [MainPhone], [MainEmail], [BqBa], [IsHtml], [Pic], [Model], [SyWz], [SyWzSize], [SyWzColor], [SyWzFamily], [SyPic], [SyAddress], [Sy], [SyMo], [IsClose], [NewMemJF], [NewMemJFCount], [ShortName], [Flowmeter], [UpdatePro], [JiaThis], [PCount], [CloseContent], [KdKey]) VALUES (1, N'示例商城', N'localhost', N'', N'示例商城', N'示例商城,网上购物', N'示例商城网上购物', N'0755-00000000', N'shop@localhost', N'Copyright 示例商城', 0, 0, 1, N'', 12, N'#000000', N'宋体', N'', 0, 0, 0, 0, 0, 0, N'示例商城', N'', N'', N'', 20, N'网站维护中，请稍后访问。', N'');
SET IDENTITY_INSERT [dbo].[SSF_Config] OFF;
GO

-- Template set 1, the default: its folder is Web/HTMLModel/Default (MUrl holds "/Default").
SET IDENTITY_INSERT [dbo].[SSF_ModelType] ON;
INSERT INTO [dbo].[SSF_ModelType] ([Id], [ModelName], [Show], [Mr], [MUrl]) VALUES (1, N'Default', 1, 1, N'/Default');
SET IDENTITY_INSERT [dbo].[SSF_ModelType] OFF;
GO

-- The static pages' templates of set 1 (SSF_ModelList, Begl = the SSF_ModelType Id), one a name the
-- generators in DALTELIX.ManageTemplate read (MakePublic.GetModel): each holds only the $Name$ placeholders
-- and <!--$..._star$-->/<!--$..._end$--> block marks its generator fills. A generator replaces every copy of
-- a block's text in the page, so two blocks of one page never hold the same text.
SET IDENTITY_INSERT [dbo].[SSF_ModelList] ON;
INSERT INTO [dbo].[SSF_ModelList] ([Id], [Show], [Mname], [Mtext], [Begl]) VALUES (1, 1, N'页面头部', N'<p><!--$MenuStart$--><a href="$ClassLink$">$ClassName$</a> <!--$MenuEnd$--><a href="$NewsList$">$NewTitle$</a> <a href="$Help$">$HelpTitle$</a></p>', 1);
INSERT INTO [dbo].[SSF_ModelList] ([Id], [Show], [Mname], [Mtext], [Begl]) VALUES (2, 1, N'页面尾部', N'<p>$CopyRight$</p>', 1);
INSERT INTO [dbo].[SSF_ModelList] ([Id], [Show], [Mname], [Mtext], [Begl]) VALUES (3, 1, N'首页', N'<!DOCTYPE html><html><head><meta charset="utf-8" /><title>$Title$</title></head><body>$Header$<h2><a href="$rxNav$">$rxtitle$</a></h2><!--$tjliststart_2$--><p><a href="/Pattern_1/Product/$ProLink$">$ProName$</a> $MainPrice$</p><!--$tjlistend_2$--><!--$tjliststart_cx$--><p><a href="/Pattern_1/Product/$ProLink$">$ProName$</a> $ProNum$ $MainPrice$</p><!--$tjlistend_cx$--><!--$NewsListStart$--><p><a href="/Pattern_1/News/$NewsLink$">$NewsTitle$</a></p><!--$NewsListEnd$-->$Bottom$</body></html>', 1);
INSERT INTO [dbo].[SSF_ModelList] ([Id], [Show], [Mname], [Mtext], [Begl]) VALUES (4, 1, N'分类页', N'<!DOCTYPE html><html><head><meta charset="utf-8" /><title>$Title$</title></head><body>$Header$$MapPath$<!--$classProList1_star$--><p><a href="$ProNavigate$">$ProName$</a> $CurrentMainPrice$</p><!--$classProList1_end$--><p><!--$pageIndex_star$--><!--$Index_star$--> <a href="$PageIndexNav$">$Index$</a><!--$Index_end$--><!--$pageIndex_end$--></p>$Bottom$</body></html>', 1);
INSERT INTO [dbo].[SSF_ModelList] ([Id], [Show], [Mname], [Mtext], [Begl]) VALUES (5, 1, N'商品详细页', N'<!DOCTYPE html><html><head><meta charset="utf-8" /><title>$Title$</title></head><body>$Header$$MapPath$<h1>$CurrentProName$</h1><p>$CurrentName$ $zongJia$</p>$proExplain$$Bottom$</body></html>', 1);
INSERT INTO [dbo].[SSF_ModelList] ([Id], [Show], [Mname], [Mtext], [Begl]) VALUES (6, 1, N'所有分类', N'<!DOCTYPE html><html><head><meta charset="utf-8" /><title>$Title$</title></head><body>$Header$<!--$SecondProClass_star$--><p><a href="$SecondProClassNav$">$SecondProClass$</a><!--$ThirdProClass_star$--> <a href="$ThirdProClassNav$">$ThirdProClass$</a><!--$ThirdProClass_end$--></p><!--$SecondProClass_end$-->$Bottom$</body></html>', 1);
INSERT INTO [dbo].[SSF_ModelList] ([Id], [Show], [Mname], [Mtext], [Begl]) VALUES (7, 1, N'品牌专区', N'<!DOCTYPE html><html><head><meta charset="utf-8" /><title>$Title$</title></head><body>$Header$<!--$BrandList_star$--><p><a href="$BrandNavigateUrl$">$BrandName$</a></p><!--$BrandList_end$-->$Bottom$</body></html>', 1);
INSERT INTO [dbo].[SSF_ModelList] ([Id], [Show], [Mname], [Mtext], [Begl]) VALUES (8, 1, N'商品品牌页', N'<!DOCTYPE html><html><head><meta charset="utf-8" /><title>$NavigateName$-$AllTitle$</title></head><body>$Header$<h1>$NavigateName$</h1><!--$classProList1_star$--><p><a href="$ProNavigate$">$ProName$</a> $CurrentMainPrice$</p><!--$classProList1_end$--><p><!--$pageIndex_star$--><!--$Index_star$--> <a href="$PageIndexNav$">$Index$</a><!--$Index_end$--><!--$pageIndex_end$--></p>$Bottom$</body></html>', 1);
INSERT INTO [dbo].[SSF_ModelList] ([Id], [Show], [Mname], [Mtext], [Begl]) VALUES (9, 1, N'排序商品页', N'<!DOCTYPE html><html><head><meta charset="utf-8" /><title>$NavigateName$-$AllTitle$</title></head><body>$Header$<h1>$NavigateName$</h1><!--$classProList1_star$--><p><a href="$ProNavigate$">$ProName$</a> $CurrentMainPrice$</p><!--$classProList1_end$--><p><!--$pageIndex_star$--><!--$Index_star$--> <a href="$PageIndexNav$">$Index$</a><!--$Index_end$--><!--$pageIndex_end$--></p>$Bottom$</body></html>', 1);
INSERT INTO [dbo].[SSF_ModelList] ([Id], [Show], [Mname], [Mtext], [Begl]) VALUES (10, 1, N'秒杀', N'<!DOCTYPE html><html><head><meta charset="utf-8" /><title>$NavigateName$-$AllTitle$</title></head><body>$Header$<h1>$NavigateName$</h1><!--$MiaoShaProStart$--><p><a href="/Pattern_1/Product/$NesProLink$">$NesProName$</a> $NesMSPrice$ $miaosha$</p><!--$MiaoShaProEnd$-->$Bottom$</body></html>', 1);
INSERT INTO [dbo].[SSF_ModelList] ([Id], [Show], [Mname], [Mtext], [Begl]) VALUES (11, 1, N'团购页', N'<!DOCTYPE html><html><head><meta charset="utf-8" /><title>$NavigateName$-$AllTitle$</title></head><body>$Header$<h1>$NavigateName$</h1><!--$ProGroupBuybox_star$--><p><a href="$ProNav$">$ProName$</a> $EndTime$</p><!--$ProGroupBuybox_end$-->$Bottom$</body></html>', 1);
INSERT INTO [dbo].[SSF_ModelList] ([Id], [Show], [Mname], [Mtext], [Begl]) VALUES (12, 1, N'搭配销售', N'<!DOCTYPE html><html><head><meta charset="utf-8" /><title>$NavigateName$-$AllTitle$</title></head><body>$Header$<h1>$NavigateName$</h1><!--$DPProList_star$--><p><a href="$proNav$">$proName$</a><!--$dp_boxList_star$--> + <a href="$proNav$">$proName$</a><!--$dp_boxList_end$--> $DPTotlePrice$</p><!--$DPProList_end$-->$Bottom$</body></html>', 1);
INSERT INTO [dbo].[SSF_ModelList] ([Id], [Show], [Mname], [Mtext], [Begl]) VALUES (13, 1, N'促销活动', N'<!DOCTYPE html><html><head><meta charset="utf-8" /><title>$NavigateName$-$AllTitle$</title></head><body>$Header$<h1>$NavigateName$</h1><!--$Couponbox_star$--><p>$CouponName$ $ActivityDes$</p><!--$Couponbox_end$-->$Bottom$</body></html>', 1);
INSERT INTO [dbo].[SSF_ModelList] ([Id], [Show], [Mname], [Mtext], [Begl]) VALUES (14, 1, N'优惠券', N'<!DOCTYPE html><html><head><meta charset="utf-8" /><title>$NavigateName$-$AllTitle$</title></head><body>$Header$<h1>$NavigateName$</h1><!--$Couponbox_star$--><p>$CouponName$ $LowestMoney$</p><!--$Couponbox_end$-->$Bottom$</body></html>', 1);
INSERT INTO [dbo].[SSF_ModelList] ([Id], [Show], [Mname], [Mtext], [Begl]) VALUES (15, 1, N'礼品', N'<!DOCTYPE html><html><head><meta charset="utf-8" /><title>$NavigateName$-$AllTitle$</title></head><body>$Header$<h1>$NavigateName$</h1><!--$Giftbox_star$--><p>$GiftName$ $NeedJf$</p><!--$Giftbox_end$-->$Bottom$</body></html>', 1);
INSERT INTO [dbo].[SSF_ModelList] ([Id], [Show], [Mname], [Mtext], [Begl]) VALUES (16, 1, N'新闻列表', N'<!DOCTYPE html><html><head><meta charset="utf-8" /><title>$Title$</title></head><body>$Header$<p><!--$newsType_star$--><a href="$NewsTypeNav$">$NewsTypeName$</a> <!--$newsType_end$--></p><!--$NewsList_star$--><p><a href="$NewsNav$">$NewsTitle$</a> $AddDate$</p><!--$NewsList_end$--><p><!--$pageIndex_star$--><!--$Index_star$--> <a href="$PageIndexNav$">$Index$</a><!--$Index_end$--><!--$pageIndex_end$--></p>$Bottom$</body></html>', 1);
INSERT INTO [dbo].[SSF_ModelList] ([Id], [Show], [Mname], [Mtext], [Begl]) VALUES (17, 1, N'新闻详细', N'<!DOCTYPE html><html><head><meta charset="utf-8" /><title>$Title$</title></head><body>$Header$<h1>$newsTitle$</h1><p>$AddDate$</p>$newsContent$$Bottom$</body></html>', 1);
INSERT INTO [dbo].[SSF_ModelList] ([Id], [Show], [Mname], [Mtext], [Begl]) VALUES (18, 1, N'帮助首页', N'<!DOCTYPE html><html><head><meta charset="utf-8" /><title>$Title$</title></head><body>$Header$<!--$helpTypeList_star$--><h2>$HelpType$</h2><!--$HelpTypeListItem_star$--><p>$HelpTypeListItem$</p><!--$HelpTypeListItem_end$--><!--$helpTypeList_end$-->$Bottom$</body></html>', 1);
SET IDENTITY_INSERT [dbo].[SSF_ModelList] OFF;
GO

-- One row per back-office page. The menu query (SSF_MenuService.GetAllSSF_MenusFooterListDiv) prefixes
-- LinkUrl with a folder named after the top menu (e.g. "alvedor_Product/"); LinkUrl starts with "../" so
-- that, relative to /Admin/Default.aspx, the link resolves to the page's URL /Admin/alvedor/<Area>/<Page>.aspx.
-- Show 0: pages opened from a list (they need an id) and helper pages; they stay out of the drawn menu.
SET IDENTITY_INSERT [dbo].[SSF_Menu] ON;
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (1, N'商品管理', N'商品管理', N'商品列表', N'../alvedor/Product/ProList.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (2, N'商品管理', N'商品管理', N'添加商品', N'../alvedor/Product/ProAdd.aspx', 2, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (3, N'商品管理', N'商品管理', N'修改商品', N'../alvedor/Product/ProEdit.aspx', 3, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (4, N'商品管理', N'商品管理', N'商品回收站', N'../alvedor/Product/ProRetrieve.aspx', 4, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (5, N'商品管理', N'商品管理', N'商品标签', N'../alvedor/Product/ProTag.aspx', 5, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (6, N'商品管理', N'商品管理', N'商品默认属性', N'../alvedor/Product/ProDefaultAttriute.aspx', 6, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (7, N'商品管理', N'分类品牌', N'商品分类', N'../alvedor/Product/ClassList.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (8, N'商品管理', N'分类品牌', N'添加分类', N'../alvedor/Product/ClassAdd.aspx', 2, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (9, N'商品管理', N'分类品牌', N'修改分类', N'../alvedor/Product/ClassEdit.aspx', 3, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (10, N'商品管理', N'分类品牌', N'商品类型', N'../alvedor/Product/ProKindList.aspx', 4, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (11, N'商品管理', N'分类品牌', N'添加商品类型', N'../alvedor/Product/ProKindAdd.aspx', 5, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (12, N'商品管理', N'分类品牌', N'修改商品类型', N'../alvedor/Product/ProKindEdit.aspx', 6, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (13, N'商品管理', N'分类品牌', N'商品品牌', N'../alvedor/Product/BrandList.aspx', 7, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (14, N'商品管理', N'分类品牌', N'添加品牌', N'../alvedor/Product/BrandAdd.aspx', 8, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (15, N'商品管理', N'分类品牌', N'修改品牌', N'../alvedor/Product/BrandEdit.aspx', 9, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (16, N'商品管理', N'批量管理', N'批量修改商品', N'../alvedor/Product/ProAllEdit.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (17, N'商品管理', N'批量管理', N'商品批量转移', N'../alvedor/Product/ProClassProMove.aspx', 2, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (18, N'商品管理', N'批量管理', N'批量上传商品', N'../alvedor/Product/BatchUpload.aspx', 3, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (19, N'商品管理', N'批量管理', N'文件上传', N'../alvedor/LogicFiles/MyFileUpload.aspx', 4, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (20, N'商品管理', N'批量管理', N'页面片段', N'../alvedor/LogicFiles/Part.aspx', 5, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (21, N'商品管理', N'商品分析统计', N'商品销售排行', N'../alvedor/Product/SellReportFormnum.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (22, N'商品管理', N'商品分析统计', N'商品库存报表', N'../alvedor/Product/StockReportForm.aspx', 2, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (23, N'订单管理', N'订单管理', N'订单列表', N'../alvedor/Order/OrderList.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (24, N'订单管理', N'订单管理', N'订单详情', N'../alvedor/Order/OrderShow.aspx', 2, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (25, N'订单管理', N'订单管理', N'修改订单', N'../alvedor/Order/OrderEdit.aspx', 3, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (26, N'订单管理', N'订单管理', N'订单回收站', N'../alvedor/Order/OrderRetrieve.aspx', 4, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (27, N'订单管理', N'订单管理', N'快递单打印设置', N'../alvedor/Order/PrintSet.aspx', 5, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (28, N'订单管理', N'订单管理', N'快递单打印', N'../alvedor/Order/print.aspx', 6, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (29, N'订单管理', N'订单管理', N'订单打印', N'../alvedor/Order/OrderPrint.aspx', 7, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (30, N'订单管理', N'订单管理', N'购物单打印', N'../alvedor/Order/ShopOrderPrint.aspx', 8, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (31, N'订单管理', N'订单管理', N'订单备注模板', N'../alvedor/Order/OrderComTemplete.aspx', 9, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (32, N'订单管理', N'订单管理', N'添加订单备注模板', N'../alvedor/Order/OrderComTempleteAdd.aspx', 10, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (33, N'订单管理', N'订单管理', N'修改订单备注模板', N'../alvedor/Order/OrderComTempleteEdit.aspx', 11, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (34, N'订单管理', N'订单管理', N'发货信息设置', N'../alvedor/Order/SourceMessageSet.aspx', 12, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (35, N'订单管理', N'订单管理', N'添加发货信息', N'../alvedor/Order/SourceMessageSetAdd.aspx', 13, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (36, N'订单管理', N'订单管理', N'修改发货信息', N'../alvedor/Order/SourceMessageSetEdit.aspx', 14, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (37, N'订单管理', N'订单管理', N'退货地址设置', N'../alvedor/Order/ReAddressSet.aspx', 15, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (38, N'订单管理', N'订单管理', N'修改退货地址', N'../alvedor/Order/ReASetEdit.aspx', 16, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (157, N'订单管理', N'支付配送', N'支付方式', N'../alvedor/Order/PayList.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (39, N'订单管理', N'支付配送', N'修改支付方式', N'../alvedor/Order/PayEdit.aspx', 1, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (40, N'订单管理', N'支付配送', N'配送方式', N'../alvedor/Order/PostList.aspx', 2, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (41, N'订单管理', N'支付配送', N'添加配送方式', N'../alvedor/Order/PostTypeAdd.aspx', 3, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (42, N'订单管理', N'支付配送', N'修改配送方式', N'../alvedor/Order/PostTypeEdit.aspx', 4, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (43, N'订单管理', N'支付配送', N'运费模板', N'../alvedor/Order/PostTemplate.aspx', 5, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (44, N'订单管理', N'支付配送', N'添加运费模板', N'../alvedor/Order/PostTemplateAdd.aspx', 6, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (45, N'订单管理', N'支付配送', N'修改运费模板', N'../alvedor/Order/PostTemplateEdit.aspx', 7, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (46, N'订单管理', N'支付配送', N'物流公司', N'../alvedor/Order/LogisticsCompany.aspx', 8, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (47, N'订单管理', N'支付配送', N'添加物流公司', N'../alvedor/Order/LogisticsCompanyAdd.aspx', 9, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (48, N'订单管理', N'支付配送', N'修改物流公司', N'../alvedor/Order/LogisticsCompanyEdit.aspx', 10, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (49, N'订单管理', N'支付配送', N'银行账户', N'../alvedor/Order/BankList.aspx', 11, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (50, N'订单管理', N'支付配送', N'添加银行账户', N'../alvedor/Order/BankAdd.aspx', 12, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (51, N'订单管理', N'支付配送', N'修改银行账户', N'../alvedor/Order/BanKEdit.aspx', 13, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (52, N'订单管理', N'销售统计分析', N'会员购物量排名', N'../alvedor/Order/OrderStatistics.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (53, N'订单管理', N'销售统计分析', N'销售统计', N'../alvedor/Order/Sptongji.aspx', 2, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (54, N'订单管理', N'销售统计分析', N'销售分析', N'../alvedor/Order/Sptongjifenx.aspx', 3, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (55, N'会员管理', N'会员管理', N'会员列表', N'../alvedor/Member/MemberList.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (56, N'会员管理', N'会员管理', N'添加会员', N'../alvedor/Member/MemberAdd.aspx', 2, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (57, N'会员管理', N'会员管理', N'修改会员', N'../alvedor/Member/MemberEdit.aspx', 3, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (58, N'会员管理', N'会员管理', N'会员详情', N'../alvedor/Member/MemberShow.aspx', 4, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (59, N'会员管理', N'会员管理', N'会员预存款', N'../alvedor/Member/MemberYPay.aspx', 5, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (60, N'会员管理', N'会员管理', N'追加预存款', N'../alvedor/Member/MemberCountAdd.aspx', 6, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (61, N'会员管理', N'会员管理', N'扣除预存款', N'../alvedor/Member/MemberCountDel.aspx', 7, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (153, N'会员管理', N'会员管理', N'会员公告', N'../alvedor/Member/MemberNotice.aspx', 8, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (62, N'会员管理', N'会员管理', N'发布会员公告', N'../alvedor/Member/MemberNoticeAdd.aspx', 8, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (63, N'会员管理', N'会员管理', N'修改会员公告', N'../alvedor/Member/MemberNoticeEdit.aspx', 9, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (64, N'会员管理', N'会员管理', N'注册项设置', N'../alvedor/Member/RegSet.aspx', 10, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (65, N'会员管理', N'会员管理', N'修改注册项', N'../alvedor/Member/RegSetEdit.aspx', 11, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (66, N'会员管理', N'会员管理', N'信任登录设置', N'../alvedor/Member/TrustLogonSet.aspx', 12, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (67, N'会员管理', N'会员管理', N'修改信任登录', N'../alvedor/Member/TrustLogonEdit.aspx', 13, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (68, N'会员管理', N'会员管理', N'推广设置', N'../alvedor/Member/Popularize.aspx', 14, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (152, N'会员管理', N'会员等级管理', N'会员等级', N'../alvedor/Member/MemberDj.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (69, N'会员管理', N'会员等级管理', N'添加会员等级', N'../alvedor/Member/MemberDJAdd.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (70, N'会员管理', N'会员等级管理', N'修改会员等级', N'../alvedor/Member/MemberDJEdit.aspx', 2, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (71, N'会员管理', N'会员记录', N'会员登录日志', N'../alvedor/Member/MemberLoginLog.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (72, N'会员管理', N'会员记录', N'在线充值记录', N'../alvedor/Member/PayOnlineList.aspx', 2, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (73, N'会员管理', N'会员记录', N'修改充值记录', N'../alvedor/Member/PayEdit.aspx', 3, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (74, N'会员管理', N'会员记录', N'推广记录', N'../alvedor/Member/JuPopularize.aspx', 4, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (75, N'会员管理', N'会员记录', N'提现申请', N'../alvedor/Member/WthdrawList.aspx', 5, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (76, N'会员管理', N'会员记录', N'提现详情', N'../alvedor/Member/WthdrawShow.aspx', 6, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (77, N'会员管理', N'会员统计分析', N'会员分布统计', N'../alvedor/Member/MemberArea.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (78, N'会员管理', N'会员统计分析', N'会员消费统计', N'../alvedor/Member/MemberReportForm.aspx', 2, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (79, N'会员管理', N'会员统计分析', N'会员注册统计', N'../alvedor/Member/kutongji.aspx', 3, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (155, N'信息管理', N'信息管理', N'公告列表', N'../alvedor/Content/GgList.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (80, N'信息管理', N'信息管理', N'发布公告', N'../alvedor/Content/GgAdd.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (81, N'信息管理', N'信息管理', N'修改公告', N'../alvedor/Content/GgEdit.aspx', 2, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (154, N'信息管理', N'新闻管理', N'新闻列表', N'../alvedor/Content/NewsList.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (82, N'信息管理', N'新闻管理', N'发布新闻', N'../alvedor/Content/NewsAdd.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (83, N'信息管理', N'新闻管理', N'修改新闻', N'../alvedor/Content/NewsEdit.aspx', 2, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (84, N'信息管理', N'新闻管理', N'新闻分类', N'../alvedor/Content/NewsType.aspx', 3, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (85, N'信息管理', N'帮助中心', N'帮助列表', N'../alvedor/Content/HelpList.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (86, N'信息管理', N'帮助中心', N'添加帮助', N'../alvedor/Content/HelpAdd.aspx', 2, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (87, N'信息管理', N'帮助中心', N'修改帮助', N'../alvedor/Content/HelpEdit.aspx', 3, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (88, N'信息管理', N'帮助中心', N'帮助分类', N'../alvedor/Content/HelpType.aspx', 4, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (89, N'信息管理', N'反馈信息', N'留言管理', N'../alvedor/Content/MessageList.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (90, N'信息管理', N'反馈信息', N'留言详情', N'../alvedor/Content/MessageShow.aspx', 2, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (91, N'信息管理', N'评论与咨询', N'商品评论', N'../alvedor/Content/PlList.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (92, N'信息管理', N'评论与咨询', N'评论详情', N'../alvedor/Content/PlShow.aspx', 2, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (156, N'信息管理', N'评论与咨询', N'商品咨询', N'../alvedor/Content/ZxList.aspx', 3, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (93, N'信息管理', N'评论与咨询', N'咨询详情', N'../alvedor/Content/ZxShow.aspx', 3, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (94, N'信息管理', N'评论与咨询', N'评论咨询设置', N'../alvedor/Content/SetUpPl.aspx', 4, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (95, N'优惠促销', N'礼品卡券', N'优惠券列表', N'../alvedor/Promotion/CouponList.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (96, N'优惠促销', N'礼品卡券', N'生成优惠券', N'../alvedor/Promotion/CreateCoupon.aspx', 2, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (97, N'优惠促销', N'礼品卡券', N'修改优惠券', N'../alvedor/Promotion/CouponEdit.aspx', 3, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (151, N'优惠促销', N'礼品卡券', N'礼品列表', N'../alvedor/Promotion/GiftList.aspx', 4, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (98, N'优惠促销', N'礼品卡券', N'添加礼品', N'../alvedor/Promotion/GiftAdd.aspx', 4, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (99, N'优惠促销', N'礼品卡券', N'修改礼品', N'../alvedor/Promotion/GiftEdit.aspx', 5, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (100, N'优惠促销', N'礼品卡券', N'积分换券', N'../alvedor/Promotion/JFCoupon.aspx', 6, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (101, N'优惠促销', N'礼品卡券', N'添加积分换券', N'../alvedor/Promotion/JFCouponAdd.aspx', 7, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (102, N'优惠促销', N'礼品卡券', N'修改积分换券', N'../alvedor/Promotion/JFCouponEdit.aspx', 8, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (103, N'优惠促销', N'促销活动', N'促销时段', N'../alvedor/Promotion/CXDate.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (104, N'优惠促销', N'促销活动', N'添加促销时段', N'../alvedor/Promotion/CXDateAdd.aspx', 2, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (105, N'优惠促销', N'促销活动', N'修改促销时段', N'../alvedor/Promotion/CXDateEdit.aspx', 3, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (150, N'优惠促销', N'促销活动', N'促销活动', N'../alvedor/Promotion/CxActivity.aspx', 4, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (106, N'优惠促销', N'促销活动', N'修改促销活动', N'../alvedor/Promotion/ActivityEdit.aspx', 4, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (107, N'优惠促销', N'促销活动', N'搭配销售', N'../alvedor/Promotion/DPSellPro.aspx', 5, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (108, N'优惠促销', N'促销活动', N'修改搭配销售', N'../alvedor/Promotion/DPSellProEdit.aspx', 6, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (109, N'优惠促销', N'促销活动', N'团购管理', N'../alvedor/Promotion/GroupBuy.aspx', 7, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (110, N'优惠促销', N'促销活动', N'添加团购', N'../alvedor/Promotion/GroupBuyAdd.aspx', 8, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (111, N'优惠促销', N'促销活动', N'修改团购', N'../alvedor/Promotion/GroupBuyEdit.aspx', 9, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (112, N'优惠促销', N'中国式作弊营销', N'购买记录', N'../alvedor/Promotion/BuyRecordList.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (113, N'优惠促销', N'中国式作弊营销', N'添加购买记录', N'../alvedor/Promotion/BuyRecordAdd.aspx', 2, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (114, N'优惠促销', N'中国式作弊营销', N'添加评论', N'../alvedor/Promotion/PlAdd.aspx', 3, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (115, N'系统管理', N'系统管理', N'网站设置', N'../alvedor/System/ManageSet.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (116, N'系统管理', N'系统管理', N'网站信息', N'../alvedor/System/SysMessage.aspx', 2, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (117, N'系统管理', N'系统管理', N'价格显示设置', N'../alvedor/System/PriceShowType.aspx', 3, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (118, N'系统管理', N'系统管理', N'导航栏', N'../alvedor/System/NavigateBar.aspx', 4, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (119, N'系统管理', N'系统管理', N'添加导航', N'../alvedor/System/NavigateBarAdd.aspx', 5, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (120, N'系统管理', N'系统管理', N'修改导航', N'../alvedor/System/NavigateBarEdit.aspx', 6, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (121, N'系统管理', N'系统管理', N'友情链接', N'../alvedor/System/FriendLink.aspx', 7, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (122, N'系统管理', N'系统管理', N'添加友情链接', N'../alvedor/System/FriendLinkAdd.aspx', 8, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (123, N'系统管理', N'系统管理', N'修改友情链接', N'../alvedor/System/FriendLinkEdit.aspx', 9, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (124, N'系统管理', N'系统管理', N'热门搜索', N'../alvedor/System/SearchKey.aspx', 10, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (125, N'系统管理', N'系统管理', N'分享设置', N'../alvedor/System/JiaThisControl.aspx', 11, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (126, N'系统管理', N'系统管理', N'网站地图', N'../alvedor/System/SiteMap.aspx', 12, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (149, N'系统管理', N'系统管理', N'货币管理', N'../alvedor/System/CrrcyManage.aspx', 13, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (127, N'系统管理', N'系统管理', N'添加货币', N'../alvedor/System/CrrcyManageAdd.aspx', 13, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (128, N'系统管理', N'系统管理', N'修改货币', N'../alvedor/System/CrrcyManageEdit.aspx', 14, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (129, N'系统管理', N'系统管理', N'在线客服', N'../alvedor/System/CToUs.aspx', 15, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (148, N'系统管理', N'管理员管理', N'管理员列表', N'../alvedor/System/AdminList.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (130, N'系统管理', N'管理员管理', N'添加管理员', N'../alvedor/System/AdminAdd.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (131, N'系统管理', N'管理员管理', N'修改管理员', N'../alvedor/System/AdminEdit.aspx', 2, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (132, N'系统管理', N'管理员管理', N'管理员登录日志', N'../alvedor/System/LoginLog.aspx', 3, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (133, N'系统管理', N'部门管理', N'部门列表', N'../alvedor/System/DepartmentManagement.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (134, N'系统管理', N'部门管理', N'添加部门', N'../alvedor/System/DepartmentManagementAdd.aspx', 2, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (135, N'系统管理', N'部门管理', N'修改部门', N'../alvedor/System/DepartmentManagementEdit.aspx', 3, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (136, N'系统管理', N'模板管理', N'模板列表', N'../alvedor/System/ModelList.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (137, N'系统管理', N'模板管理', N'编辑模板', N'../alvedor/System/ModelEdit.aspx', 2, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (138, N'系统管理', N'模板管理', N'广告管理', N'../alvedor/System/GgList.aspx', 3, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (139, N'系统管理', N'模板管理', N'修改广告', N'../alvedor/System/GgEdit.aspx', 4, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (140, N'系统管理', N'模板管理', N'分类广告', N'../alvedor/System/ClassType.aspx', 5, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (141, N'系统管理', N'短信邮件', N'短信模板', N'../alvedor/System/ShortMessage.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (142, N'系统管理', N'短信邮件', N'修改短信模板', N'../alvedor/System/ShortMessageEdit.aspx', 2, 0);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (143, N'系统管理', N'短信邮件', N'短信发送记录', N'../alvedor/System/ShortMessageRecord.aspx', 3, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (144, N'系统管理', N'短信邮件', N'短信群发', N'../alvedor/System/ShortMessageALLOnLine.aspx', 4, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (145, N'系统管理', N'手机短信设置', N'短信账户', N'../alvedor/System/OnLineFa.aspx', 1, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (146, N'系统管理', N'手机短信设置', N'短信邮件发送', N'../alvedor/System/OnLineFas.aspx', 2, 1);
INSERT INTO [dbo].[SSF_Menu] ([Id], [TopMenuName], [LeftTopMenuName], [LeftBodyMenuName], [LinkUrl], [OrderId], [Show]) VALUES (147, N'系统管理', N'邮件信息', N'邮箱设置', N'../alvedor/System/SetMailBox.aspx', 1, 1);
SET IDENTITY_INSERT [dbo].[SSF_Menu] OFF;
GO

-- Administrator admin / admin888 (upper-case hex MD5), level 0, rights to every SSF_Menu row.
SET IDENTITY_INSERT [dbo].[SSF_Admin] ON;
INSERT INTO [dbo].[SSF_Admin] ([Id], [AdminId], [Password], [TrueName], [JiBie], [Limits], [AddDate]) VALUES (1, N'admin', N'7FEF6171469E80D32C0559F88B377245', N'管理员', 0, N'1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20,21,22,23,24,25,26,27,28,29,30,31,32,33,34,35,36,37,38,39,40,41,42,43,44,45,46,47,48,49,50,51,52,53,54,55,56,57,58,59,60,61,62,63,64,65,66,67,68,69,70,71,72,73,74,75,76,77,78,79,80,81,82,83,84,85,86,87,88,89,90,91,92,93,94,95,96,97,98,99,100,101,102,103,104,105,106,107,108,109,110,111,112,113,114,115,116,117,118,119,120,121,122,123,124,125,126,127,128,129,130,131,132,133,134,135,136,137,138,139,140,141,142,143,144,145,146,147,148,149,150,151,152,153,154,155,156,157', '2026-01-05 00:00:00');
SET IDENTITY_INSERT [dbo].[SSF_Admin] OFF;
GO

-- Member level from 0 points, full price (Discount 10 = 10/10).
SET IDENTITY_INSERT [dbo].[SSF_MemberDJ] ON;
INSERT INTO [dbo].[SSF_MemberDJ] ([Id], [DJName], [DJPic], [DJOrderId], [DJJF], [Discount], [IsTS]) VALUES (1, N'普通会员', N'', 1, 0, 10, 0);
SET IDENTITY_INSERT [dbo].[SSF_MemberDJ] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_Province] ON;
INSERT INTO [dbo].[SSF_Province] ([Id], [Code], [Name]) VALUES (1, N'440000', N'广东省');
SET IDENTITY_INSERT [dbo].[SSF_Province] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_City] ON;
INSERT INTO [dbo].[SSF_City] ([Id], [Code], [Name], [ProvinceId]) VALUES (1, N'440300', N'深圳市', N'440000');
SET IDENTITY_INSERT [dbo].[SSF_City] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_Area] ON;
INSERT INTO [dbo].[SSF_Area] ([Id], [Code], [Name], [CityId]) VALUES (1, N'440305', N'南山区', N'440300');
SET IDENTITY_INSERT [dbo].[SSF_Area] OFF;
GO

-- Member member1 / 123456 (upper-case hex MD5), approved (Pass 1), activated, level by points (DJ 0).
SET IDENTITY_INSERT [dbo].[SSF_Member] ON;
INSERT INTO [dbo].[SSF_Member] ([Id], [UserId], [PassWord], [Email], [JF], [RegDate], [RegIp], [TrueName], [Phone], [Mobile], [Province], [City], [Area], [Code], [Address], [Pass], [MyCount], [DJ], [Sex], [IDCard], [BirthDate], [LogonType], [IsActivation], [PayCount], [QQFigureUrl], [FUrl]) VALUES (1, N'member1', N'E10ADC3949BA59ABBE56E057F20F883E', N'member1@localhost', 0, '2026-01-05 00:00:00', N'127.0.0.1', N'张三', N'0755-12345678', N'13800000000', N'440000', N'440300', N'440305', N'518000', N'科技园路1号', 1, 0, 0, 0, N'', '1990-01-01 00:00:00', 0, N'1', 0, N'', N'');
SET IDENTITY_INSERT [dbo].[SSF_Member] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_ReceiveAddress] ON;
INSERT INTO [dbo].[SSF_ReceiveAddress] ([Id], [UserId], [ReceiveName], [Address], [Phone], [ZipCode], [Email], [ReDate], [ProvinceCode], [CityCode], [AreaCode]) VALUES (1, N'member1', N'张三', N'广东省深圳市南山区科技园路1号', N'13800000000', N'518000', N'member1@localhost', '2026-01-05 00:00:00', N'440000', N'440300', N'440305');
SET IDENTITY_INSERT [dbo].[SSF_ReceiveAddress] OFF;
GO

-- Register form fields; the register page reads them as a list by position (Id order), Id 16 is the
-- agreement entry of the settings page (the text itself is SSF_Set.RegAgreement).
SET IDENTITY_INSERT [dbo].[SSF_RegSet] ON;
INSERT INTO [dbo].[SSF_RegSet] ([Id], [RegName], [IsShow], [IsBT], [Rules], [NoNull], [IsExist], [Format], [Through]) VALUES (1, N'用户名', 1, 1, N'4-20位字母、数字或下划线', N'请输入用户名', N'该用户名已被注册', N'用户名格式不正确', N'用户名可以注册');
INSERT INTO [dbo].[SSF_RegSet] ([Id], [RegName], [IsShow], [IsBT], [Rules], [NoNull], [IsExist], [Format], [Through]) VALUES (2, N'密码', 1, 1, N'6-20位字符', N'请输入密码', N'', N'密码长度应为6-20位', N'');
INSERT INTO [dbo].[SSF_RegSet] ([Id], [RegName], [IsShow], [IsBT], [Rules], [NoNull], [IsExist], [Format], [Through]) VALUES (3, N'确认密码', 1, 1, N'请再次输入密码', N'请再次输入密码', N'', N'两次输入的密码不一致', N'');
INSERT INTO [dbo].[SSF_RegSet] ([Id], [RegName], [IsShow], [IsBT], [Rules], [NoNull], [IsExist], [Format], [Through]) VALUES (4, N'电子邮箱', 1, 1, N'请输入常用的电子邮箱', N'请输入电子邮箱', N'该邮箱已被注册', N'邮箱格式不正确', N'');
INSERT INTO [dbo].[SSF_RegSet] ([Id], [RegName], [IsShow], [IsBT], [Rules], [NoNull], [IsExist], [Format], [Through]) VALUES (5, N'验证码', 1, 1, N'请输入图片中的字符', N'请输入验证码', N'验证码错误', N'', N'');
INSERT INTO [dbo].[SSF_RegSet] ([Id], [RegName], [IsShow], [IsBT], [Rules], [NoNull], [IsExist], [Format], [Through]) VALUES (6, N'真实姓名', 1, 0, N'请输入真实姓名', N'请输入真实姓名', N'', N'', N'');
INSERT INTO [dbo].[SSF_RegSet] ([Id], [RegName], [IsShow], [IsBT], [Rules], [NoNull], [IsExist], [Format], [Through]) VALUES (7, N'性别', 1, 0, N'', N'', N'', N'', N'');
INSERT INTO [dbo].[SSF_RegSet] ([Id], [RegName], [IsShow], [IsBT], [Rules], [NoNull], [IsExist], [Format], [Through]) VALUES (8, N'证件号码', 0, 0, N'请输入身份证号码', N'请输入证件号码', N'', N'证件号码格式不正确', N'');
INSERT INTO [dbo].[SSF_RegSet] ([Id], [RegName], [IsShow], [IsBT], [Rules], [NoNull], [IsExist], [Format], [Through]) VALUES (9, N'电话', 1, 0, N'如：0755-12345678', N'请输入电话', N'', N'电话格式不正确', N'');
INSERT INTO [dbo].[SSF_RegSet] ([Id], [RegName], [IsShow], [IsBT], [Rules], [NoNull], [IsExist], [Format], [Through]) VALUES (10, N'手机', 1, 0, N'请输入11位手机号码', N'请输入手机号码', N'', N'手机号码格式不正确', N'');
INSERT INTO [dbo].[SSF_RegSet] ([Id], [RegName], [IsShow], [IsBT], [Rules], [NoNull], [IsExist], [Format], [Through]) VALUES (11, N'所在地区', 1, 0, N'', N'', N'', N'', N'');
INSERT INTO [dbo].[SSF_RegSet] ([Id], [RegName], [IsShow], [IsBT], [Rules], [NoNull], [IsExist], [Format], [Through]) VALUES (12, N'通讯地址', 1, 0, N'请输入详细地址', N'请输入通讯地址', N'', N'', N'');
INSERT INTO [dbo].[SSF_RegSet] ([Id], [RegName], [IsShow], [IsBT], [Rules], [NoNull], [IsExist], [Format], [Through]) VALUES (13, N'邮政编码', 1, 0, N'6位数字', N'请输入邮政编码', N'', N'邮政编码格式不正确', N'');
INSERT INTO [dbo].[SSF_RegSet] ([Id], [RegName], [IsShow], [IsBT], [Rules], [NoNull], [IsExist], [Format], [Through]) VALUES (14, N'出生日期', 0, 0, N'', N'', N'', N'', N'');
INSERT INTO [dbo].[SSF_RegSet] ([Id], [RegName], [IsShow], [IsBT], [Rules], [NoNull], [IsExist], [Format], [Through]) VALUES (15, N'推荐人', 1, 0, N'推荐您注册的会员用户名，可不填', N'', N'', N'', N'');
INSERT INTO [dbo].[SSF_RegSet] ([Id], [RegName], [IsShow], [IsBT], [Rules], [NoNull], [IsExist], [Format], [Through]) VALUES (16, N'注册协议', 1, 0, N'', N'', N'', N'', N'');
SET IDENTITY_INSERT [dbo].[SSF_RegSet] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_NewsType] ON;
INSERT INTO [dbo].[SSF_NewsType] ([Id], [TypeName], [OrderId]) VALUES (1, N'商城新闻', 1);
SET IDENTITY_INSERT [dbo].[SSF_NewsType] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_News] ON;
INSERT INTO [dbo].[SSF_News] ([Id], [ManagerId], [Title], [TypeId], [Content], [ToTop], [AddDate], [Color]) VALUES (1, N'admin', N'商城开业', 1, N'<p>示例商城今天开业。</p>', 1, '2026-01-05 00:00:00', N'');
SET IDENTITY_INSERT [dbo].[SSF_News] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_HelpType] ON;
INSERT INTO [dbo].[SSF_HelpType] ([Id], [TypeName], [OrderId]) VALUES (1, N'新手上路', 1);
SET IDENTITY_INSERT [dbo].[SSF_HelpType] OFF;
GO

-- Help page 1 (the help index page shows Id 1).
SET IDENTITY_INSERT [dbo].[SSF_Help] ON;
INSERT INTO [dbo].[SSF_Help] ([Id], [Title], [HelpContent], [OrderId], [TypeId]) VALUES (1, N'购物流程', N'<p>选购商品，加入购物车，填写收货地址，提交订单并付款。</p>', 1, 1);
SET IDENTITY_INSERT [dbo].[SSF_Help] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_Bulletin] ON;
INSERT INTO [dbo].[SSF_Bulletin] ([Id], [ManageId], [Title], [Cont], [ToTop], [AddDate], [ShowXz], [ToHeader], [ToIndex], [ToUserCenter], [UserDjList], [Color]) VALUES (1, N'admin', N'商城公告', N'<p>欢迎光临示例商城。</p>', 1, '2026-01-05 00:00:00', 0, 1, 1, 0, N'', N'');
SET IDENTITY_INSERT [dbo].[SSF_Bulletin] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_FriendLink] ON;
INSERT INTO [dbo].[SSF_FriendLink] ([Id], [FName], [NetAddress], [Icon], [OrderId], [IsDisplay]) VALUES (1, N'示例链接', N'http://localhost/', N'', 1, 1);
SET IDENTITY_INSERT [dbo].[SSF_FriendLink] OFF;
GO

-- The fixed navigation entries the code reads by Id (1-16), IsEdit 0.
-- Rows 1-4 are the sorted lists ProRecommend.aspx?To= 4 (new), 5 (hot), 3 (good), 2 (hot sellers): the ones
-- PublicParam.GetNavUrl and GetNavClassMapPath pair with them.
SET IDENTITY_INSERT [dbo].[SSF_NavigateBar] ON;
INSERT INTO [dbo].[SSF_NavigateBar] ([Id], [NavigateName], [NavigateUrl], [OrderId], [IsShow], [IsEdit]) VALUES (1, N'新品上架', N'/Pattern_1/Class/ProRecommend.aspx?To=4', 1, 1, 0);
INSERT INTO [dbo].[SSF_NavigateBar] ([Id], [NavigateName], [NavigateUrl], [OrderId], [IsShow], [IsEdit]) VALUES (2, N'热门商品', N'/Pattern_1/Class/ProRecommend.aspx?To=5', 2, 1, 0);
INSERT INTO [dbo].[SSF_NavigateBar] ([Id], [NavigateName], [NavigateUrl], [OrderId], [IsShow], [IsEdit]) VALUES (3, N'精品推荐', N'/Pattern_1/Class/ProRecommend.aspx?To=3', 3, 1, 0);
INSERT INTO [dbo].[SSF_NavigateBar] ([Id], [NavigateName], [NavigateUrl], [OrderId], [IsShow], [IsEdit]) VALUES (4, N'热卖商品', N'/Pattern_1/Class/ProRecommend.aspx?To=2', 4, 1, 0);
INSERT INTO [dbo].[SSF_NavigateBar] ([Id], [NavigateName], [NavigateUrl], [OrderId], [IsShow], [IsEdit]) VALUES (5, N'搭配销售', N'/Pattern_1/Class/ProCollocation.aspx', 5, 1, 0);
INSERT INTO [dbo].[SSF_NavigateBar] ([Id], [NavigateName], [NavigateUrl], [OrderId], [IsShow], [IsEdit]) VALUES (6, N'积分换券', N'/Pattern_1/Class/IntegralToCoupon.aspx', 6, 1, 0);
INSERT INTO [dbo].[SSF_NavigateBar] ([Id], [NavigateName], [NavigateUrl], [OrderId], [IsShow], [IsEdit]) VALUES (7, N'积分换礼', N'/Pattern_1/Class/IntegralToGift.aspx', 7, 1, 0);
INSERT INTO [dbo].[SSF_NavigateBar] ([Id], [NavigateName], [NavigateUrl], [OrderId], [IsShow], [IsEdit]) VALUES (8, N'所有分类', N'/Pattern_1/Class/AllClass.aspx', 8, 1, 0);
INSERT INTO [dbo].[SSF_NavigateBar] ([Id], [NavigateName], [NavigateUrl], [OrderId], [IsShow], [IsEdit]) VALUES (9, N'品牌专区', N'/Pattern_1/Public/BrandList.aspx', 9, 1, 0);
INSERT INTO [dbo].[SSF_NavigateBar] ([Id], [NavigateName], [NavigateUrl], [OrderId], [IsShow], [IsEdit]) VALUES (10, N'友情链接', N'/Pattern_1/Public/FriendLink.aspx', 10, 1, 0);
INSERT INTO [dbo].[SSF_NavigateBar] ([Id], [NavigateName], [NavigateUrl], [OrderId], [IsShow], [IsEdit]) VALUES (11, N'新闻资讯', N'/Pattern_1/News/NewsList.aspx', 11, 1, 0);
INSERT INTO [dbo].[SSF_NavigateBar] ([Id], [NavigateName], [NavigateUrl], [OrderId], [IsShow], [IsEdit]) VALUES (12, N'会员中心', N'/Pattern_1/Member/UserCenter.aspx', 12, 1, 0);
INSERT INTO [dbo].[SSF_NavigateBar] ([Id], [NavigateName], [NavigateUrl], [OrderId], [IsShow], [IsEdit]) VALUES (13, N'帮助中心', N'/Pattern_1/Help/HelpList.aspx', 13, 1, 0);
INSERT INTO [dbo].[SSF_NavigateBar] ([Id], [NavigateName], [NavigateUrl], [OrderId], [IsShow], [IsEdit]) VALUES (14, N'团购', N'/Pattern_1/Class/ProGroupBuy.aspx', 14, 1, 0);
INSERT INTO [dbo].[SSF_NavigateBar] ([Id], [NavigateName], [NavigateUrl], [OrderId], [IsShow], [IsEdit]) VALUES (15, N'促销活动', N'/Pattern_1/Class/CxActivity.aspx', 15, 1, 0);
INSERT INTO [dbo].[SSF_NavigateBar] ([Id], [NavigateName], [NavigateUrl], [OrderId], [IsShow], [IsEdit]) VALUES (16, N'秒杀', N'/Pattern_1/Class/SecKill.aspx', 16, 1, 0);
SET IDENTITY_INSERT [dbo].[SSF_NavigateBar] OFF;
GO

-- Shop settings, row 1: no activation mail required (IsUseEmail 0), no points for log-in or register;
-- the online service panel (OnLineQQ/modleOne.aspx) on in layout 1 (IsUseQQ 1, QQModle 1).
SET IDENTITY_INSERT [dbo].[SSF_Set] ON;
INSERT INTO [dbo].[SSF_Set] ([Id], [PStocks], [PMinStocks], [PProKg], [PSellNum], [PSeeNum], [PToHotX], [PToGood], [PToNew], [PToHotP], [PJFType], [PJFNum], [SWidth], [SHeight], [BWidth], [BHeight], [TWidth], [THeight], [IsRegStocks], [RegStocks], [IsLogStocks], [LogStocks], [IsOrderStocks], [Proportion], [FriendLinkShowType], [DefaultStock], [IsUseQQ], [QQModle], [RegAgreement], [IsUserBuy], [InvoiceImpost], [IsUseEmail], [IsTrustLogon], [IsWightType], [IsInvoice], [IsTrueSN], [IsTrueSl], [Contrast]) VALUES (1, 100, 10, 0, 0, 0, 0, 0, 1, 0, 1, 0, 160, 160, 400, 400, 60, 60, 0, 0, 0, 0, 0, 1, 0, 100, 1, 1, N'<p>欢迎注册示例商城会员。注册即表示您同意遵守本商城的各项规定。</p>', 1, 0, 0, 0, N'千克', 0, 0, 0, 1);
SET IDENTITY_INSERT [dbo].[SSF_Set] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_ShowPriceType] ON;
INSERT INTO [dbo].[SSF_ShowPriceType] ([Id], [IsShowMarketPriceOfList], [IsShowMainPriceOfList], [IsShowMembersPriceOfList], [IsShowMarketPriceOfDetail], [IsShowMainPriceOfDetail], [IsShowMembersPriceOfDetail]) VALUES (1, 1, 1, 1, 1, 1, 1);
SET IDENTITY_INSERT [dbo].[SSF_ShowPriceType] OFF;
GO

SET IDENTITY_INSERT [dbo].[SSF_SetPopularize] ON;
INSERT INTO [dbo].[SSF_SetPopularize] ([Id], [IsTime], [IsMemDj], [EndTime], [MemDj], [IsJf], [Jf], [Content], [TiCheng]) VALUES (1, 0, 0, '2026-01-05 00:00:00', 0, 0, 0, N'', 0);
SET IDENTITY_INSERT [dbo].[SSF_SetPopularize] OFF;
GO

-- Text-message templates, row 1; no SMS account (IDCode/PenCode empty).
SET IDENTITY_INSERT [dbo].[SSF_ShortMessage] ON;
INSERT INTO [dbo].[SSF_ShortMessage] ([Id], [Reg], [Login], [PasswordReturn], [PasswordChange], [OrderUnOperator], [OrderWaitePayDollor], [OrderWaiteFH], [OrderWaiteComplate], [ReturnOrder], [OrderComplate], [OrderDisuse], [IDCode], [PenCode]) VALUES (1, N'$UserId$，欢迎注册$AllTitle$。', N'$UserId$，您已登录$AllTitle$。', N'$UserId$，您的新密码是$PassWord$。', N'$UserId$，您的密码已修改。', N'您的订单$OrderId$已提交。', N'您的订单$OrderId$等待付款。', N'您的订单$OrderId$等待发货。', N'您的订单$OrderId$已发货。', N'您的订单$OrderId$已退货。', N'您的订单$OrderId$已完成。', N'您的订单$OrderId$已作废。', N'', N'');
SET IDENTITY_INSERT [dbo].[SSF_ShortMessage] OFF;
GO

-- On/off switch of each text-message kind: row Id n is kind n (1 注册 ... 11 订单作废), StarOrder 1 = on; all off.
SET IDENTITY_INSERT [dbo].[SSF_StarState] ON;
INSERT INTO [dbo].[SSF_StarState] ([Id], [StarOrder]) VALUES (1, 0);
INSERT INTO [dbo].[SSF_StarState] ([Id], [StarOrder]) VALUES (2, 0);
INSERT INTO [dbo].[SSF_StarState] ([Id], [StarOrder]) VALUES (3, 0);
INSERT INTO [dbo].[SSF_StarState] ([Id], [StarOrder]) VALUES (4, 0);
INSERT INTO [dbo].[SSF_StarState] ([Id], [StarOrder]) VALUES (5, 0);
INSERT INTO [dbo].[SSF_StarState] ([Id], [StarOrder]) VALUES (6, 0);
INSERT INTO [dbo].[SSF_StarState] ([Id], [StarOrder]) VALUES (7, 0);
INSERT INTO [dbo].[SSF_StarState] ([Id], [StarOrder]) VALUES (8, 0);
INSERT INTO [dbo].[SSF_StarState] ([Id], [StarOrder]) VALUES (9, 0);
INSERT INTO [dbo].[SSF_StarState] ([Id], [StarOrder]) VALUES (10, 0);
INSERT INTO [dbo].[SSF_StarState] ([Id], [StarOrder]) VALUES (11, 0);
SET IDENTITY_INSERT [dbo].[SSF_StarState] OFF;
GO

-- Currency kinds the back office offers when a currency is added (SSF_CrrcyManage.CrrcyId).
SET IDENTITY_INSERT [dbo].[SSF_Crrcy] ON;
INSERT INTO [dbo].[SSF_Crrcy] ([Id], [CrrcyName], [CrrcyNum]) VALUES (1, N'人民币', N'CNY');
INSERT INTO [dbo].[SSF_Crrcy] ([Id], [CrrcyName], [CrrcyNum]) VALUES (2, N'美元', N'USD');
INSERT INTO [dbo].[SSF_Crrcy] ([Id], [CrrcyName], [CrrcyNum]) VALUES (3, N'欧元', N'EUR');
SET IDENTITY_INSERT [dbo].[SSF_Crrcy] OFF;
GO

-- Shop mailbox, row 1: Email.Send sends as shop@localhost through host smtp.localhost (port 25).
SET IDENTITY_INSERT [dbo].[SSF_MailBox] ON;
INSERT INTO [dbo].[SSF_MailBox] ([Id], [Email], [Password], [FromTitle], [FromContent], [PwdTitle], [PwdContent], [RegTitle], [RegContent], [RegJHTitle], [RegJHContent]) VALUES (1, N'shop@localhost', N'shop', N'订单通知', N'<p>$UserName$，您的订单$OrderId$已提交。</p>', N'找回密码', N'<p>$UserName$（$UserId$），您的新密码是：$PassWord$</p>', N'注册成功', N'<p>$UserName$，欢迎注册。</p>', N'激活账号', N'<p>$UserName$，请点击链接激活您的账号。</p>');
SET IDENTITY_INSERT [dbo].[SSF_MailBox] OFF;
GO

-- Third-party sign-in entries the log-in page reads by Id (1-7), all off.
SET IDENTITY_INSERT [dbo].[SSF_TrustLogon] ON;
INSERT INTO [dbo].[SSF_TrustLogon] ([Id], [TLName], [IsUse], [OnLineId], [OnLineKey], [UserId], [OnLineSecret]) VALUES (1, N'淘宝', 0, N'', N'', N'', N'');
INSERT INTO [dbo].[SSF_TrustLogon] ([Id], [TLName], [IsUse], [OnLineId], [OnLineKey], [UserId], [OnLineSecret]) VALUES (2, N'支付宝', 0, N'', N'', N'', N'');
INSERT INTO [dbo].[SSF_TrustLogon] ([Id], [TLName], [IsUse], [OnLineId], [OnLineKey], [UserId], [OnLineSecret]) VALUES (3, N'腾讯QQ', 0, N'', N'', N'', N'');
INSERT INTO [dbo].[SSF_TrustLogon] ([Id], [TLName], [IsUse], [OnLineId], [OnLineKey], [UserId], [OnLineSecret]) VALUES (4, N'人人网', 0, N'', N'', N'', N'');
INSERT INTO [dbo].[SSF_TrustLogon] ([Id], [TLName], [IsUse], [OnLineId], [OnLineKey], [UserId], [OnLineSecret]) VALUES (5, N'新浪微博', 0, N'', N'', N'', N'');
INSERT INTO [dbo].[SSF_TrustLogon] ([Id], [TLName], [IsUse], [OnLineId], [OnLineKey], [UserId], [OnLineSecret]) VALUES (6, N'百度', 0, N'', N'', N'', N'');
INSERT INTO [dbo].[SSF_TrustLogon] ([Id], [TLName], [IsUse], [OnLineId], [OnLineKey], [UserId], [OnLineSecret]) VALUES (7, N'MSN', 0, N'', N'', N'', N'');
SET IDENTITY_INSERT [dbo].[SSF_TrustLogon] OFF;
GO

-- The online service panel's contact (Type 1: QQ).
SET IDENTITY_INSERT [dbo].[SSF_ConUs] ON;
INSERT INTO [dbo].[SSF_ConUs] ([Id], [PhoneNum], [Name], [OrderId], [Type], [IsUse], [Modle], [ShowProZz]) VALUES (1, N'10001', N'在线客服', 1, 1, 1, 0, 0);
SET IDENTITY_INSERT [dbo].[SSF_ConUs] OFF;
GO

-- A sale record of product 1, shown on its sale records page (HTMLModel/Fresh/SellRecord.aspx?Id=1).
SET IDENTITY_INSERT [dbo].[SSF_BuyRecord] ON;
INSERT INTO [dbo].[SSF_BuyRecord] ([Id], [UserId], [ProId], [ProPrice], [BuyCount], [AddDate]) VALUES (1, N'member1', 1, 99.00, 2, '2026-01-10 10:00:00');
SET IDENTITY_INSERT [dbo].[SSF_BuyRecord] OFF;
GO
