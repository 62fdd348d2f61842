-- After-sales visits (SeeCustomerEntity's fields; SEEID is the customer's seeid, SEEDATE yyyy-MM-dd HH:mm:ss)
-- and the view ffs_policy_propose under the name and columns UCSeeCustomer's own SQL text uses.
CREATE TABLE SEECUSTOMER (
  TID INTEGER PRIMARY KEY AUTOINCREMENT,
  MAINKEY TEXT, MEMBERID TEXT, MEMBERNAME TEXT, REALNAME TEXT, SEEID TEXT, THING TEXT, SEEDATE TEXT
);

CREATE VIEW ffs_policy_propose AS SELECT s.TID AS tid, s.MAINKEY AS cf_id, c.tid AS cf_tid, s.SEEID AS seeid,
  s.REALNAME AS seename, c.客户名称 AS cf_name, s.SEEDATE AS seetime, 1 AS ispsee, 0 AS cf_isdel
  FROM SEECUSTOMER s LEFT JOIN CF c ON c.seeid = s.SEEID;
