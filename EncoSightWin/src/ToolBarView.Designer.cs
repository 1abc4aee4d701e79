namespace EncoSightWin
{
    partial class ToolBarView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            this.panelToolBarView = new System.Windows.Forms.Panel();
            this.toolBarTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // panelToolBarView
            // 
            this.panelToolBarView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelToolBarView.Location = new System.Drawing.Point(0, 0);
            this.panelToolBarView.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelToolBarView.Name = "panelToolBarView";
            this.panelToolBarView.Size = new System.Drawing.Size(109, 686);
            this.panelToolBarView.TabIndex = 0;
            // 
            // ToolBarView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panelToolBarView);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "ToolBarView";
            this.Size = new System.Drawing.Size(109, 686);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelToolBarView;
        private System.Windows.Forms.ToolTip toolBarTip;
    }
}
