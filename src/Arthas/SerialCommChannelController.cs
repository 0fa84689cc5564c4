/*
 * Creates one serial channel and its two views, a main tab and a properties panel, and exposes all
 * three through read-only properties.
 */
using Protocols;

namespace Arthas
{
    class SerialCommChannelController
    {
        private SerialCommChannel channel;
        private SerialChannelPropertiesPanel propertiesPanel;
        private CommChannelMainTab mainPanel;

        public CommChannelMainTab MainPanel { get { return mainPanel; } }
        public SerialChannelPropertiesPanel PropertiesPanel { get { return propertiesPanel; } }
        public SerialCommChannel Channel { get { return channel; } }

        public SerialCommChannelController()
        {
            // The channel is built first because both panels take it in their constructors.
            this.channel = new SerialCommChannel();
            this.mainPanel = new CommChannelMainTab("Serial Channel", channel);
            this.propertiesPanel = new SerialChannelPropertiesPanel(channel);
        }
    }
}
