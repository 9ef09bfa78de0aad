/*
 * Value-type wrapper around one text string, null by default.
 */
namespace Core.DataStructures
{
	public struct MessageObject
	{
		public string text { get; set; }
	}
}
