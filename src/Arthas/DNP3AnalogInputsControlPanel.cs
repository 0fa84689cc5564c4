/*
 * Shows a list of 16-bit analog input points as a tab with a grid and two buttons that add or drop
 * points. The grid reads the caller's BindingList through a BindingSource. The buttons edit that
 * same list, so each change reaches the grid and any other holder of the list.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Protocols.DNP3;

namespace Arthas
{
    class DNP3AnalogInputsControlPanel : TabPage
    {
        private TableLayoutPanel tlp;
        private DataGridView dgv;
        private Button addButton;
        private Button removeButton;
        private BindingSource bs;
        private BindingList<AnalogInput16> ainlist;

        public DNP3AnalogInputsControlPanel(BindingList<AnalogInput16> AnalogInputList)
        {
            this.Text = "Analog Inputs";
            ainlist = AnalogInputList;

            tlp = new TableLayoutPanel();
            tlp.ColumnCount = 2;
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlp.Dock = DockStyle.Fill;
            tlp.RowCount = 3;
            tlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            dgv = new DataGridView();
            dgv.Dock = DockStyle.Fill;
            addButton = new Button();
            addButton.Text = "Add Point";
            removeButton = new Button();
            removeButton.Text = "Remove Point";

            tlp.Controls.Add(dgv, 0, 0);
            // The grid spans all three rows of the first column. The buttons sit in the auto-sized
            // rows of the second column, and the last row takes the leftover height.
            tlp.SetRowSpan(dgv, 3);
            tlp.Controls.Add(addButton, 1, 0);
            tlp.Controls.Add(removeButton, 1, 1);

            bs = new BindingSource();
            bs.DataSource = ainlist;
            dgv.DataSource = bs;

            addButton.Click += addButton_Click;
            removeButton.Click += removeButton_Click;

            this.Controls.Add(tlp);
        }

        private void ainlist_ListChanged(object sender, ListChangedEventArgs e)
        {
            bs.ResetBindings(false);
        }

        void addButton_Click(object sender, EventArgs e)
        {
            // The new point's number is the current count: with points 0, 1 and 2 present, the
            // next one gets 3.
            ainlist.Add(new AnalogInput16((uint)ainlist.Count));
        }

        void removeButton_Click(object sender, EventArgs e)
        {
            // Only the last point is removed, so after dropping point 2 from three points the next
            // add reuses 2. An empty list is left as it is.
            if (ainlist.Count > 0)
                ainlist.RemoveAt(ainlist.Count - 1);
        }
    }
}
