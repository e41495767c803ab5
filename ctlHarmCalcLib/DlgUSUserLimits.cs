/*
 * Edits harmonic-limit inputs for up to two sets, chosen by an iPCC argument where 1 selects the
 * first set and any other value the second. Each set either takes a known demand or is calculated
 * from linear and motor loads, and a radio-button pair per set swaps which text boxes are shown.
 * The constructor seeds fields and controls through the Set methods. btnOK_Click parses the
 * visible text boxes back into the fields and closes only on success, and the Get methods hand
 * those fields to the caller. Cancel closes without parsing, leaving the fields as last set.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

namespace ctlHarmCalcLib
{
    public class DlgUSUserLimits : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ComboBox cbPpulse1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label labPulse1;
        private System.Windows.Forms.TextBox tbDemand1;
        private System.Windows.Forms.Label labDemand1;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbCalculate1;
        private System.Windows.Forms.RadioButton rbKnown1;
        private System.Windows.Forms.TextBox tbMotor1;
        private System.Windows.Forms.TextBox tbLinear1;
        private System.Windows.Forms.Label labLinear1;
        private System.Windows.Forms.Label labMotor1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbCalculate2;
        private System.Windows.Forms.RadioButton rbKnown2;
        private System.Windows.Forms.TextBox tbMotor2;
        private System.Windows.Forms.TextBox tbLinear2;
        private System.Windows.Forms.Label labLinear2;
        private System.Windows.Forms.Label labMotor2;
        private System.Windows.Forms.ComboBox cbPpulse2;
        private System.Windows.Forms.Label labPulse2;
        private System.Windows.Forms.TextBox tbDemand2;
        private System.Windows.Forms.Label labDemand2;

        /// <summary>
        /// Stored values per set: linear load, motor load and demand. They change only through the
        /// Set methods or a successful parse in btnOK_Click, so after Cancel the getters return
        /// what the caller passed in.
        /// </summary>
        private double lLoad1 = 0.0, lLoad2 = 0.0;
        private double mLoad1 = 0.0, mLoad2 = 0.0;
        private double dLoad1 = 0.0, dLoad2 = 0.0;
        /// <summary>
        /// The constructor's SetPulse calls replace these defaults; GetPulse does not read these
        /// fields.
        /// </summary>
        private int pPulse1 = 6, pPulse2 = 6;
        private bool bCalculate1 = false;
        private bool bCalculate2 = false;
        /// <summary>
        /// Looks up captions and the message-box title in the executing assembly's string
        /// resources.
        /// </summary>
        ResourceManager rm = new ResourceManager("ctlHarmCalcLib.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());

        //--------------------------------------
        public DlgUSUserLimits( int source,
                                bool bCalc1,
                                bool bCalc2,
                                double lL1,
                                double lL2,
                                double mL1,
                                double mL2,
                                double dL1,
                                double dL2,
                                int pulse1,
                                int pulse2 )
        {
            InitializeComponent();

            // Sources 1 and 2 each pick their own group caption; every other value, including 0 or
            // negatives, falls back to the third caption.
            switch( source )
            {
                case 1:
                    groupBox1.Text = rm.GetString("StrLimits1");
                    break;
                case 2:
                    groupBox1.Text = rm.GetString("StrLimits2");
                    break;
                default:
                    groupBox1.Text = rm.GetString("StrLimits3");
                    break;
            }
            // Only source 3 hides the second set; for example, source 4 shows the third caption
            // yet keeps groupBox2 visible.
            groupBox2.Visible = source != 3;

            // Values go through the Set methods so each field and its text box start out equal.
            // The text uses current-culture formatting, which double.Parse in btnOK_Click reads
            // back the same way.
            this.SetLoad( 1, lL1 );
            this.SetLoad( 2, lL2 );
            this.SetMotor( 1, mL1 );
            this.SetMotor( 2, mL2 );
            this.SetDemand( 1, dL1 );
            this.SetDemand( 2, dL2 );
            this.SetPulse( 1, pulse1 );
            this.SetPulse( 2, pulse2 );

            this.bCalculate1 = bCalc1;
            this.bCalculate2 = bCalc2;

            // Checking these buttons can fire the CheckedChanged handlers, but visibility is then
            // set explicitly below, so the starting layout follows bCalc1 and bCalc2 directly.
            rbCalculate1.Checked = bCalc1;
            rbCalculate2.Checked = bCalc2;
            rbKnown1.Checked     = !bCalc1;
            rbKnown2.Checked     = !bCalc2;

            // Calculate mode shows the linear and motor inputs and hides demand; known mode is the
            // reverse, matching the handlers below.
            labLinear1.Visible  = bCalc1;
            tbLinear1.Visible   = bCalc1;
            labMotor1.Visible   = bCalc1;
            tbMotor1.Visible    = bCalc1;
            labDemand1.Visible  = !bCalc1;
            tbDemand1.Visible   = !bCalc1;

            labLinear2.Visible  = bCalc2;
            tbLinear2.Visible   = bCalc2;
            labMotor2.Visible   = bCalc2;
            tbMotor2.Visible    = bCalc2;
            labDemand2.Visible  = !bCalc2;
            tbDemand2.Visible   = !bCalc2;
        }

        //--------------------------------------
        private void rbKnown1_CheckedChanged( object sender, EventArgs e )
        {
            // Each handler ignores sender and the new Checked value, so it applies its layout on
            // any change of its button, including being unchecked; after a switch, the layout is
            // that of whichever handler ran last.
            labLinear1.Visible = false;
            tbLinear1.Visible = false;
            labMotor1.Visible = false;
            tbMotor1.Visible = false;
            labDemand1.Visible = true;
            tbDemand1.Visible = true;
        }

        //--------------------------------------
        private void rbCalculate1_CheckedChanged( object sender, EventArgs e )
        {
            labLinear1.Visible = true;
            tbLinear1.Visible = true;
            labMotor1.Visible = true;
            tbMotor1.Visible = true;
            labDemand1.Visible = false;
            tbDemand1.Visible = false;
        }

        //--------------------------------------
        private void rbKnown2_CheckedChanged( object sender, EventArgs e )
        {
            labLinear2.Visible = false;
            tbLinear2.Visible = false;
            labMotor2.Visible = false;
            tbMotor2.Visible = false;
            labDemand2.Visible = true;
            tbDemand2.Visible = true;
        }

        //--------------------------------------
        private void rbCalculate2_CheckedChanged( object sender, EventArgs e )
        {
            labLinear2.Visible = true;
            tbLinear2.Visible = true;
            labMotor2.Visible = true;
            tbMotor2.Visible = true;
            labDemand2.Visible = false;
            tbDemand2.Visible = false;
        }

        //--------------------------------------
        public void SetDemand( int iPCC, double load )
        {
            // Any iPCC other than 1 writes the second set, so 0 or 3 update set 2.
            if( iPCC == 1 )
                dLoad1 = load;
            else
                dLoad2 = load;

            if( iPCC == 1 )
                tbDemand1.Text = load.ToString();
            else
                tbDemand2.Text = load.ToString();
        }

        //--------------------------------------
        public void SetLoad( int iPCC, double load )
        {
            if( iPCC == 1 )
                lLoad1 = load;
            else
                lLoad2 = load;

            if( iPCC == 1 )
                tbLinear1.Text = load.ToString();
            else
                tbLinear2.Text = load.ToString();
        }

        //--------------------------------------
        public void SetCalc( int iPCC, bool calc )
        {
            // Unlike the constructor, this sets no visibility directly; the layout changes only
            // through the radio buttons' CheckedChanged handlers.
            if( iPCC == 1 )
            {
                bCalculate1 = calc;
                rbCalculate1.Checked = calc;
                rbKnown1.Checked = !calc;
            }
            else
            {
                bCalculate2 = calc;
                rbCalculate2.Checked = calc;
                rbKnown2.Checked = !calc;
            }
        }

        //--------------------------------------
        public void SetMotor( int iPCC, double load )
        {
            if( iPCC == 1 )
                mLoad1 = load;
            else
                mLoad2 = load;

            if( iPCC == 1 )
                tbMotor1.Text = load.ToString();
            else
                tbMotor2.Text = load.ToString();
        }

        //--------------------------------------
        public double GetDemand( int iPCC )
        {
            // Returns the stored field, not the text box, so edits not yet accepted with OK are
            // not seen.
            if( iPCC == 1 )
                return dLoad1;
            else
                return dLoad2;
        }

        //--------------------------------------
        public double GetMotor( int iPCC )
        {
            if( iPCC == 1 )
                return mLoad1;
            else
                return mLoad2;
        }

        //--------------------------------------
        public double GetLoad( int iPCC )
        {
            if( iPCC == 1 )
                return lLoad1;
            else
                return lLoad2;
        }

        //--------------------------------------
        public bool GetCalc( int iPCC )
        {
            if( iPCC == 1 )
                return bCalculate1;
            else
                return bCalculate2;
        }

        //--------------------------------------
        public void SetPulse( int iPCC, int pulse )
        {
            if( iPCC == 1 )
            {
                pPulse1 = pulse;
                cbPpulse1.Text = pulse.ToString();
            }
            else
            {
                pPulse2 = pulse;
                cbPpulse2.Text = pulse.ToString();
            }
        }

        //--------------------------------------
        public int GetPulse( int iPCC )
        {
            // Parses the combo box text live instead of returning pPulse1 or pPulse2, so it
            // reflects the current selection even after Cancel; int.Parse throws if the text is
            // not an integer.
            return ( iPCC == 1 ) ? int.Parse( cbPpulse1.Text ) : int.Parse( cbPpulse2.Text );
        }

        //--------------------------------------
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Only the mode shown for each set is parsed, and the other mode's fields are
                // reset to 0.0. For example, with set 1 in calculate mode, tbLinear1 "120" and
                // tbMotor1 "30", the result is lLoad1 120, mLoad1 30 and dLoad1 0.
                lLoad1 = rbCalculate1.Checked ? double.Parse( tbLinear1.Text ) : 0.0;
                lLoad2 = rbCalculate2.Checked ? double.Parse( tbLinear2.Text ) : 0.0;

                mLoad1 = rbCalculate1.Checked ? double.Parse( tbMotor1.Text ) : 0.0;
                mLoad2 = rbCalculate2.Checked ? double.Parse( tbMotor2.Text ) : 0.0;

                dLoad1 = rbKnown1.Checked     ? double.Parse( tbDemand1.Text ) : 0.0;
                dLoad2 = rbKnown2.Checked     ? double.Parse( tbDemand2.Text ) : 0.0;

                // Pulses are parsed for both sets even when the second group is hidden.
                pPulse1 = int.Parse( cbPpulse1.Text );
                pPulse2 = int.Parse( cbPpulse2.Text );

                // Assignments run in order, so if a later parse throws, fields assigned before it
                // keep their new values while the later ones keep their old ones.
                bCalculate1 = rbCalculate1.Checked;
                bCalculate2 = rbCalculate2.Checked;
                // OK closes the dialog only once every field parses. The button itself carries no
                // result, because Mono closes the form as soon as a button's result is applied.
                DialogResult = DialogResult.OK;
            }
            catch( Exception ex )
            {
                // A parse failure shows the exception text and leaves DialogResult unset, so the
                // dialog stays open for correction.
                MessageBox.Show( ex.Message, rm.GetString("StrUserLevels"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer container when called with disposing true, then lets the base
            // form release its own resources.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( DlgUSUserLimits ) );
            this.cbPpulse1 = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.labPulse1 = new System.Windows.Forms.Label();
            this.tbDemand1 = new System.Windows.Forms.TextBox();
            this.labDemand1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbCalculate1 = new System.Windows.Forms.RadioButton();
            this.rbKnown1 = new System.Windows.Forms.RadioButton();
            this.tbMotor1 = new System.Windows.Forms.TextBox();
            this.tbLinear1 = new System.Windows.Forms.TextBox();
            this.labLinear1 = new System.Windows.Forms.Label();
            this.labMotor1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbCalculate2 = new System.Windows.Forms.RadioButton();
            this.rbKnown2 = new System.Windows.Forms.RadioButton();
            this.tbMotor2 = new System.Windows.Forms.TextBox();
            this.tbLinear2 = new System.Windows.Forms.TextBox();
            this.labLinear2 = new System.Windows.Forms.Label();
            this.labMotor2 = new System.Windows.Forms.Label();
            this.cbPpulse2 = new System.Windows.Forms.ComboBox();
            this.labPulse2 = new System.Windows.Forms.Label();
            this.tbDemand2 = new System.Windows.Forms.TextBox();
            this.labDemand2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbPpulse1
            // 
            this.cbPpulse1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPpulse1.FormattingEnabled = true;
            this.cbPpulse1.Items.AddRange( new object[] {
            resources.GetString("cbPpulse1.Items"),
            resources.GetString("cbPpulse1.Items1"),
            resources.GetString("cbPpulse1.Items2"),
            resources.GetString("cbPpulse1.Items3")} );
            resources.ApplyResources( this.cbPpulse1, "cbPpulse1" );
            this.cbPpulse1.Name = "cbPpulse1";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources( this.btnCancel, "btnCancel" );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources( this.btnOK, "btnOK" );
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
            // 
            // labPulse1
            // 
            resources.ApplyResources( this.labPulse1, "labPulse1" );
            this.labPulse1.Name = "labPulse1";
            // 
            // tbDemand1
            // 
            resources.ApplyResources( this.tbDemand1, "tbDemand1" );
            this.tbDemand1.Name = "tbDemand1";
            // 
            // labDemand1
            // 
            resources.ApplyResources( this.labDemand1, "labDemand1" );
            this.labDemand1.Name = "labDemand1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add( this.rbCalculate1 );
            this.groupBox1.Controls.Add( this.rbKnown1 );
            this.groupBox1.Controls.Add( this.tbMotor1 );
            this.groupBox1.Controls.Add( this.tbLinear1 );
            this.groupBox1.Controls.Add( this.labLinear1 );
            this.groupBox1.Controls.Add( this.labMotor1 );
            this.groupBox1.Controls.Add( this.cbPpulse1 );
            this.groupBox1.Controls.Add( this.labPulse1 );
            this.groupBox1.Controls.Add( this.tbDemand1 );
            this.groupBox1.Controls.Add( this.labDemand1 );
            resources.ApplyResources( this.groupBox1, "groupBox1" );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rbCalculate1
            // 
            resources.ApplyResources( this.rbCalculate1, "rbCalculate1" );
            this.rbCalculate1.Name = "rbCalculate1";
            this.rbCalculate1.TabStop = true;
            this.rbCalculate1.UseVisualStyleBackColor = true;
            this.rbCalculate1.CheckedChanged += new System.EventHandler( this.rbCalculate1_CheckedChanged );
            // 
            // rbKnown1
            // 
            resources.ApplyResources( this.rbKnown1, "rbKnown1" );
            this.rbKnown1.Name = "rbKnown1";
            this.rbKnown1.TabStop = true;
            this.rbKnown1.UseVisualStyleBackColor = true;
            this.rbKnown1.CheckedChanged += new System.EventHandler( this.rbKnown1_CheckedChanged );
            // 
            // tbMotor1
            // 
            resources.ApplyResources( this.tbMotor1, "tbMotor1" );
            this.tbMotor1.Name = "tbMotor1";
            // 
            // tbLinear1
            // 
            resources.ApplyResources( this.tbLinear1, "tbLinear1" );
            this.tbLinear1.Name = "tbLinear1";
            // 
            // labLinear1
            // 
            resources.ApplyResources( this.labLinear1, "labLinear1" );
            this.labLinear1.Name = "labLinear1";
            // 
            // labMotor1
            // 
            resources.ApplyResources( this.labMotor1, "labMotor1" );
            this.labMotor1.Name = "labMotor1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add( this.rbCalculate2 );
            this.groupBox2.Controls.Add( this.rbKnown2 );
            this.groupBox2.Controls.Add( this.tbMotor2 );
            this.groupBox2.Controls.Add( this.tbLinear2 );
            this.groupBox2.Controls.Add( this.labLinear2 );
            this.groupBox2.Controls.Add( this.labMotor2 );
            this.groupBox2.Controls.Add( this.cbPpulse2 );
            this.groupBox2.Controls.Add( this.labPulse2 );
            this.groupBox2.Controls.Add( this.tbDemand2 );
            this.groupBox2.Controls.Add( this.labDemand2 );
            resources.ApplyResources( this.groupBox2, "groupBox2" );
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rbCalculate2
            // 
            resources.ApplyResources( this.rbCalculate2, "rbCalculate2" );
            this.rbCalculate2.Name = "rbCalculate2";
            this.rbCalculate2.TabStop = true;
            this.rbCalculate2.UseVisualStyleBackColor = true;
            this.rbCalculate2.CheckedChanged += new System.EventHandler( this.rbCalculate2_CheckedChanged );
            // 
            // rbKnown2
            // 
            resources.ApplyResources( this.rbKnown2, "rbKnown2" );
            this.rbKnown2.Name = "rbKnown2";
            this.rbKnown2.TabStop = true;
            this.rbKnown2.UseVisualStyleBackColor = true;
            this.rbKnown2.CheckedChanged += new System.EventHandler( this.rbKnown2_CheckedChanged );
            // 
            // tbMotor2
            // 
            resources.ApplyResources( this.tbMotor2, "tbMotor2" );
            this.tbMotor2.Name = "tbMotor2";
            // 
            // tbLinear2
            // 
            resources.ApplyResources( this.tbLinear2, "tbLinear2" );
            this.tbLinear2.Name = "tbLinear2";
            // 
            // labLinear2
            // 
            resources.ApplyResources( this.labLinear2, "labLinear2" );
            this.labLinear2.Name = "labLinear2";
            // 
            // labMotor2
            // 
            resources.ApplyResources( this.labMotor2, "labMotor2" );
            this.labMotor2.Name = "labMotor2";
            // 
            // cbPpulse2
            // 
            this.cbPpulse2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPpulse2.FormattingEnabled = true;
            this.cbPpulse2.Items.AddRange( new object[] {
            resources.GetString("cbPpulse2.Items"),
            resources.GetString("cbPpulse2.Items1"),
            resources.GetString("cbPpulse2.Items2"),
            resources.GetString("cbPpulse2.Items3")} );
            resources.ApplyResources( this.cbPpulse2, "cbPpulse2" );
            this.cbPpulse2.Name = "cbPpulse2";
            // 
            // labPulse2
            // 
            resources.ApplyResources( this.labPulse2, "labPulse2" );
            this.labPulse2.Name = "labPulse2";
            // 
            // tbDemand2
            // 
            resources.ApplyResources( this.tbDemand2, "tbDemand2" );
            this.tbDemand2.Name = "tbDemand2";
            // 
            // labDemand2
            // 
            resources.ApplyResources( this.labDemand2, "labDemand2" );
            this.labDemand2.Name = "labDemand2";
            // 
            // DlgUSUserLimits
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add( this.groupBox2 );
            this.Controls.Add( this.groupBox1 );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.btnOK );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgUSUserLimits";
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout( false );
            this.groupBox2.PerformLayout();
            this.ResumeLayout( false );
        }
    }
}
