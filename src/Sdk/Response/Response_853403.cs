/*
 * Holds the reply to service 853403 as one Info_FundAccount. Parser(unpacker) copies fund_account
 * and client_id from the unpacker into the instance made by the constructor. Parser(object)
 * replaces it with a cast object.
 */
using WelneDor.Domain.Model;
using HSUCF.Communication;

namespace WelneDor.SecuTrade.Sdk.Response
{
    /// <summary>
    /// 查询资金账户状态
    /// </summary>
    public class Response_853403 : HSUF.Wpf.Core.Sdk.IResponse
    {
        public Response_853403()
        {
            info_fundaccount = new Model.Info_FundAccount();
        }
        private Model.Info_FundAccount _info_fundaccount;
        public Model.Info_FundAccount info_fundaccount
        {
            get { return _info_fundaccount; }
            set { _info_fundaccount = value; }
        }
        /// <summary>
        /// 解析响应
        /// </summary>
        /// <param name="unpacker"></param>
        public void Parser(HSUCF.Communication.IT2UnPacker unpacker)
        {
            info_fundaccount.fund_account = unpacker.GetStr("fund_account");
            info_fundaccount.client_id = unpacker.GetStr("client_id");
        }
        /// <summary>
        /// 解析响应
        /// </summary>
        /// <param name="info">收到的应答对象</param>
        public void Parser(object info)
        {
            // Casting a null argument succeeds and leaves info_fundaccount null, after which
            // Parser(unpacker) would throw on its first assignment.
            this.info_fundaccount = (Model.Info_FundAccount)info;
        }
    }
}
