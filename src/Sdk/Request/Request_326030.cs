/*
 * Request object for function 326030. It carries the same three parameters, the same packer layout
 * and the same ToString format as Request_326029. Only the function number and the reply type,
 * Response_326030, differ.
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using WelneDor.SecuTrade.Sdk.Response;
using System.Text;

namespace WelneDor.SecuTrade.Sdk.Request
{
	public class Request_326030 : IRequest<Response_326030>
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

		public int FunctionNo
		{
			get
			{
				// Fixed at 326030; everything else in the class mirrors Request_326029.
				return 326030;
			}

		}

		/// <summary>
		/// The field names, type letters and order are the same as in Request_326029.InitParams.
		/// </summary>
		public void InitParams(IT2Packer packer)
		{
			packer.AddField("branch_no", 'I', this.BranchNo);
			packer.AddField("exchange_type", 'S', 4, this.ExchangeType);
			packer.AddField("uft_sysnode_id", 'I', this.UftSysnodeId);
		}

		/// <summary>
		/// Produces the same brace-wrapped, unseparated "Name":"value" text as
		/// Request_326029.ToString.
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
