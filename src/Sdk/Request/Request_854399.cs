/*
 * Carries the single input for service 854399, the fund account, with Response_854399 as the
 * paired reply type. InitParams places that value in the supplied packer as a string field of size
 * 18, and ToString renders it for debugging.
 */
using System.Linq;
using System.Text;
using HSUCF.Communication;

namespace WelneDor.SecuTrade.Sdk.Request
{
    public class Request_854399 : HSUF.Wpf.Core.Sdk.IRequest<Response.Response_854399>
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
        /// 服务号（854399）
        /// </summary>
        public int FunctionNo
        {
            get
            {
                return 854399;
            }
        }
        /// <summary>
        /// 封装请求
        /// </summary>
        /// <param name="packer"></param>
        public void InitParams(HSUCF.Communication.IT2Packer packer)
        {
            // FundAccount goes to the packer exactly as set. An unset property sends null, since
            // nothing here supplies a default.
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
