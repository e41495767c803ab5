namespace ctlHarmCalcLib
{
    partial class ctlUSsystemInfo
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labReactor = new System.Windows.Forms.Label();
            this.labRating = new System.Windows.Forms.Label();
            this.lbDrives = new System.Windows.Forms.ListBox();
            this.labSecPCC2 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbModels = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labReact1 = new System.Windows.Forms.Label();
            this.labPrimary1 = new System.Windows.Forms.Label();
            this.labPCC2 = new System.Windows.Forms.Label();
            this.labDriveVolts = new System.Windows.Forms.Label();
            this.labSecPCC1 = new System.Windows.Forms.Label();
            this.labPCC1 = new System.Windows.Forms.Label();
            this.bmUtilityReactor = new System.Windows.Forms.PictureBox();
            this.bmGeneratorReactor = new System.Windows.Forms.PictureBox();
            this.bmGeneratorNoReactor = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labGenSec = new System.Windows.Forms.Label();
            this.labFlPCC2 = new System.Windows.Forms.Label();
            this.labFlPCC1 = new System.Windows.Forms.Label();
            this.labGenDistro = new System.Windows.Forms.Label();
            this.labGenPCC2 = new System.Windows.Forms.Label();
            this.labEstFL = new System.Windows.Forms.Label();
            this.labSubTrans = new System.Windows.Forms.Label();
            this.labGenerator = new System.Windows.Forms.Label();
            this.labSccPCC2 = new System.Windows.Forms.Label();
            this.labZPCC2 = new System.Windows.Forms.Label();
            this.labRatingPCC2 = new System.Windows.Forms.Label();
            this.labSccPCC1 = new System.Windows.Forms.Label();
            this.labZPCC1 = new System.Windows.Forms.Label();
            this.labRatingPCC1 = new System.Windows.Forms.Label();
            this.labUtility = new System.Windows.Forms.Label();
            this.labUserXfmr = new System.Windows.Forms.Label();
            this.labDistro = new System.Windows.Forms.Label();
            this.labPCC3 = new System.Windows.Forms.Label();
            this.bmGeneratorHVReactor = new System.Windows.Forms.PictureBox();
            this.bmGeneratorHVNoReactor = new System.Windows.Forms.PictureBox();
            this.bmUtilityNoReactor = new System.Windows.Forms.PictureBox();
            this.rbFrequency2 = new System.Windows.Forms.RadioButton();
            this.rbFrequency1 = new System.Windows.Forms.RadioButton();
            this.rbSource1 = new System.Windows.Forms.RadioButton();
            this.rbSource2 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbSource3 = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.labCableGen = new System.Windows.Forms.Label();
            this.tbCable1 = new System.Windows.Forms.TextBox();
            this.tbCable2 = new System.Windows.Forms.TextBox();
            this.labCableUser = new System.Windows.Forms.Label();
            this.labCableUtility = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rbPCC23 = new System.Windows.Forms.RadioButton();
            this.rbPCC22 = new System.Windows.Forms.RadioButton();
            this.rbPCC21 = new System.Windows.Forms.RadioButton();
            this.tbFaultLevel2 = new System.Windows.Forms.TextBox();
            this.labFL2 = new System.Windows.Forms.Label();
            this.tbScc2 = new System.Windows.Forms.TextBox();
            this.labScc2 = new System.Windows.Forms.Label();
            this.labSec2 = new System.Windows.Forms.Label();
            this.tbRating2 = new System.Windows.Forms.TextBox();
            this.tbReactance2 = new System.Windows.Forms.TextBox();
            this.cbSecPCC2 = new System.Windows.Forms.ComboBox();
            this.labReact2 = new System.Windows.Forms.Label();
            this.labPrimary2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labJobName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbGenSec = new System.Windows.Forms.ComboBox();
            this.tbGeneratorRating = new System.Windows.Forms.TextBox();
            this.tbSubTransReact = new System.Windows.Forms.TextBox();
            this.labGenOutput = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbPCC13 = new System.Windows.Forms.RadioButton();
            this.rbPCC12 = new System.Windows.Forms.RadioButton();
            this.rbPCC11 = new System.Windows.Forms.RadioButton();
            this.tbFaultLevel1 = new System.Windows.Forms.TextBox();
            this.labFL1 = new System.Windows.Forms.Label();
            this.tbScc1 = new System.Windows.Forms.TextBox();
            this.labScc1 = new System.Windows.Forms.Label();
            this.labSec1 = new System.Windows.Forms.Label();
            this.tbRating1 = new System.Windows.Forms.TextBox();
            this.tbReactance1 = new System.Windows.Forms.TextBox();
            this.cbSecPCC1 = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmUtilityReactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmGeneratorReactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmGeneratorNoReactor)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmGeneratorHVReactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmGeneratorHVNoReactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmUtilityNoReactor)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labReactor
            // 
            this.labReactor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labReactor.Location = new System.Drawing.Point(56, 322);
            this.labReactor.Name = "labReactor";
            this.labReactor.Size = new System.Drawing.Size(119, 30);
            this.labReactor.TabIndex = 12;
            this.labReactor.Text = "Line reactor selected for one or more drives.";
            // 
            // labRating
            // 
            this.labRating.AutoSize = true;
            this.labRating.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labRating.Location = new System.Drawing.Point(121, 63);
            this.labRating.Name = "labRating";
            this.labRating.Size = new System.Drawing.Size(45, 13);
            this.labRating.TabIndex = 9;
            this.labRating.Text = "100 kW";
            // 
            // lbDrives
            // 
            this.lbDrives.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDrives.FormattingEnabled = true;
            this.lbDrives.Location = new System.Drawing.Point(60, 388);
            this.lbDrives.Name = "lbDrives";
            this.lbDrives.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lbDrives.Size = new System.Drawing.Size(129, 80);
            this.lbDrives.TabIndex = 7;
            // 
            // labSecPCC2
            // 
            this.labSecPCC2.AutoSize = true;
            this.labSecPCC2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labSecPCC2.Location = new System.Drawing.Point(104, 150);
            this.labSecPCC2.Name = "labSecPCC2";
            this.labSecPCC2.Size = new System.Drawing.Size(32, 13);
            this.labSecPCC2.TabIndex = 5;
            this.labSecPCC2.Text = "400V";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbModels);
            this.groupBox4.Controls.Add(this.dataGridView1);
            this.groupBox4.Location = new System.Drawing.Point(5, 320);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(583, 174);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Drive Information";
            // 
            // cbModels
            // 
            this.cbModels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModels.FormattingEnabled = true;
            this.cbModels.Location = new System.Drawing.Point(93, 47);
            this.cbModels.Name = "cbModels";
            this.cbModels.Size = new System.Drawing.Size(100, 21);
            this.cbModels.TabIndex = 0;
            this.cbModels.Visible = false;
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
            this.dataGridView1.ColumnHeadersHeight = 30;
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
            this.Column9,
            this.Column10});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView1.Location = new System.Drawing.Point(5, 16);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowHeadersWidth = 22;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.Size = new System.Drawing.Size(571, 152);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_RowHeaderMouseClick);
            this.dataGridView1.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView1_RowsAdded);
            this.dataGridView1.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView1_CurrentCellDirtyStateChanged);
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column1.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.Column1.HeaderText = "Drive";
            this.Column1.Items.AddRange(new object[] {
            "Unidrive HVAC"});
            this.Column1.Name = "Column1";
            this.Column1.ToolTipText = "Click to display a dropdown list of drive types";
            this.Column1.Width = 65;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column2.HeaderText = "Model No";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.ToolTipText = "Click to display a dropdown list of model nos for your selected drive type";
            this.Column2.Width = 95;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column3.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.Column3.HeaderText = "Rating";
            this.Column3.Items.AddRange(new object[] {
            "Normal",
            "Heavy"});
            this.Column3.Name = "Column3";
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column3.ToolTipText = "Click to select Normal or Heavy duty drives. Default is Normal duty";
            this.Column3.Width = 54;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column4.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.Column4.HeaderText = "Pulses";
            this.Column4.Items.AddRange(new object[] {
            "6",
            "12",
            "18",
            "24"});
            this.Column4.Name = "Column4";
            this.Column4.ToolTipText = "Click to select the number of pulses. Default is 6.";
            this.Column4.Width = 44;
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Format = "N1";
            dataGridViewCellStyle7.NullValue = "0";
            this.Column5.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column5.HeaderText = "Power (HP)";
            this.Column5.MaxInputLength = 5;
            this.Column5.Name = "Column5";
            this.Column5.ToolTipText = "Enter the actual power in HP";
            this.Column5.Width = 48;
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Format = "N0";
            dataGridViewCellStyle8.NullValue = "0";
            this.Column6.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column6.HeaderText = "Qty";
            this.Column6.MaxInputLength = 3;
            this.Column6.Name = "Column6";
            this.Column6.ToolTipText = "Enter the quantity of drives with the specified model no.";
            this.Column6.Width = 34;
            // 
            // Column7
            // 
            this.Column7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Format = "N0";
            dataGridViewCellStyle9.NullValue = "0";
            this.Column7.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column7.HeaderText = "Load %";
            this.Column7.MaxInputLength = 3;
            this.Column7.Name = "Column7";
            this.Column7.ToolTipText = "Enter the % of nominal full load power.";
            this.Column7.Width = 48;
            // 
            // Column8
            // 
            this.Column8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Format = "N0";
            dataGridViewCellStyle10.NullValue = "0";
            this.Column8.DefaultCellStyle = dataGridViewCellStyle10;
            this.Column8.HeaderText = "Duty %";
            this.Column8.MaxInputLength = 3;
            this.Column8.Name = "Column8";
            this.Column8.ToolTipText = "Duty factor is % time for which the drive(s) operate - to allow for diverse operat" +
    "ion on large installations";
            this.Column8.Width = 48;
            // 
            // Column9
            // 
            this.Column9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column9.FalseValue = "0";
            this.Column9.HeaderText = "Ext. Reactor";
            this.Column9.Name = "Column9";
            this.Column9.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column9.ToolTipText = "Check if a line reactor is to be used. Valid for 6 pulse drives only.";
            this.Column9.TrueValue = "1";
            this.Column9.Width = 50;
            // 
            // Column10
            // 
            this.Column10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.Format = "N0";
            dataGridViewCellStyle11.NullValue = "0";
            this.Column10.DefaultCellStyle = dataGridViewCellStyle11;
            this.Column10.HeaderText = "Reactance µH";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column10.ToolTipText = "Recommended value of additional reactor as used for calculation. Where value show" +
    "n is zero, none is recommended.";
            this.Column10.Width = 60;
            // 
            // labReact1
            // 
            this.labReact1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labReact1.Location = new System.Drawing.Point(7, 62);
            this.labReact1.Name = "labReact1";
            this.labReact1.Size = new System.Drawing.Size(160, 16);
            this.labReact1.TabIndex = 7;
            this.labReact1.Text = "% impedance (%X):";
            this.labReact1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labPrimary1
            // 
            this.labPrimary1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labPrimary1.Location = new System.Drawing.Point(7, 40);
            this.labPrimary1.Name = "labPrimary1";
            this.labPrimary1.Size = new System.Drawing.Size(160, 16);
            this.labPrimary1.TabIndex = 1;
            this.labPrimary1.Text = "Transformer rating (kVA):";
            this.labPrimary1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labPCC2
            // 
            this.labPCC2.AutoSize = true;
            this.labPCC2.ForeColor = System.Drawing.Color.Red;
            this.labPCC2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labPCC2.Location = new System.Drawing.Point(9, 184);
            this.labPCC2.Name = "labPCC2";
            this.labPCC2.Size = new System.Drawing.Size(34, 13);
            this.labPCC2.TabIndex = 2;
            this.labPCC2.Text = "PCC2";
            this.labPCC2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labDriveVolts
            // 
            this.labDriveVolts.AutoSize = true;
            this.labDriveVolts.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labDriveVolts.Location = new System.Drawing.Point(57, 372);
            this.labDriveVolts.Name = "labDriveVolts";
            this.labDriveVolts.Size = new System.Drawing.Size(35, 13);
            this.labDriveVolts.TabIndex = 4;
            this.labDriveVolts.Text = "400 V";
            // 
            // labSecPCC1
            // 
            this.labSecPCC1.AutoSize = true;
            this.labSecPCC1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labSecPCC1.Location = new System.Drawing.Point(21, 35);
            this.labSecPCC1.Name = "labSecPCC1";
            this.labSecPCC1.Size = new System.Drawing.Size(35, 13);
            this.labSecPCC1.TabIndex = 3;
            this.labSecPCC1.Text = "11 kV";
            // 
            // labPCC1
            // 
            this.labPCC1.AutoSize = true;
            this.labPCC1.ForeColor = System.Drawing.Color.Red;
            this.labPCC1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labPCC1.Location = new System.Drawing.Point(9, 88);
            this.labPCC1.Name = "labPCC1";
            this.labPCC1.Size = new System.Drawing.Size(34, 13);
            this.labPCC1.TabIndex = 1;
            this.labPCC1.Text = "PCC1";
            this.labPCC1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // bmUtilityReactor
            // 
            this.bmUtilityReactor.Image = global::ctlHarmCalcLib.Properties.Resources.SingleLineDiag2US;
            this.bmUtilityReactor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bmUtilityReactor.Location = new System.Drawing.Point(3, 3);
            this.bmUtilityReactor.Name = "bmUtilityReactor";
            this.bmUtilityReactor.Size = new System.Drawing.Size(192, 475);
            this.bmUtilityReactor.TabIndex = 10;
            this.bmUtilityReactor.TabStop = false;
            // 
            // bmGeneratorReactor
            // 
            this.bmGeneratorReactor.Image = global::ctlHarmCalcLib.Properties.Resources.SingleLineDiag4US;
            this.bmGeneratorReactor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bmGeneratorReactor.Location = new System.Drawing.Point(8, 3);
            this.bmGeneratorReactor.Name = "bmGeneratorReactor";
            this.bmGeneratorReactor.Size = new System.Drawing.Size(181, 475);
            this.bmGeneratorReactor.TabIndex = 11;
            this.bmGeneratorReactor.TabStop = false;
            // 
            // bmGeneratorNoReactor
            // 
            this.bmGeneratorNoReactor.Image = global::ctlHarmCalcLib.Properties.Resources.SingleLineDiag3US;
            this.bmGeneratorNoReactor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bmGeneratorNoReactor.Location = new System.Drawing.Point(8, 3);
            this.bmGeneratorNoReactor.Name = "bmGeneratorNoReactor";
            this.bmGeneratorNoReactor.Size = new System.Drawing.Size(186, 475);
            this.bmGeneratorNoReactor.TabIndex = 8;
            this.bmGeneratorNoReactor.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.labGenSec);
            this.panel1.Controls.Add(this.labFlPCC2);
            this.panel1.Controls.Add(this.labFlPCC1);
            this.panel1.Controls.Add(this.labGenDistro);
            this.panel1.Controls.Add(this.labGenPCC2);
            this.panel1.Controls.Add(this.labEstFL);
            this.panel1.Controls.Add(this.labSubTrans);
            this.panel1.Controls.Add(this.labGenerator);
            this.panel1.Controls.Add(this.labSccPCC2);
            this.panel1.Controls.Add(this.labZPCC2);
            this.panel1.Controls.Add(this.labRatingPCC2);
            this.panel1.Controls.Add(this.labSccPCC1);
            this.panel1.Controls.Add(this.labZPCC1);
            this.panel1.Controls.Add(this.labRatingPCC1);
            this.panel1.Controls.Add(this.labUtility);
            this.panel1.Controls.Add(this.labUserXfmr);
            this.panel1.Controls.Add(this.labDistro);
            this.panel1.Controls.Add(this.labPCC3);
            this.panel1.Controls.Add(this.labReactor);
            this.panel1.Controls.Add(this.labRating);
            this.panel1.Controls.Add(this.lbDrives);
            this.panel1.Controls.Add(this.labSecPCC2);
            this.panel1.Controls.Add(this.labPCC2);
            this.panel1.Controls.Add(this.labDriveVolts);
            this.panel1.Controls.Add(this.labSecPCC1);
            this.panel1.Controls.Add(this.labPCC1);
            this.panel1.Controls.Add(this.bmGeneratorHVReactor);
            this.panel1.Controls.Add(this.bmGeneratorHVNoReactor);
            this.panel1.Controls.Add(this.bmGeneratorNoReactor);
            this.panel1.Controls.Add(this.bmUtilityNoReactor);
            this.panel1.Controls.Add(this.bmUtilityReactor);
            this.panel1.Controls.Add(this.bmGeneratorReactor);
            this.panel1.Location = new System.Drawing.Point(590, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 484);
            this.panel1.TabIndex = 6;
            // 
            // labGenSec
            // 
            this.labGenSec.AutoSize = true;
            this.labGenSec.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labGenSec.Location = new System.Drawing.Point(121, 21);
            this.labGenSec.Name = "labGenSec";
            this.labGenSec.Size = new System.Drawing.Size(35, 13);
            this.labGenSec.TabIndex = 32;
            this.labGenSec.Text = "4.3kV";
            // 
            // labFlPCC2
            // 
            this.labFlPCC2.AutoSize = true;
            this.labFlPCC2.Location = new System.Drawing.Point(13, 200);
            this.labFlPCC2.Name = "labFlPCC2";
            this.labFlPCC2.Size = new System.Drawing.Size(39, 13);
            this.labFlPCC2.TabIndex = 29;
            this.labFlPCC2.Text = "0 MVA";
            // 
            // labFlPCC1
            // 
            this.labFlPCC1.AutoSize = true;
            this.labFlPCC1.Location = new System.Drawing.Point(13, 104);
            this.labFlPCC1.Name = "labFlPCC1";
            this.labFlPCC1.Size = new System.Drawing.Size(39, 13);
            this.labFlPCC1.TabIndex = 28;
            this.labFlPCC1.Text = "0 MVA";
            // 
            // labGenDistro
            // 
            this.labGenDistro.AutoSize = true;
            this.labGenDistro.Location = new System.Drawing.Point(104, 176);
            this.labGenDistro.Name = "labGenDistro";
            this.labGenDistro.Size = new System.Drawing.Size(59, 26);
            this.labGenDistro.TabIndex = 27;
            this.labGenDistro.Text = "Distribution\r\nPanel";
            // 
            // labGenPCC2
            // 
            this.labGenPCC2.AutoSize = true;
            this.labGenPCC2.ForeColor = System.Drawing.Color.Red;
            this.labGenPCC2.Location = new System.Drawing.Point(12, 226);
            this.labGenPCC2.Name = "labGenPCC2";
            this.labGenPCC2.Size = new System.Drawing.Size(34, 13);
            this.labGenPCC2.TabIndex = 26;
            this.labGenPCC2.Text = "PCC2";
            // 
            // labEstFL
            // 
            this.labEstFL.AutoSize = true;
            this.labEstFL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labEstFL.Location = new System.Drawing.Point(13, 104);
            this.labEstFL.Name = "labEstFL";
            this.labEstFL.Size = new System.Drawing.Size(48, 13);
            this.labEstFL.TabIndex = 25;
            this.labEstFL.Text = "100MVA";
            // 
            // labSubTrans
            // 
            this.labSubTrans.AutoSize = true;
            this.labSubTrans.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labSubTrans.Location = new System.Drawing.Point(121, 78);
            this.labSubTrans.Name = "labSubTrans";
            this.labSubTrans.Size = new System.Drawing.Size(30, 13);
            this.labSubTrans.TabIndex = 24;
            this.labSubTrans.Text = "20 %";
            // 
            // labGenerator
            // 
            this.labGenerator.AutoSize = true;
            this.labGenerator.Location = new System.Drawing.Point(121, 36);
            this.labGenerator.Name = "labGenerator";
            this.labGenerator.Size = new System.Drawing.Size(54, 13);
            this.labGenerator.TabIndex = 23;
            this.labGenerator.Text = "Generator";
            // 
            // labSccPCC2
            // 
            this.labSccPCC2.AutoSize = true;
            this.labSccPCC2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labSccPCC2.Location = new System.Drawing.Point(13, 200);
            this.labSccPCC2.Name = "labSccPCC2";
            this.labSccPCC2.Size = new System.Drawing.Size(23, 13);
            this.labSccPCC2.TabIndex = 22;
            this.labSccPCC2.Text = "0 A";
            // 
            // labZPCC2
            // 
            this.labZPCC2.AutoSize = true;
            this.labZPCC2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labZPCC2.Location = new System.Drawing.Point(104, 176);
            this.labZPCC2.Name = "labZPCC2";
            this.labZPCC2.Size = new System.Drawing.Size(46, 13);
            this.labZPCC2.TabIndex = 21;
            this.labZPCC2.Text = "8.00 %Z";
            // 
            // labRatingPCC2
            // 
            this.labRatingPCC2.AutoSize = true;
            this.labRatingPCC2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labRatingPCC2.Location = new System.Drawing.Point(104, 163);
            this.labRatingPCC2.Name = "labRatingPCC2";
            this.labRatingPCC2.Size = new System.Drawing.Size(57, 13);
            this.labRatingPCC2.TabIndex = 20;
            this.labRatingPCC2.Text = "50000kVA";
            // 
            // labSccPCC1
            // 
            this.labSccPCC1.AutoSize = true;
            this.labSccPCC1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labSccPCC1.Location = new System.Drawing.Point(21, 104);
            this.labSccPCC1.Name = "labSccPCC1";
            this.labSccPCC1.Size = new System.Drawing.Size(23, 13);
            this.labSccPCC1.TabIndex = 19;
            this.labSccPCC1.Text = "0 A";
            // 
            // labZPCC1
            // 
            this.labZPCC1.AutoSize = true;
            this.labZPCC1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labZPCC1.Location = new System.Drawing.Point(21, 48);
            this.labZPCC1.Name = "labZPCC1";
            this.labZPCC1.Size = new System.Drawing.Size(46, 13);
            this.labZPCC1.TabIndex = 18;
            this.labZPCC1.Text = "8.00 %Z";
            // 
            // labRatingPCC1
            // 
            this.labRatingPCC1.AutoSize = true;
            this.labRatingPCC1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labRatingPCC1.Location = new System.Drawing.Point(21, 62);
            this.labRatingPCC1.Name = "labRatingPCC1";
            this.labRatingPCC1.Size = new System.Drawing.Size(57, 13);
            this.labRatingPCC1.TabIndex = 17;
            this.labRatingPCC1.Text = "50000kVA";
            // 
            // labUtility
            // 
            this.labUtility.AutoSize = true;
            this.labUtility.Location = new System.Drawing.Point(21, 22);
            this.labUtility.Name = "labUtility";
            this.labUtility.Size = new System.Drawing.Size(54, 13);
            this.labUtility.TabIndex = 16;
            this.labUtility.Text = "Utility xfmr";
            // 
            // labUserXfmr
            // 
            this.labUserXfmr.AutoSize = true;
            this.labUserXfmr.Location = new System.Drawing.Point(104, 135);
            this.labUserXfmr.Name = "labUserXfmr";
            this.labUserXfmr.Size = new System.Drawing.Size(51, 13);
            this.labUserXfmr.TabIndex = 15;
            this.labUserXfmr.Text = "User xfmr";
            // 
            // labDistro
            // 
            this.labDistro.AutoSize = true;
            this.labDistro.Location = new System.Drawing.Point(102, 220);
            this.labDistro.Name = "labDistro";
            this.labDistro.Size = new System.Drawing.Size(59, 26);
            this.labDistro.TabIndex = 14;
            this.labDistro.Text = "Distribution\r\nPanel";
            // 
            // labPCC3
            // 
            this.labPCC3.AutoSize = true;
            this.labPCC3.ForeColor = System.Drawing.Color.Red;
            this.labPCC3.Location = new System.Drawing.Point(12, 257);
            this.labPCC3.Name = "labPCC3";
            this.labPCC3.Size = new System.Drawing.Size(34, 13);
            this.labPCC3.TabIndex = 13;
            this.labPCC3.Text = "PCC3";
            // 
            // bmGeneratorHVReactor
            // 
            this.bmGeneratorHVReactor.Image = global::ctlHarmCalcLib.Properties.Resources.SingleLineDiag6US;
            this.bmGeneratorHVReactor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bmGeneratorHVReactor.Location = new System.Drawing.Point(3, 3);
            this.bmGeneratorHVReactor.Name = "bmGeneratorHVReactor";
            this.bmGeneratorHVReactor.Size = new System.Drawing.Size(186, 475);
            this.bmGeneratorHVReactor.TabIndex = 31;
            this.bmGeneratorHVReactor.TabStop = false;
            // 
            // bmGeneratorHVNoReactor
            // 
            this.bmGeneratorHVNoReactor.Image = global::ctlHarmCalcLib.Properties.Resources.SingleLineDiag5US;
            this.bmGeneratorHVNoReactor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bmGeneratorHVNoReactor.Location = new System.Drawing.Point(3, 3);
            this.bmGeneratorHVNoReactor.Name = "bmGeneratorHVNoReactor";
            this.bmGeneratorHVNoReactor.Size = new System.Drawing.Size(186, 475);
            this.bmGeneratorHVNoReactor.TabIndex = 30;
            this.bmGeneratorHVNoReactor.TabStop = false;
            // 
            // bmUtilityNoReactor
            // 
            this.bmUtilityNoReactor.Image = global::ctlHarmCalcLib.Properties.Resources.SingleLineDiag1US;
            this.bmUtilityNoReactor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bmUtilityNoReactor.Location = new System.Drawing.Point(3, 3);
            this.bmUtilityNoReactor.Name = "bmUtilityNoReactor";
            this.bmUtilityNoReactor.Size = new System.Drawing.Size(192, 474);
            this.bmUtilityNoReactor.TabIndex = 0;
            this.bmUtilityNoReactor.TabStop = false;
            // 
            // rbFrequency2
            // 
            this.rbFrequency2.AutoCheck = false;
            this.rbFrequency2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbFrequency2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbFrequency2.Location = new System.Drawing.Point(283, 71);
            this.rbFrequency2.Name = "rbFrequency2";
            this.rbFrequency2.Size = new System.Drawing.Size(65, 16);
            this.rbFrequency2.TabIndex = 4;
            this.rbFrequency2.Text = "60 Hz";
            this.rbFrequency2.UseVisualStyleBackColor = true;
            this.rbFrequency2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbFrequency2_MouseClick);
            // 
            // rbFrequency1
            // 
            this.rbFrequency1.AutoCheck = false;
            this.rbFrequency1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbFrequency1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbFrequency1.Location = new System.Drawing.Point(179, 71);
            this.rbFrequency1.Name = "rbFrequency1";
            this.rbFrequency1.Size = new System.Drawing.Size(65, 16);
            this.rbFrequency1.TabIndex = 3;
            this.rbFrequency1.Text = "50 Hz";
            this.rbFrequency1.UseVisualStyleBackColor = true;
            this.rbFrequency1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbFrequency1_MouseClick);
            // 
            // rbSource1
            // 
            this.rbSource1.AutoCheck = false;
            this.rbSource1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbSource1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbSource1.Location = new System.Drawing.Point(179, 51);
            this.rbSource1.Name = "rbSource1";
            this.rbSource1.Size = new System.Drawing.Size(65, 16);
            this.rbSource1.TabIndex = 0;
            this.rbSource1.Text = "Utility";
            this.rbSource1.UseVisualStyleBackColor = true;
            this.rbSource1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbSource1_MouseClick);
            // 
            // rbSource2
            // 
            this.rbSource2.AutoCheck = false;
            this.rbSource2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbSource2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbSource2.Location = new System.Drawing.Point(258, 51);
            this.rbSource2.Name = "rbSource2";
            this.rbSource2.Size = new System.Drawing.Size(90, 16);
            this.rbSource2.TabIndex = 1;
            this.rbSource2.Text = "Generator HV";
            this.rbSource2.UseVisualStyleBackColor = true;
            this.rbSource2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbSource2_MouseClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbSource3);
            this.groupBox1.Controls.Add(this.groupBox6);
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.rbFrequency2);
            this.groupBox1.Controls.Add(this.rbFrequency1);
            this.groupBox1.Controls.Add(this.rbSource2);
            this.groupBox1.Controls.Add(this.rbSource1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.labJobName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(5, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(583, 308);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "System Information";
            // 
            // rbSource3
            // 
            this.rbSource3.AutoCheck = false;
            this.rbSource3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbSource3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbSource3.Location = new System.Drawing.Point(365, 51);
            this.rbSource3.Name = "rbSource3";
            this.rbSource3.Size = new System.Drawing.Size(88, 16);
            this.rbSource3.TabIndex = 2;
            this.rbSource3.Text = "Generator LV";
            this.rbSource3.UseVisualStyleBackColor = true;
            this.rbSource3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbSource3_MouseClick);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.labCableGen);
            this.groupBox6.Controls.Add(this.tbCable1);
            this.groupBox6.Controls.Add(this.tbCable2);
            this.groupBox6.Controls.Add(this.labCableUser);
            this.groupBox6.Controls.Add(this.labCableUtility);
            this.groupBox6.Location = new System.Drawing.Point(298, 208);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(273, 93);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Cable lengths (feet)";
            // 
            // labCableGen
            // 
            this.labCableGen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labCableGen.Location = new System.Drawing.Point(7, 21);
            this.labCableGen.Name = "labCableGen";
            this.labCableGen.Size = new System.Drawing.Size(160, 16);
            this.labCableGen.TabIndex = 6;
            this.labCableGen.Text = "From generator to  dist. panel:";
            this.labCableGen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCable1
            // 
            this.tbCable1.Location = new System.Drawing.Point(170, 18);
            this.tbCable1.Name = "tbCable1";
            this.tbCable1.Size = new System.Drawing.Size(60, 20);
            this.tbCable1.TabIndex = 0;
            this.tbCable1.TextChanged += new System.EventHandler(this.tbCable1_TextChanged);
            // 
            // tbCable2
            // 
            this.tbCable2.Location = new System.Drawing.Point(170, 41);
            this.tbCable2.Name = "tbCable2";
            this.tbCable2.Size = new System.Drawing.Size(60, 20);
            this.tbCable2.TabIndex = 1;
            this.tbCable2.TextChanged += new System.EventHandler(this.tbCable2_TextChanged);
            // 
            // labCableUser
            // 
            this.labCableUser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labCableUser.Location = new System.Drawing.Point(7, 43);
            this.labCableUser.Name = "labCableUser";
            this.labCableUser.Size = new System.Drawing.Size(160, 16);
            this.labCableUser.TabIndex = 5;
            this.labCableUser.Text = "From user xfrmr to dist. panel:";
            this.labCableUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labCableUtility
            // 
            this.labCableUtility.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labCableUtility.Location = new System.Drawing.Point(7, 21);
            this.labCableUtility.Name = "labCableUtility";
            this.labCableUtility.Size = new System.Drawing.Size(160, 16);
            this.labCableUtility.TabIndex = 4;
            this.labCableUtility.Text = "From utility to user transformer:";
            this.labCableUtility.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rbPCC23);
            this.groupBox5.Controls.Add(this.rbPCC22);
            this.groupBox5.Controls.Add(this.rbPCC21);
            this.groupBox5.Controls.Add(this.tbFaultLevel2);
            this.groupBox5.Controls.Add(this.labFL2);
            this.groupBox5.Controls.Add(this.tbScc2);
            this.groupBox5.Controls.Add(this.labScc2);
            this.groupBox5.Controls.Add(this.labSec2);
            this.groupBox5.Controls.Add(this.tbRating2);
            this.groupBox5.Controls.Add(this.tbReactance2);
            this.groupBox5.Controls.Add(this.cbSecPCC2);
            this.groupBox5.Controls.Add(this.labReact2);
            this.groupBox5.Controls.Add(this.labPrimary2);
            this.groupBox5.Location = new System.Drawing.Point(298, 90);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(273, 117);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "PCC2 (User transformer)";
            // 
            // rbPCC23
            // 
            this.rbPCC23.AutoCheck = false;
            this.rbPCC23.Location = new System.Drawing.Point(209, 16);
            this.rbPCC23.Name = "rbPCC23";
            this.rbPCC23.Size = new System.Drawing.Size(54, 17);
            this.rbPCC23.TabIndex = 2;
            this.rbPCC23.TabStop = true;
            this.rbPCC23.Text = "Isc A";
            this.rbPCC23.UseVisualStyleBackColor = true;
            this.rbPCC23.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbPCC23_MouseClick);
            // 
            // rbPCC22
            // 
            this.rbPCC22.AutoCheck = false;
            this.rbPCC22.Location = new System.Drawing.Point(119, 16);
            this.rbPCC22.Name = "rbPCC22";
            this.rbPCC22.Size = new System.Drawing.Size(84, 17);
            this.rbPCC22.TabIndex = 1;
            this.rbPCC22.TabStop = true;
            this.rbPCC22.Text = "Rating kVA";
            this.rbPCC22.UseVisualStyleBackColor = true;
            this.rbPCC22.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbPCC22_MouseClick);
            // 
            // rbPCC21
            // 
            this.rbPCC21.AutoCheck = false;
            this.rbPCC21.Location = new System.Drawing.Point(10, 16);
            this.rbPCC21.Name = "rbPCC21";
            this.rbPCC21.Size = new System.Drawing.Size(104, 17);
            this.rbPCC21.TabIndex = 0;
            this.rbPCC21.TabStop = true;
            this.rbPCC21.Text = "Fault level MVA";
            this.rbPCC21.UseVisualStyleBackColor = true;
            this.rbPCC21.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbPCC21_MouseClick);
            // 
            // tbFaultLevel2
            // 
            this.tbFaultLevel2.Location = new System.Drawing.Point(170, 38);
            this.tbFaultLevel2.Name = "tbFaultLevel2";
            this.tbFaultLevel2.Size = new System.Drawing.Size(60, 20);
            this.tbFaultLevel2.TabIndex = 3;
            this.tbFaultLevel2.TextChanged += new System.EventHandler(this.tbFaultLevel2_TextChanged);
            // 
            // labFL2
            // 
            this.labFL2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labFL2.Location = new System.Drawing.Point(7, 40);
            this.labFL2.Name = "labFL2";
            this.labFL2.Size = new System.Drawing.Size(160, 16);
            this.labFL2.TabIndex = 6;
            this.labFL2.Text = "Fault level (MVA):";
            this.labFL2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbScc2
            // 
            this.tbScc2.Location = new System.Drawing.Point(170, 38);
            this.tbScc2.Name = "tbScc2";
            this.tbScc2.Size = new System.Drawing.Size(60, 20);
            this.tbScc2.TabIndex = 3;
            this.tbScc2.TextChanged += new System.EventHandler(this.tbScc2_TextChanged);
            // 
            // labScc2
            // 
            this.labScc2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labScc2.Location = new System.Drawing.Point(7, 40);
            this.labScc2.Name = "labScc2";
            this.labScc2.Size = new System.Drawing.Size(160, 16);
            this.labScc2.TabIndex = 4;
            this.labScc2.Text = "Short circuit current (A):";
            this.labScc2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labSec2
            // 
            this.labSec2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labSec2.Location = new System.Drawing.Point(7, 85);
            this.labSec2.Name = "labSec2";
            this.labSec2.Size = new System.Drawing.Size(160, 16);
            this.labSec2.TabIndex = 8;
            this.labSec2.Text = "Secondary voltage (V):";
            this.labSec2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbRating2
            // 
            this.tbRating2.Location = new System.Drawing.Point(170, 38);
            this.tbRating2.Name = "tbRating2";
            this.tbRating2.Size = new System.Drawing.Size(60, 20);
            this.tbRating2.TabIndex = 3;
            this.tbRating2.TextChanged += new System.EventHandler(this.tbRating2_TextChanged);
            // 
            // tbReactance2
            // 
            this.tbReactance2.Location = new System.Drawing.Point(170, 61);
            this.tbReactance2.Name = "tbReactance2";
            this.tbReactance2.Size = new System.Drawing.Size(60, 20);
            this.tbReactance2.TabIndex = 4;
            this.tbReactance2.TextChanged += new System.EventHandler(this.tbImpedance2_TextChanged);
            // 
            // cbSecPCC2
            // 
            this.cbSecPCC2.FormattingEnabled = true;
            this.cbSecPCC2.Items.AddRange(new object[] {
            "110",
            "230",
            "400",
            "460",
            "480",
            "575",
            "690"});
            this.cbSecPCC2.Location = new System.Drawing.Point(170, 84);
            this.cbSecPCC2.Name = "cbSecPCC2";
            this.cbSecPCC2.Size = new System.Drawing.Size(60, 21);
            this.cbSecPCC2.TabIndex = 5;
            this.cbSecPCC2.TextChanged += new System.EventHandler(this.cbSecPCC2_TextChanged);
            // 
            // labReact2
            // 
            this.labReact2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labReact2.Location = new System.Drawing.Point(7, 62);
            this.labReact2.Name = "labReact2";
            this.labReact2.Size = new System.Drawing.Size(160, 16);
            this.labReact2.TabIndex = 7;
            this.labReact2.Text = "% impedance (%X):";
            this.labReact2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labPrimary2
            // 
            this.labPrimary2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labPrimary2.Location = new System.Drawing.Point(7, 40);
            this.labPrimary2.Name = "labPrimary2";
            this.labPrimary2.Size = new System.Drawing.Size(160, 16);
            this.labPrimary2.TabIndex = 1;
            this.labPrimary2.Text = "Transformer rating (kVA):";
            this.labPrimary2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(43, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(128, 16);
            this.label4.TabIndex = 7;
            this.label4.Text = "Supply frequency:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(43, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(128, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "Supply source:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labJobName
            // 
            this.labJobName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labJobName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labJobName.Location = new System.Drawing.Point(94, 22);
            this.labJobName.Name = "labJobName";
            this.labJobName.Size = new System.Drawing.Size(434, 21);
            this.labJobName.TabIndex = 3;
            this.labJobName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(30, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Job Name:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbGenSec);
            this.groupBox3.Controls.Add(this.tbGeneratorRating);
            this.groupBox3.Controls.Add(this.tbSubTransReact);
            this.groupBox3.Controls.Add(this.labGenOutput);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Location = new System.Drawing.Point(11, 208);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(273, 93);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Generator";
            // 
            // cbGenSec
            // 
            this.cbGenSec.FormattingEnabled = true;
            this.cbGenSec.Items.AddRange(new object[] {
            "6.6",
            "11",
            "20",
            "22"});
            this.cbGenSec.Location = new System.Drawing.Point(170, 64);
            this.cbGenSec.Name = "cbGenSec";
            this.cbGenSec.Size = new System.Drawing.Size(60, 21);
            this.cbGenSec.TabIndex = 2;
            this.cbGenSec.TextChanged += new System.EventHandler(this.cbGenSec_TextChanged);
            // 
            // tbGeneratorRating
            // 
            this.tbGeneratorRating.Location = new System.Drawing.Point(170, 18);
            this.tbGeneratorRating.Name = "tbGeneratorRating";
            this.tbGeneratorRating.Size = new System.Drawing.Size(60, 20);
            this.tbGeneratorRating.TabIndex = 0;
            this.tbGeneratorRating.TextChanged += new System.EventHandler(this.tbGeneratorRating_TextChanged);
            // 
            // tbSubTransReact
            // 
            this.tbSubTransReact.Location = new System.Drawing.Point(170, 41);
            this.tbSubTransReact.Name = "tbSubTransReact";
            this.tbSubTransReact.Size = new System.Drawing.Size(60, 20);
            this.tbSubTransReact.TabIndex = 1;
            this.tbSubTransReact.TextChanged += new System.EventHandler(this.tbSubTransReact_TextChanged);
            // 
            // labGenOutput
            // 
            this.labGenOutput.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labGenOutput.Location = new System.Drawing.Point(7, 65);
            this.labGenOutput.Name = "labGenOutput";
            this.labGenOutput.Size = new System.Drawing.Size(160, 16);
            this.labGenOutput.TabIndex = 8;
            this.labGenOutput.Text = "Output voltage (kV):";
            this.labGenOutput.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(7, 43);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(160, 16);
            this.label10.TabIndex = 5;
            this.label10.Text = "Sub-transient reactance xd” (%):";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label11.Location = new System.Drawing.Point(7, 21);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(160, 16);
            this.label11.TabIndex = 4;
            this.label11.Text = "Generator rating (MVA):";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbPCC13);
            this.groupBox2.Controls.Add(this.rbPCC12);
            this.groupBox2.Controls.Add(this.rbPCC11);
            this.groupBox2.Controls.Add(this.tbFaultLevel1);
            this.groupBox2.Controls.Add(this.labFL1);
            this.groupBox2.Controls.Add(this.tbScc1);
            this.groupBox2.Controls.Add(this.labScc1);
            this.groupBox2.Controls.Add(this.labSec1);
            this.groupBox2.Controls.Add(this.tbRating1);
            this.groupBox2.Controls.Add(this.tbReactance1);
            this.groupBox2.Controls.Add(this.cbSecPCC1);
            this.groupBox2.Controls.Add(this.labReact1);
            this.groupBox2.Controls.Add(this.labPrimary1);
            this.groupBox2.Location = new System.Drawing.Point(11, 90);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(273, 117);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "PCC1 (Utility transformer)";
            // 
            // rbPCC13
            // 
            this.rbPCC13.AutoCheck = false;
            this.rbPCC13.Location = new System.Drawing.Point(205, 16);
            this.rbPCC13.Name = "rbPCC13";
            this.rbPCC13.Size = new System.Drawing.Size(54, 17);
            this.rbPCC13.TabIndex = 2;
            this.rbPCC13.TabStop = true;
            this.rbPCC13.Text = "Isc A";
            this.rbPCC13.UseVisualStyleBackColor = true;
            this.rbPCC13.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbPCC13_MouseClick);
            // 
            // rbPCC12
            // 
            this.rbPCC12.AutoCheck = false;
            this.rbPCC12.Location = new System.Drawing.Point(115, 16);
            this.rbPCC12.Name = "rbPCC12";
            this.rbPCC12.Size = new System.Drawing.Size(84, 17);
            this.rbPCC12.TabIndex = 1;
            this.rbPCC12.TabStop = true;
            this.rbPCC12.Text = "Rating kVA";
            this.rbPCC12.UseVisualStyleBackColor = true;
            this.rbPCC12.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbPCC12_MouseClick);
            // 
            // rbPCC11
            // 
            this.rbPCC11.AutoCheck = false;
            this.rbPCC11.Location = new System.Drawing.Point(6, 16);
            this.rbPCC11.Name = "rbPCC11";
            this.rbPCC11.Size = new System.Drawing.Size(104, 17);
            this.rbPCC11.TabIndex = 0;
            this.rbPCC11.TabStop = true;
            this.rbPCC11.Text = "Fault level MVA";
            this.rbPCC11.UseVisualStyleBackColor = true;
            this.rbPCC11.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbPCC11_MouseClick);
            // 
            // tbFaultLevel1
            // 
            this.tbFaultLevel1.Location = new System.Drawing.Point(170, 38);
            this.tbFaultLevel1.Name = "tbFaultLevel1";
            this.tbFaultLevel1.Size = new System.Drawing.Size(60, 20);
            this.tbFaultLevel1.TabIndex = 3;
            this.tbFaultLevel1.TextChanged += new System.EventHandler(this.tbFaultLevel1_TextChanged);
            // 
            // labFL1
            // 
            this.labFL1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labFL1.Location = new System.Drawing.Point(7, 40);
            this.labFL1.Name = "labFL1";
            this.labFL1.Size = new System.Drawing.Size(160, 16);
            this.labFL1.TabIndex = 6;
            this.labFL1.Text = "Fault level (MVA):";
            this.labFL1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbScc1
            // 
            this.tbScc1.Location = new System.Drawing.Point(170, 38);
            this.tbScc1.Name = "tbScc1";
            this.tbScc1.Size = new System.Drawing.Size(60, 20);
            this.tbScc1.TabIndex = 3;
            this.tbScc1.TextChanged += new System.EventHandler(this.tbScc1_TextChanged);
            // 
            // labScc1
            // 
            this.labScc1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labScc1.Location = new System.Drawing.Point(7, 40);
            this.labScc1.Name = "labScc1";
            this.labScc1.Size = new System.Drawing.Size(160, 16);
            this.labScc1.TabIndex = 4;
            this.labScc1.Text = "Short circuit current (A):";
            this.labScc1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labSec1
            // 
            this.labSec1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labSec1.Location = new System.Drawing.Point(7, 85);
            this.labSec1.Name = "labSec1";
            this.labSec1.Size = new System.Drawing.Size(160, 16);
            this.labSec1.TabIndex = 8;
            this.labSec1.Text = "Secondary voltage (kV):";
            this.labSec1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbRating1
            // 
            this.tbRating1.Location = new System.Drawing.Point(170, 38);
            this.tbRating1.Name = "tbRating1";
            this.tbRating1.Size = new System.Drawing.Size(60, 20);
            this.tbRating1.TabIndex = 3;
            this.tbRating1.TextChanged += new System.EventHandler(this.tbRating1_TextChanged);
            // 
            // tbReactance1
            // 
            this.tbReactance1.Location = new System.Drawing.Point(170, 61);
            this.tbReactance1.Name = "tbReactance1";
            this.tbReactance1.Size = new System.Drawing.Size(60, 20);
            this.tbReactance1.TabIndex = 4;
            this.tbReactance1.TextChanged += new System.EventHandler(this.tbImpedance1_TextChanged);
            // 
            // cbSecPCC1
            // 
            this.cbSecPCC1.FormattingEnabled = true;
            this.cbSecPCC1.Items.AddRange(new object[] {
            "6.6",
            "11",
            "20",
            "22"});
            this.cbSecPCC1.Location = new System.Drawing.Point(170, 84);
            this.cbSecPCC1.Name = "cbSecPCC1";
            this.cbSecPCC1.Size = new System.Drawing.Size(60, 21);
            this.cbSecPCC1.TabIndex = 5;
            this.cbSecPCC1.TextChanged += new System.EventHandler(this.cbSecPCC1_TextChanged);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(793, 498);
            this.panel2.TabIndex = 0;
            // 
            // ctlUSsystemInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel2);
            this.Name = "ctlUSsystemInfo";
            this.Size = new System.Drawing.Size(794, 500);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmUtilityReactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmGeneratorReactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmGeneratorNoReactor)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmGeneratorHVReactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmGeneratorHVNoReactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmUtilityNoReactor)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labReactor;
        private System.Windows.Forms.Label labRating;
        private System.Windows.Forms.ListBox lbDrives;
        private System.Windows.Forms.Label labSecPCC2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label labReact1;
        private System.Windows.Forms.Label labPrimary1;
        private System.Windows.Forms.Label labPCC2;
        private System.Windows.Forms.Label labDriveVolts;
        private System.Windows.Forms.Label labSecPCC1;
        private System.Windows.Forms.Label labPCC1;
        private System.Windows.Forms.PictureBox bmUtilityReactor;
        private System.Windows.Forms.PictureBox bmGeneratorReactor;
        private System.Windows.Forms.PictureBox bmGeneratorNoReactor;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox bmUtilityNoReactor;
        private System.Windows.Forms.RadioButton rbFrequency2;
        private System.Windows.Forms.RadioButton rbFrequency1;
        private System.Windows.Forms.RadioButton rbSource1;
        private System.Windows.Forms.RadioButton rbSource2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labJobName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox tbGeneratorRating;
        private System.Windows.Forms.TextBox tbSubTransReact;
        private System.Windows.Forms.Label labGenOutput;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox tbReactance1;
        private System.Windows.Forms.ComboBox cbSecPCC1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labPCC3;
        private System.Windows.Forms.Label labSec1;
        private System.Windows.Forms.TextBox tbRating1;
        private System.Windows.Forms.TextBox tbScc1;
        private System.Windows.Forms.Label labScc1;
        private System.Windows.Forms.Label labDistro;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox tbScc2;
        private System.Windows.Forms.Label labScc2;
        private System.Windows.Forms.Label labSec2;
        private System.Windows.Forms.TextBox tbRating2;
        private System.Windows.Forms.TextBox tbReactance2;
        private System.Windows.Forms.ComboBox cbSecPCC2;
        private System.Windows.Forms.Label labReact2;
        private System.Windows.Forms.Label labPrimary2;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox tbCable1;
        private System.Windows.Forms.TextBox tbCable2;
        private System.Windows.Forms.Label labCableUser;
        private System.Windows.Forms.Label labCableUtility;
        private System.Windows.Forms.Label labUserXfmr;
        private System.Windows.Forms.Label labUtility;
        private System.Windows.Forms.Label labRatingPCC1;
        private System.Windows.Forms.Label labSccPCC1;
        private System.Windows.Forms.Label labZPCC1;
        private System.Windows.Forms.Label labZPCC2;
        private System.Windows.Forms.Label labRatingPCC2;
        private System.Windows.Forms.Label labSccPCC2;
        private System.Windows.Forms.Label labGenerator;
        private System.Windows.Forms.Label labEstFL;
        private System.Windows.Forms.Label labSubTrans;
        private System.Windows.Forms.Label labGenDistro;
        private System.Windows.Forms.Label labGenPCC2;
        private System.Windows.Forms.ComboBox cbModels;
        private System.Windows.Forms.TextBox tbFaultLevel1;
        private System.Windows.Forms.Label labFL1;
        private System.Windows.Forms.TextBox tbFaultLevel2;
        private System.Windows.Forms.Label labFL2;
        private System.Windows.Forms.RadioButton rbPCC12;
        private System.Windows.Forms.RadioButton rbPCC11;
        private System.Windows.Forms.RadioButton rbPCC13;
        private System.Windows.Forms.RadioButton rbPCC23;
        private System.Windows.Forms.RadioButton rbPCC22;
        private System.Windows.Forms.RadioButton rbPCC21;
        private System.Windows.Forms.Label labFlPCC1;
        private System.Windows.Forms.Label labFlPCC2;
        private System.Windows.Forms.Label labCableGen;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column3;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.RadioButton rbSource3;
        private System.Windows.Forms.PictureBox bmGeneratorHVNoReactor;
        private System.Windows.Forms.PictureBox bmGeneratorHVReactor;
        private System.Windows.Forms.ComboBox cbGenSec;
        private System.Windows.Forms.Label labGenSec;
    }
}
