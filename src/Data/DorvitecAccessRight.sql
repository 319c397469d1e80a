-- DorvitecAccessRight 数据库结构与初始数据（PostgreSQL 15）
-- 载入空数据库：psql -h localhost -U dorvitec -d dorvitec -v ON_ERROR_STOP=1 -f DorvitecAccessRight.sql

-- 组织
CREATE TABLE "Organization" ("OrganizationID" varchar(36) PRIMARY KEY, "Organization" varchar(50), "ParentID" varchar(36));

-- 用户
CREATE TABLE "Right" (
    "UserNo" varchar(20) PRIMARY KEY,
    "UserName" varchar(50),
    "Password" varchar(20),
    "Description" varchar(100),
    "MobileTel" varchar(20),
    "MobileTelType" varchar(10),
    "Region" varchar(20),
    "Lock" bool DEFAULT false,
    "LockDate" date,
    "OverCredit" bool DEFAULT false,
    "ShutOut" bool DEFAULT false,
    "SuperPower" bool DEFAULT false,
    "TranSet" bool DEFAULT false,
    "UnPosted" bool DEFAULT false,
    "IsAdmin" bool DEFAULT false,
    "Rebate" numeric(9,4) DEFAULT 0,
    "CustomerID" varchar(20),
    "ChannelID" varchar(20),
    "Company_ID" varchar(20),
    "OrganizationID" varchar(36),
    "Organization" varchar(50));

-- 用户的数据范围
CREATE TABLE "RightCompany" ("UserNo" varchar(20), "Company_ID" varchar(20), PRIMARY KEY ("UserNo", "Company_ID"));
CREATE TABLE "RightBrand" ("UserNo" varchar(20), "Brand" varchar(30), PRIMARY KEY ("UserNo", "Brand"));
CREATE TABLE "RightCust" ("UserNo" varchar(20), "Customer_ID" varchar(20), PRIMARY KEY ("UserNo", "Customer_ID"));
CREATE TABLE "RightCustEdit" ("UserNo" varchar(20), "Customer_ID" varchar(20), PRIMARY KEY ("UserNo", "Customer_ID"));
CREATE TABLE "RightSupply" ("UserNo" varchar(20), "Supply_No" varchar(20), PRIMARY KEY ("UserNo", "Supply_No"));
CREATE TABLE "RightWare" ("UserNo" varchar(20), "Warehouse_No" varchar(20), PRIMARY KEY ("UserNo", "Warehouse_No"));
CREATE TABLE "RightWareEdit" ("UserNo" varchar(20), "Warehouse_No" varchar(20), PRIMARY KEY ("UserNo", "Warehouse_No"));
CREATE TABLE "RightCostAccount" ("UserNo" varchar(20), "CostAccountNo" varchar(20), PRIMARY KEY ("UserNo", "CostAccountNo"));
CREATE TABLE "RightCostAccountEdit" ("UserNo" varchar(20), "CostAccountNo" varchar(20), PRIMARY KEY ("UserNo", "CostAccountNo"));
CREATE TABLE "RightGroup" ("UserNo" varchar(20), "GroupID" varchar(20), PRIMARY KEY ("UserNo", "GroupID"));
CREATE TABLE "RightChannelGroup" ("UserNo" varchar(20), "GroupID" varchar(20), PRIMARY KEY ("UserNo", "GroupID"));

-- 权限组
CREATE TABLE "GroupRight" ("GroupID" varchar(20) PRIMARY KEY, "GroupName" varchar(50), "ChannelID" varchar(20), "OrganizationID" varchar(36), "Organization" varchar(50));
CREATE TABLE "GroupRightDetail" (
    "GroupID" varchar(20),
    "ModuleID" varchar(30),
    "AddNew" bool NOT NULL DEFAULT false,
    "MODIFY" bool NOT NULL DEFAULT false,
    "DeleteRec" bool NOT NULL DEFAULT false,
    "ReadRec" bool NOT NULL DEFAULT false,
    "Post" bool NOT NULL DEFAULT false,
    PRIMARY KEY ("GroupID", "ModuleID"));

