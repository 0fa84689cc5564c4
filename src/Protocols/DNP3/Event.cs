using System;

namespace Protocols.DNP3
{
    public enum EventClasses { EventClassNone, EventClass1, EventClass2, EventClass3 }

    public enum EventTypes { ConvertEventToEvent }

    /// <summary>
    /// One change of a point, shown as a row of the events grid.
    /// </summary>
    public class Event
    {
        public Event(EventClasses eventClass, EventTypes eventType, UInt16 pointId)
        {
            EventClass = eventClass;
            EventType = eventType;
            PointID = pointId;
        }

        public EventClasses EventClass { get; private set; }
        public EventTypes EventType { get; private set; }
        public UInt16 PointID { get; private set; }
    }
}
