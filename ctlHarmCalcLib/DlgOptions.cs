/*
 * A modal options dialog with two independent radio-button pairs: one picks metric or imperial
 * units, the other portrait or landscape orientation. The constructor seeds both pairs from the
 * caller's flags. IsMetric and IsPortrait read the buttons' Checked state directly, so no stored
 * copy has to be kept in step. OK and Cancel set their DialogResult on the buttons themselves, so
 * either one closes the dialog without a handler.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ctlHarmCalcLib
{
    public class DlgOptions : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbMetric;
        private System.Windows.Forms.RadioButton rbImperial;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbLandscape;
        private System.Windows.Forms.RadioButton rbPortrait;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;

        //-----------
        public DlgOptions( bool isMetric, bool isPortrait )
        {
            InitializeComponent();

            // Both buttons of each pair are set explicitly, so the state does not depend on
            // designer defaults; for example, isMetric false leaves only rbImperial checked.
            if( isMetric )
            {
                this.rbMetric.Checked = true;
                this.rbImperial.Checked = false;
            }
            else
            {
                this.rbMetric.Checked = false;
                this.rbImperial.Checked = true;
            }

            if( isPortrait )
            {
                this.rbPortrait.Checked = true;
                this.rbLandscape.Checked = false;
            }
            else
            {
                this.rbPortrait.Checked = false;
                this.rbLandscape.Checked = true;
            }
        }
        //-----------
        public bool IsPortrait()
        {
            // Reads the live control, so after Cancel it still reports whatever was last checked.
            if( rbPortrait.Checked )
                return true;

            return false;
        }
        //-----------
        public bool IsMetric()
        {
            if( rbMetric.Checked )
                return true;

            return false;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( DlgOptions ) );
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.rbImperial = new System.Windows.Forms.RadioButton();
            this.rbMetric = new System.Windows.Forms.RadioButton();
            this.rbPortrait = new System.Windows.Forms.RadioButton();
            this.rbLandscape = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add( this.rbMetric );
            this.groupBox1.Controls.Add( this.rbImperial );
            resources.ApplyResources( this.groupBox1, "groupBox1" );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add( this.rbLandscape );
            this.groupBox2.Controls.Add( this.rbPortrait );
            resources.ApplyResources( this.groupBox2, "groupBox2" );
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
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
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources( this.btnOK, "btnOK" );
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // rbImperial
            // 
            resources.ApplyResources( this.rbImperial, "rbImperial" );
            this.rbImperial.Name = "rbImperial";
            this.rbImperial.TabStop = true;
            this.rbImperial.UseVisualStyleBackColor = true;
            // 
            // rbMetric
            // 
            resources.ApplyResources( this.rbMetric, "rbMetric" );
            this.rbMetric.Name = "rbMetric";
            this.rbMetric.TabStop = true;
            this.rbMetric.UseVisualStyleBackColor = true;
            // 
            // rbPortrait
            // 
            resources.ApplyResources( this.rbPortrait, "rbPortrait" );
            this.rbPortrait.Name = "rbPortrait";
            this.rbPortrait.TabStop = true;
            this.rbPortrait.UseVisualStyleBackColor = true;
            // 
            // rbLandscape
            // 
            resources.ApplyResources( this.rbLandscape, "rbLandscape" );
            this.rbLandscape.Name = "rbLandscape";
            this.rbLandscape.TabStop = true;
            this.rbLandscape.UseVisualStyleBackColor = true;
            // 
            // DlgOptions
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add( this.btnOK );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.groupBox2 );
            this.Controls.Add( this.groupBox1 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOptions";
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout( false );
            this.groupBox2.PerformLayout();
            this.ResumeLayout( false );
        }
    }
}
