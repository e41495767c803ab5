#pragma warning disable 1591

namespace ctlHarmCalcLib
{
	partial class ctlHarmCalc
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent( )
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlHarmCalc));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cbDriveVoltage = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.rbNoHarmonics2 = new System.Windows.Forms.RadioButton();
			this.rbNoHarmonics1 = new System.Windows.Forms.RadioButton();
			this.label6 = new System.Windows.Forms.Label();
			this.rbLocation2 = new System.Windows.Forms.RadioButton();
			this.rbLocation1 = new System.Windows.Forms.RadioButton();
			this.rbFrequency2 = new System.Windows.Forms.RadioButton();
			this.rbFrequency1 = new System.Windows.Forms.RadioButton();
			this.rbSource2 = new System.Windows.Forms.RadioButton();
			this.rbSource1 = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labJobName = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.tbGeneratorRating = new System.Windows.Forms.TextBox();
			this.tbSubTransReact = new System.Windows.Forms.TextBox();
			this.tbEstFaultLevel = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tbFaultLevel = new System.Windows.Forms.TextBox();
			this.tbPrimary = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.labelPrimary = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labReactor = new System.Windows.Forms.Label();
			this.labRating = new System.Windows.Forms.Label();
			this.lbDrives = new System.Windows.Forms.ListBox();
			this.labPCC2Level = new System.Windows.Forms.Label();
			this.labPCC2 = new System.Windows.Forms.Label();
			this.labPCC1Level = new System.Windows.Forms.Label();
			this.labSecondary = new System.Windows.Forms.Label();
			this.labPrimary = new System.Windows.Forms.Label();
			this.labPCC1 = new System.Windows.Forms.Label();
			this.bmUtilityReactor = new System.Windows.Forms.PictureBox();
			this.bmGeneratorReactor = new System.Windows.Forms.PictureBox();
			this.bmGeneratorNoReactor = new System.Windows.Forms.PictureBox();
			this.bmUtilityNoReactor = new System.Windows.Forms.PictureBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bmUtilityReactor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bmGeneratorReactor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bmGeneratorNoReactor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bmUtilityNoReactor)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.cbDriveVoltage);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.rbNoHarmonics2);
			this.groupBox1.Controls.Add(this.rbNoHarmonics1);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.rbLocation2);
			this.groupBox1.Controls.Add(this.rbLocation1);
			this.groupBox1.Controls.Add(this.rbFrequency2);
			this.groupBox1.Controls.Add(this.rbFrequency1);
			this.groupBox1.Controls.Add(this.rbSource2);
			this.groupBox1.Controls.Add(this.rbSource1);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.labJobName);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// cbDriveVoltage
			// 
			this.cbDriveVoltage.FormattingEnabled = true;
			this.cbDriveVoltage.Items.AddRange(new object[] {
            resources.GetString("cbDriveVoltage.Items"),
            resources.GetString("cbDriveVoltage.Items1"),
            resources.GetString("cbDriveVoltage.Items2"),
            resources.GetString("cbDriveVoltage.Items3"),
            resources.GetString("cbDriveVoltage.Items4"),
            resources.GetString("cbDriveVoltage.Items5"),
            resources.GetString("cbDriveVoltage.Items6")});
			resources.ApplyResources(this.cbDriveVoltage, "cbDriveVoltage");
			this.cbDriveVoltage.Name = "cbDriveVoltage";
			this.cbDriveVoltage.TextChanged += new System.EventHandler(this.cbDriveVoltage_TextChanged);
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// rbNoHarmonics2
			// 
			resources.ApplyResources(this.rbNoHarmonics2, "rbNoHarmonics2");
			this.rbNoHarmonics2.AutoCheck = false;
			this.rbNoHarmonics2.Name = "rbNoHarmonics2";
			this.rbNoHarmonics2.UseVisualStyleBackColor = true;
			this.rbNoHarmonics2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbNoHarmonics2_MouseClick);
			// 
			// rbNoHarmonics1
			// 
			resources.ApplyResources(this.rbNoHarmonics1, "rbNoHarmonics1");
			this.rbNoHarmonics1.AutoCheck = false;
			this.rbNoHarmonics1.Name = "rbNoHarmonics1";
			this.rbNoHarmonics1.UseVisualStyleBackColor = true;
			this.rbNoHarmonics1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbNoHarmonics1_MouseClick);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// rbLocation2
			// 
			resources.ApplyResources(this.rbLocation2, "rbLocation2");
			this.rbLocation2.AutoCheck = false;
			this.rbLocation2.Name = "rbLocation2";
			this.rbLocation2.UseVisualStyleBackColor = true;
			this.rbLocation2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbLocation2_MouseClick);
			// 
			// rbLocation1
			// 
			resources.ApplyResources(this.rbLocation1, "rbLocation1");
			this.rbLocation1.AutoCheck = false;
			this.rbLocation1.Name = "rbLocation1";
			this.rbLocation1.UseVisualStyleBackColor = true;
			this.rbLocation1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbLocation1_MouseClick);
			// 
			// rbFrequency2
			// 
			resources.ApplyResources(this.rbFrequency2, "rbFrequency2");
			this.rbFrequency2.AutoCheck = false;
			this.rbFrequency2.Name = "rbFrequency2";
			this.rbFrequency2.UseVisualStyleBackColor = true;
			this.rbFrequency2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbFrequency2_MouseClick);
			// 
			// rbFrequency1
			// 
			resources.ApplyResources(this.rbFrequency1, "rbFrequency1");
			this.rbFrequency1.AutoCheck = false;
			this.rbFrequency1.Name = "rbFrequency1";
			this.rbFrequency1.UseVisualStyleBackColor = true;
			this.rbFrequency1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbFrequency1_MouseClick);
			// 
			// rbSource2
			// 
			resources.ApplyResources(this.rbSource2, "rbSource2");
			this.rbSource2.AutoCheck = false;
			this.rbSource2.Name = "rbSource2";
			this.rbSource2.UseVisualStyleBackColor = true;
			this.rbSource2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbSource2_MouseClick);
			// 
			// rbSource1
			// 
			resources.ApplyResources(this.rbSource1, "rbSource1");
			this.rbSource1.AutoCheck = false;
			this.rbSource1.Name = "rbSource1";
			this.rbSource1.UseVisualStyleBackColor = true;
			this.rbSource1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbSource1_MouseClick);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// labJobName
			// 
			resources.ApplyResources(this.labJobName, "labJobName");
			this.labJobName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labJobName.Name = "labJobName";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// groupBox3
			// 
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Controls.Add(this.tbGeneratorRating);
			this.groupBox3.Controls.Add(this.tbSubTransReact);
			this.groupBox3.Controls.Add(this.tbEstFaultLevel);
			this.groupBox3.Controls.Add(this.label12);
			this.groupBox3.Controls.Add(this.label10);
			this.groupBox3.Controls.Add(this.label11);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// tbGeneratorRating
			// 
			resources.ApplyResources(this.tbGeneratorRating, "tbGeneratorRating");
			this.tbGeneratorRating.Name = "tbGeneratorRating";
			this.tbGeneratorRating.TextChanged += new System.EventHandler(this.tbGeneratorRating_TextChanged);
			// 
			// tbSubTransReact
			// 
			resources.ApplyResources(this.tbSubTransReact, "tbSubTransReact");
			this.tbSubTransReact.Name = "tbSubTransReact";
			this.tbSubTransReact.TextChanged += new System.EventHandler(this.tbSubTransReact_TextChanged);
			// 
			// tbEstFaultLevel
			// 
			resources.ApplyResources(this.tbEstFaultLevel, "tbEstFaultLevel");
			this.tbEstFaultLevel.Name = "tbEstFaultLevel";
			this.tbEstFaultLevel.ReadOnly = true;
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.tbFaultLevel);
			this.groupBox2.Controls.Add(this.tbPrimary);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.labelPrimary);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// tbFaultLevel
			// 
			resources.ApplyResources(this.tbFaultLevel, "tbFaultLevel");
			this.tbFaultLevel.Name = "tbFaultLevel";
			this.tbFaultLevel.TextChanged += new System.EventHandler(this.tbFaultLevel_TextChanged);
			// 
			// tbPrimary
			// 
			this.tbPrimary.FormattingEnabled = true;
			this.tbPrimary.Items.AddRange(new object[] {
            resources.GetString("tbPrimary.Items"),
            resources.GetString("tbPrimary.Items1"),
            resources.GetString("tbPrimary.Items2"),
            resources.GetString("tbPrimary.Items3")});
			resources.ApplyResources(this.tbPrimary, "tbPrimary");
			this.tbPrimary.Name = "tbPrimary";
			this.tbPrimary.TextChanged += new System.EventHandler(this.tbPrimary_TextChanged);
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// labelPrimary
			// 
			resources.ApplyResources(this.labelPrimary, "labelPrimary");
			this.labelPrimary.Name = "labelPrimary";
			// 
			// groupBox4
			// 
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Controls.Add(this.dataGridView1);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToResizeColumns = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.dataGridView1, "dataGridView1");
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridView1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView1.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView1_CurrentCellDirtyStateChanged);
			this.dataGridView1.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridView1_RowsRemoved);
			this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
			// 
			// Column1
			// 
			this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.Column1.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			resources.ApplyResources(this.Column1, "Column1");
			this.Column1.Items.AddRange(new object[] {
            "Unidrive HVAC"});
			this.Column1.Name = "Column1";
			// 
			// Column2
			// 
			this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Column2.DefaultCellStyle = dataGridViewCellStyle5;
			this.Column2.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			resources.ApplyResources(this.Column2, "Column2");
			this.Column2.Items.AddRange(new object[] {
            "HV001",
            "HV002"});
			this.Column2.Name = "Column2";
			this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// Column3
			// 
			this.Column3.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			resources.ApplyResources(this.Column3, "Column3");
			this.Column3.Items.AddRange(new object[] {
            "Normal",
            "Heavy"});
			this.Column3.Name = "Column3";
			this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// Column4
			// 
			this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Column4.DefaultCellStyle = dataGridViewCellStyle6;
			this.Column4.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			resources.ApplyResources(this.Column4, "Column4");
			this.Column4.Items.AddRange(new object[] {
            "6",
            "12",
            "18",
            "24"});
			this.Column4.Name = "Column4";
			// 
			// Column5
			// 
			this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.Format = "N0";
			dataGridViewCellStyle7.NullValue = "0";
			this.Column5.DefaultCellStyle = dataGridViewCellStyle7;
			resources.ApplyResources(this.Column5, "Column5");
			this.Column5.Name = "Column5";
			// 
			// Column6
			// 
			this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.Format = "N0";
			dataGridViewCellStyle8.NullValue = "0";
			this.Column6.DefaultCellStyle = dataGridViewCellStyle8;
			resources.ApplyResources(this.Column6, "Column6");
			this.Column6.MaxInputLength = 3;
			this.Column6.Name = "Column6";
			// 
			// Column7
			// 
			this.Column7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle9.Format = "N0";
			dataGridViewCellStyle9.NullValue = "0";
			this.Column7.DefaultCellStyle = dataGridViewCellStyle9;
			resources.ApplyResources(this.Column7, "Column7");
			this.Column7.Name = "Column7";
			// 
			// Column8
			// 
			this.Column8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.Column8.FalseValue = "0";
			resources.ApplyResources(this.Column8, "Column8");
			this.Column8.Name = "Column8";
			this.Column8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column8.TrueValue = "1";
			// 
			// Column9
			// 
			this.Column9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle10.Format = "N0";
			dataGridViewCellStyle10.NullValue = "0";
			this.Column9.DefaultCellStyle = dataGridViewCellStyle10;
			resources.ApplyResources(this.Column9, "Column9");
			this.Column9.Name = "Column9";
			this.Column9.ReadOnly = true;
			this.Column9.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Column9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Window;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.labReactor);
			this.panel1.Controls.Add(this.labRating);
			this.panel1.Controls.Add(this.lbDrives);
			this.panel1.Controls.Add(this.labPCC2Level);
			this.panel1.Controls.Add(this.labPCC2);
			this.panel1.Controls.Add(this.labPCC1Level);
			this.panel1.Controls.Add(this.labSecondary);
			this.panel1.Controls.Add(this.labPrimary);
			this.panel1.Controls.Add(this.labPCC1);
			this.panel1.Controls.Add(this.bmUtilityReactor);
			this.panel1.Controls.Add(this.bmGeneratorReactor);
			this.panel1.Controls.Add(this.bmGeneratorNoReactor);
			this.panel1.Controls.Add(this.bmUtilityNoReactor);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// labReactor
			// 
			resources.ApplyResources(this.labReactor, "labReactor");
			this.labReactor.Name = "labReactor";
			// 
			// labRating
			// 
			resources.ApplyResources(this.labRating, "labRating");
			this.labRating.Name = "labRating";
			// 
			// lbDrives
			// 
			this.lbDrives.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbDrives.FormattingEnabled = true;
			resources.ApplyResources(this.lbDrives, "lbDrives");
			this.lbDrives.Name = "lbDrives";
			this.lbDrives.SelectionMode = System.Windows.Forms.SelectionMode.None;
			// 
			// labPCC2Level
			// 
			resources.ApplyResources(this.labPCC2Level, "labPCC2Level");
			this.labPCC2Level.Name = "labPCC2Level";
			// 
			// labPCC2
			// 
			resources.ApplyResources(this.labPCC2, "labPCC2");
			this.labPCC2.ForeColor = System.Drawing.Color.Red;
			this.labPCC2.Name = "labPCC2";
			// 
			// labPCC1Level
			// 
			resources.ApplyResources(this.labPCC1Level, "labPCC1Level");
			this.labPCC1Level.Name = "labPCC1Level";
			// 
			// labSecondary
			// 
			resources.ApplyResources(this.labSecondary, "labSecondary");
			this.labSecondary.Name = "labSecondary";
			// 
			// labPrimary
			// 
			resources.ApplyResources(this.labPrimary, "labPrimary");
			this.labPrimary.Name = "labPrimary";
			// 
			// labPCC1
			// 
			resources.ApplyResources(this.labPCC1, "labPCC1");
			this.labPCC1.Name = "labPCC1";
			// 
			// bmUtilityReactor
			// 
			resources.ApplyResources(this.bmUtilityReactor, "bmUtilityReactor");
			this.bmUtilityReactor.Image = global::ctlHarmCalcLib.Properties.Resources.SingleLineDiag2;
			this.bmUtilityReactor.Name = "bmUtilityReactor";
			this.bmUtilityReactor.TabStop = false;
			// 
			// bmGeneratorReactor
			// 
			resources.ApplyResources(this.bmGeneratorReactor, "bmGeneratorReactor");
			this.bmGeneratorReactor.Image = global::ctlHarmCalcLib.Properties.Resources.SingleLineDiag4;
			this.bmGeneratorReactor.Name = "bmGeneratorReactor";
			this.bmGeneratorReactor.TabStop = false;
			// 
			// bmGeneratorNoReactor
			// 
			resources.ApplyResources(this.bmGeneratorNoReactor, "bmGeneratorNoReactor");
			this.bmGeneratorNoReactor.Image = global::ctlHarmCalcLib.Properties.Resources.SingleLineDiag3;
			this.bmGeneratorNoReactor.Name = "bmGeneratorNoReactor";
			this.bmGeneratorNoReactor.TabStop = false;
			// 
			// bmUtilityNoReactor
			// 
			resources.ApplyResources(this.bmUtilityNoReactor, "bmUtilityNoReactor");
			this.bmUtilityNoReactor.Image = global::ctlHarmCalcLib.Properties.Resources.SingleLineDiag1;
			this.bmUtilityNoReactor.Name = "bmUtilityNoReactor";
			this.bmUtilityNoReactor.TabStop = false;
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Name = "panel2";
			// 
			// ctlHarmCalc
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel2);
			this.Name = "ctlHarmCalc";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bmUtilityReactor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bmGeneratorReactor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bmGeneratorNoReactor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bmUtilityNoReactor)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox bmUtilityNoReactor;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labJobName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RadioButton rbSource1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.RadioButton rbSource2;
		private System.Windows.Forms.RadioButton rbFrequency2;
		private System.Windows.Forms.RadioButton rbFrequency1;
		private System.Windows.Forms.RadioButton rbLocation2;
		private System.Windows.Forms.RadioButton rbLocation1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.RadioButton rbNoHarmonics2;
		private System.Windows.Forms.RadioButton rbNoHarmonics1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label labelPrimary;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox tbEstFaultLevel;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.Label labPCC2;
		private System.Windows.Forms.Label labPCC1;
		private System.Windows.Forms.Label labSecondary;
		private System.Windows.Forms.Label labPrimary;
		private System.Windows.Forms.ListBox lbDrives;
		private System.Windows.Forms.Label labPCC1Level;
		private System.Windows.Forms.Label labPCC2Level;
		private System.Windows.Forms.PictureBox bmGeneratorNoReactor;
		private System.Windows.Forms.Label labRating;
		private System.Windows.Forms.PictureBox bmUtilityReactor;
		private System.Windows.Forms.PictureBox bmGeneratorReactor;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ComboBox cbDriveVoltage;
		private System.Windows.Forms.ComboBox tbPrimary;
		private System.Windows.Forms.TextBox tbFaultLevel;
		private System.Windows.Forms.TextBox tbSubTransReact;
		private System.Windows.Forms.TextBox tbGeneratorRating;
		private System.Windows.Forms.Label labReactor;
		private System.Windows.Forms.DataGridViewComboBoxColumn Column1;
		private System.Windows.Forms.DataGridViewComboBoxColumn Column2;
		private System.Windows.Forms.DataGridViewComboBoxColumn Column3;
		private System.Windows.Forms.DataGridViewComboBoxColumn Column4;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Column8;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
	}
}
#pragma warning restore 1591
