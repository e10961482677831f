/*
 * Carries the input for service 323967 and writes it into a T2 packer. A caller fills the three
 * properties and then hands a packer to InitParams, which adds them as named fields plus a fixed
 * en_money_type of "0". ToString prints the same three values for debugging. The IRequest generic
 * argument pairs this request with Response_323967 as its reply type.
 */
using System.Linq;
using System.Text;
using HSUCF.Communication;

namespace WelneDor.SecuTrade.Sdk.Request
{
    public class Request_323967 : HSUF.Wpf.Core.Sdk.IRequest<Response.Response_323967>
    {
        private string fund_account;
        /// <summary>
        /// 资金账号
        /// </summary>
        public string FundAccount
        {
            get
            {
                return fund_account;
            }
            set
            {
                fund_account = value;
            }
        }
        /// <summary>
        /// The value is stored as given. The 0-99 range is not enforced here, so InitParams sends
        /// whatever int was set.
        /// </summary>
        private int serial_counter_no;
        /// <summary>
        /// 累计编号（0-99）
        /// </summary>
        public int SerialCounterNo
        {
            get
            {
                return serial_counter_no;
            }
            set
            {
                serial_counter_no = value;
            }
        }
        private int serial_counter_value;
        /// <summary>
        ///  累计值
        /// </summary>
        public int SerialCounterValue
        {
            get
            {
                return serial_counter_value;
            }
            set
            {
                serial_counter_value = value;
            }
        }
        /// <summary>
        /// 服务号（323967）
        /// </summary>
        public int FunctionNo
        {
            get
            {
                return 323967;
            }
        }
        /// <summary>
        /// 封装请求
        /// </summary>
        /// <param name="packer"></param>
        public void InitParams(HSUCF.Communication.IT2Packer packer)
        {
            packer.AddField("fund_account", 'S', 18, FundAccount);
            packer.AddField("serial_counter_no", 'I', SerialCounterNo);
            packer.AddField("serial_counter_value", 'I', SerialCounterValue);
            // en_money_type is not exposed as a property: every request of this type sends the
            // literal "0", with 20 as the size argument.
            packer.AddField("en_money_type", 'S', 20, "0");
        }
        /// <summary>
        /// 调试用打印传出参数
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("{");
            // A null FundAccount concatenates as an empty string, so the output shows
            // "FundAccount":"" rather than throwing.
            builder.Append("\"FundAccount\":\"" + this.FundAccount + "\"");
            builder.Append("\"SerialCounterNo\":\"" + this.SerialCounterNo.ToString() + "\"");
            builder.Append("\"SerialCounterValue\":\"" + this.SerialCounterValue.ToString() + "\"");
            builder.Append("}");
            return builder.ToString();
        }
    }
}
