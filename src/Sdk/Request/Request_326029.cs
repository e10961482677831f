/*
 * Request object for function 326029, parameterised by a branch number, an exchange type and a
 * node id. It names Response_326029 as its reply type through IRequest. FunctionNo tells the
 * sender which function to call, and InitParams writes the three values into the outgoing packer.
 * ToString renders the same values as text, for example for logging.
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using WelneDor.SecuTrade.Sdk.Response;
using System.Text;

namespace WelneDor.SecuTrade.Sdk.Request
{
    public class Request_326029 : IRequest<Response_326029>
    {
        private int mBranchNo;

		private string mExchangeType;

		private int mUftSysnodeId;

		public int BranchNo
        {
            get
            {
                return this.mBranchNo;
            }
            set
            {
                this.mBranchNo = value;
            }
        }

        public string ExchangeType
        {
            get
            {
                return this.mExchangeType;
            }
            set
            {
                this.mExchangeType = value;
            }
        }

        public int UftSysnodeId
        {
            get
            {
                return this.mUftSysnodeId;
            }
            set
            {
                this.mUftSysnodeId = value;
            }
        }

        /// <summary>
        /// Fixed at 326029 no matter what the properties hold; this ties the request to
        /// Response_326029.
        /// </summary>
        public int FunctionNo
        {
            get
            {
                return 326029;
            }

        }

        /// <summary>
        /// The fields are added in a fixed order under the names branch_no, exchange_type and
        /// uft_sysnode_id. The two ints use type letter 'I', and the string uses 'S' with an extra
        /// argument of 4.
        /// </summary>
        public void InitParams(IT2Packer packer)
        {
            packer.AddField("branch_no", 'I', this.BranchNo);
            packer.AddField("exchange_type", 'S', 4, this.ExchangeType);
            packer.AddField("uft_sysnode_id", 'I', this.UftSysnodeId);
        }

        /// <summary>
        /// Wraps the three properties in braces as "Name":"value" pairs appended with no separator.
        /// For example, BranchNo 5, ExchangeType "1" and UftSysnodeId 2 give
        /// {"BranchNo":"5""ExchangeType":"1""UftSysnodeId":"2"}. A null ExchangeType appears as "".
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("{");
            stringBuilder.Append("\"BranchNo\":\"" + this.BranchNo + "\"");
            stringBuilder.Append("\"ExchangeType\":\"" + this.ExchangeType + "\"");
            stringBuilder.Append("\"UftSysnodeId\":\"" + this.UftSysnodeId + "\"");
            stringBuilder.Append("}");
            return stringBuilder.ToString();
        }

    }
}
