/*
 * Plain holder for a single error message text in error_info, with no other state or logic.
 */
namespace WelneDor.SecuTrade.Sdk.Model
{
	public class Info_ErrorInfo
	{
		private string mErrorInfo;

		public string error_info
		{
			get
			{
				return this.mErrorInfo;
			}
			set
			{
				this.mErrorInfo = value;
			}
		}

		public Info_ErrorInfo()
		{
		}
	}
}
