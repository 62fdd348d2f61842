-- A customer column name is also a column of the customer view CF (ColumnService.AddColumn's
-- template), so each member's names are unique.
CREATE UNIQUE INDEX KH_MEMBERPARAM_NAME ON KH_MEMBERPARAM (MEMBERID, DATATABLE, COLUMNNAME);
