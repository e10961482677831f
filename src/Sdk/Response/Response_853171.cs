using WelneDor.Domain.Model;
using HSUCF.Communication;

namespace WelneDor.SecuTrade.Sdk.Response
{
    /// <summary>
    /// 强平请求
    /// </summary>
    public class Response_853171 : HSUF.Wpf.Core.Sdk.IResponse
    {
        /// <summary>
        /// Parsers are empty, so info_allbuscounter stays null and the reply carries no data to
        /// callers.
        /// </summary>
        public Response_853171()
        {
        }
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
