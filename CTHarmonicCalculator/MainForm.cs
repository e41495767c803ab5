using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using ctlHarmCalcLib;

namespace CTHarmonicCalculator
{
    public partial class MainForm : Form
    {
        private string saveFileName;
        private string startFolder;
        private string saveTitle;
        private string saveShortFileName;
        /// <summary>
        /// The base name must match this assembly's embedded resources. A key missing from them
        /// gives null text.
        /// </summary>
        ResourceManager rm = new ResourceManager("CTHarmonicCalculator.Properties.Resources", Assembly.GetExecutingAssembly());

        public MainForm()
        {
            InitializeComponent();

            saveShortFileName = "";
            saveTitle = rm.GetString("StrSystemInfo");
            // Title pattern used throughout: StrMain, the page title, then the short file name in
            // brackets. Before any file exists it ends in "[]".
            this.Text = rm.GetString("StrMain") + saveTitle + " [" + saveShortFileName + "]";
            this.statusLabel1.Text = saveTitle;
            this.menuItemFileSaveAs.Enabled = true;
            this.menuItemFileSave.Enabled = false;

            // Captured once so each save and load can put the working directory back after a file
            // dialog moves it.
            startFolder = Directory.GetCurrentDirectory();
            CalcHarmonics calcHarmonics = new CalcHarmonics();
            String strUser = calcHarmonics.GetUserType();
            // Options shows only for the "USA" user type at start. The control's OptionsEnable
            // event can change it later.
            if (strUser == "USA") menuItemHelpOptions.Visible = true;
            else menuItemHelpOptions.Visible = false;


        }
        //-------------------------------------------------------SaveDataRequest-------------------------------------------
        private void SaveDataRequest(bool bClosing)
        {
            string strMessage = rm.GetString("StrSaveRequest");
            // Closing and New/Open use different prompt texts; both offer only Yes or No.
            if (!bClosing) strMessage = rm.GetString("StrSaveOld");
            string strCaption = rm.GetString("StrExitCaption");
            if (MessageBox.Show(strMessage, strCaption,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // An empty short name means nothing has been saved or opened yet, so the save goes
                // through the file dialog.
                bool bSaveExisting = true;
                if (saveShortFileName == "") bSaveExisting = false;
                SaveHarmonicInfo(bSaveExisting);
            }
        }
        //---------------------------------------------------------SaveHarmonicInfo------------------------------------
        private void SaveHarmonicInfo(bool bSave)
        {
            // The version decides both the extension offered and which binary layout is written.
            // The two layouts differ from the first double onward.
            bool bIsUSA = ctlHarmCalcContainer1.IsUSVersion();

            // Save As, or a Save before any path is known, asks for a name; otherwise the previous
            // path is written again. A cancelled dialog or an empty name returns without writing.
            if ((!bSave) || (null == saveFileName))
            {

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                if (bIsUSA) saveFileDialog.Filter = "CT Harmonic Analyser files|*.hus";
                else saveFileDialog.Filter = "CT Harmonic Analyser files|*.har";
                saveFileDialog.Title = rm.GetString("StrSave");
                if (saveFileDialog.ShowDialog() == DialogResult.Cancel) return;
                if (saveFileDialog.FileName == "") return;
                saveFileName = saveFileDialog.FileName;
            }
            // FileMode.Create truncates an existing file, so its old contents are gone once this
            // line runs.
            FileStream fileStream = new FileStream(saveFileName, FileMode.Create);
            // Scans forward from each backslash, so intPosA ends one past the last one, or stays 0
            // when there is none.
            int intPosA = 0, intPosB;
            while (true)
            {
                intPosB = saveFileName.IndexOf('\\', intPosA);
                if (-1 == intPosB) break;
                intPosA = intPosB + 1;
            }
            // Drops the folder and the four-character extension. "C:\Jobs\Plant.hus" gives intPosA
            // 8 and a length of 17 - 8 - 4 = 5, so "Plant".
            saveShortFileName = saveFileName.Substring(intPosA, saveFileName.Length - intPosA - 4);
            if (bIsUSA)
            {
                bool bSpecIsCapacity = false;
                bool bSpecIsRating = false;
                bool bRatingIs5Amps = false;
                bool bRatingIsSecondary = false;
                bool bCTisExisting = false;
                int intRatingPrimary = 0;
                int intRatingSecondary = 0;
                double dblMagKneeAmps = 0.0;
                double dblMagKneeVolts = 0.0;
                double dblRlead = 0.0;
                double dblL1rated = 0.0;
                double dblL2rated = 0.0;
                double dblRburden = 0.0;

                double dblC17 = 0.0;
                double dblC18 = 0.0;
                double dblC19 = 0.0;
                double dblC20 = 0.0;
                double dblP11 = 0.0;
                double dblP19 = 0.0;
                double dblP20 = 0.0;
                double dblP32 = 0.0;
                double dblP38 = 0.0;
                double dblL1r18 = 0.0;
                double dblL2r18 = 0.0;
                double dblF22 = 0.0;
                double dblF24 = 0.0;
                double dblF26 = 0.0;
                double dblF29 = 0.0;
                double dblAccPower = 0.0;
                double dblAccFPower = 0.0;
                bool bMetric = false;
                bool bPortrait = false;
                double[,] pdblLoadData = new double[3,50];
                string[] strJobData;
                string[] strGridData;
                int intGridCnt = 0, intJobCnt = 0;

                ctlHarmCalcContainer1.GetUSSystemInfo(
                        ref bSpecIsCapacity,
                        ref bSpecIsRating,
                        ref bRatingIs5Amps,
                        ref bRatingIsSecondary,
                        ref bCTisExisting,
                        ref dblC17,
                        ref dblRlead,
                        ref dblMagKneeAmps,
                        ref dblMagKneeVolts,
                        ref dblL1rated,
                        ref intRatingPrimary,
                        ref intRatingSecondary,
                        ref dblL2rated,
                        ref dblRburden,
                        ref dblC18,
                        ref dblP11,
                        ref dblC19,
                        ref dblC20,
                        ref dblP19,
                        ref dblP20,
                        ref dblL1r18,
                        ref dblL2r18,
                        ref dblP32,
                        ref dblP38);
                strJobData = ctlHarmCalcContainer1.GetJobData();
                strGridData = ctlHarmCalcContainer1.GetGridData();

                ctlHarmCalcContainer1.GetOptions(ref bMetric, ref bPortrait);
                ctlHarmCalcContainer1.GetOptions(ref bMetric, ref bPortrait);


                // GetLoadData fills these flags; false is only the starting value.
                bool bMassagedMethod = false;
                bool bQuickCheckForm = false;


                ctlHarmCalcContainer1.GetLoadData(
                        ref dblF26,
                        ref dblF29,
                        ref dblAccPower,
                        ref dblAccFPower,
                        ref dblF22,
                        ref dblF24,
                        ref bMassagedMethod,
                        ref bQuickCheckForm,
                        ref intGridCnt,
                        ref intJobCnt,
                        ref pdblLoadData);
                // Write out data
                BinaryWriter fout = new BinaryWriter(fileStream);
                // The US layout is positional with no field names: 5 booleans, 5 doubles, the two
                // rating ints, 18 more doubles, then 2 booleans, 2 ints and 2 booleans, which
                // comes to 209 bytes. ReadHarmonicInfo reads the same fields in the same order.
                // Any change here must be mirrored there, or existing files will load into the
                // wrong fields.
                fout.Write(bSpecIsCapacity);
                fout.Write(bSpecIsRating);
                fout.Write(bRatingIs5Amps);
                fout.Write(bRatingIsSecondary);
                fout.Write(bCTisExisting);
                fout.Write(dblC17);
                fout.Write(dblRlead);
                fout.Write(dblMagKneeAmps);
                fout.Write(dblMagKneeVolts);
                fout.Write(dblL1rated);
                fout.Write(intRatingPrimary);
                fout.Write(intRatingSecondary);
                fout.Write(dblL2rated);
                fout.Write(dblRburden);
                fout.Write(dblC18);
                fout.Write(dblP11);
                fout.Write(dblC19);
                fout.Write(dblC20);
                fout.Write(dblP19);
                fout.Write(dblP20);
                fout.Write(dblL1r18);
                fout.Write(dblL2r18);
                fout.Write(dblP32);
                fout.Write(dblP38);
                fout.Write(dblF22);
                fout.Write(dblF24);
                fout.Write(dblF26);
                fout.Write(dblF29);
                fout.Write(dblAccPower);
                fout.Write(dblAccFPower);
                fout.Write(bMassagedMethod);
                fout.Write(bQuickCheckForm);
                // These two counts are separate from the string array lengths written below. On
                // load they are handed back to SetUSSystemInfo and are not used to size the string
                // arrays.
                fout.Write(intGridCnt);
                fout.Write(intJobCnt);
                fout.Write(bMetric);
                fout.Write(bPortrait);
                // Load data is always 3 rows by 50 columns, written row by row. That is 150
                // doubles or 1200 bytes, so the two string counts sit at byte 1409 and the strings
                // start at byte 1417.
                for (int intRow = 0; intRow < 3; intRow++)
                {
                    for (int intCol = 0; intCol < 50; intCol++)
                    {
                        fout.Write(pdblLoadData[intRow, intCol]);
                    }
                }
                // Both counts come before both string lists, and grid strings come before job
                // strings; the reader sizes its arrays from these two values. BinaryWriter
                // prefixes each string with its encoded length.
                fout.Write(strGridData.Length);
                fout.Write(strJobData.Length);
                for (int i = 0; i < strGridData.Length; i++)
                {
                    fout.Write(strGridData[i]);
                }
                for (int i = 0; i < strJobData.Length; i++)
                {
                    fout.Write(strJobData[i]);
                }
                fout.Close();
                fileStream.Close();


            }
            else
            {
                bool bSpecLoading = false;
                bool bSpecMagPlot = false;
                bool bSpecCapacity = false;
                bool bIEEE = false;
                bool bCTisExisting = false;
                double dblC17 = 0.0;
                double dblC18 = 0.0;
                double dblC19 = 0.0;
                double dblP19 = 0.0;
                double dblP20 = 0.0;
                double dblP32 = 0.0;
                double dblDemand = 0.0;
                string[] strJobData;
                string[] strGridData;
                int intPulses = 0;
                ctlHarmCalcContainer1.GetSystemInfo(
                        ref bSpecLoading,
                        ref bSpecMagPlot,
                        ref bSpecCapacity,
                        ref bIEEE,
                        ref dblC17,
                        ref dblC18,
                        ref dblC19,
                        ref dblP19,
                        ref dblP20,
                        ref dblP32,
                        ref bCTisExisting);
                strJobData = ctlHarmCalcContainer1.GetJobData();
                strGridData = ctlHarmCalcContainer1.GetGridData();
                dblDemand = ctlHarmCalcContainer1.GetDemand();
                intPulses = ctlHarmCalcContainer1.GetPulseNo();

                BinaryWriter fout = new BinaryWriter(fileStream);
                // The international layout is shorter: 5 booleans and 6 doubles (53 bytes), the
                // two string counts, the grid and job strings, then demand as a double and the
                // pulse number as an int at the very end.
                fout.Write(bSpecLoading);
                fout.Write(bSpecMagPlot);
                fout.Write(bSpecCapacity);
                fout.Write(bIEEE);
                fout.Write(bCTisExisting);
                fout.Write(dblC17);
                fout.Write(dblC18);
                fout.Write(dblC19);
                fout.Write(dblP19);
                fout.Write(dblP20);
                fout.Write(dblP32);
                fout.Write(strGridData.Length);
                fout.Write(strJobData.Length);
                for (int i = 0; i < strGridData.Length; i++)
                {
                    fout.Write(strGridData[i]);
                }
                for (int i = 0; i < strJobData.Length; i++)
                {
                    fout.Write(strJobData[i]);
                }
                fout.Write(dblDemand);
                fout.Write(intPulses);
                fout.Close();
                fileStream.Close();
            }
            Directory.SetCurrentDirectory(startFolder);
            MessageBox.Show(rm.GetString("StrSaved"), rm.GetString("StrAppName"));
            this.menuItemFileSave.Enabled = true;
            this.Text = rm.GetString("StrMain") + saveTitle + " [" + saveShortFileName + "]";


        }
        private bool ReadHarmonicInfo()
        {
            // The layout read depends only on the running version, not on the file's contents. The
            // filter keeps each version to its own extension.
            bool bIsUSA = ctlHarmCalcContainer1.IsUSVersion();
            OpenFileDialog openFileDialog = new OpenFileDialog();

            if (bIsUSA) openFileDialog.Filter = "CT Harmonic Analyser files|*.hus";
            else openFileDialog.Filter = "CT Harmonic Analyser files|*.har";
            openFileDialog.Title = rm.GetString("StrLoad");
            if (openFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                Directory.SetCurrentDirectory(startFolder);
                return false;
            }
            if (openFileDialog.FileName != "")
            {
                saveFileName = openFileDialog.FileName;
                int intPosA = 0, intPosB;
                while (true)
                {
                    intPosB = saveFileName.IndexOf('\\', intPosA);
                    if (-1 == intPosB) break;
                    intPosA = intPosB + 1;
                }
                saveShortFileName = saveFileName.Substring(intPosA, saveFileName.Length - intPosA - 4);

                FileStream fileStream = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read);
                if (bIsUSA)
                {
                    bool bSpecIsCapacity = false;
                    bool bSpecIsRating = false;
                    bool bRatingIs5Amps = false;
                    bool bRatingIsSecondary = false;
                    bool bCTisExisting = false;
                    int intRatingPrimary = 0;
                    int intRatingSecondary = 0;
                    double dblMagKneeAmps = 0.0;
                    double dblMagKneeVolts = 0.0;
                    double dblRlead = 0.0;
                    double dblL1rated = 0.0;
                    double dblL2rated = 0.0;
                    double dblRburden = 0.0;

                    double dblC17 = 0.0;
                    double dblC18 = 0.0;
                    double dblC19 = 0.0;
                    double dblC20 = 0.0;
                    double dblP11 = 0.0;
                    double dblP19 = 0.0;
                    double dblP20 = 0.0;
                    double dblP32 = 0.0;
                    double dblP38 = 0.0;
                    double dblL1r18 = 0.0;
                    double dblL2r18 = 0.0;
                    double dblF22 = 0.0;
                    double dblF24 = 0.0;
                    double dblF26 = 0.0;
                    double dblF29 = 0.0;
                    double dblAccPower = 0.0;
                    double dblAccFPower = 0.0;
                    bool bMassagedMethod = false;
                    bool bQuickCheckForm = false;
                    bool bMetric = false;
                    bool bPortrait = false;
                    double[,] pdblLoadData = new double[3, 50];
                    string[] pJobData;
                    string[] pGridData;
                    int intGridCnt, intJobCnt;
                    int intGridLines, intJobLines;
                    BinaryReader fin = new BinaryReader(fileStream);
                    // Any exception in this block ends in the bad-file message and a false return,
                    // whether it is a short read on a truncated file or a failure in one of the
                    // Set calls. Set calls made before the failure stay applied.
                    try
                    {
                        bSpecIsCapacity = fin.ReadBoolean();
                        bSpecIsRating = fin.ReadBoolean();
                        bRatingIs5Amps = fin.ReadBoolean();
                        bRatingIsSecondary = fin.ReadBoolean();
                        bCTisExisting = fin.ReadBoolean();
                        dblC17 = fin.ReadDouble();
                        dblRlead = fin.ReadDouble();
                        dblMagKneeAmps = fin.ReadDouble();
                        dblMagKneeVolts = fin.ReadDouble();
                        dblL1rated = fin.ReadDouble();
                        intRatingPrimary = fin.ReadInt32();
                        intRatingSecondary = fin.ReadInt32();
                        dblL2rated = fin.ReadDouble();
                        dblRburden = fin.ReadDouble();
                        dblC18 = fin.ReadDouble();
                        dblP11 = fin.ReadDouble();
                        dblC19 = fin.ReadDouble();
                        dblC20 = fin.ReadDouble();
                        dblP19 = fin.ReadDouble();
                        dblP20 = fin.ReadDouble();
                        dblL1r18 = fin.ReadDouble();
                        dblL2r18 = fin.ReadDouble();
                        dblP32 = fin.ReadDouble();
                        dblP38 = fin.ReadDouble();
                        dblF22 = fin.ReadDouble();
                        dblF24 = fin.ReadDouble();
                        dblF26 = fin.ReadDouble();
                        dblF29 = fin.ReadDouble();
                        dblAccPower = fin.ReadDouble();
                        dblAccFPower = fin.ReadDouble();

                        bMassagedMethod = fin.ReadBoolean();
                        bQuickCheckForm = fin.ReadBoolean();
                        intGridCnt = fin.ReadInt32();
                        intJobCnt = fin.ReadInt32();
                        bMetric = fin.ReadBoolean();
                        bPortrait = fin.ReadBoolean();
                        for (int intRow = 0; intRow < 3; intRow++)
                        {
                            for (int intCol = 0; intCol < 50; intCol++)
                            {
                                pdblLoadData[intRow, intCol] = fin.ReadDouble();
                            }
                        }
                        // These counts alone size the string arrays. A negative or oversized value
                        // from a damaged file throws and lands in the catch below.
                        intGridLines = fin.ReadInt32();
                        intJobLines = fin.ReadInt32();
                        pGridData = new string[intGridLines];
                        pJobData = new string[intJobLines];
                        for (int i = 0; i < intGridLines; i++)
                        {
                            pGridData[i] = fin.ReadString();
                        }
                        for (int i = 0; i < intJobLines; i++)
                        {
                            pJobData[i] = fin.ReadString();
                        }
                        // The file dialog can leave the working directory elsewhere. Resetting it
                        // before the data goes to the control keeps relative paths, such as the
                        // application notes opened by name, resolving from the startup folder.
                        Directory.SetCurrentDirectory(startFolder);
                        // The argument order here follows SetUSSystemInfo, not the file. The
                        // rating ints, L2rated and Rburden come last here although they were read
                        // near the start.
                        ctlHarmCalcContainer1.SetUSSystemInfo(
                                    bSpecIsCapacity,
                                    bSpecIsRating,
                                    bRatingIs5Amps,
                                    bRatingIsSecondary,
                                    bCTisExisting,
                                    dblC17,
                                    dblRlead,
                                    dblMagKneeAmps,
                                    dblMagKneeVolts,
                                    dblL1rated,
                                    dblC18,
                                    dblP11,
                                    dblC19,
                                    dblC20,
                                    dblP19,
                                    dblP20,
                                    dblL1r18,
                                    dblL2r18,
                                    dblP32,
                                    dblP38,
                                    dblF22,
                                    dblF24,
                                    dblF26,
                                    dblF29,
                                    dblAccPower,
                                    dblAccFPower,
                                    bMassagedMethod,
                                    bQuickCheckForm,
                                    intGridCnt,
                                    intJobCnt,
                                    intRatingPrimary,
                                    intRatingSecondary,
                                    dblL2rated,
                                    dblRburden);
                        ctlHarmCalcContainer1.SetExistingLevels(pdblLoadData);
                        ctlHarmCalcContainer1.SetJobData(pJobData);
                        ctlHarmCalcContainer1.SetGridData(pGridData);
                        ctlHarmCalcContainer1.SetOptions(bMetric, bPortrait);


                    }
                    catch
                    {
                        MessageBox.Show(rm.GetString("StrBadFile"), rm.GetString("StrAppName"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        fin.Close();
                        fileStream.Close();
                        Directory.SetCurrentDirectory(startFolder);
                        return false;
                    }
                    fin.Close();
                    fileStream.Close();
                }
                else
                {
                    bool bSpecLoading = false;
                    bool bSpecMagPlot = false;
                    bool bSpecCapacity = false;
                    bool bIEEE = false;
                    bool bCTisExisting = false;
                    double dblC17 = 0.0;
                    double dblC18 = 0.0;
                    double dblC19 = 0.0;
                    double dblP19 = 0.0;
                    double dblP20 = 0.0;
                    double dblP32 = 0.0;
                    double dblDemand = 0.0;
                    string[] strJobData;
                    string[] strGridData;
                    int intPulses = 0;

                    BinaryReader fin = new BinaryReader(fileStream);
                    try
                    {
                        bSpecLoading = fin.ReadBoolean();
                        bSpecMagPlot = fin.ReadBoolean();
                        bSpecCapacity = fin.ReadBoolean();
                        bIEEE = fin.ReadBoolean();
                        bCTisExisting = fin.ReadBoolean();
                        dblC17 = fin.ReadDouble();
                        dblC18 = fin.ReadDouble();
                        dblC19 = fin.ReadDouble();
                        dblP19 = fin.ReadDouble();
                        dblP20 = fin.ReadDouble();
                        dblP32 = fin.ReadDouble();
                        // Same rule as the US layout: the stored counts size the arrays, and a bad
                        // value throws into the catch below.
                        int intGridCnt = fin.ReadInt32();
                        int intJobCnt = fin.ReadInt32();
                        strGridData = new string[intGridCnt];
                        strJobData = new string[intJobCnt];
                        for (int i = 0; i < intGridCnt; i++)
                        {
                            strGridData[i] = fin.ReadString();
                        }
                        for (int i = 0; i < intJobCnt; i++)
                        {
                            strJobData[i] = fin.ReadString();
                        }
                        dblDemand = fin.ReadDouble();
                        intPulses = fin.ReadInt32();
                        Directory.SetCurrentDirectory(startFolder);
                        ctlHarmCalcContainer1.SetSystemInfo(
                                        bSpecLoading,
                                        bSpecMagPlot,
                                        bSpecCapacity,
                                        bIEEE,
                                        dblC17,
                                        dblC18,
                                        dblC19,
                                        dblP19,
                                        dblP20,
                                        dblP32,
                                        bCTisExisting,
                                        dblDemand,
                                        intPulses);

                        ctlHarmCalcContainer1.SetJobData(strJobData);
                        ctlHarmCalcContainer1.SetGridData(strGridData);
                    }
                    catch
                    {
                        MessageBoxButtons cMsg = MessageBoxButtons.OK;
                        MessageBoxIcon cIcon = MessageBoxIcon.Warning;
                        MessageBox.Show(rm.GetString("StrBadFile"), rm.GetString("StrAppName"), cMsg, cIcon);
                        fin.Close();
                        fileStream.Close();
                        Directory.SetCurrentDirectory(startFolder);
                        return false;
                    }
                    fin.Close();
                    fileStream.Close();
                }
                this.Text = rm.GetString("StrMain") + saveTitle + " [" + saveShortFileName + "]";


                return true;
            }
            Directory.SetCurrentDirectory(startFolder);
            return false;

        }
        #region Event Handlers routines
        private void ctlHarmCalcContainer1_PageFocus(string strTitle)
        {
            // Kept so that titles rebuilt after a save or an open show the page currently in
            // focus.
            saveTitle = strTitle;
            this.Text = rm.GetString("StrMain") + strTitle + " [" + saveShortFileName + "]";
            this.statusLabel1.Text = strTitle;

        }

        private void ctlHarmCalcContainer1_PrintEnable(bool enable)
        {
            this.menuItemPrint.Enabled = enable;
        }

        private void ctlHarmCalcContainer1_OptionsEnable(bool enable)
        {
            this.menuItemHelpOptions.Visible = enable;
        }

        private void menuItemFileNew_Click(object sender, EventArgs e)
        {
            // Save becomes enabled once a file has been saved or Open was chosen, so this prompt
            // appears only after one of those.
            if (this.menuItemFileSave.Enabled)
            {
                SaveDataRequest(false);
            }
            this.menuItemFileSaveAs.Enabled = true;
            this.menuItemFileSave.Enabled = false;
            ctlHarmCalcContainer1.ClearSystemInfo();
            saveShortFileName = "";
            this.Text = rm.GetString("StrMain") + rm.GetString("StrSystemInfo") + " [" + saveShortFileName + "]";

        }

        private void menuItemFileOpen_Click(object sender, EventArgs e)
        {
            if (this.menuItemFileSave.Enabled)
            {
                SaveDataRequest(false);
            }

            this.menuItemFileSave.Enabled = true;
            this.menuItemFileSaveAs.Enabled = true;
            // The control is cleared before the file dialog opens, so a cancelled or failed open
            // leaves the form cleared. Save then asks for a name rather than writing the cleared
            // form over the last file.
            ctlHarmCalcContainer1.ClearSystemInfo();
            if (!ReadHarmonicInfo()) saveFileName = null;
        }

        private void menuItemFileSave_Click(object sender, EventArgs e)
        {
            SaveHarmonicInfo(true);
        }

        private void menuItemFileSaveAs_Click(object sender, EventArgs e)
        {
            SaveHarmonicInfo(false);
        }

        private void menuItemPrint_Click(object sender, EventArgs e)
        {
            ctlHarmCalcContainer1.PrintTheResults();
        }

        private void menuItemFileExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close. Declining the prompt or cancelling the dialog still lets the
            // form close, since e.Cancel is never set.
            SaveDataRequest(true);
        }

        private void menuItemHelpAbout_Click(object sender, EventArgs e)
        {
            String strAppInfo = Assembly.GetExecutingAssembly().ToString();
            int intPos1 = strAppInfo.IndexOf(",") + 1;
            int intPos2 = strAppInfo.IndexOf(",", intPos1);
            // Assembly.ToString() returns "Name, Version=a.b.c.d, Culture=..., ...", so the text
            // between the first two commas is " Version=a.b.c.d".
            String strVersion = strAppInfo.Substring(intPos1, intPos2 - intPos1);
            intPos2 = strVersion.IndexOf(".") + 1;
            intPos1 = strVersion.IndexOf(".", intPos2) + 1;
            int intPos3 = strVersion.IndexOf(".", intPos1);
            // Cutting at the third dot keeps " Version=a.b.c", leading space included.
            string strNewVersion = strVersion.Substring(0, intPos3);

            HarmCalAboutBox hcAbout = new HarmCalAboutBox(ctlHarmCalcContainer1.IsUSVersion());
            hcAbout.SetVersion(strNewVersion);
            hcAbout.ShowDialog();
        }

        private void menuItemHelpWebsite_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure to start the browser, not only a missing file, shows StrErrorNoFile.
                Process.Start(@"IExplore.exe", rm.GetString("StrWebsite"));
            }
            catch
            {
                MessageBox.Show(rm.GetString("StrErrorNoFile"));
            }
        }

