/*
 * Holds one distance entry with its id, name and start time, and formats them as a readable
 * string.
 */
using System;

namespace SeltaVex {
	public class Distance
	{
		public int Id { get; set; }

		public string Name { get; set; }

		public DateTime StartTime { get; set; }

		public override string ToString ()
		{
			return string.Format ("[Distance: Id={0}, Name={1}, StartTime={2}]", Id, Name, StartTime);
		}
	}
}
