/*
 * Plain holder for a client's id, name and status, with the status kept as a single character; the
 * values are stored as given, without checks.
 */
namespace WelneDor.SecuTrade.Sdk.Model
{
	/// <summary>
	/// 客户信息：客户编号、姓名与状态
	/// </summary>
	public class Info_Client
	{
		private string mClientId;

		private string mClientName;

		private char mClientStatus;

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

		public string client_name
		{
			get
			{
				return this.mClientName;
			}
			set
			{
				this.mClientName = value;
			}
		}

		public char client_status
		{
			get
			{
				return this.mClientStatus;
			}
			set
			{
				this.mClientStatus = value;
			}
		}

		public Info_Client()
		{
		}
	}
}