        private void menuItemAppNotes_Click(object sender, EventArgs e)
         {
             bool bIsUSA = ctlHarmCalcContainer1.IsUSVersion();
            try
            {
                // The PDF is opened by relative name, so it is looked up in the current directory,
                // which the file routines reset to startFolder. Process.Start hands it to the
                // shell's associated viewer. Mono's shell cannot open a document on Linux, so there
                // xdg-open hands it to the viewer.
                string notes = bIsUSA ? @"Harm6cal 0110.pdf" : @"Harm6cal 0100.pdf";
                if (Environment.OSVersion.Platform != PlatformID.Unix) Process.Start(notes);
                else if (File.Exists(notes)) Process.Start("xdg-open", "\"" + notes + "\"");
                else throw new FileNotFoundException(notes);
            }
            catch
            {
                MessageBox.Show(rm.GetString("StrErrorNoFile"));
            }
        }

        private void menuItemHelpOptions_Click(object sender, EventArgs e)
        {
            bool bMetric=false, bPortrait=false;
            ctlHarmCalcContainer1.GetOptions(ref bMetric, ref bPortrait);
            DlgOptions dlgOptions = new DlgOptions(bMetric, bPortrait);
            dlgOptions.ShowDialog();
            // Options are applied only when the dialog closes with OK. Cancelling keeps the
            // control's current values.
            if (dlgOptions.DialogResult == DialogResult.OK)
            {
                bMetric = dlgOptions.IsMetric();
                bPortrait = dlgOptions.IsPortrait();
                ctlHarmCalcContainer1.SetOptions(bMetric, bPortrait);


            }

        }
        private void MainForm_Layout(object sender, LayoutEventArgs e)
        {
            // The container gets the client area minus the menu and status strips, recomputed on
            // each layout pass.
            ctlHarmCalcContainer1.ResizeControls(this.ClientRectangle.Height - menuStrip1.Height - statusStrip1.Height,
                                                 this.ClientRectangle.Width );
        }

        #endregion
    }
}
