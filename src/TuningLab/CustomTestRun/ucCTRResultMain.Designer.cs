namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    partial class ucCTRResultMain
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
            this.ucCTRResultSummary1 = new Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun.ucCTRResultSummary();
            this.ucCTRResultCompare1 = new Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun.ucCTRResultCompare();
            this.ucCTRResultReport1 = new Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun.ucCTRResultReport();
            this.SuspendLayout();
            // 
            // ucCTRResultSummary1
            // 
            this.ucCTRResultSummary1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCTRResultSummary1.Location = new System.Drawing.Point(0, 0);
            this.ucCTRResultSummary1.Name = "ucCTRResultSummary1";
            this.ucCTRResultSummary1.Size = new System.Drawing.Size(800, 600);
            this.ucCTRResultSummary1.TabIndex = 0;
            // 
            // ucCTRResultCompare1
            // 
            this.ucCTRResultCompare1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCTRResultCompare1.Location = new System.Drawing.Point(0, 0);
            this.ucCTRResultCompare1.Name = "ucCTRResultCompare1";
            this.ucCTRResultCompare1.Size = new System.Drawing.Size(800, 600);
            this.ucCTRResultCompare1.TabIndex = 1;
            this.ucCTRResultCompare1.TabStop = false;
            // 
            // ucCTRResultReport1
            // 
            this.ucCTRResultReport1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCTRResultReport1.Location = new System.Drawing.Point(0, 0);
            this.ucCTRResultReport1.Name = "ucCTRResultReport1";
            this.ucCTRResultReport1.Size = new System.Drawing.Size(800, 600);
            this.ucCTRResultReport1.TabIndex = 2;
            this.ucCTRResultReport1.TabStop = false;
            // 
            // ucCTRResultMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucCTRResultSummary1);
            this.Controls.Add(this.ucCTRResultReport1);
            this.Controls.Add(this.ucCTRResultCompare1);
            this.Name = "ucCTRResultMain";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);

        }

        #endregion

        private ucCTRResultSummary ucCTRResultSummary1;
        private ucCTRResultCompare ucCTRResultCompare1;
        private ucCTRResultReport ucCTRResultReport1;
    }
}
