using System;
using System.ComponentModel;
using System.Windows.Forms;
using Protocols.DNP3;

namespace Arthas
{
	/// <summary>
	/// Tab page that edits a shared list of binary inputs through a grid bound to that same list.
	/// </summary>
	internal class DNP3BinaryInputsControlPanel : TabPage
	{
        DataGridView dataGrid;
        TableLayoutPanel tlp;
        Button addButton;
        BindingList<BinaryInput> binlist;

		public DNP3BinaryInputsControlPanel(BindingList<BinaryInput> binaryInputList)
		{
            Text = "Binary Inputs";
            binlist = binaryInputList;
            dataGrid = new DataGridView();
            dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Columns 0 to 8 exist only once ColumnCount is set, so this must come before the
            // names.
            dataGrid.ColumnCount = 9;
            // Column order follows the fields of BinaryInput: point ID, then its eight flags.
            dataGrid.Columns[0].Name = "Point";
            dataGrid.Columns[1].Name = "State";
            dataGrid.Columns[2].Name = "On-line";
            dataGrid.Columns[3].Name = "Restart";
            dataGrid.Columns[4].Name = "Comm Lost";
            dataGrid.Columns[5].Name = "Remote Forced";
            dataGrid.Columns[6].Name = "Local Forced";
            dataGrid.Columns[7].Name = "Chatter Filter";
            dataGrid.Columns[8].Name = "(Reserved)";
            string[] properties = { "ID", "State", "Online", "Restart", "CommLost", "RemoteForced", "LocalForced", "ChatterFilter", "Reserved" };
            for (int i = 0; i < properties.Length; i++)
                dataGrid.Columns[i].DataPropertyName = properties[i];
            dataGrid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Event Class", DataPropertyName = "EventClass" });
            dataGrid.AutoGenerateColumns = false;
            // Points are added with the button: Mono's grid fails when its new row adds to a bound
            // list. Selected rows are removed with the Delete key.
            dataGrid.AllowUserToAddRows = false;
            dataGrid.DataSource = binaryInputList;
            dataGrid.Dock = DockStyle.Fill;

            addButton = new Button();
            addButton.Text = "Add Point";
            addButton.Click += addButton_Click;

            tlp = new TableLayoutPanel();
            tlp.ColumnCount = 2;
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlp.Dock = DockStyle.Fill;
            tlp.RowCount = 2;
            tlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            tlp.Controls.Add(dataGrid, 0, 0);
            tlp.SetRowSpan(dataGrid, 2);
            tlp.Controls.Add(addButton, 1, 0);
            Controls.Add(tlp);
		}

        void addButton_Click(object sender, EventArgs e)
        {
            binlist.Add(new BinaryInput { ID = (UInt16)binlist.Count });
        }
	}
}
