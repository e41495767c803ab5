/*
 * Builds a fixed-size About dialog with one OK button that is both the accept and the cancel
 * button, so Enter and Esc both press it. The constructor picks the US or standard program name,
 * and SetVersion fills the version label afterwards.
 */
using System.Windows.Forms;

namespace CTHarmonicCalculator
{
    /// <summary>
    /// Modal About box: program name and the version text MainForm cuts from the assembly name.
    /// </summary>
    public class HarmCalAboutBox : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.Label labVersion;
        private System.Windows.Forms.Button btnOK;

        public HarmCalAboutBox(bool isUS)
        {
            InitializeComponent();
            // InitializeComponent must run first because it creates the labels this line writes
            // to.
            this.labName.Text = isUS ? "Harmonic Calculator (US)" : "Harmonic Calculator";
        }

        /// <summary>
        /// Shows the text as given, e.g. " Version=1.0.0", so the prefix is kept.
        /// </summary>
        public void SetVersion(string version)
        {
            this.labVersion.Text = version;
        }

        private void InitializeComponent()
        {
            this.labName = new System.Windows.Forms.Label();
            this.labVersion = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labName
            // 
            this.labName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labName.Location = new System.Drawing.Point(12, 20);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(296, 24);
            this.labName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labVersion
            // 
            this.labVersion.Location = new System.Drawing.Point(12, 54);
            this.labVersion.Name = "labVersion";
            this.labVersion.Size = new System.Drawing.Size(296, 20);
            this.labVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(122, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // HarmCalAboutBox
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(320, 128);
            this.Controls.Add(this.labName);
            this.Controls.Add(this.labVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HarmCalAboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }
    }
}
