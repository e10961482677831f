/*
 * Bindable counterpart of Info_326029, with the same nine property names and types (int, string,
 * double and char). Each value lives in ViewModelBase storage, and each getter and setter
 * identifies its slot by a lambda that names the property itself. The class has no logic of its
 * own, so a row of function 326029 can be shown by copying Info_326029 values across one property
 * at a time.
 */
using HSUCF.WPF.Core;

namespace WelneDor.SecuTrade.Model
{
	public class info_cbsmiddledata : ViewModelBase
	{
		/// <summary>
		/// Kept as int, like init_date in Info_326029, so a value copied from a parsed row needs no
		/// conversion.
		/// </summary>
		public int init_date
		{
			get
			{
				return base.GetValue<int>(() => this.init_date);
			}
			set
			{
				base.SetValue<int>(() => this.init_date, value, true);
			}
		}

		public string exchange_type
		{
			get
			{
				return base.GetValue<string>(() => this.exchange_type);
			}
			set
			{
				base.SetValue<string>(() => this.exchange_type, value, true);
			}
		}

		public int branch_no
		{
			get
			{
				return base.GetValue<int>(() => this.branch_no);
			}
			set
			{
				base.SetValue<int>(() => this.branch_no, value, true);
			}
		}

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

		public string stock_account
		{
			get
			{
				return base.GetValue<string>(() => this.stock_account);
			}
			set
			{
				base.SetValue<string>(() => this.stock_account, value, true);
			}
		}

		public int entrust_no
		{
			get
			{
				return base.GetValue<int>(() => this.entrust_no);
			}
			set
			{
				base.SetValue<int>(() => this.entrust_no, value, true);
			}
		}

		/// <summary>
		/// Both balances are doubles, matching the GetDouble reads in Response_326029.Parser.
		/// </summary>
		public double real_balance
		{
			get
			{
				return base.GetValue<double>(() => this.real_balance);
			}
			set
			{
				base.SetValue<double>(() => this.real_balance, value, true);
			}
		}

		public double occur_balance
		{
			get
			{
				return base.GetValue<double>(() => this.occur_balance);
			}
			set
			{
				base.SetValue<double>(() => this.occur_balance, value, true);
			}
		}

		/// <summary>
		/// A single char, matching the GetChar read of deli_status in Response_326029.Parser.
		/// </summary>
		public char deli_status
		{
			get
			{
				return base.GetValue<char>(() => this.deli_status);
			}
			set
			{
				base.SetValue<char>(() => this.deli_status, value, true);
			}
		}

		/// <summary>
		/// Nothing is initialised here, so every property reads as GetValue's default for its type
		/// until it is assigned.
		/// </summary>
		public info_cbsmiddledata()
		{
		}
	}
}
