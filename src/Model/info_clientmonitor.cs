/*
 * Holds one account's monitor row as bindable properties, all kept by ViewModelBase under each
 * property's own name rather than in fields. There are three UF20 counters, for up, down and back,
 * and the UFT side has the same three. ClearInfo sets every one of them back to null or 0, so the
 * same row can be reused for another account.
 */
using HSUCF.WPF.Core;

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
			get
			{
				return base.GetValue<string>(() => this.fund_account);
			}
			set
			{
				base.SetValue<string>(() => this.fund_account, value, true);
			}
		}

		public string client_name
		{
			get
			{
				return base.GetValue<string>(() => this.client_name);
			}
			set
			{
				base.SetValue<string>(() => this.client_name, value, true);
			}
		}

		public string client_status
		{
			get
			{
				return base.GetValue<string>(() => this.client_status);
			}
			set
			{
				base.SetValue<string>(() => this.client_status, value, true);
			}
		}

		public int uf20_upvalue
		{
			get
			{
				return base.GetValue<int>(() => this.uf20_upvalue);
			}
			set
			{
				base.SetValue<int>(() => this.uf20_upvalue, value, true);
			}
		}

		public int uf20_downvalue
		{
			get
			{
				return base.GetValue<int>(() => this.uf20_downvalue);
			}
			set
			{
				base.SetValue<int>(() => this.uf20_downvalue, value, true);
			}
		}

		public int uf20_backvalue
		{
			get
			{
				return base.GetValue<int>(() => this.uf20_backvalue);
			}
			set
			{
				base.SetValue<int>(() => this.uf20_backvalue, value, true);
			}
		}

		public int uft_downvalue
		{
			get
			{
				return base.GetValue<int>(() => this.uft_downvalue);
			}
			set
			{
				base.SetValue<int>(() => this.uft_downvalue, value, true);
			}
		}

		public int uft_upvalue
		{
			get
			{
				return base.GetValue<int>(() => this.uft_upvalue);
			}
			set
			{
				base.SetValue<int>(() => this.uft_upvalue, value, true);
			}
		}

		public int uft_backvalue
		{
			get
			{
				return base.GetValue<int>(() => this.uft_backvalue);
			}
			set
			{
				base.SetValue<int>(() => this.uft_backvalue, value, true);
			}
		}

		public info_clientmonitor()
		{
		}

		/// <summary>
		/// Empties every field, so no counters of an earlier account stay shown.
		/// </summary>
		public void ClearInfo()
		{
			// Each reset goes through the property setter, just like an ordinary assignment, so
			// anything bound to the row sees the cleared values.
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
