/*
 * Provides a read-only, fill-width grid whose columns come from the headers a subclass passes in.
 * Subclasses turn their model lists into string arrays for ShowRows, which moves to the UI thread
 * and replaces every row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EncoSightWin.Views.TabDataSheedsChild
{
    /// <summary>
    /// Read-only grid with one column per header; the data sheet grids below fill it with rows of
    /// display text.
    /// </summary>
    public class DataSheetGrid : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected DataSheetGrid(params string[] headers)
        {
            InitializeComponent();
            foreach (var header in headers)
            {
                // Add returns the new column's index, which is used to fetch the column back, and
                // the header text also serves as the column's name. The other columns keep the
                // default FillWeight of 100. With the six data sheet headers, Description gets 300
                // of 800, which is 37.5% of the width.
                var column = this.dataGridView.Columns[this.dataGridView.Columns.Add(header, header)];
                // Descriptions are the longest texts, so their column gets the most width.
                if (header == "Description") column.FillWeight = 300;
            }
        }

        /// <summary>
        /// Replaces the shown rows. The rows are copied before this returns, so the caller may
        /// change its list afterwards.
        /// </summary>
        protected void ShowRows(List<string[]> rows)
        {
            if (this.InvokeRequired)
            {
                Invoke(new Action<List<string[]>>(this.ShowRows), new object[] { rows });
                return;
            }
            this.dataGridView.Rows.Clear();
            foreach (var row in rows)
            {
                this.dataGridView.Rows.Add(row);
            }
        }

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
            this.dataGridView = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.Size = new System.Drawing.Size(783, 560);
            this.dataGridView.TabIndex = 0;
            // 
            // DataSheetGrid
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.dataGridView);
            this.Name = "DataSheetGrid";
            this.Size = new System.Drawing.Size(783, 560);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridView;
    }
}
