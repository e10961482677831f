/*
 * Plain holder that links a fund account to its client id as read from a reply, stored without
 * checks.
 */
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
			get
			{
				return this.mFundAccount;
			}
			set
			{
				this.mFundAccount = value;
			}
		}

		public string client_id
		{
			get
			{
				return this.mClientId;
			}
			set
			{
				this.mClientId = value;
			}
		}

		public Info_FundAccount()
		{
		}
	}
}
