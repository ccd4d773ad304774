namespace PriraLor
{
    partial class DataOverviewWnd
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dgFields = new System.Windows.Forms.DataGridView();
            this.FieldCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSatsUse = new System.Windows.Forms.DataGridView();
            this.ConstCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UsedCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InViewCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CNoMinCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CNoAvrCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CNoMaxCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSatsUse)).BeginInit();
            this.SuspendLayout();
            // 
            // dgFields
            // 
            this.dgFields.AllowUserToAddRows = false;
            this.dgFields.AllowUserToDeleteRows = false;
            this.dgFields.AllowUserToResizeRows = false;
            this.dgFields.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dgFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FieldCol,
            this.ValueCol});
            this.dgFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgFields.Name = "dgFields";
            this.dgFields.ReadOnly = true;
            this.dgFields.RowHeadersVisible = false;
            this.dgFields.TabIndex = 0;
            // 
            // FieldCol
            // 
            this.FieldCol.HeaderText = "Field";
            this.FieldCol.Name = "FieldCol";
            this.FieldCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FieldCol.Width = 200;
            // 
            // ValueCol
            // 
            this.ValueCol.HeaderText = "Value";
            this.ValueCol.Name = "ValueCol";
            this.ValueCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ValueCol.Width = 140;
            // 
            // dgSatsUse
            // 
            this.dgSatsUse.AllowUserToAddRows = false;
            this.dgSatsUse.AllowUserToDeleteRows = false;
            this.dgSatsUse.AllowUserToResizeRows = false;
            this.dgSatsUse.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dgSatsUse.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSatsUse.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ConstCol,
            this.UsedCol,
            this.InViewCol,
            this.CNoMinCol,
            this.CNoAvrCol,
            this.CNoMaxCol});
            this.dgSatsUse.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgSatsUse.Name = "dgSatsUse";
            this.dgSatsUse.ReadOnly = true;
            this.dgSatsUse.RowHeadersVisible = false;
            this.dgSatsUse.Size = new System.Drawing.Size(364, 125);
            this.dgSatsUse.TabIndex = 1;
            // 
            // ConstCol .. CNoMaxCol
            // 
            this.ConstCol.HeaderText = "System";
            this.ConstCol.Name = "ConstCol";
            this.ConstCol.Width = 70;
            this.UsedCol.HeaderText = "Used";
            this.UsedCol.Name = "UsedCol";
            this.UsedCol.Width = 50;
            this.InViewCol.HeaderText = "In View";
            this.InViewCol.Name = "InViewCol";
            this.InViewCol.Width = 55;
            this.CNoMinCol.HeaderText = "CNo Min";
            this.CNoMinCol.Name = "CNoMinCol";
            this.CNoMinCol.Width = 60;
            this.CNoAvrCol.HeaderText = "CNo Avg";
            this.CNoAvrCol.Name = "CNoAvrCol";
            this.CNoAvrCol.Width = 60;
            this.CNoMaxCol.HeaderText = "CNo Max";
            this.CNoMaxCol.Name = "CNoMaxCol";
            this.CNoMaxCol.Width = 60;
            // 
            // DataOverviewWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 600);
            this.Controls.Add(this.dgFields);
            this.Controls.Add(this.dgSatsUse);
            this.Name = "DataOverviewWnd";
            this.Text = "Data Overview";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataOverviewWnd_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSatsUse)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgFields;
        private System.Windows.Forms.DataGridViewTextBoxColumn FieldCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueCol;
        private System.Windows.Forms.DataGridView dgSatsUse;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConstCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn UsedCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn InViewCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn CNoMinCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn CNoAvrCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn CNoMaxCol;
    }
}
