/*
 * Holds one system node number as a plain value that is stored without any checks.
 */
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
			get
			{
				return this.mSystemNo;
			}
			set
			{
				this.mSystemNo = value;
			}
		}

		public UftSystemNode()
		{
		}
	}
}
