using System.Runtime.CompilerServices;

namespace WelneDor.SecuTrade.Sdk.Model
{
	/// <summary>
	/// Plain holder for one error text.
	/// </summary>
	public class Info_ErrorInfo
	{
		private string mErrorInfo;

		public string error_info
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mErrorInfo;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mErrorInfo = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Info_ErrorInfo()
		{
		}
	}
}
