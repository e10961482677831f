/*
 * Carries the single input for service 853402, the fund account, and pairs it with Response_853402
 * as the reply type. InitParams adds that one value to the supplied packer as a string field sized
 * 18, and ToString prints it for debugging.
 */
using System.Linq;
using System.Text;
using HSUCF.Communication;

namespace WelneDor.SecuTrade.Sdk.Request
{
    public class Request_853402 : HSUF.Wpf.Core.Sdk.IRequest<Response.Response_853402>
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
        /// 服务号（853402）
        /// </summary>
        public int FunctionNo
        {
            get
            {
                return 853402;
            }
        }
        /// <summary>
        /// 封装请求
        /// </summary>
        /// <param name="packer"></param>
        public void InitParams(HSUCF.Communication.IT2Packer packer)
        {
            // A null or empty FundAccount is handed to the packer as-is. No check is made here
            // before the request is built.
            packer.AddField("fund_account", 'S', 18, FundAccount);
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
            builder.Append("}");
            return builder.ToString();
        }
    }
}
