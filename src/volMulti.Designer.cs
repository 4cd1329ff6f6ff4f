namespace SoundLevelF
{
    partial class volMulti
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
            if (disposing && (port != null))
            {
                port.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.COMportPanel = new System.Windows.Forms.Panel();
            this.COMportList = new System.Windows.Forms.ListBox();
            this.COMportSelect = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.SendRate = new System.Windows.Forms.MaskedTextBox();
            this.StartBTN = new System.Windows.Forms.Button();
            this.StopBTN = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.VolMutliInput = new System.Windows.Forms.MaskedTextBox();
            this.COMportPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // COMportPanel
            // 
            this.COMportPanel.Controls.Add(this.label1);
            this.COMportPanel.Controls.Add(this.COMportSelect);
            this.COMportPanel.Controls.Add(this.COMportList);
            this.COMportPanel.Location = new System.Drawing.Point(12, 12);
            this.COMportPanel.Name = "COMportPanel";
            this.COMportPanel.Size = new System.Drawing.Size(159, 133);
            this.COMportPanel.TabIndex = 0;
            // 
            // COMportList
            // 
            this.COMportList.FormattingEnabled = true;
            this.COMportList.Location = new System.Drawing.Point(0, 32);
            this.COMportList.Name = "COMportList";
            this.COMportList.Size = new System.Drawing.Size(159, 69);
            this.COMportList.TabIndex = 0;
            // 
            // COMportSelect
            // 
            this.COMportSelect.Location = new System.Drawing.Point(40, 107);
            this.COMportSelect.Name = "COMportSelect";
            this.COMportSelect.Size = new System.Drawing.Size(75, 23);
            this.COMportSelect.TabIndex = 1;
            this.COMportSelect.Text = "Select";
            this.COMportSelect.UseVisualStyleBackColor = true;
            this.COMportSelect.Click += new System.EventHandler(this.COMportSelect_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Select adruino COM port";
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.VolMutliInput);
            this.MainPanel.Controls.Add(this.label4);
            this.MainPanel.Controls.Add(this.StopBTN);
            this.MainPanel.Controls.Add(this.StartBTN);
            this.MainPanel.Controls.Add(this.SendRate);
            this.MainPanel.Controls.Add(this.label2);
            this.MainPanel.Location = new System.Drawing.Point(12, 13);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(159, 132);
            this.MainPanel.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2.Location = new System.Drawing.Point(3, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(153, 43);
            this.label2.TabIndex = 0;
            this.label2.Text = "Volume data send rate in miliseconds, 5-25 is recomended";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // SendRate
            // 
            this.SendRate.Location = new System.Drawing.Point(28, 47);
            this.SendRate.Mask = "00000";
            this.SendRate.Name = "SendRate";
            this.SendRate.PromptChar = ' ';
            this.SendRate.Size = new System.Drawing.Size(100, 20);
            this.SendRate.TabIndex = 2;
            this.SendRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SendRate.ValidatingType = typeof(int);
            this.SendRate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SendRate_KeyUp);
            // 
            // StartBTN
            // 
            this.StartBTN.Location = new System.Drawing.Point(3, 106);
            this.StartBTN.Name = "StartBTN";
            this.StartBTN.Size = new System.Drawing.Size(49, 23);
            this.StartBTN.TabIndex = 3;
            this.StartBTN.Text = "Start";
            this.StartBTN.UseVisualStyleBackColor = true;
            this.StartBTN.Click += new System.EventHandler(this.StartBTN_Click);
            // 
            // StopBTN
            // 
            this.StopBTN.Enabled = false;
            this.StopBTN.Location = new System.Drawing.Point(107, 106);
            this.StopBTN.Name = "StopBTN";
            this.StopBTN.Size = new System.Drawing.Size(49, 23);
            this.StopBTN.TabIndex = 4;
            this.StopBTN.Text = "Stop";
            this.StopBTN.UseVisualStyleBackColor = true;
            this.StopBTN.Click += new System.EventHandler(this.StopBTN_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Volume multiplier";
            // 
            // VolMutliInput
            // 
            this.VolMutliInput.Location = new System.Drawing.Point(101, 78);
            this.VolMutliInput.Mask = "#";
            this.VolMutliInput.Name = "VolMutliInput";
            this.VolMutliInput.Size = new System.Drawing.Size(27, 20);
            this.VolMutliInput.TabIndex = 7;
            this.VolMutliInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.VolMutliInput.KeyUp += new System.Windows.Forms.KeyEventHandler(this.VolMutliInput_KeyUp);
            // 
            // volMulti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(184, 175);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.COMportPanel);
            this.Name = "volMulti";
            this.Text = "Sound Level";
            this.COMportPanel.ResumeLayout(false);
            this.COMportPanel.PerformLayout();
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel COMportPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button COMportSelect;
        private System.Windows.Forms.ListBox COMportList;
        private System.Windows.Forms.Panel MainPanel;
        private System.Windows.Forms.Button StopBTN;
        private System.Windows.Forms.Button StartBTN;
        private System.Windows.Forms.MaskedTextBox SendRate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MaskedTextBox VolMutliInput;
    }
}
