-- Users and system parameters; run once when Data/telmebex.mdf is created.
CREATE TABLE USERINFO (
  TID INTEGER PRIMARY KEY AUTOINCREMENT,
  MEMBERID TEXT, USERNAME TEXT, USERPASS TEXT, JOB TEXT, EMAIL TEXT, NICK TEXT
);

CREATE TABLE XTCS (
  TID INTEGER PRIMARY KEY AUTOINCREMENT,
  MEMBERID TEXT, PARAMGROUP TEXT, PARAMNAME TEXT, PARAMVALUE TEXT, PARAMREMARK TEXT,
  PARAMTITLE TEXT, PARAMCODE TEXT, WARNVALUE TEXT, WARN TEXT, REMARK TEXT
);


-- Plainest system parameters (group 基本信息 = ParamEnum.Param_Base) read by MainForm and AlarmService.
INSERT INTO XTCS (MEMBERID, PARAMGROUP, PARAMNAME, PARAMVALUE, PARAMTITLE) VALUES
  ('1001', '基本信息', '营销提示未完成对特定客户回访', '是', '相关系统参数'),
  ('1001', '基本信息', '自动删除系统通知消息(天)', '是', '相关系统参数');

-- Lists and switches of the main window's customer category tree: the menu parameters (group 菜单 =
-- ParamEnum.Param_Menu) that FormSysParam saves. 客户类别列表 (是: two-level tree, 否: flat list) and
-- 客户分类点击响应 (是: only child nodes filter, 否: any node) are switches; every other name is a customer
-- column shown in the tree (客户分类显示) while its value is 是, with its categories in REMARK.
CREATE VIEW [系统列表信息] AS SELECT TID, MEMBERID,
  CASE WHEN PARAMNAME IN ('客户类别列表', '客户分类点击响应') THEN PARAMNAME ELSE '客户分类显示' END AS [控件名称],
  PARAMVALUE AS [是否使用], REMARK AS [客户类别], PARAMNAME AS [客户类别父类]
  FROM XTCS WHERE PARAMGROUP = '菜单' AND (PARAMNAME IN ('客户类别列表', '客户分类点击响应') OR PARAMVALUE = '是');
INSERT INTO XTCS (MEMBERID, PARAMGROUP, PARAMNAME, PARAMVALUE, REMARK) VALUES
  ('1001', '菜单', '客户类别列表', '是', NULL),
  ('1001', '菜单', '客户分类点击响应', '是', NULL),
  ('1001', '菜单', '客户类型', '是', '[VIP客户,普通客户,潜在客户]');
