-- Customers: the table postcustomer (puber = record id, hm001..hm063 = the custom fields, hm001 the
-- customer's key), the view CF naming its columns as the callers' SQL does (tid, seeid, cf01..cf50 as
-- CFEntity maps them, the Chinese names of the column definitions), g_crmnote (the 其他 text) and
-- KH_MEMBERPARAM, the customer column definitions; run once when Data/telmebex.mdf is created.
CREATE TABLE postcustomer (
  puber INTEGER PRIMARY KEY AUTOINCREMENT,
  memberid TEXT, gettime TEXT DEFAULT (datetime('now','localtime')), otherthing TEXT, qqstat TEXT,
  hm001 TEXT, hm002 TEXT, hm003 TEXT, hm004 TEXT, hm005 TEXT, hm006 TEXT, hm007 TEXT, hm008 TEXT, hm009 TEXT, hm010 TEXT,
  hm011 TEXT, hm012 TEXT, hm013 TEXT, hm014 TEXT, hm015 TEXT, hm016 TEXT, hm017 TEXT, hm018 TEXT, hm019 TEXT, hm020 TEXT,
  hm021 TEXT, hm022 TEXT, hm023 TEXT, hm024 TEXT, hm025 TEXT, hm026 TEXT, hm027 TEXT, hm028 TEXT, hm029 TEXT, hm030 TEXT,
  hm031 TEXT, hm032 TEXT, hm033 TEXT, hm034 TEXT, hm035 TEXT, hm036 TEXT, hm037 TEXT, hm038 TEXT, hm039 TEXT, hm040 TEXT,
  hm041 TEXT, hm042 TEXT, hm043 TEXT, hm044 TEXT, hm045 TEXT, hm046 TEXT, hm047 TEXT, hm048 TEXT, hm049 TEXT, hm050 TEXT,
  hm051 TEXT, hm052 TEXT, hm053 TEXT, hm054 TEXT, hm055 TEXT, hm056 TEXT, hm057 TEXT, hm058 TEXT, hm059 TEXT, hm060 TEXT,
  hm061 TEXT, hm062 TEXT, hm063 TEXT
);

CREATE VIEW CF AS SELECT *, puber AS tid, hm001 AS seeid, memberid AS 会员编号,
  hm001 AS cf01, hm002 AS cf02, hm005 AS cf03, hm007 AS cf04, hm008 AS cf05, hm009 AS cf06, hm010 AS cf07, hm012 AS cf08, hm014 AS cf09, hm020 AS cf10, hm021 AS cf11, hm022 AS cf12, hm024 AS cf13, hm025 AS cf14, hm026 AS cf15, hm027 AS cf16, hm028 AS cf17, hm029 AS cf18, hm030 AS cf19, hm031 AS cf20, hm032 AS cf21, hm033 AS cf22, hm034 AS cf23, hm035 AS cf24, hm036 AS cf25, hm037 AS cf26, hm038 AS cf27, hm039 AS cf28, hm040 AS cf29, hm041 AS cf30, hm042 AS cf31, hm043 AS cf32, hm044 AS cf33, hm045 AS cf34, hm046 AS cf35, hm047 AS cf36, hm048 AS cf37, hm049 AS cf38, hm050 AS cf39, hm051 AS cf40, hm052 AS cf41, hm053 AS cf42, hm054 AS cf43, hm055 AS cf44, hm056 AS cf45, hm057 AS cf46, hm058 AS cf47, hm059 AS cf48, hm060 AS cf49, hm061 AS cf50,
  hm001 AS 客户名称, hm002 AS 联系人, hm005 AS 公司名称, hm007 AS 电话, hm008 AS 手机, hm009 AS 电子邮箱, hm010 AS QQ号码, hm012 AS 地址, hm014 AS 客户类型, hm020 AS 状态, hm021 AS 跟踪记录, hm024 AS 录入方式, hm025 AS 生日
  FROM postcustomer;

CREATE VIEW g_crmnote AS SELECT hm001 AS puber, otherthing, memberid FROM postcustomer;

-- COLUMNNAME: caption and column name in CF; MAPFIELD: the postcustomer column and control name
-- (persionTgt); COLUMNVALUE: default text or list items (patchTgt); LOOKUPENABLE: DateEdit, TimeEdit,
-- MemoEdit or LookUpEdit; SEARCHENABLE: shown in the advanced search; COLUMNENABLE: ticked for export.
CREATE TABLE KH_MEMBERPARAM (
  TID INTEGER PRIMARY KEY AUTOINCREMENT,
  MEMBERID TEXT, COLUMNNAME TEXT, MAPFIELD TEXT, COLUMNVALUE TEXT, LOOKUPENABLE TEXT, SEARCHENABLE TEXT,
  COLUMNENABLE TEXT, DATATABLE TEXT, ORDERNUM TEXT, REMOVEENABLE TEXT, INPUTENABLE TEXT, MAXCARNUM TEXT,
  persionTgt TEXT AS (MAPFIELD), patchTgt TEXT AS (COLUMNVALUE)
);
INSERT INTO KH_MEMBERPARAM (TID, MEMBERID, COLUMNNAME, MAPFIELD, COLUMNVALUE, LOOKUPENABLE, SEARCHENABLE, COLUMNENABLE, DATATABLE, ORDERNUM) VALUES
  (1, '1001', '客户名称', 'hm001', '', '', 'True', 'True', 'KH_MEMBERPARAM', '1'),
  (2, '1001', '联系人', 'hm002', '', '', 'False', 'True', 'KH_MEMBERPARAM', '2'),
  (3, '1001', '公司名称', 'hm005', '', '', 'False', 'True', 'KH_MEMBERPARAM', '3'),
  (4, '1001', '电话', 'hm007', '', '', 'False', 'True', 'KH_MEMBERPARAM', '4'),
  (5, '1001', '手机', 'hm008', '', '', 'True', 'True', 'KH_MEMBERPARAM', '5'),
  (6, '1001', '电子邮箱', 'hm009', '', '', 'True', 'True', 'KH_MEMBERPARAM', '6'),
  (7, '1001', 'QQ号码', 'hm010', '', '', 'False', 'False', 'KH_MEMBERPARAM', '7'),
  (8, '1001', '地址', 'hm012', '', '', 'False', 'False', 'KH_MEMBERPARAM', '8'),
  (9, '1001', '客户类型', 'hm014', '', '', 'True', 'False', 'KH_MEMBERPARAM', '9'),
  (10, '1001', '状态', 'hm020', '', '', 'True', 'False', 'KH_MEMBERPARAM', '10'),
  (11, '1001', '跟踪记录', 'hm021', '', 'MemoEdit', 'False', 'False', 'KH_MEMBERPARAM', '11'),
  (12, '1001', '录入方式', 'hm024', '添加', '', 'False', 'False', 'KH_MEMBERPARAM', '12'),
  (13, '1001', '生日', 'hm025', '', 'DateEdit', 'False', 'False', 'KH_MEMBERPARAM', '13');

-- Duplicate rule: C20 0 = none, 1 = same 客户名称, 2 = same 电话/手机/电子邮箱; C21 0 = a repeat is refused.
-- sms.Alert (FormEditCF) and enAlter (FormShow): after a save, FormFirstNotice asks for the first notice.
INSERT INTO XTCS (MEMBERID, PARAMGROUP, PARAMCODE, PARAMNAME, PARAMVALUE, PARAMTITLE) VALUES
  ('1001', '基本信息', 'POST_CUST_PARAMSET_TABLE', 'C20', '1', '客户重复判断'),
  ('1001', '基本信息', 'POST_CUST_PARAMSET_TABLE', 'C21', '0', '允许重复客户'),
  ('1001', '基本信息', NULL, 'sms.Alert', 'true', '登记后提醒'),
  ('1001', '基本信息', NULL, 'enAlter', 'T', '修改后提醒');
