using System;
using System.Windows.Forms;

namespace SerialTunnel
{
	internal class Dnp3BinaryInputsTabPage : TabPage
	{
        DataGridView dataGrid;

		public Dnp3BinaryInputsTabPage()
		{
            Text = "Binary Inputs";
            dataGrid = new DataGridView();
            dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Columns 0 to 8 exist only once ColumnCount is set, so this must come before the
            // names.
            dataGrid.ColumnCount = 9;
            // Column order follows the fields of Dnp3BinaryInput: point ID, then its eight flags.
            dataGrid.Columns[0].Name = "Point";
            dataGrid.Columns[1].Name = "State";
            dataGrid.Columns[2].Name = "On-line";
            dataGrid.Columns[3].Name = "Restart";
            dataGrid.Columns[4].Name = "Comm Lost";
            dataGrid.Columns[5].Name = "Remote Forced";
            dataGrid.Columns[6].Name = "Local Forced";
            dataGrid.Columns[7].Name = "Chatter Filter";
            dataGrid.Columns[8].Name = "(Reserved)";
            dataGrid.Dock = DockStyle.Fill;
            Controls.Add(dataGrid);
		}
	}

    /// <summary>
    /// One point: a 16-bit ID and the eight flag states shown as grid columns.
    /// </summary>
    class Dnp3BinaryInput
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

        public Dnp3BinaryInput() { }
    }
}
