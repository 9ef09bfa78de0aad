namespace Core.DataStructures
{
	/// <summary>
	/// Holds one pushed alarm, the lower-case JSON twin of Alarm.
	/// </summary>
	public struct AlarmObject
	{
		public string text { get; set; }
		public ulong time { get; set; }
		public int code { get; set; }
		public string comment { get; set; }
		public string targetName { get; set; }
		public int targetId { get; set; }
	}
}
