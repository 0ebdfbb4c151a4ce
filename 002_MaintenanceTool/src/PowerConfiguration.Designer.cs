namespace MaintenanceTool {
    partial class PowerConfiguration {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PowerConfiguration));
            this.checkBoxPower = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.LabelPowerError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // checkBoxPower
            // 
            this.checkBoxPower.AutoSize = true;
            this.checkBoxPower.Font = new System.Drawing.Font("Arial", 12F);
            this.checkBoxPower.Location = new System.Drawing.Point(26, 31);
            this.checkBoxPower.Name = "checkBoxPower";
            this.checkBoxPower.Size = new System.Drawing.Size(168, 22);
            this.checkBoxPower.TabIndex = 0;
            this.checkBoxPower.Text = "On follows AC power";
            this.checkBoxPower.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOK.Location = new System.Drawing.Point(39, 81);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 35);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.buttonCancel.Location = new System.Drawing.Point(145, 81);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 35);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // LabelPowerError
            // 
            this.LabelPowerError.AutoSize = true;
            this.LabelPowerError.Font = new System.Drawing.Font("Arial", 11.25F);
            this.LabelPowerError.ForeColor = System.Drawing.Color.Red;
            this.LabelPowerError.Location = new System.Drawing.Point(200, 33);
            this.LabelPowerError.Name = "LabelPowerError";
            this.LabelPowerError.Size = new System.Drawing.Size(80, 17);
            this.LabelPowerError.TabIndex = 5;
            this.LabelPowerError.Text = "Read Error";
            this.LabelPowerError.Visible = false;
            // 
            // PowerConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 137);
            this.Controls.Add(this.LabelPowerError);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxPower);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PowerConfiguration";
            this.Text = "Power Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PowerConfiguration_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.CheckBox checkBoxPower;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label LabelPowerError;
    }
}
