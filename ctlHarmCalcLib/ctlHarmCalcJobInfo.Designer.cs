namespace ctlHarmCalcLib
{
    partial class ctlHarmCalcJobInfo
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
        /// Lays out one text box per jobData index, in the places the print header uses: column
        /// (0 left, 1 right) and row. [2] to [6] continue the StrHeader4 block and have no label.
        /// </summary>
        private void InitializeComponent()
        {
            int[] col = { 0, 1, 1, 1, 1, 1, 1, 0, 0, 0, 1, 0, 0, 1, 1, 0 };
            int[] row = { 1, 1, 2, 3, 4, 5, 6, 2, 6, 0, 0, 8, 7, 7, 8, 9 };
            string[] caption = { rm.GetString("StrHeader3"), rm.GetString("StrHeader4"), null, null, null, null, null,
                rm.GetString("StrHeader28"), rm.GetString("StrHeader29"), rm.GetString("StrHeader1"),
                rm.GetString("StrHeader2"), "Reference:", rm.GetString("StrHeader5"), rm.GetString("StrHeader6"),
                "Revision:", rm.GetString("StrJobNotes") };
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbJob = new System.Windows.Forms.TextBox[16];
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            for (int i = 0; i < this.tbJob.Length; i++)
            {
                int x = 10 + 385 * col[i];
                int y = 20 + 26 * row[i];
                if (caption[i] != null)
                {
                    System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                    label.Location = new System.Drawing.Point(x, y);
                    label.Name = "labJob" + i;
                    label.Size = new System.Drawing.Size(100, 20);
                    label.Text = caption[i];
                    label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                    this.panel1.Controls.Add(label);
                }
                this.tbJob[i] = new System.Windows.Forms.TextBox();
                this.tbJob[i].Location = new System.Drawing.Point(x + 105, y);
                this.tbJob[i].Name = "tbJob" + i;
                this.tbJob[i].Size = new System.Drawing.Size(270, 20);
                this.tbJob[i].TabIndex = 2 * row[i] + col[i];
                this.tbJob[i].TextChanged += new System.EventHandler(this.tbJob_TextChanged);
                this.panel1.Controls.Add(this.tbJob[i]);
            }
            // 
            // tbJob15 (notes)
            // 
            this.tbJob[15].AcceptsReturn = true;
            this.tbJob[15].Multiline = true;
            this.tbJob[15].ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbJob[15].Size = new System.Drawing.Size(655, 220);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(793, 498);
            this.panel1.TabIndex = 0;
            // 
            // ctlHarmCalcJobInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ctlHarmCalcJobInfo";
            this.Size = new System.Drawing.Size(794, 500);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox[] tbJob;
    }
}