-- 渠道范围组
CREATE TABLE "ChannelGroup" ("GroupID" varchar(20) PRIMARY KEY, "GroupName" varchar(50), "ChannelID" varchar(20), "OrganizationID" varchar(36), "Organization" varchar(50));
CREATE TABLE "ChannelGroupCompany" ("GroupID" varchar(20), "Company_ID" varchar(20), PRIMARY KEY ("GroupID", "Company_ID"));
CREATE TABLE "ChannelGroupBrand" ("GroupID" varchar(20), "Brand" varchar(30), PRIMARY KEY ("GroupID", "Brand"));
CREATE TABLE "ChannelGroupCust" ("GroupID" varchar(20), "Customer_ID" varchar(20), PRIMARY KEY ("GroupID", "Customer_ID"));
CREATE TABLE "ChannelGroupCustEdit" ("GroupID" varchar(20), "Customer_ID" varchar(20), PRIMARY KEY ("GroupID", "Customer_ID"));
CREATE TABLE "ChannelGroupSupply" ("GroupID" varchar(20), "Supply_No" varchar(20), PRIMARY KEY ("GroupID", "Supply_No"));
CREATE TABLE "ChannelGroupWare" ("GroupID" varchar(20), "Warehouse_No" varchar(20), PRIMARY KEY ("GroupID", "Warehouse_No"));
CREATE TABLE "ChannelGroupWareEdit" ("GroupID" varchar(20), "Warehouse_No" varchar(20), PRIMARY KEY ("GroupID", "Warehouse_No"));
CREATE TABLE "ChannelGroupCostAccount" ("GroupID" varchar(20), "CostAccountNo" varchar(20), PRIMARY KEY ("GroupID", "CostAccountNo"));
CREATE TABLE "ChannelGroupCostAccountEdit" ("GroupID" varchar(20), "CostAccountNo" varchar(20), PRIMARY KEY ("GroupID", "CostAccountNo"));

-- 基础资料
CREATE TABLE "Company" ("Company_ID" varchar(20) PRIMARY KEY, "Company_Abv" varchar(20), "Company_Na" varchar(100));
CREATE TABLE "Brand" ("Brand" varchar(30) PRIMARY KEY);
CREATE TABLE "Customer" (
    "Customer_ID" varchar(20) PRIMARY KEY,
    "Abbrev" varchar(50),
    "Customer_na" varchar(100),
    "ChannelID" varchar(20),
    "OrganizationID" varchar(36),
    "ShutOut" bool NOT NULL DEFAULT false,
    "IsAgent" bool NOT NULL DEFAULT false);
CREATE TABLE "Supply" ("Supply_No" varchar(20) PRIMARY KEY, "Supply_Abv" varchar(20), "Supply_Na" varchar(100));
CREATE TABLE "Warehouse" ("Warehouse_No" varchar(20) PRIMARY KEY, "Warehouse_Na" varchar(50), "OrganizationID" varchar(36));
CREATE TABLE "CostAccount" ("CostAccountNo" varchar(20) PRIMARY KEY, "Abbrev" varchar(50));
CREATE TABLE "RepOffice" ("RepOffice_ID" varchar(20) PRIMARY KEY, "RepOffice_Abv" varchar(50));
CREATE TABLE "DictRegion" ("Region" varchar(20) PRIMARY KEY);

-- 权限树的模块
CREATE TABLE "Module" (
    "id" int PRIMARY KEY,
    "ParentID" int NOT NULL DEFAULT 0,
    "ModuleID" varchar(30),
    "ModuleName" varchar(50),
    "Depth" int,
    "isModule" bool NOT NULL DEFAULT false,
    "isReport" bool NOT NULL DEFAULT false,
    "AddIn" varchar(50),
    "VersionType" varchar(10));

-- 操作日志
CREATE TABLE "OperateLog" (
    "LogID" serial PRIMARY KEY,
    "OperateTime" timestamp DEFAULT now(),
    "UserNo" varchar(20),
    "Type" int,
    "FileName" varchar(100),
    "ModuleName" varchar(50),
    "Operation" varchar(50),
    "BillID" varchar(50),
    "Remark" varchar(200));

-- 界面文字
CREATE TABLE "Caption" ("FormID" varchar(50), "ControlID" varchar(50), "LanguageID" varchar(10), "Caption" varchar(100));

-- ===== 程序运行所需的资料 =====
INSERT INTO "Organization" VALUES ('6f1c2e3a-0b5d-4a7e-9c11-2d3b4a5c6e7f', '总部', NULL);

INSERT INTO "Right" ("UserNo", "UserName", "Password", "Description", "IsAdmin") VALUES ('SYSTEM', '超级管理员', '', '超级管理员', true);

INSERT INTO "Module" VALUES
    (1, 0, '_AccessRight', '权限管理', 0, false, false, NULL, 'STD'),
    (2, 1, 'SRight', '用户权限设置', 1, true, false, 'DorvitecAccessRight', 'STD'),
    (3, 1, 'GroupRight', '权限组设置', 1, true, false, 'DorvitecAccessRight', 'STD'),
    (4, 1, 'ChannelGroupRight', '渠道范围组设置', 1, true, false, 'DorvitecAccessRight', 'STD'),
    (5, 0, '_Report', '报表', 0, false, false, NULL, 'STD');

