/*
 * Plain holder for one result row of function 326029. Response_326029.Parser creates one per
 * unpacked row and fills its nine properties by field name. The same names and types appear on the
 * bindable info_cbsmiddledata. There is no validation or logic, only backing fields behind public
 * get/set properties.
 */
namespace WelneDor.SecuTrade.Sdk.Model
{
    public class Info_326029
    {
        /// <summary>
        /// The fields take C# defaults until assigned: 0 for the ints, 0.0 for the doubles, null
        /// for the strings and '\0' for mDeliStatus.
        /// </summary>
        private int mInitDate;

		private string mExchangeType;

		private int mBranchNo;

		private string mFundAccount;

		private string mStockAccount;

		private int mEntrustNo;

		private double mRealBalance;

		private double mOccurBalance;

		private char mDeliStatus;

		public int init_date
		{
			get
			{
				return this.mInitDate;
			}
			set
			{
				this.mInitDate = value;
			}
		}

		public string exchange_type
		{
			get
			{
				return this.mExchangeType;
			}
			set
			{
				this.mExchangeType = value;
			}
		}

		public int branch_no
		{
			get
			{
				return this.mBranchNo;
			}
			set
			{
				this.mBranchNo = value;
			}
		}

		public string fund_account
		{
			get
			{
				return this.mFundAccount;
			}
			set
			{
				this.mFundAccount = value;
			}
		}

		public string stock_account
		{
			get
			{
				return this.mStockAccount;
			}
			set
			{
				this.mStockAccount = value;
			}
		}

		public int entrust_no
		{
			get
			{
				return this.mEntrustNo;
			}
			set
			{
				this.mEntrustNo = value;
			}
		}

		public double real_balance
		{
			get
			{
				return this.mRealBalance;
			}
			set
			{
				this.mRealBalance = value;
			}
		}

		public double occur_balance
		{
			get
			{
				return this.mOccurBalance;
			}
			set
			{
				this.mOccurBalance = value;
			}
		}

		public char deli_status
		{
			get
			{
				return this.mDeliStatus;
			}
			set
			{
				this.mDeliStatus = value;
			}
		}

		/// <summary>
		/// Parser assigns every property right after construction, so these defaults only survive
		/// in instances built elsewhere.
		/// </summary>
		public Info_326029()
		{
		}

	}
}
