/*
 * Holds four public observable collections of addressed values. The constructor attaches one
 * shared handler to all four, which turns any add, remove, move, replace or reset into a single
 * DataChanged with empty arguments. Listeners learn that something changed, but not which
 * collection or item. Input, Output, Setting and Variable are plain field classes, so editing a
 * field of an item already in a collection raises nothing.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace SerialTunnel
{
    /// <summary>
    /// The data of one SPABUS channel. DataChanged is raised whenever one of its four collections
    /// changes, an item replaced included.
    /// </summary>
    public class SpabusChannel
    {
        public delegate void DataChangedEventHandler(object sender, EventArgs e);

        public event DataChangedEventHandler DataChanged;

        /// <summary>
        /// These fields are public and writable; a collection assigned later has no handler, so its
        /// changes raise no DataChanged.
        /// </summary>
        public ObservableCollection<Input> inputs = new ObservableCollection<Input>();
        public ObservableCollection<Output> outputs = new ObservableCollection<Output>();
        public ObservableCollection<Setting> settings = new ObservableCollection<Setting>();
        public ObservableCollection<Variable> variables = new ObservableCollection<Variable>();

        public SpabusChannel()
        {
            inputs.CollectionChanged += collection_CollectionChanged;
            outputs.CollectionChanged += collection_CollectionChanged;
            settings.CollectionChanged += collection_CollectionChanged;
            variables.CollectionChanged += collection_CollectionChanged;
        }

        private void collection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The event is raised on whichever thread changed the collection, and does nothing
            // when no one subscribes.
            DataChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A measured value, shown with decPoints decimal places at most.
    /// </summary>
    public class Input
    {
        public int Address;
        public int decPoints;
        public double Value;
    }

    public class Output
    {
        public int Address;
        public double currentValue;
    }

    public class Setting
    {
        public int Address;
        public double currentValue;
    }

    public class Variable
    {
        public int Address;
        public double currentValue;
    }
}
