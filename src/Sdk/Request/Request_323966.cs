using System.Linq;
using System.Text;
using HSUCF.Communication;

namespace WelneDor.SecuTrade.Sdk.Request
{
    /// <summary>
    /// Request for service 323966, asking for the UF20 counter held in one slot of the account;
    /// Response_323966 reads the slot number and value back.
    /// </summary>
    public class Request_323966 : HSUF.Wpf.Core.Sdk.IRequest<Response.Response_323966>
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
        /// <summary>
        /// 服务号（323966）
        /// </summary>
        public int FunctionNo
        {
            get
            {
                return 323966;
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
        }
        /// <summary>
        /// 调试用打印传出参数
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("{");
            builder.Append("\"FundAccount\":\"" + this.FundAccount + "\"");
            builder.Append("\"SerialCounterNo\":\"" + this.SerialCounterNo.ToString() + "\"");
            builder.Append("}");
            return builder.ToString();
        }
    }
}
