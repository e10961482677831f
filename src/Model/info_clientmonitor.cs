using HSUCF.WPF.Core;
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace WelneDor.SecuTrade.Model
{
	/// <summary>
	/// Bindable view of one account under the all-business monitor: client, status and the UF20
	/// and UFT counters.
	/// </summary>
	public class info_clientmonitor : ViewModelBase
	{
		public string fund_account
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.GetValue<string>((Expression<Func<string>>)(() => this.fund_account));
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.SetValue<string>((Expression<Func<string>>)(() => this.fund_account), value, true);
			}
		}

		public string client_name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.GetValue<string>((Expression<Func<string>>)(() => this.client_name));
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.SetValue<string>((Expression<Func<string>>)(() => this.client_name), value, true);
			}
		}

		public string client_status
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.GetValue<string>((Expression<Func<string>>)(() => this.client_status));
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.SetValue<string>((Expression<Func<string>>)(() => this.client_status), value, true);
			}
		}

		public int uf20_upvalue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.GetValue<int>((Expression<Func<int>>)(() => this.uf20_upvalue));
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.SetValue<int>((Expression<Func<int>>)(() => this.uf20_upvalue), value, true);
			}
		}

		public int uf20_downvalue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.GetValue<int>((Expression<Func<int>>)(() => this.uf20_downvalue));
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.SetValue<int>((Expression<Func<int>>)(() => this.uf20_downvalue), value, true);
			}
		}

		public int uf20_backvalue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.GetValue<int>((Expression<Func<int>>)(() => this.uf20_backvalue));
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.SetValue<int>((Expression<Func<int>>)(() => this.uf20_backvalue), value, true);
			}
		}

		public int uft_downvalue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.GetValue<int>((Expression<Func<int>>)(() => this.uft_downvalue));
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.SetValue<int>((Expression<Func<int>>)(() => this.uft_downvalue), value, true);
			}
		}

		public int uft_upvalue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.GetValue<int>((Expression<Func<int>>)(() => this.uft_upvalue));
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.SetValue<int>((Expression<Func<int>>)(() => this.uft_upvalue), value, true);
			}
		}

		public int uft_backvalue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.GetValue<int>((Expression<Func<int>>)(() => this.uft_backvalue));
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.SetValue<int>((Expression<Func<int>>)(() => this.uft_backvalue), value, true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public info_clientmonitor()
		{
		}

		/// <summary>
		/// Empties every field, so no counters of an earlier account stay shown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClearInfo()
		{
			this.fund_account = null;
			this.client_name = null;
			this.client_status = null;
			this.uf20_upvalue = 0;
			this.uf20_downvalue = 0;
			this.uf20_backvalue = 0;
			this.uft_downvalue = 0;
			this.uft_upvalue = 0;
			this.uft_backvalue = 0;
		}
	}
}
