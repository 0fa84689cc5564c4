/*
 * Edits a SPABUS slave's name and id through a small form that writes each change back at once.
 * updateComponents stores the slave and its tree node and fills the boxes from them. After that,
 * the name box renames the tree node and the id box sets the slave's Id.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SerialTunnel;

namespace SerialTunnel
{
    public class SpabusSlavePropertiesControl : UserControl
    {
        private SpabusSlave spabusSlaveReference;

        private TreeNode slaveTreeNodeReference;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label slaveNumberLabel;
        private System.Windows.Forms.CheckBox slaveEnabledCheckBox;
        private System.Windows.Forms.Label slaveEnabledLabel;
        private System.Windows.Forms.Label slaveNameLabel;
        private System.Windows.Forms.TextBox slaveIdTextBox;
        private System.Windows.Forms.TextBox slaveNameTextBox;

        public SpabusSlavePropertiesControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the user edits either box, since the handlers use the stored references.
        /// Both references are stored before the boxes are filled, so the TextChanged events raised
        /// by the fill find them set and only write the same values back.
        /// </summary>
        public void updateComponents(SpabusSlave spabusSlaveReference, TreeNode slaveTreeNodeReference)
        {
            this.spabusSlaveReference = spabusSlaveReference;
            this.slaveTreeNodeReference = slaveTreeNodeReference;

            slaveNameTextBox.Text = this.slaveTreeNodeReference.Text;
            slaveIdTextBox.Text = this.spabusSlaveReference.Id.ToString();
        }


        private void slaveNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // The box's MaxLength of 10 limits typing only, so a longer node name set by
            // updateComponents appears in full.
            slaveTreeNodeReference.Text = slaveNameTextBox.Text;
        }

        /// <summary>
        /// Every change that parses as a number is written to the slave's id as typed; like the name
        /// box, this needs updateComponents first.
        /// </summary>
        private void slaveIdTextBox_TextChanged(object sender, EventArgs e)
        {
            int id;
            if (Int32.TryParse(slaveIdTextBox.Text, out id))
            {
                spabusSlaveReference.Id = id;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base call disposes the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.slaveNameTextBox = new System.Windows.Forms.TextBox();
            this.slaveEnabledLabel = new System.Windows.Forms.Label();
            this.slaveEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.slaveNumberLabel = new System.Windows.Forms.Label();
            this.slaveIdTextBox = new System.Windows.Forms.TextBox();
            this.slaveNameLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.8835F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.1165F));
            this.tableLayoutPanel1.Controls.Add(this.slaveNameTextBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.slaveEnabledLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.slaveEnabledCheckBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.slaveNumberLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.slaveIdTextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.slaveNameLabel, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(209, 92);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // slaveNameTextBox
            // 
            this.slaveNameTextBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.slaveNameTextBox.Location = new System.Drawing.Point(121, 5);
            this.slaveNameTextBox.MaxLength = 10;
            this.slaveNameTextBox.Name = "slaveNameTextBox";
            this.slaveNameTextBox.Size = new System.Drawing.Size(79, 20);
            this.slaveNameTextBox.TabIndex = 5;
            this.slaveNameTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.slaveNameTextBox.TextChanged += new System.EventHandler(this.slaveNameTextBox_TextChanged);
            // 
            // slaveEnabledLabel
            // 
            this.slaveEnabledLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.slaveEnabledLabel.AutoSize = true;
            this.slaveEnabledLabel.Location = new System.Drawing.Point(6, 69);
            this.slaveEnabledLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.slaveEnabledLabel.Name = "slaveEnabledLabel";
            this.slaveEnabledLabel.Size = new System.Drawing.Size(100, 13);
            this.slaveEnabledLabel.TabIndex = 3;
            this.slaveEnabledLabel.Text = "Esclavo Habilitado";
            // 
            // slaveEnabledCheckBox
            // 
            this.slaveEnabledCheckBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.slaveEnabledCheckBox.AutoSize = true;
            this.slaveEnabledCheckBox.Checked = true;
            this.slaveEnabledCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.slaveEnabledCheckBox.Location = new System.Drawing.Point(153, 69);
            this.slaveEnabledCheckBox.Name = "slaveEnabledCheckBox";
            this.slaveEnabledCheckBox.Size = new System.Drawing.Size(15, 14);
            this.slaveEnabledCheckBox.TabIndex = 2;
            this.slaveEnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // slaveNumberLabel
            // 
            this.slaveNumberLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.slaveNumberLabel.AutoSize = true;
            this.slaveNumberLabel.Location = new System.Drawing.Point(6, 38);
            this.slaveNumberLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.slaveNumberLabel.Name = "slaveNumberLabel";
            this.slaveNumberLabel.Size = new System.Drawing.Size(100, 13);
            this.slaveNumberLabel.TabIndex = 0;
            this.slaveNumberLabel.Text = "Numero de esclavo";
            // 
            // slaveIdTextBox
            // 
            this.slaveIdTextBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.slaveIdTextBox.Location = new System.Drawing.Point(121, 35);
            this.slaveIdTextBox.Name = "slaveIdTextBox";
            this.slaveIdTextBox.Size = new System.Drawing.Size(79, 20);
            this.slaveIdTextBox.TabIndex = 1;
            this.slaveIdTextBox.Text = "1";
            this.slaveIdTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.slaveIdTextBox.TextChanged += new System.EventHandler(this.slaveIdTextBox_TextChanged);
            // 
            // slaveNameLabel
            // 
            this.slaveNameLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.slaveNameLabel.AutoSize = true;
            this.slaveNameLabel.Location = new System.Drawing.Point(6, 8);
            this.slaveNameLabel.Name = "slaveNameLabel";
            this.slaveNameLabel.Size = new System.Drawing.Size(100, 13);
            this.slaveNameLabel.TabIndex = 4;
            this.slaveNameLabel.Text = "Nombre de Esclavo";
            // 
            // SpabusSlavePropertiesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SpabusSlavePropertiesControl";
            this.Size = new System.Drawing.Size(215, 233);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