INSERT INTO "Caption" VALUES
    ('BvipLookupGridTools', 'btnFind', 'CHS', '查找'),
    ('BvipLookupGridTools', 'UserNo', 'CHS', '用户编号'),
    ('BvipLookupGridTools', 'UserName', 'CHS', '用户名称'),
    ('BvipLookupGridTools', 'GroupID', 'CHS', '组编号'),
    ('BvipLookupGridTools', 'GroupName', 'CHS', '组名称'),
    ('RightForm', 'Title1', 'CHS', '请选择公司'),
    ('Common', 'CtIDNotExists', 'CHS', '该编号不存在'),
    ('BvipShopButtonTools', 'Add', 'CHS', '新增'),
    ('BvipShopButtonTools', 'Modify', 'CHS', '修改'),
    ('BvipShopButtonTools', 'Delete', 'CHS', '删除'),
    ('BvipShopButtonTools', 'Save', 'CHS', '保存'),
    ('BvipShopButtonTools', 'Reset', 'CHS', '撤消'),
    ('BvipShopButtonTools', 'Copy', 'CHS', '复制'),
    ('BvipShopButtonTools', 'Close', 'CHS', '关闭');

-- ===== 演示资料 =====
INSERT INTO "Company" VALUES ('C01', '东部', '东部贸易有限公司'), ('C02', '西部', '西部贸易有限公司');
INSERT INTO "Brand" VALUES ('DV'), ('TZ'), ('YA');
INSERT INTO "Customer" VALUES
    ('A001', '华东代理', '华东代理商', NULL, '6f1c2e3a-0b5d-4a7e-9c11-2d3b4a5c6e7f', false, true),
    ('A002', '杭州店', '杭州专卖店', 'A001', '6f1c2e3a-0b5d-4a7e-9c11-2d3b4a5c6e7f', false, false),
    ('K001', '北京店', '北京专卖店', NULL, '6f1c2e3a-0b5d-4a7e-9c11-2d3b4a5c6e7f', false, false),
    ('K002', '旧客户', '已停用客户', NULL, '6f1c2e3a-0b5d-4a7e-9c11-2d3b4a5c6e7f', true, false);
INSERT INTO "Supply" VALUES ('S01', '一厂', '第一制造厂'), ('S02', '二厂', '第二制造厂');
INSERT INTO "Warehouse" VALUES
    ('W01', '总仓', '6f1c2e3a-0b5d-4a7e-9c11-2d3b4a5c6e7f'),
    ('W02', '分仓', '6f1c2e3a-0b5d-4a7e-9c11-2d3b4a5c6e7f'),
    ('W03', '公共仓', NULL);
INSERT INTO "CostAccount" VALUES ('CA01', '市场费用'), ('CA02', '管理费用');
INSERT INTO "RepOffice" VALUES ('R01', '上海办'), ('R02', '广州办');
INSERT INTO "DictRegion" VALUES ('华东'), ('华南');

INSERT INTO "GroupRight" VALUES ('G01', '管理组', NULL, '6f1c2e3a-0b5d-4a7e-9c11-2d3b4a5c6e7f', '总部');
INSERT INTO "GroupRightDetail" VALUES ('G01', 'GroupRight', true, true, true, true, true), ('G01', 'SRight', false, false, false, true, false);

INSERT INTO "ChannelGroup" VALUES ('C01', '华东范围', NULL, '6f1c2e3a-0b5d-4a7e-9c11-2d3b4a5c6e7f', '总部');
INSERT INTO "ChannelGroupBrand" VALUES ('C01', 'DV');
INSERT INTO "ChannelGroupWare" VALUES ('C01', 'W02');
INSERT INTO "ChannelGroupCust" VALUES ('C01', 'A001');

INSERT INTO "Right" ("UserNo", "UserName", "Password", "Description", "Region", "IsAdmin", "Company_ID", "OrganizationID", "Organization")
    VALUES ('USER01', '张三', '123', '演示用户', '华东', false, 'C01', '6f1c2e3a-0b5d-4a7e-9c11-2d3b4a5c6e7f', '总部');
INSERT INTO "RightGroup" VALUES ('USER01', 'G01');
INSERT INTO "RightCompany" VALUES ('USER01', 'C01');
INSERT INTO "RightBrand" VALUES ('USER01', 'DV'), ('USER01', 'TZ');
INSERT INTO "RightCust" VALUES ('USER01', 'A001'), ('USER01', 'K001');
INSERT INTO "RightSupply" VALUES ('USER01', 'S01');
INSERT INTO "RightWare" VALUES ('USER01', 'W01');
INSERT INTO "RightWareEdit" VALUES ('USER01', 'W01');
INSERT INTO "RightCostAccount" VALUES ('USER01', '全部');
