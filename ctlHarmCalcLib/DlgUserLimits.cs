/*
 * A single-set limits dialog with one maximum load demand text box and one predominant pulse combo
 * box. The constructor seeds both through SetDemand and SetPulse. btnOK_Click parses them back and
 * closes only on success, and the getters then hand the results to the caller.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

namespace ctlHarmCalcLib
{
    public class DlgUserLimits : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbMaxLoadDemand;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cbPredomPulse;

        /// <summary>
        /// maxLoad changes only through SetDemand or a successful OK, so after Cancel GetDemand
        /// returns the constructor's value.
        /// </summary>
        private double maxLoad = 0.0;
        private int pPulse = 6;
        ResourceManager rm = new ResourceManager("ctlHarmCalcLib.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());

        //--------------------------------------
        public DlgUserLimits( double load, int pulse )
        {
            InitializeComponent();

            this.SetDemand( load );
            this.SetPulse( pulse );
        }

        //--------------------------------------
        public void SetDemand( double load )
        {
            maxLoad = load;
            tbMaxLoadDemand.Text = maxLoad.ToString();
        }

        //--------------------------------------
        public double GetDemand()
        {
            return maxLoad;
        }

        //--------------------------------------
        public void SetPulse( int pulse )
        {
            // Only the combo box is updated; pPulse keeps its old value until GetPulse or OK
            // parses the text.
            cbPredomPulse.Text = pulse.ToString();
        }

        //--------------------------------------
        public int GetPulse()
        {
            // Reads the combo box live and refreshes pPulse as a side effect, so it reports the
            // current selection even after Cancel, and it throws if the text is not an integer.
            pPulse = int.Parse( cbPredomPulse.Text );
            return pPulse;
        }

        //--------------------------------------
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // If this parse throws, both fields keep their old values; if the pulse parse
                // throws, maxLoad already holds the new value.
                maxLoad = double.Parse( tbMaxLoadDemand.Text );
                pPulse = int.Parse( cbPredomPulse.Text );
                // OK closes the dialog only once both parse. The button itself carries no result,
                // because Mono closes the form as soon as a button's result is applied.
                DialogResult = DialogResult.OK;
            }
            catch( Exception ex )
            {
                // Shows the exception text and leaves DialogResult unset, so the dialog remains
                // open.
                MessageBox.Show( ex.Message, rm.GetString("StrUserLevels"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
                components.Dispose();
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( DlgUserLimits ) );
            this.label13 = new System.Windows.Forms.Label();
            this.tbMaxLoadDemand = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cbPredomPulse = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label13
            // 
            resources.ApplyResources( this.label13, "label13" );
            this.label13.Name = "label13";
            // 
            // tbMaxLoadDemand
            // 
            resources.ApplyResources( this.tbMaxLoadDemand, "tbMaxLoadDemand" );
            this.tbMaxLoadDemand.Name = "tbMaxLoadDemand";
            // 
            // label2
            // 
            resources.ApplyResources( this.label2, "label2" );
            this.label2.Name = "label2";
            // 
            // btnOK
            // 
            resources.ApplyResources( this.btnOK, "btnOK" );
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources( this.btnCancel, "btnCancel" );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // cbPredomPulse
            // 
            this.cbPredomPulse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPredomPulse.FormattingEnabled = true;
            this.cbPredomPulse.Items.AddRange( new object[] {
            resources.GetString("cbPredomPulse.Items"),
            resources.GetString("cbPredomPulse.Items1"),
            resources.GetString("cbPredomPulse.Items2"),
            resources.GetString("cbPredomPulse.Items3")} );
            resources.ApplyResources( this.cbPredomPulse, "cbPredomPulse" );
            this.cbPredomPulse.Name = "cbPredomPulse";
            // 
            // DlgUserLimits
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add( this.cbPredomPulse );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.btnOK );
            this.Controls.Add( this.label13 );
            this.Controls.Add( this.tbMaxLoadDemand );
            this.Controls.Add( this.label2 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgUserLimits";
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
