/*
 * Holds one binary input point for a grid. Every setter stores its value and then raises
 * PropertyChanged with the property's name, so a bound list or grid refreshes that row. Server's
 * class 0 reply packs the flags into one byte, with Online as bit 0 through Reserved as bit 6 and
 * State as bit 7, so Online and State alone give 0x81.
 */
using System;
using System.ComponentModel;

namespace Protocols.DNP3
{
    /// <summary>
    /// One point: a 16-bit ID and the eight flag states shown as grid columns, and the class of
    /// the events it raises. Every change raises PropertyChanged, so the BindingList that holds the
    /// point raises ItemChanged.
    /// </summary>
    public class BinaryInput : INotifyPropertyChanged
    {
        private UInt16 id;
        private Boolean state;
        private Boolean online;
        private Boolean restart;
        private Boolean comm_lost;
        private Boolean remote_forced;
        private Boolean local_forced;
        private Boolean chatter_filter;
        private Boolean reserved;
        private EventClasses eventClass;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// BindingList.AddNew, and a grid's new-row line, need a parameterless constructor to
        /// create a point.
        /// </summary>
        public BinaryInput() { }

        public UInt16 ID { get { return id; } set { id = value; Changed("ID"); } }
        public Boolean State { get { return state; } set { state = value; Changed("State"); } }
        public Boolean Online { get { return online; } set { online = value; Changed("Online"); } }
        public Boolean Restart { get { return restart; } set { restart = value; Changed("Restart"); } }
        public Boolean CommLost { get { return comm_lost; } set { comm_lost = value; Changed("CommLost"); } }
        public Boolean RemoteForced { get { return remote_forced; } set { remote_forced = value; Changed("RemoteForced"); } }
        public Boolean LocalForced { get { return local_forced; } set { local_forced = value; Changed("LocalForced"); } }
        public Boolean ChatterFilter { get { return chatter_filter; } set { chatter_filter = value; Changed("ChatterFilter"); } }
        public Boolean Reserved { get { return reserved; } set { reserved = value; Changed("Reserved"); } }
        public EventClasses EventClass { get { return eventClass; } set { eventClass = value; Changed("EventClass"); } }

        /// <summary>
        /// This is raised even when the new value equals the old one, since no setter compares
        /// them. The names passed in must match the property names for binding to find the column.
        /// </summary>
        private void Changed(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
