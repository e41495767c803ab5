namespace CTHarmonicCalculator
{
    partial class MainForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAppNotes = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHelpOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemHelpWebsite = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ctlHarmCalcContainer1 = new ctlHarmCalcLib.ctlHarmCalcContainer();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();

            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.menuItemFile,
                this.menuItemHelp});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;

            this.menuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.menuItemFileNew,
                this.menuItemFileOpen,
                this.toolStripSeparator1,
                this.menuItemFileSave,
                this.menuItemFileSaveAs,
                this.menuItemPrint,
                this.toolStripSeparator4,
                this.menuItemFileExit});
            this.menuItemFile.Name = "menuItemFile";
            resources.ApplyResources(this.menuItemFile, "menuItemFile");

            this.menuItemFileNew.Name = "menuItemFileNew";
            resources.ApplyResources(this.menuItemFileNew, "menuItemFileNew");
            this.menuItemFileNew.Click += new System.EventHandler(this.menuItemFileNew_Click);

            this.menuItemFileOpen.Name = "menuItemFileOpen";
            resources.ApplyResources(this.menuItemFileOpen, "menuItemFileOpen");
            this.menuItemFileOpen.Click += new System.EventHandler(this.menuItemFileOpen_Click);

            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");

            resources.ApplyResources(this.menuItemFileSave, "menuItemFileSave");
            this.menuItemFileSave.Name = "menuItemFileSave";
            this.menuItemFileSave.Click += new System.EventHandler(this.menuItemFileSave_Click);

            resources.ApplyResources(this.menuItemFileSaveAs, "menuItemFileSaveAs");
            this.menuItemFileSaveAs.Name = "menuItemFileSaveAs";
            this.menuItemFileSaveAs.Click += new System.EventHandler(this.menuItemFileSaveAs_Click);

            resources.ApplyResources(this.menuItemPrint, "menuItemPrint");
            this.menuItemPrint.Name = "menuItemPrint";
            this.menuItemPrint.Click += new System.EventHandler(this.menuItemPrint_Click);

            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");

            this.menuItemFileExit.Name = "menuItemFileExit";
            resources.ApplyResources(this.menuItemFileExit, "menuItemFileExit");
            this.menuItemFileExit.Click += new System.EventHandler(this.menuItemFileExit_Click);

            this.menuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.menuItemAppNotes,
                this.menuItemHelpOptions,
                this.toolStripSeparator2,
                this.menuItemHelpWebsite,
                this.toolStripSeparator3,
                this.menuItemHelpAbout});
            this.menuItemHelp.Name = "menuItemHelp";
            resources.ApplyResources(this.menuItemHelp, "menuItemHelp");

            this.menuItemAppNotes.Name = "menuItemAppNotes";
            resources.ApplyResources(this.menuItemAppNotes, "menuItemAppNotes");
            this.menuItemAppNotes.Click += new System.EventHandler(this.menuItemAppNotes_Click);

            this.menuItemHelpOptions.Name = "menuItemHelpOptions";
            resources.ApplyResources(this.menuItemHelpOptions, "menuItemHelpOptions");
            this.menuItemHelpOptions.Click += new System.EventHandler(this.menuItemHelpOptions_Click);

            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");

            this.menuItemHelpWebsite.Name = "menuItemHelpWebsite";
            resources.ApplyResources(this.menuItemHelpWebsite, "menuItemHelpWebsite");
            this.menuItemHelpWebsite.Click += new System.EventHandler(this.menuItemHelpWebsite_Click);

            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");

            this.menuItemHelpAbout.Name = "menuItemHelpAbout";
            resources.ApplyResources(this.menuItemHelpAbout, "menuItemHelpAbout");
            this.menuItemHelpAbout.Click += new System.EventHandler(this.menuItemHelpAbout_Click);

            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.statusLabel1});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";

            this.statusLabel1.Name = "statusLabel1";
            resources.ApplyResources(this.statusLabel1, "statusLabel1");

            this.ctlHarmCalcContainer1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.ctlHarmCalcContainer1, "ctlHarmCalcContainer1");
            this.ctlHarmCalcContainer1.Name = "ctlHarmCalcContainer1";
            this.ctlHarmCalcContainer1.OptionsEnable += new ctlHarmCalcLib.ctlHarmCalcContainer.EnableMenuItemEventHandler(this.ctlHarmCalcContainer1_OptionsEnable);
            this.ctlHarmCalcContainer1.PrintEnable += new ctlHarmCalcLib.ctlHarmCalcContainer.EnableMenuItemEventHandler(this.ctlHarmCalcContainer1_PrintEnable);
            this.ctlHarmCalcContainer1.PageFocus += new ctlHarmCalcLib.ctlHarmCalcContainer.ControlFocusEventHandler(this.ctlHarmCalcContainer1_PageFocus);

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.ctlHarmCalcContainer1);
            this.HelpButton = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.MainForm_Layout);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuItemFile;
        private System.Windows.Forms.ToolStripMenuItem menuItemFileNew;
        private System.Windows.Forms.ToolStripMenuItem menuItemFileOpen;
        private System.Windows.Forms.ToolStripMenuItem menuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem menuItemAppNotes;
        private System.Windows.Forms.ToolStripMenuItem menuItemFileExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuItemHelpWebsite;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menuItemHelpAbout;
        private System.Windows.Forms.ToolStripMenuItem menuItemFileSave;
        private System.Windows.Forms.ToolStripMenuItem menuItemFileSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem menuItemPrint;
        private ctlHarmCalcLib.ctlHarmCalcContainer ctlHarmCalcContainer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel1;
        private System.Windows.Forms.ToolStripMenuItem menuItemHelpOptions;
    }
}
