using System.Runtime.CompilerServices;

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
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mSerialCounterNo;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mSerialCounterNo = value;
			}
		}

		public int serial_counter_value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mSerialCounterValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mSerialCounterValue = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Info_AllBusCounter()
		{
		}
	}
}
