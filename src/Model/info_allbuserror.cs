/*
 * Bindable record for one logged error: a time text, a message text and an isMonInfo flag. Each is
 * stored and read through the ViewModelBase GetValue/SetValue pair, keyed by a lambda naming the
 * property itself, with true passed as SetValue's third argument.
 */
using HSUCF.WPF.Core;

namespace WelneDor.SecuTrade.Model
{
	public class info_allbuserror : ViewModelBase
	{
		public string logTime
		{
			get
			{
				return base.GetValue<string>(() => this.logTime);
			}
			set
			{
				base.SetValue<string>(() => this.logTime, value, true);
			}
		}

		public string errorInfo
		{
			get
			{
				return base.GetValue<string>(() => this.errorInfo);
			}
			set
			{
				base.SetValue<string>(() => this.errorInfo, value, true);
			}
		}

		public bool isMonInfo
		{
			get
			{
				return base.GetValue<bool>(() => this.isMonInfo);
			}
			set
			{
				base.SetValue<bool>(() => this.isMonInfo, value, true);
			}
		}

		public info_allbuserror()
		{
		}

		/// <summary>
		/// This constructor sets isMonInfo to false explicitly. The parameterless one leaves all
		/// three properties at whatever GetValue yields for values never set.
		/// </summary>
		public info_allbuserror(string time, string info)
		{
			this.logTime = time;
			this.errorInfo = info;
			this.isMonInfo = false;
		}
	}
}
