/*
 * Plain holder for one counter's number and value as read from a reply; the values are stored
 * without checks.
 */
namespace WelneDor.SecuTrade.Sdk.Model
{
	/// <summary>
	/// 全业务累计值：累计编号与累计值
	/// </summary>
	public class Info_AllBusCounter
	{
		private int mSerialCounterNo;

		private int mSerialCounterValue;

		public int serial_counter_no
		{
			get
			{
				return this.mSerialCounterNo;
			}
			set
			{
				this.mSerialCounterNo = value;
			}
		}

		public int serial_counter_value
		{
			get
			{
				return this.mSerialCounterValue;
			}
			set
			{
				this.mSerialCounterValue = value;
			}
		}

		public Info_AllBusCounter()
		{
		}
	}
}
