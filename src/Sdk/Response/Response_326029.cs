/*
 * Collects the rows returned by function 326029 into a list of Info_326029. The list can be filled
 * in two ways. Parser(IT2UnPacker) walks the unpacker row by row, reading named fields into a new
 * Info_326029 each time. Parser(Object) replaces the list wholesale with one built elsewhere.
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using WelneDor.SecuTrade.Sdk.Model;
using System;
using System.Collections.Generic;

namespace WelneDor.SecuTrade.Sdk.Response
{
    public class Response_326029 : IResponse
    {
        private List<Info_326029> mInfoList;

        public Response_326029()
        {
            // Starting with an empty list lets Parser(IT2UnPacker) call Add without a null check.
            this.infoList_326029 = new List<Info_326029>();
        }

        public List<Info_326029> infoList_326029
        {
            get
            {
                return this.mInfoList;
            }
            set
            {
                this.mInfoList = value;
            }
        }
        /// <summary>
        /// Rows are appended to the existing list rather than replacing it, so parsing twice on one
        /// instance accumulates both results.
        /// </summary>
        public void Parser(IT2UnPacker unpacker)
        {
            for (int i = 0; i < unpacker.RowCount; i++)
            {
                Info_326029 info = new Info_326029();
                info.init_date = unpacker.GetInt("init_date");
                info.exchange_type = unpacker.GetStr("exchange_type");
                info.branch_no = unpacker.GetInt("branch_no");
                info.fund_account = unpacker.GetStr("fund_account");
                info.stock_account = unpacker.GetStr("stock_account");
                info.entrust_no = unpacker.GetInt("entrust_no");
                info.real_balance = unpacker.GetDouble("real_balance");
                info.occur_balance = unpacker.GetDouble("occur_balance");
                info.deli_status = unpacker.GetChar("deli_status");
                // Each GetX call reads the unpacker's current row, so Next must come after all
                // nine reads. Moving it earlier would shift every field onto the following row.
                unpacker.Next();
                this.infoList_326029.Add(info);
            }
        }
        /// <summary>
        /// The argument must be a List&lt;Info_326029&gt;, or the cast throws. If null is passed,
        /// the list becomes null and a later Parser(IT2UnPacker) call fails on Add.
        /// </summary>
        public void Parser(Object info)
		{
            this.infoList_326029 = (List<Info_326029>)info;
		}
	}
}
