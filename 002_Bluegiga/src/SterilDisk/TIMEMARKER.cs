using System;

namespace SterilDisk
{
	/// <summary>
	/// One marker on a mission's time line; DateTime.MinValue marks one not placed.
	/// </summary>
	[Serializable]
	public class TIMEMARKER
	{
		public DateTime When;

		public TIMEMARKER()
		{
			When = DateTime.MinValue;
		}
	}
}
