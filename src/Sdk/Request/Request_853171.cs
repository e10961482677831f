/*
 * Carries the input for service 853171 and writes it into a T2 packer. A caller sets the fund
 * account, a one-character flag, a target string and a counter value. InitParams then adds those
 * four as named fields in that order, and ToString renders them for debug logging. Response_853171
 * is tied in as the reply type through the IRequest generic argument.
 */
using System.Linq;
using System.Text;
using HSUCF.Communication;

namespace WelneDor.SecuTrade.Sdk.Request
{
    public class Request_853171 : HSUF.Wpf.Core.Sdk.IRequest<Response.Response_853171>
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
        /// A char defaults to '\0', so if CancelFlag is never set, InitParams sends that null
        /// character as the 'C' field.
        /// </summary>
        private char cancel_flag;
        /// <summary>
        /// 强平标志
        /// </summary>
        public char CancelFlag
        {
            get
            {
                return cancel_flag;
            }
            set
            {
                cancel_flag = value;
            }
        }
        private string target_ar;
        /// <summary>
        /// 目标
        /// </summary>
        public string TargetAr
        {
            get
            {
                return target_ar;
            }
            set
            {
                target_ar = value;
            }
        }
        private int serial_counter_value;
        /// <summary>
        //  累计值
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
        /// 服务号（853171）
        /// </summary>
        public int FunctionNo
        {
            get
            {
                return 853171;
            }
        }
        /// <summary>
        /// 封装请求
        /// </summary>
        /// <param name="packer"></param>
        public void InitParams(HSUCF.Communication.IT2Packer packer)
        {
            packer.AddField("fund_account", 'S', 18, FundAccount);
            packer.AddField("cancel_flag", 'C', CancelFlag);
            // Unlike fund_account, target_ar is added without a size argument, so it goes through
            // the shorter AddField overload. A null TargetAr is passed on unchanged.
            packer.AddField("target_ar", 'S', TargetAr);
            packer.AddField("serial_counter_value", 'I', SerialCounterValue);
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
            // char.ToString yields a one-character string, so an unset flag prints as the '\0'
            // character inside the quotes.
            builder.Append("\"CancelFalg\":\"" + this.CancelFlag.ToString() + "\"");
            builder.Append("\"TargetAr\":\"" + this.TargetAr + "\"");
            builder.Append("\"SerialCounterValue\":\"" + this.SerialCounterValue.ToString() + "\"");
            builder.Append("}");
            return builder.ToString();
        }
    }
}
