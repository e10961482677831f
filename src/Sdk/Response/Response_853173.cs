/*
 * Holds the reply to service 853173 as one Info_AllBusCounter, read the same way as
 * Response_323966. Parser(unpacker) copies both counter fields into the instance made by the
 * constructor. Parser(object) replaces that instance.
 */
using WelneDor.Domain.Model;
using HSUCF.Communication;

namespace WelneDor.SecuTrade.Sdk.Response
{
    /// <summary>
    /// 查询持仓平仓集合参数表    
    /// </summary>
    public class Response_853173 : HSUF.Wpf.Core.Sdk.IResponse
    {
        public Response_853173()
        {
            info_allbuscounter = new Model.Info_AllBusCounter();
        }
        private Model.Info_AllBusCounter _info_allbuscounter;
        public Model.Info_AllBusCounter info_allbuscounter
        {
            get { return _info_allbuscounter; }
            set { _info_allbuscounter = value; }
        }
        /// <summary>
        /// 解析响应
        /// </summary>
        /// <param name="unpacker"></param>
        public void Parser(HSUCF.Communication.IT2UnPacker unpacker)
        {
            info_allbuscounter.serial_counter_no = unpacker.GetInt("serial_counter_no");
            info_allbuscounter.serial_counter_value = unpacker.GetInt("serial_counter_value");
        }
        /// <summary>
        /// 解析响应
        /// </summary>
        /// <param name="info">收到的应答对象</param>
        public void Parser(object info)
        {
            // The cast throws InvalidCastException for any other type. A null argument passes the
            // cast and leaves the property null, so a later Parser(unpacker) call would throw.
            this.info_allbuscounter = (Model.Info_AllBusCounter)info;
        }
    }
}
