using System.Runtime.CompilerServices;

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

		public string client_name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mClientName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mClientName = value;
			}
		}

		public char client_status
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mClientStatus;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mClientStatus = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Info_Client()
		{
		}
	}
}
