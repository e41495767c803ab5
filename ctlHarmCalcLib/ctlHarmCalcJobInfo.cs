using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace ctlHarmCalcLib
{
    /// <summary>
    /// The Job Info page. It holds the 16 job fields the print header reads; the index of each
    /// field is its jobData index ([10] is the job name, [15] the multi-line notes).
    /// </summary>
    public partial class ctlHarmCalcJobInfo : UserControl
    {
        public delegate void JobNameEventHandler();

        /// <summary>
        /// Raised when any field changes, and once after SetJobInfo and ClearJobInfo.
        /// </summary>
        public event JobNameEventHandler JobChanged;

        private ResourceManager rm = new ResourceManager("ctlHarmCalcLib.Properties.Resources",
                Assembly.GetExecutingAssembly());

        /// <summary>
        /// While true, field changes raise no event, so Set and Clear raise it only once.
        /// </summary>
        private bool bInitialising;

        public ctlHarmCalcJobInfo()
        {
            InitializeComponent();
        }

        public void GetJobInfo(ref string[] data)
        {
            for (int i = 0; i < tbJob.Length; i++)
            {
                data[i] = tbJob[i].Text;
            }
        }

        /// <summary>
        /// Fields beyond the end of data are cleared.
        /// </summary>
        public void SetJobInfo(string[] data)
        {
            bInitialising = true;
            for (int i = 0; i < tbJob.Length; i++)
            {
                tbJob[i].Text = (i < data.Length && data[i] != null) ? data[i] : "";
            }
            bInitialising = false;
            RaiseJobChanged();
        }

        public void ClearJobInfo()
        {
            SetJobInfo(new string[0]);
        }

        public void ResizeControls(int ClientHeight, int ClientWidth)
        {
            panel1.Size = new System.Drawing.Size((ClientWidth - 1), (ClientHeight - 1));
        }

        private void tbJob_TextChanged(object sender, EventArgs e)
        {
            if (!bInitialising)
            {
                RaiseJobChanged();
            }
        }

        private void RaiseJobChanged()
        {
            if (JobChanged != null)
            {
                JobChanged();
            }
        }
    }
}
