/*
 * Reply type for service 323967 that reads nothing: both Parser overloads are empty, so a received
 * answer leaves the object as constructed.
 */
using WelneDor.Domain.Model;
using HSUCF.Communication;

namespace WelneDor.SecuTrade.Sdk.Response
{
    public class Response_323967 : HSUF.Wpf.Core.Sdk.IResponse
    {
        public Response_323967()
        {
        }
        /// <summary>
        /// Never assigned in this class, so it stays null after either Parser call.
        /// </summary>
        public Model.Info_AllBusCounter info_allbuscounter;
        /// <summary>
        /// 解析响应
        /// </summary>
        /// <param name="unpacker"></param>
        public void Parser(HSUCF.Communication.IT2UnPacker unpacker)
        {            
        }
        /// <summary>
        /// 解析响应
        /// </summary>
        /// <param name="info">收到的应答对象</param>
        public void Parser(object info)
        {            
        }
    }
}
