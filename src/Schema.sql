-- 收据开单 数据库结构（SQLite）
-- 程序启动时若程序目录下没有 Avatar.db，则按本文件建库并写入初始数据。
-- 类型约定：金额、数量 decimal；逐位数字（12 … _3）与大写金额 text；日期 datetime（按 yyyy-MM-dd HH:mm:ss 文本保存）；次数 int。

-- 单据主表
create table tb_ReceiptMain (
    Id                 integer primary key,  -- 单据Id（数字）
    ReceiptNo          text,                 -- 单据编号
    ReceiptDate        datetime,             -- 开单日期
    CustomerNo         text,                 -- 客户编号
    CustomerName       text,                 -- 客户名称
    CustomerPhone      text,                 -- 客户电话
    CustomerAddress    text,                 -- 客户地址
    CarType            text,                 -- 车辆类型
    CarNo              text,                 -- 车牌号码
    DriverName         text,                 -- 司机姓名
    DriverPhone        text,                 -- 司机电话
    Approve            text,                 -- 核准
    Accountant         text,                 -- 会计
    Creator            text,                 -- 创建人
    CreateDate         datetime,             -- 创建日期
    Paytype            text,                 -- 收款方式
    MainRemark         text,                 -- 收据备注
    -- 合计金额、大写、逐位数字（12 为最高位，1 为元，_1 角，_2 分，_3 厘）
    Total              decimal,
    TotalBig           text,
    Total12 text, Total11 text, Total10 text, Total9 text, Total8 text, Total7 text, Total6 text, Total5 text,
    Total4 text, Total3 text, Total2 text, Total1 text, Total_1 text, Total_2 text, Total_3 text,
    -- 合计实收
    ActualTotal        decimal,
    ActualTotalBig     text,
    ActualTotal12 text, ActualTotal11 text, ActualTotal10 text, ActualTotal9 text, ActualTotal8 text, ActualTotal7 text,
    ActualTotal6 text, ActualTotal5 text, ActualTotal4 text, ActualTotal3 text, ActualTotal2 text, ActualTotal1 text,
    ActualTotal_1 text, ActualTotal_2 text, ActualTotal_3 text,
    -- 订金金额
    Prepay             decimal,
    PrepayBig          text,
    Prepay12 text, Prepay11 text, Prepay10 text, Prepay9 text, Prepay8 text, Prepay7 text, Prepay6 text, Prepay5 text,
    Prepay4 text, Prepay3 text, Prepay2 text, Prepay1 text, Prepay_1 text, Prepay_2 text, Prepay_3 text,
    -- 尾款金额
    Unpay              decimal,
    UnpayBig           text,
    Unpay12 text, Unpay11 text, Unpay10 text, Unpay9 text, Unpay8 text, Unpay7 text, Unpay6 text, Unpay5 text,
    Unpay4 text, Unpay3 text, Unpay2 text, Unpay1 text, Unpay_1 text, Unpay_2 text, Unpay_3 text,
    Status             text,                 -- 单据状态
    IsDeleted          int,                  -- 1 = 已删除
    ForeColor          text,                 -- 字体颜色
    PrintCount         int default 0,        -- 打印次数
    PrintLastMan       text,                 -- 最后打印人
    PrintLastTime      datetime,             -- 最后打印时间
    StatusEditCount    int default 0,        -- 状态修改次数
    StatusLastEditor   text,                 -- 最后修改状态人
    StatusLastEditTime datetime,             -- 最后修改状态时间
    DataEditCount      int default 0,        -- 单据修改次数
    DataLastEditor     text,                 -- 最后修改单据人
    DataLastEditTime   datetime              -- 最后修改单据时间
);

-- 单据明细（除 Id 外不与主表同名，统计时的条件字段才不会含糊）
create table tb_ReceiptDetail (
    Id                 integer,              -- 所属单据的 tb_ReceiptMain.Id
    [Index]            int,                  -- 序号
    GoodsNo            text,                 -- 商品编号
    GoodsName          text,                 -- 商品名称
    GoodsSpec          text,                 -- 规格
    GoodsVer           text,                 -- 型号
    GoodsUnit          text,                 -- 单位
    GoodsPrice         decimal,              -- 单价
    Discount           decimal,              -- 折扣（十分制，8 即八折）
    DiscountPrice      decimal,              -- 折扣价
    Enterprise         text,                 -- 生产企业
    DetailRemark       text,                 -- 明细备注
    Num                decimal,              -- 数量
    NumBig             text,                 -- 数量（大写）
    -- 金额、逐位数字
    SubTotal           decimal,
    SubTotal12 text, SubTotal11 text, SubTotal10 text, SubTotal9 text, SubTotal8 text, SubTotal7 text, SubTotal6 text,
    SubTotal5 text, SubTotal4 text, SubTotal3 text, SubTotal2 text, SubTotal1 text, SubTotal_1 text, SubTotal_2 text,
    SubTotal_3 text,
    -- 实收金额、逐位数字
    ActualSubTotal     decimal,
    ActualSubTotal12 text, ActualSubTotal11 text, ActualSubTotal10 text, ActualSubTotal9 text, ActualSubTotal8 text,
    ActualSubTotal7 text, ActualSubTotal6 text, ActualSubTotal5 text, ActualSubTotal4 text, ActualSubTotal3 text,
    ActualSubTotal2 text, ActualSubTotal1 text, ActualSubTotal_1 text, ActualSubTotal_2 text, ActualSubTotal_3 text
);

