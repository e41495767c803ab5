/*
 * Shows usage help for the US or the standard edition in a read-only, scrolling text box that
 * fills a resizable window. The constructor joins one of two fixed arrays of lines with CRLF,
 * which a multiline TextBox needs to break its lines. The FormClosing handler turns a close by the
 * user into a hide, so the form and its text stay alive for reuse. Other close reasons, such as
 * the application exiting, still close it normally.
 */
using System.Windows.Forms;

namespace ctlHarmCalcLib
{
    /// <summary>
    /// Modeless help window. The container creates it once and shows the same instance again on
    /// later Help clicks, so closing it only hides it.
    /// </summary>
    public class DlgHelp : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox tbHelp;

        public DlgHelp(bool isUS)
        {
            // InitializeComponent creates tbHelp, so it has to run before the text is set.
            InitializeComponent();
            // The two arrays differ in their supply and PCC setup, their assessment choices and
            // their file extension. The empty strings give the blank lines between sections.
            this.tbHelp.Text = string.Join("\r\n", isUS ? new string[] {
                "Harmonic Calculator (US) - how to use it",
                "",
                "Job Info: enter the job, customer and address details and any notes. They are printed at the top of every page.",
                "",
                "System Info:",
                "- Choose the supply source (Utility, Generator HV or Generator LV) and the frequency (50 or 60 Hz).",
                "- PCC1 is the utility transformer or HV generator, PCC2 the user transformer and PCC3 the distribution panel.",
                "- For each transformer give the voltages and either the fault level (MVA), the rating (kVA) with % impedance, or the short-circuit current (A). For a generator give its rating, output voltage and sub-transient reactance.",
                "- Enter the cable lengths between the transformers, the generator and the distribution panel.",
                "- In the drive table pick the drive type and model, rating, pulses, power, quantity, load % and duty %, and tick Ext. Reactor to add a line reactor (6-pulse drives only).",
                "",
                "Results: calculates the harmonic currents and voltages at each PCC and assesses them against IEEE 519 or IEC. Existing background voltage levels can be entered.",
                "Graph: shows the harmonic spectrum and THD as bar charts.",
                "Print: prints the job, system data and results.",
                "File menu: New, Open and Save store the job and system data in a file (.hus). Help > Options sets the units and print orientation."
            } : new string[] {
                "Harmonic Calculator - how to use it",
                "",
                "Job Info: enter the job, customer and address details and any notes. They are printed at the top of every page.",
                "",
                "System Info:",
                "- Choose the supply source (utility or generator), the frequency (50 or 60 Hz), the PCC location and the range of harmonics calculated.",
                "- Enter the drive supply voltage.",
                "- For a utility supply give the primary voltage (kV) and fault level (MVA); for a generator give its rating and sub-transient reactance.",
                "- In the drive table pick the drive type and model, rating, pulses, quantity, load % and duty %, and tick the reactor column to add a line reactor (6-pulse drives only).",
                "",
                "Results: calculates the harmonic currents and voltages and assesses them against G5/4, IEEE 519 or IEC using the buttons on the page. Existing background voltage levels can be entered.",
                "Graph: shows the harmonic spectrum and THD as bar charts.",
                "Print: prints the job, system data and results.",
                "File menu: New, Open and Save store the job and system data in a file (.har)."
            });
        }

        private void DlgHelp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hidden, not disposed: the container shows this instance again.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling stops the close, and Hide keeps the window and its text, so a later
                // Show brings back the same window.
                e.Cancel = true;
                this.Hide();
            }
        }

        private void InitializeComponent()
        {
            this.tbHelp = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbHelp
            // 
            this.tbHelp.BackColor = System.Drawing.SystemColors.Window;
            this.tbHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbHelp.Multiline = true;
            this.tbHelp.Name = "tbHelp";
            this.tbHelp.ReadOnly = true;
            this.tbHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbHelp.TabStop = false;
            // 
            // DlgHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 400);
            this.Controls.Add(this.tbHelp);
            this.MinimizeBox = false;
            this.Name = "DlgHelp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Help";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgHelp_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
