namespace WebLogCounter
{
    partial class MainForm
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
 
        #region Windows Form Designer generated code
 
        private void InitializeComponent()
        {
            this.CheckFindAllHits = new System.Windows.Forms.CheckBox();
            this.HitsBeforeThisDate = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.FileCountLabel = new System.Windows.Forms.Label();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.ParseButton = new System.Windows.Forms.Button();
            this.SelectFolderButton = new System.Windows.Forms.Button();
            this.LogFolderPath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // CheckFindAllHits
            // 
            this.CheckFindAllHits.AutoSize = true;
            this.CheckFindAllHits.Checked = true;
            this.CheckFindAllHits.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckFindAllHits.Location = new System.Drawing.Point(310, 116);
            this.CheckFindAllHits.Name = "CheckFindAllHits";
            this.CheckFindAllHits.Size = new System.Drawing.Size(171, 17);
            this.CheckFindAllHits.TabIndex = 17;
            this.CheckFindAllHits.Text = "Don\'t check dates (find all hits)";
            this.CheckFindAllHits.UseVisualStyleBackColor = true;
            this.CheckFindAllHits.CheckedChanged += new System.EventHandler(this.CheckFindAllHits_CheckedChanged);
            // 
            // HitsBeforeThisDate
            // 
            this.HitsBeforeThisDate.Enabled = false;
            this.HitsBeforeThisDate.Location = new System.Drawing.Point(134, 114);
            this.HitsBeforeThisDate.Name = "HitsBeforeThisDate";
            this.HitsBeforeThisDate.Size = new System.Drawing.Size(136, 20);
            this.HitsBeforeThisDate.TabIndex = 16;
            this.HitsBeforeThisDate.Leave += new System.EventHandler(this.HitsBeforeThisDate_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 117);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Hit date preference:";
            // 
            // FileCountLabel
            // 
            this.FileCountLabel.AutoSize = true;
            this.FileCountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileCountLabel.Location = new System.Drawing.Point(30, 316);
            this.FileCountLabel.Name = "FileCountLabel";
            this.FileCountLabel.Size = new System.Drawing.Size(116, 20);
            this.FileCountLabel.TabIndex = 14;
            this.FileCountLabel.Text = "FileCountLabel";
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoSize = true;
            this.StatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusLabel.Location = new System.Drawing.Point(30, 275);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(95, 20);
            this.StatusLabel.TabIndex = 13;
            this.StatusLabel.Text = "StatusLabel";
            // 
            // ParseButton
            // 
            this.ParseButton.Location = new System.Drawing.Point(30, 184);
            this.ParseButton.Name = "ParseButton";
            this.ParseButton.Size = new System.Drawing.Size(240, 54);
            this.ParseButton.TabIndex = 12;
            this.ParseButton.Text = "Parse";
            this.ParseButton.UseVisualStyleBackColor = true;
            this.ParseButton.Click += new System.EventHandler(this.ParseButton_Click);
            // 
            // SelectFolderButton
            // 
            this.SelectFolderButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectFolderButton.Location = new System.Drawing.Point(517, 77);
            this.SelectFolderButton.Name = "SelectFolderButton";
            this.SelectFolderButton.Size = new System.Drawing.Size(38, 23);
            this.SelectFolderButton.TabIndex = 11;
            this.SelectFolderButton.Text = " ...";
            this.SelectFolderButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.SelectFolderButton.UseVisualStyleBackColor = true;
            this.SelectFolderButton.Click += new System.EventHandler(this.SelectFolderButton_Click);
            // 
            // LogFolderPath
            // 
            this.LogFolderPath.Location = new System.Drawing.Point(120, 77);
            this.LogFolderPath.Name = "LogFolderPath";
            this.LogFolderPath.Size = new System.Drawing.Size(390, 20);
            this.LogFolderPath.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Select log folder:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(196, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(225, 31);
            this.label3.TabIndex = 18;
            this.label3.Text = "Web Log Counter";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(583, 413);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CheckFindAllHits);
            this.Controls.Add(this.HitsBeforeThisDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.FileCountLabel);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.ParseButton);
            this.Controls.Add(this.SelectFolderButton);
            this.Controls.Add(this.LogFolderPath);
            this.Controls.Add(this.label1);
            this.Name = "MainForm";
            this.Text = "MainForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
 
        #endregion
 
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox LogFolderPath;
        private System.Windows.Forms.Button SelectFolderButton;
        private System.Windows.Forms.Button ParseButton;
        private System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.Label FileCountLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox HitsBeforeThisDate;
        private System.Windows.Forms.CheckBox CheckFindAllHits;
    }
}
