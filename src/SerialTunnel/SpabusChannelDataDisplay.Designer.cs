namespace SerialTunnel
{
    partial class SpabusChannelDataDisplay
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.variablesListBox = new System.Windows.Forms.ListBox();
            this.settingsListBox = new System.Windows.Forms.ListBox();
            this.outputsListBox = new System.Windows.Forms.ListBox();
            this.variablesLabel = new System.Windows.Forms.Label();
            this.settingsLabel = new System.Windows.Forms.Label();
            this.outputsLabel = new System.Windows.Forms.Label();
            this.inputsLabel = new System.Windows.Forms.Label();
            this.inputsListBox = new System.Windows.Forms.ListBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.variablesListBox, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.settingsListBox, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.outputsListBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.variablesLabel, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.settingsLabel, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.outputsLabel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.inputsLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.inputsListBox, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.11236F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 89.88764F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(478, 233);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // variablesListBox
            // 
            this.variablesListBox.FormattingEnabled = true;
            this.variablesListBox.Location = new System.Drawing.Point(360, 26);
            this.variablesListBox.Name = "variablesListBox";
            this.variablesListBox.Size = new System.Drawing.Size(112, 199);
            this.variablesListBox.TabIndex = 7;
            // 
            // settingsListBox
            // 
            this.settingsListBox.FormattingEnabled = true;
            this.settingsListBox.Location = new System.Drawing.Point(241, 26);
            this.settingsListBox.Name = "settingsListBox";
            this.settingsListBox.Size = new System.Drawing.Size(112, 199);
            this.settingsListBox.TabIndex = 6;
            // 
            // outputsListBox
            // 
            this.outputsListBox.FormattingEnabled = true;
            this.outputsListBox.Location = new System.Drawing.Point(122, 26);
            this.outputsListBox.Name = "outputsListBox";
            this.outputsListBox.Size = new System.Drawing.Size(112, 199);
            this.outputsListBox.TabIndex = 5;
            // 
            // variablesLabel
            // 
            this.variablesLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.variablesLabel.AutoSize = true;
            this.variablesLabel.Location = new System.Drawing.Point(360, 5);
            this.variablesLabel.Name = "variablesLabel";
            this.variablesLabel.Size = new System.Drawing.Size(50, 13);
            this.variablesLabel.TabIndex = 3;
            this.variablesLabel.Text = "Variables";
            // 
            // settingsLabel
            // 
            this.settingsLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.settingsLabel.AutoSize = true;
            this.settingsLabel.Location = new System.Drawing.Point(241, 5);
            this.settingsLabel.Name = "settingsLabel";
            this.settingsLabel.Size = new System.Drawing.Size(45, 13);
            this.settingsLabel.TabIndex = 2;
            this.settingsLabel.Text = "Settings";
            // 
            // outputsLabel
            // 
            this.outputsLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.outputsLabel.AutoSize = true;
            this.outputsLabel.Location = new System.Drawing.Point(122, 5);
            this.outputsLabel.Name = "outputsLabel";
            this.outputsLabel.Size = new System.Drawing.Size(44, 13);
            this.outputsLabel.TabIndex = 1;
            this.outputsLabel.Text = "Outputs";
            // 
            // inputsLabel
            // 
            this.inputsLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inputsLabel.AutoSize = true;
            this.inputsLabel.Location = new System.Drawing.Point(3, 5);
            this.inputsLabel.Name = "inputsLabel";
            this.inputsLabel.Size = new System.Drawing.Size(36, 13);
            this.inputsLabel.TabIndex = 0;
            this.inputsLabel.Text = "Inputs";
            // 
            // inputsListBox
            // 
            this.inputsListBox.FormattingEnabled = true;
            this.inputsListBox.Location = new System.Drawing.Point(3, 26);
            this.inputsListBox.Name = "inputsListBox";
            this.inputsListBox.Size = new System.Drawing.Size(110, 199);
            this.inputsListBox.TabIndex = 4;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(498, 273);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(490, 247);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // SpabusChannelDataDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "SpabusChannelDataDisplay";
            this.Size = new System.Drawing.Size(504, 279);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label variablesLabel;
        private System.Windows.Forms.Label settingsLabel;
        private System.Windows.Forms.Label outputsLabel;
        private System.Windows.Forms.Label inputsLabel;
        public System.Windows.Forms.ListBox variablesListBox;
        public System.Windows.Forms.ListBox settingsListBox;
        public System.Windows.Forms.ListBox outputsListBox;
        public System.Windows.Forms.ListBox inputsListBox;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
    }
}
