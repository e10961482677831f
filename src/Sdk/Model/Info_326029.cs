using System.Runtime.CompilerServices;

namespace WelneDor.SecuTrade.Sdk.Model
{
    /// <summary>
    /// Plain data holder for one row of the 326029 reply. Property names match the reply field
    /// names that Response_326029.Parser reads.
    /// </summary>
    public class Info_326029
    {
        private int mInitDate;

		private string mExchangeType;

		private int mBranchNo;

		private string mFundAccount;

		private string mStockAccount;

		private int mEntrustNo;

		private double mRealBalance;

		private double mOccurBalance;

		private char mDeliStatus;

		/// <summary>
		/// Read from the reply as an integer.
		/// </summary>
		public int init_date
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mInitDate;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mInitDate = value;
			}
		}

		/// <summary>
		/// Read from the reply as a string. The request packs this field with a width of 4.
		/// </summary>
		public string exchange_type
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mExchangeType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mExchangeType = value;
			}
		}

		public int branch_no
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mBranchNo;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mBranchNo = value;
			}
		}

		public string fund_account
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mFundAccount;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mFundAccount = value;
			}
		}

		public string stock_account
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mStockAccount;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mStockAccount = value;
			}
		}

		public int entrust_no
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mEntrustNo;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mEntrustNo = value;
			}
		}

		public double real_balance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mRealBalance;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mRealBalance = value;
			}
		}

		public double occur_balance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mOccurBalance;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mOccurBalance = value;
			}
		}

		/// <summary>
		/// Holds one character read with GetChar. The default value is '\0' when the field is never
		/// set.
		/// </summary>
		public char deli_status
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mDeliStatus;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mDeliStatus = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Info_326029()
		{
		}

	}
}
