namespace PriraLor
{
    partial class ReferencePosWnd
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
            this.lblRefLat = new System.Windows.Forms.Label();
            this.tbRefLat = new System.Windows.Forms.TextBox();
            this.lblRefLon = new System.Windows.Forms.Label();
            this.tbRefLon = new System.Windows.Forms.TextBox();
            this.chbUseRef = new System.Windows.Forms.CheckBox();
            this.chbSetDefault = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblRefLat
            // 
            this.lblRefLat.AutoSize = true;
            this.lblRefLat.Location = new System.Drawing.Point(12, 15);
            this.lblRefLat.Name = "lblRefLat";
            this.lblRefLat.Text = "Latitude [°]";
            // 
            // tbRefLat
            // 
            this.tbRefLat.Location = new System.Drawing.Point(100, 12);
            this.tbRefLat.Name = "tbRefLat";
            this.tbRefLat.Size = new System.Drawing.Size(130, 20);
            this.tbRefLat.TabIndex = 0;
            // 
            // lblRefLon
            // 
            this.lblRefLon.AutoSize = true;
            this.lblRefLon.Location = new System.Drawing.Point(12, 41);
            this.lblRefLon.Name = "lblRefLon";
            this.lblRefLon.Text = "Longitude [°]";
            // 
            // tbRefLon
            // 
            this.tbRefLon.Location = new System.Drawing.Point(100, 38);
            this.tbRefLon.Name = "tbRefLon";
            this.tbRefLon.Size = new System.Drawing.Size(130, 20);
            this.tbRefLon.TabIndex = 1;
            // 
            // chbUseRef
            // 
            this.chbUseRef.AutoSize = true;
            this.chbUseRef.Location = new System.Drawing.Point(15, 68);
            this.chbUseRef.Name = "chbUseRef";
            this.chbUseRef.TabIndex = 2;
            this.chbUseRef.Text = "Use reference position";
            this.chbUseRef.UseVisualStyleBackColor = true;
            // 
            // chbSetDefault
            // 
            this.chbSetDefault.AutoSize = true;
            this.chbSetDefault.Location = new System.Drawing.Point(15, 91);
            this.chbSetDefault.Name = "chbSetDefault";
            this.chbSetDefault.TabIndex = 3;
            this.chbSetDefault.Text = "Save as default";
            this.chbSetDefault.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(74, 120);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(155, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ReferencePosWnd
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(244, 155);
            this.Controls.Add(this.lblRefLat);
            this.Controls.Add(this.tbRefLat);
            this.Controls.Add(this.lblRefLon);
            this.Controls.Add(this.tbRefLon);
            this.Controls.Add(this.chbUseRef);
            this.Controls.Add(this.chbSetDefault);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReferencePosWnd";
            this.Text = "Set Reference Position";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReferencePosWnd_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblRefLat;
        private System.Windows.Forms.TextBox tbRefLat;
        private System.Windows.Forms.Label lblRefLon;
        private System.Windows.Forms.TextBox tbRefLon;
        private System.Windows.Forms.CheckBox chbUseRef;
        private System.Windows.Forms.CheckBox chbSetDefault;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
