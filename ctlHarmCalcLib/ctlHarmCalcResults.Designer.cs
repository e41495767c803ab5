#pragma warning disable 1591

namespace ctlHarmCalcLib
{
	partial class ctlHarmCalcResults
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private void InitializeComponent( )
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlHarmCalcResults));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbG54 = new System.Windows.Forms.ToolStripButton();
			this.tsbLVLevels = new System.Windows.Forms.ToolStripButton();
			this.tsbMVLevels = new System.Windows.Forms.ToolStripButton();
			this.tsbS3Levels = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbIeee = new System.Windows.Forms.ToolStripButton();
			this.tsbIeeeLevels = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbIec = new System.Windows.Forms.ToolStripButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.labJobName = new System.Windows.Forms.Label();
			this.toolStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbG54,
			this.tsbLVLevels,
			this.tsbMVLevels,
			this.tsbS3Levels,
			this.toolStripSeparator1,
			this.tsbIeee,
			this.tsbIeeeLevels,
			this.toolStripSeparator2,
			this.tsbIec});
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Name = "toolStrip1";
			// 
			// tsbG54, tsbIeee, tsbIec: toggle buttons for the three assessments
			// 
			this.tsbG54.CheckOnClick = true;
			this.tsbG54.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.tsbG54, "tsbG54");
			this.tsbG54.Name = "tsbG54";
			this.tsbG54.Click += new System.EventHandler(this.tsbAssessment_Click);
			this.tsbIeee.CheckOnClick = true;
			this.tsbIeee.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.tsbIeee, "tsbIeee");
			this.tsbIeee.Name = "tsbIeee";
			this.tsbIeee.Click += new System.EventHandler(this.tsbAssessment_Click);
			this.tsbIec.CheckOnClick = true;
			this.tsbIec.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.tsbIec, "tsbIec");
			this.tsbIec.Name = "tsbIec";
			this.tsbIec.Click += new System.EventHandler(this.tsbAssessment_Click);
			// 
			// tsbLVLevels, tsbMVLevels, tsbS3Levels, tsbIeeeLevels: entry of existing levels
			// 
			this.tsbLVLevels.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.tsbLVLevels, "tsbLVLevels");
			this.tsbLVLevels.Name = "tsbLVLevels";
			this.tsbLVLevels.Click += new System.EventHandler(this.tsbLevels_Click);
			this.tsbMVLevels.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.tsbMVLevels, "tsbMVLevels");
			this.tsbMVLevels.Name = "tsbMVLevels";
			this.tsbMVLevels.Click += new System.EventHandler(this.tsbLevels_Click);
			this.tsbS3Levels.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.tsbS3Levels, "tsbS3Levels");
			this.tsbS3Levels.Name = "tsbS3Levels";
			this.tsbS3Levels.Click += new System.EventHandler(this.tsbLevels_Click);
			this.tsbIeeeLevels.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.tsbIeeeLevels, "tsbIeeeLevels");
			this.tsbIeeeLevels.Name = "tsbIeeeLevels";
			this.tsbIeeeLevels.Click += new System.EventHandler(this.tsbLevels_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.dataGridView1);
			this.panel1.Controls.Add(this.labJobName);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// labJobName
			// 
			this.labJobName.Dock = System.Windows.Forms.DockStyle.Top;
			this.labJobName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			resources.ApplyResources(this.labJobName, "labJobName");
			this.labJobName.Name = "labJobName";
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.Name = "dataGridView1";
			// 
			// ctlHarmCalcResults
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolStrip1);
			this.Name = "ctlHarmCalcResults";
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsbG54;
		private System.Windows.Forms.ToolStripButton tsbLVLevels;
		private System.Windows.Forms.ToolStripButton tsbMVLevels;
		private System.Windows.Forms.ToolStripButton tsbS3Levels;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbIeee;
		private System.Windows.Forms.ToolStripButton tsbIeeeLevels;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsbIec;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label labJobName;
		private System.Windows.Forms.DataGridView dataGridView1;
	}
}
