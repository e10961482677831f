using System.Runtime.CompilerServices;

namespace WelneDor.SecuTrade.Sdk.Model
{
	/// <summary>
	/// 资金账户：资产账号与客户编号
	/// </summary>
	public class Info_FundAccount
	{
		private string mFundAccount;

		private string mClientId;

		public string fund_account
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mFundAccount;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mFundAccount = value;
			}
		}

		public string client_id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mClientId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mClientId = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Info_FundAccount()
		{
		}
	}
}
