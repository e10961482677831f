using System.Runtime.CompilerServices;

namespace WelneDor.Domain.Model
{
	/// <summary>
	/// UFT 系统节点
	/// </summary>
	public class UftSystemNode
	{
		private int mSystemNo;

		public int SystemNo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mSystemNo;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mSystemNo = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UftSystemNode()
		{
		}
	}
}