-- 客户资料
create table tb_Customer (
    CustomerNo         text,                 -- 客户编号
    CustomerName       text,                 -- 客户名称
    CustomerPhone      text,                 -- 客户电话
    CustomerAddress    text                  -- 客户地址
);

-- 车辆
create table tb_Car (
    CarType            text,                 -- 车辆类型
    CarNo              text                  -- 车牌号码
);

-- 司机
create table tb_Driver (
    DriverName         text,                 -- 司机姓名
    DriverPhone        text                  -- 司机电话
);

-- 商品资料
create table tb_Goods (
    GoodsNo            text,                 -- 商品编号
    GoodsName          text,                 -- 商品名称
    GoodsSpec          text,                 -- 规格
    GoodsVer           text,                 -- 型号
    GoodsUnit          text,                 -- 单位
    GoodsPrice         decimal,              -- 单价
    Discount           decimal,              -- 折扣
    DiscountPrice      decimal,              -- 折扣价
    Enterprise         text,                 -- 生产企业
    DetailRemark       text                  -- 明细备注
);

-- 用户（Power 为 管理员 者是管理员）
create table tb_User (
    Username           text,                 -- 用户名
    Password           text,                 -- 密码
    Power              text                  -- 权限
);

-- 单据状态
create table tb_Status (
    Content            text
);

-- 收款方式
create table tb_Paytype (
    Content            text
);

-- 收据备注
create table tb_Remark (
    Content            text
);

-- 打印模板：[字段] 换成单据主表该字段的值；含明细字段的行按单据明细逐行重复
create table tb_Template (
    Id                 integer primary key,  -- 模板Id
    Title              text,                 -- 模板名称
    IsDefault          text,                 -- 'True' 为默认模板，否则 'False'
    Content            text                  -- 模板内容
);

-- 初始数据
insert into tb_User (Username, Password, Power) values ('admin', '123456', '管理员');

insert into tb_Status (Content) values ('未付款');
insert into tb_Status (Content) values ('已付款');
insert into tb_Status (Content) values ('已送货');
insert into tb_Status (Content) values ('已完成');
insert into tb_Status (Content) values ('已作废');

insert into tb_Paytype (Content) values ('现金');
insert into tb_Paytype (Content) values ('转账');
insert into tb_Paytype (Content) values ('微信');
insert into tb_Paytype (Content) values ('支付宝');

insert into tb_Remark (Content) values ('货物当面点清，过后概不负责');
insert into tb_Remark (Content) values ('请妥善保管本单据');
insert into tb_Remark (Content) values ('月底结算');

insert into tb_Template (Id, Title, IsDefault, Content) values (1, '送货单', 'True',
'                                   送  货  单

单据编号：[ReceiptNo]                    开单日期：[ReceiptDate]
客户编号：[CustomerNo]    客户名称：[CustomerName]    客户电话：[CustomerPhone]
客户地址：[CustomerAddress]
车辆类型：[CarType]    车牌号码：[CarNo]    司机：[DriverName]    司机电话：[DriverPhone]
------------------------------------------------------------------------------------------
序号  商品编号  商品名称  规格  单位  数量  单价  折扣  金额  实收金额
[Index]  [GoodsNo]  [GoodsName]  [GoodsSpec]  [GoodsUnit]  [Num]  [GoodsPrice]  [Discount]  [SubTotal]  [ActualSubTotal]
------------------------------------------------------------------------------------------
合计金额：[Total]    大写：[TotalBig]
合计实收：[ActualTotal]    大写：[ActualTotalBig]
订金金额：[Prepay]    大写：[PrepayBig]
尾款金额：[Unpay]    大写：[UnpayBig]
收款方式：[Paytype]    收据备注：[MainRemark]

核准：[Approve]            会计：[Accountant]            开单人：[Creator]
');

insert into tb_Template (Id, Title, IsDefault, Content) values (2, '收据(分格)', 'False',
'                                   收      据

单据编号：[ReceiptNo]                    开单日期：[ReceiptDate]
今收到：[CustomerName]（[CustomerNo]）    电话：[CustomerPhone]
地址：[CustomerAddress]
车辆：[CarType] [CarNo]    司机：[DriverName] [DriverPhone]
------------------------------------------------------------------------------------------
序号  商品编号  商品名称  规格  单位  数量  单价  折扣  金额  实收金额
[Index]  [GoodsNo]  [GoodsName]  [GoodsSpec]  [GoodsUnit]  [Num]  [GoodsPrice]  [Discount]  [SubTotal]  [ActualSubTotal]
------------------------------------------------------------------------------------------
合计金额：[Total]    大写：[TotalBig]
实收金额（大写）：[ActualTotalBig]
|千万|百万|十万|万|千|百|十|元|.|角|分|
|[ActualTotal8]|[ActualTotal7]|[ActualTotal6]|[ActualTotal5]|[ActualTotal4]|[ActualTotal3]|[ActualTotal2]|[ActualTotal1]|.|[ActualTotal_1]|[ActualTotal_2]|
订金：[Prepay]（[PrepayBig]）    尾款：[Unpay]（[UnpayBig]）
收款方式：[Paytype]    备注：[MainRemark]

核准：[Approve]            会计：[Accountant]            经手人：[Creator]
');
