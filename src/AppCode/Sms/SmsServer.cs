/*
 * Client-side calls to the SMS server functions: listing with optional paging, fetching one
 * message by TID, adding, deleting, fetching unsent messages and setting a message's send status.
 * Every method fills the inherited Function, JsonCondition and sometimes JsonData, then calls
 * SearchList for reads or ExecuteDatabase for writes, turning a positive affected count into true.
 * The list methods copy the total row count into WinControl.recordCount, and SmsEntity is the
 * object serialized as the payload when a message is added.
 */
using System;
using System.Data;
using Com.Server.AppCode.Rule;
using Com.TELMEBEX.AppCode.Common;

namespace Com.TELMEBEX.AppCode.Sms {
   public class SmsServer:BusinessRule {
		   /// <summary>
		   /// Rows per page, applied only when a list method is called with flag 1.
		   /// </summary>
		   public static int pagesize = 28;
        public static int page = 1;

		 /// <summary>
        ///获取短信列表
        /// </summary>
        /// <returns>列表</returns>
        public DataTable GetSmsList(int flag) {
            Function = "Com.TELMEBEX.Server.Sms.SmsServices.SmsList";
            JsonCondition = "{"
                + "\"MEMBERID\" : \"" + PubShare.Memberid + "\""
                + "}";
			   // With flag 1 the page number comes from WinControl.page; any other flag leaves
			   // PageSize and Page as the base class already has them.
			   if (flag==1){
					 PageSize = pagesize;
				Page = WinControl.page;
           }
            DataTable dtInfo = SearchList();	//获取所有短信记录
            WinControl.recordCount = RecordCount;	//取得查询的数据条数
            return dtInfo;
        }

        /// <summary>
        ///获取短信列表
        /// </summary>
        /// <returns>列表</returns>
		 public DataTable GetSmsListSearch(string vwhere,int flag) {
            Function = "Com.TELMEBEX.Server.Sms.SmsServices.SmsList";
            // Unlike GetSmsList, only the caller's CONDITION text is sent, inserted as is and with
            // no MEMBERID.
            JsonCondition = "{"
                + "\"CONDITION\" : \"" + vwhere + "\""
                + "}";
			 if (flag==1){
					 PageSize = pagesize;
				Page = WinControl.page;
           }
            DataTable dtInfo = SearchList();		
            WinControl.recordCount = RecordCount;
            return dtInfo;
        }
        /// <summary>
        /// 获取短信信息
        /// </summary>
        /// <param name="tid"></param>
        /// <returns></returns>
        public DataTable GetSmsListInfo(string tid)
        {
            Function = "Com.TELMEBEX.Server.Sms.SmsServices.SmsInfo";
            // Both the member id and the message TID are sent, and the whole result table is
            // returned without checking for rows.
            JsonCondition = "{"
                + "\"MEMBERID\" : \"" + PubShare.Memberid + "\""
                + ",\"TID\" : \"" + tid + "\""
                + "}";
            DataTable dtInfo = SearchList();
            return dtInfo;
        }
        //增加短信记录
        /// <summary>
        ///新增短信信息
        /// </summary>
        /// <param name="smsEntity"></param>
        /// <returns></returns>
        public bool AddSms(SmsEntity smsEntity)
        {
            Function = "Com.TELMEBEX.Server.Sms.SmsServices.AddSms";
            JsonData = ObjectToJson(smsEntity);
            // The entity is the data payload, while the member id and current user name travel in
            // the condition.
            JsonCondition = "{"
                + "\"MEMBERID\" : \"" + PubShare.Memberid + "\""
                + ",\"USERNAME\" : \"" + PubShare.UserName + "\""
                + "}";

            int num = ExecuteDatabase();
            if (num > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
		  //删除短信记录
        /// <summary>
        /// 删除短信信息
        /// </summary>
        /// <param name="vwhere"></param>
        /// <returns></returns>
        public bool DelSms(string vwhere)
        {
            Function = "Com.TELMEBEX.Server.Sms.SmsServices.DelSms";
            JsonCondition = "{"
               + "\"CONDITION\" : \"" + vwhere + "\""
               + "}";
            // The same condition JSON is also sent as JsonData, so both slots carry the caller's
            // CONDITION text.
            JsonData = JsonCondition;

            int num = ExecuteDatabase();
            if (num > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
		 //取得未发送的短信
        public DataTable GetSendSmsList()
        {
            Function = "Com.TELMEBEX.Server.Sms.SmsServices.SmsSendList";
            JsonCondition = "{"
                + "\"MEMBERID\" : \"" + PubShare.Memberid + "\""
                + ",\"USERNAME\" : \"" + PubShare.UserName + "\""
                + "}";
            // JsonData repeats the member id and user name from the condition, and no paging
            // values are set before this search.
            JsonData = JsonCondition;
            DataTable dtInfo = SearchList();	//获取所有短信记录
            return dtInfo;
        }

		    //发送短信成功后修改发送状态
        public bool UpdateSendStatic(string sendstatic,string tid)
        {
            Function = "Com.TELMEBEX.Server.Sms.SmsServices.UpdateSms";
            // The TID and member id select the row in the condition, while the new send status is
            // the only field in the data.
            JsonCondition = "{"
                + "\"MEMBERID\" : \"" + PubShare.Memberid + "\""
                + ",\"TID\" : \"" + tid + "\""
                + "}";
            JsonData = "{"
                + "\"SENDSTATIC\" : \"" + sendstatic + "\""
                + "}";

            int num = ExecuteDatabase();
            if (num > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
	} 

	/// <summary>
	/// Plain property bag for one message; only SENDDATE is a value type, so it defaults to
	/// DateTime.MinValue rather than null when unset.
	/// </summary>
	public class SmsEntity {
		private string _TID;
		public string TID {
			get { return _TID; }
			set { _TID = value; }
		}


		private string _MEMBERID;
		public string MEMBERID {
			get { return _MEMBERID; }
			set { _MEMBERID = value; }
		}


		private string _SMSCONTENT;
		public string SMSCONTENT {
			get { return _SMSCONTENT; }
			set { _SMSCONTENT = value; }
		}


		private string _USERNAME;
		public string USERNAME {
			get { return _USERNAME; }
			set { _USERNAME = value; }
		}


		private string _SMSFROM;
		public string SMSFROM {
			get { return _SMSFROM; }
			set { _SMSFROM = value; }
		}


		private string _SENDMOBILE;
		public string SENDMOBILE {
			get { return _SENDMOBILE; }
			set { _SENDMOBILE = value; }
		}


		private string _RECEIVEMOBILE;
		public string RECEIVEMOBILE {
			get { return _RECEIVEMOBILE; }
			set { _RECEIVEMOBILE = value; }
		}


		private string _RECEIVELIST;
		public string RECEIVELIST {
			get { return _RECEIVELIST; }
			set { _RECEIVELIST = value; }
		}

		private DateTime _SENDDATE;
		public DateTime SENDDATE {
			get { return _SENDDATE; }
			set { _SENDDATE = value; }
		}

		private string _SENDSTATIC;
		public string SENDSTATIC {
			get { return _SENDSTATIC; }
			set { _SENDSTATIC = value; }
		}


	}

}
