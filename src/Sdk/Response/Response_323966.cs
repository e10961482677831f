/*
 * Holds the reply to service 323966 as one Info_AllBusCounter. Parser(unpacker) fills the counter
 * number and value into the instance created by the constructor. Parser(object) swaps in an
 * already built object instead.
 */
using WelneDor.Domain.Model;
using HSUCF.Communication;

namespace WelneDor.SecuTrade.Sdk.Response
{
    public class Response_323966 : HSUF.Wpf.Core.Sdk.IResponse
    {
        public Response_323966()
        {
            // Created up front so Parser(unpacker) can assign into it without a null check.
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
            // A wrong type throws InvalidCastException. A null argument leaves the property null.
            this.info_allbuscounter = (Model.Info_AllBusCounter)info;
        }
    }
}
