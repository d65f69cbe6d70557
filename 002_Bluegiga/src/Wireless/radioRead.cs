using System;

namespace Wireless
{
	/// <summary>
	/// One reading sent by a radio logger: when, the temperature and the F0/PU reached.
	/// </summary>
	[Serializable]
	public class radioRead
	{
		public DateTime when;
		public double value;
		public double F0PU;
	}
}
