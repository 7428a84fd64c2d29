/*
 * A value type that describes one event by id, name, type and date. Empty returns a default
 * instance: id 0, null name, default type and DateTime.MinValue.
 */
using System;

namespace SeltaVex {
	public struct Event
	{
		public static Event Empty {
			get { return new Event (); }
		}

		public int Id { get; set; }

		public string Name { get; set; }

		public EventType Type { get; set; }

		public DateTime Date { get; set; }

		public override string ToString ()
		{
			return string.Format ("[Event: Id={0}, Name={1}, Type={2}, Date={3}]", Id, Name, Type, Date);
		}
	}
}
