/*
 * Holds the reply to service 853402 as one Info_Client. Parser(unpacker) reads client id, name and
 * status into the instance the constructor created. Parser(object) replaces that instance with a
 * cast object.
 */
using WelneDor.Domain.Model;
using HSUCF.Communication;

namespace WelneDor.SecuTrade.Sdk.Response
{
    /// <summary>
    /// 查询资金账户是否锁定
    /// </summary>
    public class Response_853402 : HSUF.Wpf.Core.Sdk.IResponse
    {
        public Response_853402()
        {
            info_client = new Model.Info_Client();
        }
        private Model.Info_Client _info_client;
        public Model.Info_Client info_client
        {
            get { return _info_client; }
            set { _info_client = value; }
        }
        /// <summary>
        /// 解析响应
        /// </summary>
        /// <param name="unpacker"></param>
        public void Parser(HSUCF.Communication.IT2UnPacker unpacker)
        {
            info_client.client_id = unpacker.GetStr("client_id");
            // The incoming field is full_name, but it is stored in the model's client_name.
            info_client.client_name = unpacker.GetStr("full_name");
            // Status is a single character read with GetChar, not a string.
            info_client.client_status = unpacker.GetChar("client_status");
        }
        /// <summary>
        /// 解析响应
        /// </summary>
        /// <param name="info">收到的应答对象</param>
        public void Parser(object info)
        {
            this.info_client = (Model.Info_Client)info;
        }
    }
}
