namespace MaintenanceTool {
    partial class RunningTimer {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunningTimer));
            this.GroupRunningTimer = new System.Windows.Forms.GroupBox();
            this.buttonResetCRU = new System.Windows.Forms.Button();
            this.labelCRUTime = new System.Windows.Forms.Label();
            this.labelCRU = new System.Windows.Forms.Label();
            this.ButtonResetBERT = new System.Windows.Forms.Button();
            this.ButtonResetScope = new System.Windows.Forms.Button();
            this.ButtonResetMainframe = new System.Windows.Forms.Button();
            this.TimeBERT = new System.Windows.Forms.Label();
            this.TimeScope = new System.Windows.Forms.Label();
            this.TimeMainframe = new System.Windows.Forms.Label();
            this.LabelBERT = new System.Windows.Forms.Label();
            this.LabelScope = new System.Windows.Forms.Label();
            this.LabelMainframe = new System.Windows.Forms.Label();
            this.ButtonExit = new System.Windows.Forms.Button();
            this.ButtonResetScope60G = new System.Windows.Forms.Button();
            this.TimeScope60G = new System.Windows.Forms.Label();
            this.LabelScope60G = new System.Windows.Forms.Label();
            this.GroupRunningTimer.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupRunningTimer
            // 
            this.GroupRunningTimer.Controls.Add(this.ButtonResetScope60G);
            this.GroupRunningTimer.Controls.Add(this.TimeScope60G);
            this.GroupRunningTimer.Controls.Add(this.LabelScope60G);
            this.GroupRunningTimer.Controls.Add(this.buttonResetCRU);
            this.GroupRunningTimer.Controls.Add(this.labelCRUTime);
            this.GroupRunningTimer.Controls.Add(this.labelCRU);
            this.GroupRunningTimer.Controls.Add(this.ButtonResetBERT);
            this.GroupRunningTimer.Controls.Add(this.ButtonResetScope);
            this.GroupRunningTimer.Controls.Add(this.ButtonResetMainframe);
            this.GroupRunningTimer.Controls.Add(this.TimeBERT);
            this.GroupRunningTimer.Controls.Add(this.TimeScope);
            this.GroupRunningTimer.Controls.Add(this.TimeMainframe);
            this.GroupRunningTimer.Controls.Add(this.LabelBERT);
            this.GroupRunningTimer.Controls.Add(this.LabelScope);
            this.GroupRunningTimer.Controls.Add(this.LabelMainframe);
            this.GroupRunningTimer.Font = new System.Drawing.Font("Arial", 15.75F);
            this.GroupRunningTimer.Location = new System.Drawing.Point(24, 24);
            this.GroupRunningTimer.Name = "GroupRunningTimer";
            this.GroupRunningTimer.Size = new System.Drawing.Size(490, 229);
            this.GroupRunningTimer.TabIndex = 0;
            this.GroupRunningTimer.TabStop = false;
            this.GroupRunningTimer.Text = "Running Timer Reset";
            // 
            // buttonResetCRU
            // 
            this.buttonResetCRU.Font = new System.Drawing.Font("Arial", 11.25F);
            this.buttonResetCRU.Location = new System.Drawing.Point(365, 153);
            this.buttonResetCRU.Name = "buttonResetCRU";
            this.buttonResetCRU.Size = new System.Drawing.Size(90, 25);
            this.buttonResetCRU.TabIndex = 7;
            this.buttonResetCRU.Text = "Reset";
            this.buttonResetCRU.UseVisualStyleBackColor = true;
            this.buttonResetCRU.Click += new System.EventHandler(this.buttonResetCRU_Click);
            // 
            // labelCRUTime
            // 
            this.labelCRUTime.AutoSize = true;
            this.labelCRUTime.Font = new System.Drawing.Font("Arial", 11.25F);
            this.labelCRUTime.Location = new System.Drawing.Point(150, 157);
            this.labelCRUTime.Name = "labelCRUTime";
            this.labelCRUTime.Size = new System.Drawing.Size(141, 17);
            this.labelCRUTime.TabIndex = 8;
            this.labelCRUTime.Text = "00 hours 00 minutes";
            // 
            // labelCRU
            // 
            this.labelCRU.AutoSize = true;
            this.labelCRU.Font = new System.Drawing.Font("Arial", 12F);
            this.labelCRU.Location = new System.Drawing.Point(45, 156);
            this.labelCRU.Name = "labelCRU";
            this.labelCRU.Size = new System.Drawing.Size(81, 18);
            this.labelCRU.TabIndex = 6;
            this.labelCRU.Text = "A41(CRU)";
            // 
            // ButtonResetBERT
            // 
            this.ButtonResetBERT.Font = new System.Drawing.Font("Arial", 11.25F);
            this.ButtonResetBERT.Location = new System.Drawing.Point(365, 115);
            this.ButtonResetBERT.Name = "ButtonResetBERT";
            this.ButtonResetBERT.Size = new System.Drawing.Size(90, 25);
            this.ButtonResetBERT.TabIndex = 3;
            this.ButtonResetBERT.Text = "Reset";
            this.ButtonResetBERT.UseVisualStyleBackColor = true;
            this.ButtonResetBERT.Click += new System.EventHandler(this.ButtonResetBERT_Click);
            // 
            // ButtonResetScope
            // 
            this.ButtonResetScope.Font = new System.Drawing.Font("Arial", 11.25F);
            this.ButtonResetScope.Location = new System.Drawing.Point(365, 77);
            this.ButtonResetScope.Name = "ButtonResetScope";
            this.ButtonResetScope.Size = new System.Drawing.Size(90, 25);
            this.ButtonResetScope.TabIndex = 2;
            this.ButtonResetScope.Text = "Reset";
            this.ButtonResetScope.UseVisualStyleBackColor = true;
            this.ButtonResetScope.Click += new System.EventHandler(this.ButtonResetScope_Click);
            // 
            // ButtonResetMainframe
            // 
            this.ButtonResetMainframe.Font = new System.Drawing.Font("Arial", 11.25F);
            this.ButtonResetMainframe.Location = new System.Drawing.Point(365, 39);
            this.ButtonResetMainframe.Name = "ButtonResetMainframe";
            this.ButtonResetMainframe.Size = new System.Drawing.Size(90, 25);
            this.ButtonResetMainframe.TabIndex = 1;
            this.ButtonResetMainframe.Text = "Reset";
            this.ButtonResetMainframe.UseVisualStyleBackColor = true;
            this.ButtonResetMainframe.Click += new System.EventHandler(this.ButtonResetMainframe_Click);
            // 
            // TimeBERT
            // 
            this.TimeBERT.AutoSize = true;
            this.TimeBERT.Font = new System.Drawing.Font("Arial", 11.25F);
            this.TimeBERT.Location = new System.Drawing.Point(150, 119);
            this.TimeBERT.Name = "TimeBERT";
            this.TimeBERT.Size = new System.Drawing.Size(141, 17);
            this.TimeBERT.TabIndex = 5;
            this.TimeBERT.Text = "00 hours 00 minutes";
            // 
            // TimeScope
            // 
            this.TimeScope.AutoSize = true;
            this.TimeScope.Font = new System.Drawing.Font("Arial", 11.25F);
            this.TimeScope.Location = new System.Drawing.Point(150, 81);
            this.TimeScope.Name = "TimeScope";
            this.TimeScope.Size = new System.Drawing.Size(141, 17);
            this.TimeScope.TabIndex = 4;
            this.TimeScope.Text = "00 hours 00 minutes";
            // 
            // TimeMainframe
            // 
            this.TimeMainframe.AutoSize = true;
            this.TimeMainframe.Font = new System.Drawing.Font("Arial", 11.25F);
            this.TimeMainframe.Location = new System.Drawing.Point(150, 43);
            this.TimeMainframe.Name = "TimeMainframe";
            this.TimeMainframe.Size = new System.Drawing.Size(141, 17);
            this.TimeMainframe.TabIndex = 3;
            this.TimeMainframe.Text = "00 hours 00 minutes";
            // 
            // LabelBERT
            // 
            this.LabelBERT.AutoSize = true;
            this.LabelBERT.Font = new System.Drawing.Font("Arial", 12F);
            this.LabelBERT.Location = new System.Drawing.Point(38, 118);
            this.LabelBERT.Name = "LabelBERT";
            this.LabelBERT.Size = new System.Drawing.Size(88, 18);
            this.LabelBERT.TabIndex = 2;
            this.LabelBERT.Text = "A11(BERT)";
            // 
            // LabelScope
            // 
            this.LabelScope.AutoSize = true;
            this.LabelScope.Font = new System.Drawing.Font("Arial", 12F);
            this.LabelScope.Location = new System.Drawing.Point(33, 80);
            this.LabelScope.Name = "LabelScope";
            this.LabelScope.Size = new System.Drawing.Size(93, 18);
            this.LabelScope.TabIndex = 1;
            this.LabelScope.Text = "A21(Scope)";
            // 
            // LabelMainframe
            // 
            this.LabelMainframe.AutoSize = true;
            this.LabelMainframe.Font = new System.Drawing.Font("Arial", 12F);
            this.LabelMainframe.Location = new System.Drawing.Point(44, 42);
            this.LabelMainframe.Name = "LabelMainframe";
            this.LabelMainframe.Size = new System.Drawing.Size(82, 18);
            this.LabelMainframe.TabIndex = 0;
            this.LabelMainframe.Text = "Mainframe";
            // 
            // ButtonExit
            // 
            this.ButtonExit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ButtonExit.Location = new System.Drawing.Point(389, 259);
            this.ButtonExit.Name = "ButtonExit";
            this.ButtonExit.Size = new System.Drawing.Size(100, 40);
            this.ButtonExit.TabIndex = 4;
            this.ButtonExit.Text = "Exit";
            this.ButtonExit.UseVisualStyleBackColor = true;
            this.ButtonExit.Click += new System.EventHandler(this.ButtonExit_Click);
            // 
            // ButtonResetScope60G
            // 
            this.ButtonResetScope60G.Font = new System.Drawing.Font("Arial", 11.25F);
            this.ButtonResetScope60G.Location = new System.Drawing.Point(365, 192);
            this.ButtonResetScope60G.Name = "ButtonResetScope60G";
            this.ButtonResetScope60G.Size = new System.Drawing.Size(90, 25);
            this.ButtonResetScope60G.TabIndex = 10;
            this.ButtonResetScope60G.Text = "Reset";
            this.ButtonResetScope60G.UseVisualStyleBackColor = true;
            this.ButtonResetScope60G.Click += new System.EventHandler(this.ButtonResetScope60G_Click);
            // 
            // TimeScope60G
            // 
            this.TimeScope60G.AutoSize = true;
            this.TimeScope60G.Font = new System.Drawing.Font("Arial", 11.25F);
            this.TimeScope60G.Location = new System.Drawing.Point(150, 196);
            this.TimeScope60G.Name = "TimeScope60G";
            this.TimeScope60G.Size = new System.Drawing.Size(141, 17);
            this.TimeScope60G.TabIndex = 11;
            this.TimeScope60G.Text = "00 hours 00 minutes";
            // 
            // LabelScope60G
            // 
            this.LabelScope60G.AutoSize = true;
            this.LabelScope60G.Font = new System.Drawing.Font("Arial", 12F);
            this.LabelScope60G.Location = new System.Drawing.Point(33, 195);
            this.LabelScope60G.Name = "LabelScope60G";
            this.LabelScope60G.Size = new System.Drawing.Size(93, 18);
            this.LabelScope60G.TabIndex = 9;
            this.LabelScope60G.Text = "A51(Scope)";
            // 
            // RunningTimer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(538, 311);
            this.Controls.Add(this.ButtonExit);
            this.Controls.Add(this.GroupRunningTimer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RunningTimer";
            this.Text = "RunningTimer";
            this.GroupRunningTimer.ResumeLayout(false);
            this.GroupRunningTimer.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox GroupRunningTimer;
        private System.Windows.Forms.Label LabelMainframe;
        private System.Windows.Forms.Label LabelBERT;
        private System.Windows.Forms.Label LabelScope;
        private System.Windows.Forms.Label TimeMainframe;
        private System.Windows.Forms.Label TimeBERT;
        private System.Windows.Forms.Label TimeScope;
        private System.Windows.Forms.Button ButtonResetMainframe;
        private System.Windows.Forms.Button ButtonResetBERT;
        private System.Windows.Forms.Button ButtonResetScope;
        private System.Windows.Forms.Button ButtonExit;
        private System.Windows.Forms.Button buttonResetCRU;
        private System.Windows.Forms.Label labelCRUTime;
        private System.Windows.Forms.Label labelCRU;
        private System.Windows.Forms.Button ButtonResetScope60G;
        private System.Windows.Forms.Label TimeScope60G;
        private System.Windows.Forms.Label LabelScope60G;
    }
}
