using System;

namespace Protocols.DNP3
{
    /// <summary>
    /// One 16-bit analog input (g30v2): its index, value and flags, each a grid column.
    /// </summary>
    public class AnalogInput16
    {
        public AnalogInput16(uint id)
        {
            ID = id;
        }

        public uint ID { get; private set; }
        public Int16 Value { get; set; }
        public Boolean Online { get; set; }
        public Boolean Restart { get; set; }
        public Boolean CommLost { get; set; }
        public Boolean RemoteForced { get; set; }
        public Boolean LocalForced { get; set; }
    }
}
