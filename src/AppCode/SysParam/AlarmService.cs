/*
 * Reads warning parameters and creates notices from them through server calls inherited from
 * BusinessRule. GetAlarmList fetches base parameters for six fixed module ids, and
 * CreateBirthDayNotice asks the server to add birthday notices. CreateAlertNotice first calls
 * UpdateWarranty to set warrantyflag to 1 on cards dated before yesterday, then scans the base
 * parameters and adds notices through NoticeService for matching TBLCLASS rows. The static vwhere
 * is reused as condition text inside CreateAlertNotice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Notice;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.Warranty;

namespace Com.TELMEBEX.AppCode.SysParam
{
    public class AlarmService:Com.Server.AppCode.Rule.BusinessRule
    {
		 public static List<string> lstAlarm=new List<string>();
		public static string vwhere ="";


        /// <summary>
        /// 获取预警参数列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetAlarmList()
        {
            Function = "Com.TELMEBEX.Server.SysParam.SysParamServices.AlarmList";
            // MODULEID is sent as a JSON array, so all six keys are requested in one search.
            JsonCondition = "{"
            + "\"MEMBERID\" : \"" + PubShare.Memberid + "\""
            + ",\"PARAMTYPE\" : \"" + ParamEnum.Param_Base + "\""
            + ",\"MODULEID\" : [\"agefrom\",\"agewarn\",\"birthdayflag\",\"birthdaywarn\",\"visitintervalflag\",\"visitintervalwarn\"]"
            + "}";
            return SearchList();

        }

        public void CreateBirthDayNotice()
        {
            NoticeEntity objNoticeEntity = new NoticeEntity();
            try
            {
                // Millisecond runs from 0 to 999, so at 10:15:30.457 the key is "457", and calls
                // made in different seconds can repeat a key.
                objNoticeEntity.Mainkey = DateTime.Now.Millisecond.ToString();
                Function = "Com.TELMEBEX.Server.Notice.NoticeServices.AddBirthDayNotice";
                objNoticeEntity.Username = PubShare.UserName;
                JsonData = ObjectToJson(objNoticeEntity);
                JsonCondition = "{"
                    + "\"MEMBERID\" : \"" + PubShare.Memberid + "\""
                   + "}";
                // The affected count is ignored, and any exception from building or running the
                // request is swallowed by the empty catch.
                ExecuteDatabase();
            }
            catch { }
            finally { objNoticeEntity = null; }

        }
        public void CreateAlertNotice()
        {
            NoticeService objNoticeService = new NoticeService();
           SysParamService objSysParamService=new SysParamService();
              
            CFService objCFService=new  CFService();
            WarrantyService objWarrantyService=new WarrantyService();
            NoticeEntity objNoticeEntity=new NoticeEntity();
            ColumnService objColumnService=new ColumnService();
            DataTable dtparam=objSysParamService.GetParamList(ParamEnum.Param_Base);

            WarrantyEntity objWarrantyEntity=new WarrantyEntity();
            // Matches cards whose warrantydate is earlier than yesterday, written in the current
            // culture's short date form, and whose warrantyflag is null or '0'; e.g. on the 10th a
            // card dated the 8th matches but one dated the 9th does not.
            vwhere = "warrantydate < '" + DateTime.Today.AddDays(-1).ToShortDateString() + "' and ifnull(warrantyflag,'0')='0'";
            //更新过期保修卡
            objWarrantyService.UpdateWarranty("  warrantyflag='1'",objWarrantyEntity,vwhere);

            //检测参数表中是否有预警项
            foreach(DataRow dr in dtparam.Rows) {
                // paramcode is compared case-insensitively through ToUpper, paramname exactly.
                if(dr["paramcode"].ToString().ToUpper() == "TBLCLASS" && dr["paramname"].ToString() == "滤芯预警") {
                    string paramValue=dr["paramvalue"].ToString();
                    if (paramValue.Length>0)
                    {

                        // paramvalue holds column|table split at the first '|', e.g. "qty|tblA"
                        // gives colname qty and tblname tblA; without a '|' the second Substring
                        // gets length -1 and throws.
                        string tblname =paramValue.Substring(paramValue.IndexOf('|') + 1);
                        string colname=paramValue.Substring(0,paramValue.IndexOf('|'));
                        string colchsname=objColumnService.GetColumnName(colname);
                        objNoticeService.AddNotice1(tblname, colchsname, colname);
                        paramValue = null;
                        tblname = null;
                        colname = null;
                        colchsname = null;
                    }
                    objColumnService = null;

                }
                if(dr["paramcode"].ToString().ToUpper() == "TBLCLASS" && dr["paramname"].ToString() == "滤芯过期预警") {
                    // Two notices are added: first with the unformatted message and an empty
                    // condition, then with the message formatted with the warning date and the
                    // row's warnvalue as condition; warndate is today plus the row's warn column
                    // in days.
                    vwhere = "";
                    string messageLossF = PubShare.GetMessageFromXml("lblfilterLoss");
                    objNoticeService.AddNotice2(messageLossF, "lblfilterLoss", vwhere);
                    vwhere = "" + dr["warnvalue"].ToString() + "";
                    string messageLoss = PubShare.GetMessageFromXml("lblfilterLoss");
                    string warnname = "";
                    DateTime warndate = DateTime.Today;
                    warndate = warndate.AddDays(Convert.ToInt32(dr["warn"]));
                    string messageLoss1F = string.Format(messageLoss, warnname, warndate.ToString(""));
                    objNoticeService.AddNotice2(messageLoss1F, "lblfilterLoss", vwhere);
                }
            }
			objWarrantyService=null;
                objCFService=null;
			objColumnService=null;
            objNoticeService =  null;
			objSysParamService=null;
			 objNoticeEntity =  null;
        }
    }
}
