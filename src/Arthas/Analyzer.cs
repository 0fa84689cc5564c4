/*
 * Declares an abstract parse step that takes a byte range and two rich text boxes, plus an
 * abstract subtype for DNP3.
 */
using System.Windows.Forms;
using Protocols;
using Protocols.DNP3;

namespace Arthas
{
    abstract class Analyzer
    {
        /// <summary>
        /// Subclasses get the slice given by offset and count, plus both output boxes.
        /// </summary>
        public abstract void Parse(byte[] data, int offset, int count,RichTextBox commChannelTextBox, RichTextBox parsedChannelTextBox);
    }

    abstract class DNP3Analyzer : Analyzer 
    {
        private void channel_DataReceivedEvent(object sender, CommChannel.DataEventArgs e)
        {
        }
    }
}
