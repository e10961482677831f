using HSUCF.WPF.Core;
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace WelneDor.SecuTrade.Model
{
	/// <summary>
	/// Bindable row for one logged error message, shown with the time it was logged.
	/// </summary>
	public class info_allbuserror : ViewModelBase
	{
		public string logTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.GetValue<string>((Expression<Func<string>>)(() => this.logTime));
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.SetValue<string>((Expression<Func<string>>)(() => this.logTime), value, true);
			}
		}

		public string errorInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.GetValue<string>((Expression<Func<string>>)(() => this.errorInfo));
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.SetValue<string>((Expression<Func<string>>)(() => this.errorInfo), value, true);
			}
		}

		/// <summary>
		/// The two-argument constructor always sets this to false. The parameterless one leaves it
		/// at the ViewModelBase default.
		/// </summary>
		public bool isMonInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.GetValue<bool>((Expression<Func<bool>>)(() => this.isMonInfo));
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.SetValue<bool>((Expression<Func<bool>>)(() => this.isMonInfo), value, true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public info_allbuserror()
		{
		}

		/// <summary>
		/// Both strings are stored as given. Null is not checked here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public info_allbuserror(string time, string info)
		{
			this.logTime = time;
			this.errorInfo = info;
			this.isMonInfo = false;
		}
	}
}
