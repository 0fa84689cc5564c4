using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SerialTunnel
{
    /// <summary>
    /// Empty placeholder control that has no child controls, only a size and a background color.
    /// </summary>
    public class BinaryDriverControl : UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public BinaryDriverControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null because InitializeComponent never creates a container, so only
            // the base class disposes anything.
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
            this.SuspendLayout();
            // 
            // BinaryDriverControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Maroon;
            this.Name = "BinaryDriverControl";
            this.Size = new System.Drawing.Size(303, 303);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
