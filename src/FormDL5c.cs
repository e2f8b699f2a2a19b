using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Linq;
using Microsoft.Win32;
using System.IO;
using System.IO.Compression;

namespace DL5c
{
    public class FormDL5c : System.Windows.Forms.Form
    {
        #region Data
        public static string strSWname = "AlreTix DL6c";
        public static string strSWversion = "1.1.3";
        public static string strSWcopyright = "\u00a9" + " 2020";        // DL5c added
        public static string strIndentSpacing = "      ";                // DL5c added
        string strAlreTix = "AlreTix Manufacturing, Inc.   www.fusionmaker.example   +1(555)555-0100";
        bool bReportLoaded = false;                               // set to true if a report file has been loaded and DrawPressureProfilure() can be called.        
        // Registry keys  
        private Microsoft.Win32.RegistryKey regKeySoftware;
        private Microsoft.Win32.RegistryKey regKeyAlreTix;
        private Microsoft.Win32.RegistryKey regKeySidewinder;
        private Microsoft.Win32.RegistryKey regKeyData;

        // Data common to all clases
        public static string strDisplayLanguage;                  // define display language
        /// <summary>
        /// Static so other classes read the current report. A DL6 or DL7 load replaces the whole
        /// object.
        /// </summary>
        public static ReportFile JointReport = new ReportFile();  // a Report file object so the Report file data is available to all classes
        /// <summary>
        /// Percent of the data searched for the front-end plot. It is reset to 100 on each load and
        /// moves in steps of 5 from a minimum of 5.
        /// </summary>
        public static int SearchPercent = 100;                    // Percent search, default 100 percent
        /// <summary>
        /// The threshold comes from the pressure combo box. It is reset to 0 on each load.
        /// </summary>
        public static int PressureThreshold = 0;                  // Pressure threshold, default 0 psi
        private bool isDl6 = false;

        // static data objects available to all classes, in their own languages
        private static English        EnglishText    = new English();
        private static Spanish        SpanishText    = new Spanish();
        private static Chinese        ChineseText    = new Chinese();
        private static Portugese      PortugeseText  = new Portugese();
        private static Russian        RussianText    = new Russian();

        // Titles and file names shown on the form and in printed reports
        private string strProgramTitle;                        // program title plus current Report file
        private string strPrintedReportCopyrightInfo;          // program name, version, copyright and maker info
        private string strReportFileNameWithPath;
        private string strReportFileNameOnly;
        private string strFrontEndPlotTitle;
        private string strOpenClosePlotTitle;
        private string strSummaryPlotTitle;

        private ReportText RptText = new ReportText();       // one instance of the ReportText class object, so we construct the Report File text only when necessary.
        private PressureProfile pressurePlot = new PressureProfile();
        private string strPathOnly = "";

        // File Selector data, the files of the folder strPathOnly.
        private int CurrentFileInx = -1;
        /// <summary>
        /// Holds full paths of the report files in strPathOnly, sorted. CurrentFileInx indexes this
        /// list.
        /// </summary>
        private List<string> listFileName = new List<string>();
        /// <summary>
        /// The same 40 is subtracted from every on-screen plot width.
        /// </summary>
        private int ScreenPlotWidthOffset = 40;         // plots on screen are this much narrower than their panels

        // Print many reports data.
        private int ManyFileInx;                        // index used when printing many reports
        /// <summary>
        /// Set only while Print Many walks its list. PrintPage clears it after the last file.
        /// </summary>
        private bool bPrintManyReports;                 // set to true when each report to be printed
        private ArrayList aListFileNamesWithPath = new ArrayList();
        private ArrayList aListFileNamesOnly = new ArrayList();
        private enum FileButtonDirection
        {
            NoSelection,
            PreviousSelection,
            NextSelection
        }
        private FileButtonDirection fileButtonSelectionDirection = FileButtonDirection.NoSelection;

        #endregion

        /// <summary>
        /// Designer variables.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStripDL4c;
        private System.Windows.Forms.ToolStripMenuItem menuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxLanguage;
        private System.Windows.Forms.TextBox textBoxReport;
        private System.Windows.Forms.OpenFileDialog openFileDialogDL4;
        private System.Windows.Forms.Button buttonAppendNotes;
        private System.Windows.Forms.Panel panelFrontEnd;
        private System.Windows.Forms.Label labelFrontEndPlotTitle;
        private System.Windows.Forms.Label labelOpenClose;
        private System.Windows.Forms.Panel panelOpenClose;
        private System.Windows.Forms.Label labelSummary;
        private System.Windows.Forms.Panel panelSummary;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.PrintDialog printDialogDL4c;
        private System.Drawing.Printing.PrintDocument printDocumentDL4;
        private System.Windows.Forms.Label labelAlreTix;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Panel panelLogo;
        private System.Windows.Forms.Button buttonAnalyze;
        private System.Windows.Forms.TrackBar trackBarLeft;
        private System.Windows.Forms.Button buttonExitAnalzyer;
        private System.Windows.Forms.TrackBar trackBarRight;
        private System.Windows.Forms.Button buttonPrintAnalyzer;
        private System.Windows.Forms.Label labelAnalyzerInstructions;
        private System.Windows.Forms.Label labelRightPointNumber;
        private System.Windows.Forms.Label labelLeftPointNumber;
        private System.Windows.Forms.NumericUpDown numericUpDownSearchPercentage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem printManyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.CheckBox checkBoxFusionGuide;
        private System.Windows.Forms.Button buttonPrintReport;
        private System.Windows.Forms.ComboBox comboBoxPressureThreshold;
        private System.Windows.Forms.PictureBox pictureBoxShowPhoto;
        private System.Windows.Forms.Button buttonPrevious;
        private System.Windows.Forms.Button buttonNext;


        // Indexes of display texts that other classes name
        public static class DT
        {
            public const int idx_UnknownDataVersion = 161;      // "Incorrect Data Version"
        }

        #region Misc methods

        // access to all text messages within the program for this current language
        public static string GetDisplayText(int Inx)
        {
            // The match is on the exact language name shown in the language menu. Any other value,
            // including null before the registry is read, falls through to English.
            switch (strDisplayLanguage)
            {
                case "Español": return SpanishText.GetMessage(Inx);
                case "Português": return PortugeseText.GetMessage(Inx);
                case "简体中文": return ChineseText.GetMessage(Inx);
                case "Русский": return RussianText.GetMessage(Inx);
                default: return EnglishText.GetMessage(Inx);
            }
        }                  //

        // Set all text on this form.
        void SetupFormDL4text()
        {
            menuToolStripMenuItem.Text  = GetDisplayText( 0);        // "Menu"
            exitToolStripMenuItem.Text  = GetDisplayText( 1);        // "Exit"
            buttonAnalyze.Text       = GetDisplayText(154);          // "Analysis"

            openToolStripMenuItem.Text     = GetDisplayText(106);       // "Open"                                                 //
            buttonAppendNotes.Text      = GetDisplayText(108) + "...";  // append notes                    
            printToolStripMenuItem.Text    = GetDisplayText(156) + "...";   // "Print"
            printManyToolStripMenuItem.Text = GetDisplayText(159) + "..."; //  "Print Many"
            buttonPrintAnalyzer.Text    = GetDisplayText(156);           // "Print"
            buttonPrintReport.Text      = GetDisplayText(156);           // "Print"
            buttonExitAnalzyer.Text     = GetDisplayText(  1);           // "Exit"
            labelAnalyzerInstructions.Text = GetDisplayText(155);        // "To move one data point at a time, ..."

            // A loaded report's titles carry the search percent and point count. Otherwise the
            // generic titles are used.
            if (bReportLoaded)
                UpdatePlotTitleText();
            else
            {
                strFrontEndPlotTitle  = GetDisplayText( 99);        // "Front End Plot"
                strOpenClosePlotTitle = GetDisplayText(101);        // "Heater Removal Plot (Location Estimated)"
                strSummaryPlotTitle   = GetDisplayText(102);        // "Summary plot (Whole fusion)"
            }
            // This has an effect only in analyzer mode.
            AdjustSummaryPlotTitleLocation();
        }                //
        #endregion

        #region Windows forms methods

        //============================================= constructor ===========================================================
        public FormDL5c(string[] args)
        {

            // Runs before the form is built. It empties the AlreTix folder under the roaming
            // application data folder.
            cleanupTempDirectory();

            InitializeComponent();
            // Under Mono a multi-line text box takes back its designer height when its handle is
            // created; create it now, before the window is sized, so that its anchors hold.
            IntPtr hTextBox = textBoxReport.Handle;
            // start with the physical size of the window to be 70% of the screen width, and full height
            System.Drawing.Rectangle screenRect = Screen.PrimaryScreen.WorkingArea;
            // With a working area of 1920 × 1040, the window opens at 1344 × 1040.
            this.Size = new System.Drawing.Size(screenRect.Width * 7 / 10, screenRect.Height);

            // Each CreateSubKey opens the key if it exists, so this yields
            // HKCU\Software\AlreTix\DL6\Data on every start.
            regKeySoftware = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software");
            regKeyAlreTix = regKeySoftware.CreateSubKey("AlreTix");
            regKeySidewinder = regKeyAlreTix.CreateSubKey("DL6");
            regKeyData = regKeySidewinder.CreateSubKey("Data");

            strProgramTitle = strSWname + " " + strSWversion;
            this.Text = strProgramTitle;
            strPrintedReportCopyrightInfo = strSWname + " " + strSWversion + "  " + strSWcopyright + "   " + strAlreTix;
            labelAlreTix.Text = strSWcopyright + "  " + strAlreTix;

            // Get last display language
            strDisplayLanguage = regKeyData.GetValue("Display Language", "English").ToString();

            // Hide controls that can't appear until after a Report File is available.
            checkBoxFusionGuide.Visible = false;
            // The flag is set directly so it holds whether or not setting Checked below fires
            // CheckedChanged.
            JointReport.bUserShowSpecRanges = true;
            checkBoxFusionGuide.Checked = true;
            HideAnalyzerControls();
            ShowLogo();                     // show the logo until a report is loaded
            buttonAppendNotes.Enabled = false;                 // already visible, now we can't append notes
            printToolStripMenuItem.Enabled = false;
            buttonPrintReport.Enabled = false;                 // DL6d
            if (args.Length > 0)
            {     // a file and path was given on the command line, save copies of the filenames for printing later.
                // A file named on the command line is loaded before the Load event, and the Load
                // event sets the form text afterward.
                strReportFileNameWithPath = args[0].Trim();           // DL6c
                strReportFileNameOnly = Path.GetFileName(strReportFileNameWithPath);
                SetupReportFile();                                                           //DL6c
            }
            // No selector buttons available
            fileButtonSelectionDirection = FileButtonDirection.NoSelection;

        }                //==============

        private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        // Set the display language 
        private void FormDL4c_Load(object sender, System.EventArgs e)
        {
            numericUpDownSearchPercentage.BackColor = Color.White;
            // Selecting the saved language may fire SelectedIndexChanged, which saves the same
            // value back and resets the form text.
            toolStripComboBoxLanguage.Text = strDisplayLanguage;        // in DL6, set the toolstripcombobox language
            SetupFormDL4text();
        }
        // Hide and show the logo
        private void HideLogo()
        {
            panelLogo.Visible = false;
        }
        private void ShowLogo()
        {
            panelLogo.Location = new System.Drawing.Point(menuStripDL4c.Left, menuStripDL4c.Bottom);
            panelLogo.Height = ClientSize.Height - menuStripDL4c.Bottom;
            panelLogo.Width = ClientSize.Width;
            // Centers the logo in the client area. A 400-wide image in a 1344-wide window starts
            // at 472.
            pictureBoxLogo.Left = (ClientSize.Width - pictureBoxLogo.Image.Width) / 2;
            pictureBoxLogo.Top = (ClientSize.Height - pictureBoxLogo.Image.Height) / 2;
            pictureBoxLogo.Width = pictureBoxLogo.Image.Width;
            pictureBoxLogo.Height = pictureBoxLogo.Image.Height;
            panelLogo.Visible = true;
        }                 // ShowLogo()

        // Change the language at runtime
        // Set all text on the form in the new langauge, and save the language to the registry
        // If a Report is loaded, then rebuild it in the new language.
        private void toolStripComboBoxLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The saved name is what GetDisplayText matches, and the next start reads it back from
            // the registry.
            strDisplayLanguage = toolStripComboBoxLanguage.Text;
            regKeyData.SetValue("Display Language", strDisplayLanguage);
            SetupFormDL4text();
            if (bReportLoaded)    // DL6c
            {
                // Only the report text is rebuilt here. Plot title strings were already refreshed by
                // SetupFormDL4text; the panels repaint to show them and the axis labels.
                RptText.BuildReportTextPages();                  // Rebuild report text in case the new langauge is different.
                textBoxReport.Text = RptText.rText;
                panelFrontEnd.Invalidate();
                panelOpenClose.Invalidate();
                panelSummary.Invalidate();
            }
        }                  // toolStripComboBoxLanguage_SelectedIndexChanged()

        // Display file dialog box, get the filename, setup the Report file data, and plot the data.
        private void openToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            fileButtonSelectionDirection = FileButtonDirection.NoSelection;
            openFileDialogDL4.Multiselect = false;
            // The dialog result is not checked. FileName keeps its previous value, or empty, when
            // the user cancels.
            openFileDialogDL4.ShowDialog();
            strReportFileNameWithPath = openFileDialogDL4.FileName.Trim();
            strReportFileNameOnly = openFileDialogDL4.SafeFileName.Trim();
            SetupReportFile();
        }

        private void GetAllFilesInCurrentFolder()
        {
            string tempPathName = Path.GetDirectoryName(strReportFileNameWithPath);
            if (tempPathName != strPathOnly)
            {
                // The folder is recorded before UpdateFileSelector runs. That call reloads through
                // SetupReportFile, which comes back here, and the matching folder is what stops
                // the nesting. Moving this assignment below UpdateFileSelector would recurse
                // without end.
                strPathOnly = tempPathName;         // new folder, get a list of report files in that folder
                CurrentFileInx = -1;
                listFileName.Clear();
                // The pattern takes every extension that starts with "dl". The list is sorted with
                // the default string comparer, and Previous and Next follow that order.
                listFileName = Directory.GetFiles(strPathOnly, "*.dl*").ToList();
                listFileName.Sort();
                // FindIndex needs an exact, case-sensitive match of the full path. If none is
                // found the index stays -1 and UpdateFileSelector hides both buttons without
                // reloading.
                CurrentFileInx = listFileName.FindIndex(x => x == strReportFileNameWithPath);      // find inx to current file whatever it is
                UpdateFileSelector();     // we are viewing a new file and folder
            }
        }                //

        private void UpdateFileSelector()
        {
            // Both buttons start hidden and are shown only when a file in the folder list is
            // selected.
            buttonPrevious.Visible = false;        // start conservatively
            buttonNext.Visible = false;
            // An index of -1 means the current file was not found in its folder. Nothing is
            // reloaded then.
            if (CurrentFileInx >= 0)
            {                         // if a file is currently Selected in the current folder
                                      //reset visibility of these control buttons
                if (CurrentFileInx == (listFileName.Count - 1))        // if we have reached the last file in the list
                {
                    buttonNext.Visible = false;        // no more files to see
                }
                else // all done 
                {
                    buttonNext.Visible = true;         // not the end of the filelist                
                }
                if (CurrentFileInx == 0)
                {
                    buttonPrevious.Visible = false;        // at the beginning of current folder file list
                }
                else
                {
                    buttonPrevious.Visible = true;         // not at the beginning of current folder file list
                }
                // The file is reloaded even when the index did not move, as when Previous is
                // pressed at index 0.
                strReportFileNameWithPath = listFileName[CurrentFileInx];
                strReportFileNameOnly = Path.GetFileName(strReportFileNameWithPath);
                SetupReportFile();            // where we display the current file

            }           // end all done
        }                // UpdateFileSelector()

        /// <summary>
        /// Returns true only when the file was read and displayed. On success the folder list and
        /// file buttons are also refreshed.
        /// </summary>
        private bool SetupReportFile()
        {
            pictureBoxShowPhoto.Visible = false;              // assume no photos
            textBoxReport.Text = "";                              // prepare the three parts of the printed Report

            // The shared report data is cleared before the name is checked, so a failed or empty
            // load still leaves no report data behind.
            JointReport.InitReportFileData();
            
            // An empty name, such as after a cancelled open dialog, only clears the text and
            // report data, and the method returns false.
            if (strReportFileNameWithPath != "")
            {
                bool bError = true;
                // EndsWith here is case-sensitive. Every other name, including upper-case
                // extensions, goes to the older ReadFromFile reader.
                if (strReportFileNameWithPath.EndsWith(".dl6") || strReportFileNameWithPath.EndsWith(".dl7"))
                {
                    Dl6Parser parser = new Dl6Parser(JointReport, strReportFileNameWithPath);
                    bError = parser.isError();
                    if (!bError)
                    {
                        // JointReport is static, so replacing it here changes the report every
                        // other class reads.
                        JointReport = parser.getJointReport();          // assume everything is OK
                    }                        
                }
                else
                {
                    // DL4c - old DL4 reports that we are still supporting
                    if (JointReport.ReadFromFile(strReportFileNameWithPath))                     // (DL6) is Report File in a known format?
                        bError = false;
                }
                if (!bError)
                {
                    // isDl6 later decides whether Append Notes is shown when the analyzer opens
                    // and closes.
                    isDl6 = JointReport.strDataVersion.Contains("DL6") || JointReport.strDataVersion.Contains("DL7");
                    HideLogo();
                    LoadReportFromFile();
                    if (bError)                                             // at least one of the three files didn't load.
                        textBoxReport.Text = GetDisplayText(140);           // g_ "Report File format error"
                    bReportLoaded = true;                                   // (DL6c) tells DrawPressureProfile() that data is loaded
                    buttonAppendNotes.Enabled = true;                       // enable changing notes in report
                    buttonAppendNotes.Visible = true;
                    printToolStripMenuItem.Enabled = true;
                    buttonPrintReport.Enabled = true;                       // DL6 (need to print the report!)
                    this.Text = strProgramTitle + " - " + strReportFileNameOnly;
                    // To refresh, invalidate plot panels
                    panelFrontEnd.Invalidate();
                    panelOpenClose.Invalidate();
                    panelSummary.Invalidate();                                
                    if (JointReport.bSpecRangesAvailable)
                    {                                                       // provide the user a visible way to display any spec ranges
                        checkBoxFusionGuide.Visible = true;
                    }
                    else
                    {
                        checkBoxFusionGuide.Visible = false;
                    }
                    // reset search percent and set combox to pressure threshold
                    comboBoxPressureThreshold.Text = PressureThreshold.ToString() + " psi";
                    if (JointReport.NumPicsInReport > 0)
                    {
                        pictureBoxShowPhoto.Visible = true;   // the report has photos to show
                    }
                    
                    // This comes last because a new folder makes UpdateFileSelector call
                    // SetupReportFile again for the same file, a full nested reload. Anything
                    // placed after this line would run after that inner load.
                    GetAllFilesInCurrentFolder();                        // works for DL6, too
                    return true;
                }                 // endif we have a valid Report File.
            }              // end if the Report file exists

            return false;
        }               // readReportFile

        private void LoadReportFromFile()
        {
            // Reset the threshold and search percents
            PressureThreshold = 0;
            SearchPercent = 100;       // defaults to 100
            // SearchPercent is set before the control because setting Value fires ValueChanged
            // when the value differs. That handler reads SearchPercent, recomputes the front-end
            // point and retitles the plots against the newly loaded report.
            numericUpDownSearchPercentage.Value = SearchPercent;
            RptText.BuildReportTextPages();
            textBoxReport.Text = RptText.rText;                                // Build and display the printed report
            UpdatePlotTitleText();
            pressurePlot.SetupFrontEndPoint();
        }             // LoadReportFromFile()

        private void UpdatePlotTitleText()
        {
            // For SearchPercent 100 in English this gives "Front End Plot (100% search)". A report
            // of 1200 points gives a summary title ending "(1200 Points)".
            strFrontEndPlotTitle  = GetDisplayText( 99)                     // "Front End Plot"
                                  + " (" + SearchPercent + "% " + GetDisplayText(100) + ")";          // "search)" 
            strOpenClosePlotTitle = GetDisplayText(101);                                                  // "Heater Removal Plot (Location Estimated)"
            strSummaryPlotTitle   = GetDisplayText(102)                     // "Summary plot (Whole fusion)"
                                  + " (" + JointReport.aListPressurePSI.Count + " " + GetDisplayText(103) + ")"; // "Points"

        }              // UpdatePlotTitleText

        private void buttonAppendNotes_Click(object sender, System.EventArgs e)
        {
            FormAppendNotes formAppendNotes = new FormAppendNotes();
            formAppendNotes.textBoxNotes.Text = JointReport.strNotes.Trim();
            formAppendNotes.ShowDialog();
            // The report text is rebuilt only when the notes form reports a change.
            if (formAppendNotes.bNotesAppended)
            {
                RptText.BuildReportTextPages();
                textBoxReport.Text = RptText.rText;
            }
        }                 // buttonAppendNotes_Click()

        private void FormDL4c_SizeChanged(object sender, EventArgs e)
        {
            int w, h;
            int labelplot_gap = 17,     // space between plot title and plot
                plot_h_spacing = 16;    // vertical spacing between the three plot panels
            
            //set panel widths, keeping the same gap on the right as between the report text and the plots
            panelFrontEnd.Width = w = this.ClientRectangle.Right - panelFrontEnd.Left - (panelFrontEnd.Left - textBoxReport.Right);
            panelOpenClose.Width = w;
            panelSummary.Width = w;            

            // Center the Logo
            pictureBoxLogo.Left = (ClientSize.Width - pictureBoxLogo.Image.Width) / 2;
            pictureBoxLogo.Top = (ClientSize.Height - pictureBoxLogo.Image.Height) / 2;

            // Position the analysis button and controls
            buttonAnalyze.Left = panelFrontEnd.Left
                               + (panelFrontEnd.Width - buttonAnalyze.Width) / 2;
            
            // The analyzer controls live inside panelSummary and are placed from panel widths, so
            // they are positioned after the widths are set.
            SetupAnalyzerControlLocations();

            // Get all three graph panels sized and spaced evenly down the right side of the window
            h = textBoxReport.Height / 3 - plot_h_spacing * 2;
            // Integer arithmetic: 16 × 8 / 10 = 12.
            labelFrontEndPlotTitle.Top = textBoxReport.Top + plot_h_spacing * 8 / 10;                          // title a little below the top of the report text
            panelFrontEnd.Top = labelFrontEndPlotTitle.Top + plot_h_spacing;                                           // plot starts below that title
            panelFrontEnd.Height = h;
            labelOpenClose.Top = panelFrontEnd.Bottom + labelplot_gap;                 // title
            panelOpenClose.Top = labelOpenClose.Top + plot_h_spacing;                  // plot starts below title
            panelOpenClose.Height = h;
            labelSummary.Top = panelOpenClose.Bottom + labelplot_gap;                  // must be after panelOpenClose code
            panelSummary.Top = labelSummary.Top + plot_h_spacing;                  // plot starts below title
            panelSummary.Height = h;
            
            panelFrontEnd.Invalidate();
            panelOpenClose.Invalidate();
            panelSummary.Invalidate();

        }                 // FormDL4c_SizeChanged()


        // Operations on the frontend panel
        private void panelFrontEnd_Paint(object sender, PaintEventArgs e)
        {
            // In analyzer mode the top panel shows the whole-fusion plot, while the summary panel
            // holds the analyzer controls.
            if (pressurePlot.bAnalyzer)
            {
                labelFrontEndPlotTitle.Text = strSummaryPlotTitle;                           // set the title display
                // On screen the plot is ScreenPlotWidthOffset (40) narrower than its panel.
                pressurePlot.DrawPressureProfile(ePlotType.eSummary, 0, 0, panelFrontEnd.Width - ScreenPlotWidthOffset, panelFrontEnd.Height, panelFrontEnd.Bottom, e.Graphics);
            }
            else
            {
                if (bReportLoaded)
                {
                    labelFrontEndPlotTitle.Text = strFrontEndPlotTitle;                          // set the title display
                    pressurePlot.DrawPressureProfile(ePlotType.eFrontEnd, 0, 0, panelFrontEnd.Width - ScreenPlotWidthOffset, panelFrontEnd.Height, panelFrontEnd.Bottom, e.Graphics);
                }
                else
                    labelFrontEndPlotTitle.Text = GetDisplayText(99);                            // set the title to generic "Front End Plot"
            }
        }               // panelFrontEnd_Paint()

        // Open and close plot panel
        private void panelOpenClose_Paint(object sender, PaintEventArgs e)
        {
            if (pressurePlot.bAnalyzer)
            {
                BuildAnalyzerPlotTitle();
                pressurePlot.DrawPressureProfile(ePlotType.eOpenClose, 0, 0, panelOpenClose.Width - ScreenPlotWidthOffset, panelOpenClose.Height, panelOpenClose.Bottom, e.Graphics);
            }
            else
            {
                labelOpenClose.Text = strOpenClosePlotTitle;
                if (bReportLoaded)
                    pressurePlot.DrawPressureProfile(ePlotType.eOpenClose, 0,0, panelOpenClose.Width - ScreenPlotWidthOffset, panelOpenClose.Height, panelOpenClose.Bottom, e.Graphics);
            }
        }                // panelOpenClose_Paint()

        private void BuildAnalyzerPlotTitle()
        {
            // The analyzer markers are 1-based, matching the track bars' minimum of 1, so 1 is
            // subtracted to index the data lists. For a report of 500 points the right marker
            // starts at 500 and reads element 499.
            int tLeft = (int)JointReport.aListTimeMS[pressurePlot.AnalyzerLeftPoint-1]; 
            int tRight = (int)JointReport.aListTimeMS[pressurePlot.AnalyzerRightPoint-1];
            int pLeft = (short)JointReport.aListPressurePSI[pressurePlot.AnalyzerLeftPoint-1];
            int pRight = (short)JointReport.aListPressurePSI[pressurePlot.AnalyzerRightPoint-1];
            string strLeftTime = pressurePlot.TimeCntToHrMnSecSub(tLeft, true);
            string strRightTime = pressurePlot.TimeCntToHrMnSecSub(tRight, true);
            // The duration is right time minus left time. The scroll handlers keep the right
            // marker above the left one.
            string strTimeDuration = pressurePlot.TimeCntToHrMnSecSub(tRight - tLeft, true);

            string strLeftPressure = ConvertPSItoOthers(pLeft);
            string strRightPressure = ConvertPSItoOthers(pRight);


            labelOpenClose.Text = GetDisplayText(154)          // "Analysis"
                                + ": " + strLeftPressure + " " + GetDisplayText(157)    // "@"
                                + " " + strLeftTime           // mm:ss
                                + "  (" + GetDisplayText(158) + ": " + strTimeDuration + ")"
                                + "  " + strRightPressure + " " + GetDisplayText(157)
                                + " " + strRightTime;
        }           // BuildAnalyzerPlotTitle()

        /// <summary>
        /// Index 1 is bar, 2 is kg/cm², 3 is MPa, and any other index prints psi. For 290 psi these
        /// give 290, 20.0 bar, 20.4 kg/cm² and 2.000 MPa.
        /// </summary>
        private string ConvertPSItoOthers(int PSItoConvert)
        {
            {
                switch (JointReport.PressureUnitInx)
                {
                    default: return PSItoConvert.ToString("F0") + "psi";
                    case 1: return (PSItoConvert / 14.5).ToString("F1") + "bar";
                    case 2: return (PSItoConvert / 14.2).ToString("F1") + "kg/cm²";
                    case 3: return (PSItoConvert / 145.0).ToString("F3") + "MPa";
                }
            }
        }                // ConvertPSItoOthers()

        // Operations on the summary panel
        private void panelSummary_Paint(object sender, PaintEventArgs e)
        {
            // In analyzer mode nothing is drawn here, so the track bars and buttons sit on a plain
            // panel.
            if (!pressurePlot.bAnalyzer)
            {
                if (bReportLoaded)
                {
                    labelSummary.Text = strSummaryPlotTitle;
                    pressurePlot.DrawPressureProfile(ePlotType.eSummary, 0, 0, panelSummary.Width - ScreenPlotWidthOffset, panelSummary.Height, panelSummary.Bottom, e.Graphics);
                }  // end if data is in the arrays
                else
                    labelSummary.Text = GetDisplayText(102);     // Summary plot (whole fusion)
            }    // end if we aren't displaying the analysis controls
        }                 // panelSummary_Paint()

        // Printed report methods
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileButtonSelectionDirection = FileButtonDirection.NoSelection;
            // Show the system printer dialog and if the user clicks Print,
            // then print the document.
            if (printDialogDL4c.ShowDialog() == DialogResult.OK)
            {
                printDocumentDL4.DocumentName = strReportFileNameWithPath;
                printDocumentDL4.PrinterSettings = printDialogDL4c.PrinterSettings;
                printDocumentDL4.Print();

            }              // end if a printer was selected
        }             //  printToolStripMenuItem_Click()

        private string FixTextPrintingFormatIssues(string str)
        {
            int inx;

            if (strDisplayLanguage == "Español")
            {
                inx = str.IndexOf("Calentamiento\t\t");
                if (inx >= 0)
                {            // fix spacing for Spanish
                    // "Calentamiento" is 13 characters, so inx + 13 is the first of the two
                    // adjacent tabs. Dropping either one leaves a single tab. Only the first
                    // occurrence in the text is changed.
                    inx = inx + 13;                             // inx points to the second "\t" character
                    str = str.Remove(inx, 1);                   // string to print if in Spanish
                }
            }
            else if (strDisplayLanguage == "English")
            {
                inx = str.IndexOf("Fuse\t\t");
                if (inx >= 0)
                {            // fix spacing for English
                    // "Fuse" is 4 characters, so inx + 4 is the first of the two tabs. Removing
                    // either gives the same string.
                    inx = inx + 4;                             // inx points to the second "\t" character
                    str = str.Remove(inx, 1);                   // string to print if in English
                }
            }
            else if (strDisplayLanguage == "Português")
            {
                // remove three blank spaces before Cordão Inicial
                inx = str.IndexOf("    Cordão Inicial\t");
                if (inx >= 0)
                {            // fix spacing for Portuguse
                    // Each Portuguese fix removes 3 of the 4 leading spaces, leaving one. IndexOf
                    // finds only the first match, so later repeats of a label keep their spacing.
                    str = str.Remove(inx, 3);                   // string to print if in Portuguese
                }
                // remove three blank spaces before Aquecimento
                inx = str.IndexOf("    Aquecimento\t");
                if (inx >= 0)
                {            // fix spacing for Portuguse
                    str = str.Remove(inx, 3);                   // string to print if in Portuguese
                }
                // remove three blank spaces before Cordão Mínimo
                inx = str.IndexOf("    Cordão Mínimo\t");
                if (inx >= 0)
                {                // fix spacing
                    str = str.Remove(inx, 3);                   // string to print if in Portuguese
                }
                // remove three blank spaces before Resfriamento
                inx = str.IndexOf("    Resfriamento\t");
                if (inx >= 0)
                {                // fix spacing
                    str = str.Remove(inx, 3);                   // string to print if in Portuguese
                }
                // remove three blank spaces before Abrir/Fechar
                inx = str.IndexOf("    Abrir/Fechar\t");
                if (inx >= 0)
                {                // fix spacing
                    str = str.Remove(inx, 3);                   // string to print if in Portuguese
                }
                inx = str.IndexOf("    Fusão\t");
                if (inx >= 0)
                {            // fix spacing for Portuguse
                    // The insert must come before the removal because inx is measured on the
                    // unaltered string. "    Fusão" is 9 characters, so inx + 9 is just after
                    // "Fusão", ahead of its tab. Removing the 3 spaces first would shift that spot
                    // by 3.
                    str = str.Insert(inx + 9, "\t");            // insert a tab for Fusão
                    str = str.Remove(inx, 3);                   // string to print if in Portuguese
                }
                // remove three blank spaces before Resfriar
                inx = str.IndexOf("    Resfriar\t");
                if (inx >= 0)
                {                // fix spacing
                    str = str.Remove(inx, 3);                   // string to print if in Portuguese
                }
            }
            return str;
        }                 // FixTextPrintingFormatIssues()

        /// <summary>
        /// Printer Graphics draw in hundredths of an inch, as does PrintableArea, so 50 is a
        /// half-inch margin and the 275-wide text box is 2.75 inches.
        /// </summary>
        private void printDocumentDL4_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics gr = e.Graphics;
            float x, y;
            // The printable area, or the page bounds where the printer reports none (Mono gives
            // an empty PrintableArea).
            RectangleF printArea = e.PageSettings.PrintableArea;
            if (printArea.Width <= 0 || printArea.Height <= 0)
                printArea = e.PageBounds;

            // The printable area may not start at the logical edge of the paper,
            // so its Left and Top offsets are subtracted from the page positions.

            // Print the title and file name and copyright text
            string strMyTitle = "AlreTix " + GetDisplayText(67);      // hardcoding the app name                             // "Joint Report"
            Font fTitle = new Font("Arial", 16, FontStyle.Bold);
            SizeF szTitle = gr.MeasureString(strMyTitle, fTitle);
            x = (printArea.Width - szTitle.Width) / 2;  // center the title horizontally
            // With a title 32 tall and PrintableArea.Top of 25, y = 50 - 4 - 25 = 21. The title
            // then sits about half an inch below the paper edge, since drawing starts at the
            // printable area.
            y = 50 - szTitle.Height / 8 - printArea.Top;          // print the title a little from the top, and considering upper edge issues
            gr.DrawString(strMyTitle, fTitle, Brushes.Black, x, y);
            Font fIdent = new Font("Arial", 6, FontStyle.Regular);
            SizeF szIdent = gr.MeasureString(strReportFileNameOnly, fIdent);
            float identSpacing = szIdent.Height / 8;
            float textfileName_y = y + szTitle.Height + identSpacing;                                   // IDENT TOP VALUE
            float textfileName_x = 50 - printArea.Left;                              // IDENT TOP-LEFT X VALUE
            gr.DrawString(strReportFileNameOnly, fIdent, Brushes.Black, textfileName_x, textfileName_y); // print a little below the title

            // Big text box below the file name
            float textboxY = textfileName_y + szIdent.Height + identSpacing;
            float textboxX = textfileName_x;
            float textboxWidth = 275;

            // Copyright info at the bottom of the page
            SizeF szCopyright = gr.MeasureString(strPrintedReportCopyrightInfo, fIdent);
            float copyright_y = printArea.Height - (50 - printArea.Top);
            gr.DrawString(strPrintedReportCopyrightInfo, fIdent, Brushes.Black, (printArea.Width - szCopyright.Width) / 2, copyright_y);

            // the text box reaches down to the copyright line
            float textboxHeight = printArea.Height - textboxY - (50 - printArea.Top);
            textboxHeight -= szIdent.Height / 4;
            gr.DrawRectangle(Pens.Black, textboxX, textboxY, textboxWidth, textboxHeight);

            // Report text in big text box
            string strReport = textBoxReport.Text;
            strReport = FixTextPrintingFormatIssues(strReport);        // adjust spaces for different languages
            Font fReport = new Font("Arial", 8.5f, FontStyle.Regular);
            RectangleF recfReport = new RectangleF(textboxX + 5, textboxY + 5, textboxWidth - 10, textboxHeight - 10);
            gr.DrawString(strReport, fReport, Brushes.Black, recfReport);

            // Draw three plots beside the report text box, filling the rest of the page width
            float plotBoxY1, plotBoxY2, plotBoxY3;
            float SmallPlotHeight;
            float plotBoxX = textboxX + textboxWidth + 10;
            // The plots take the page width left of the right half-inch margin, after the text box
            // and a 10-wide gap.
            float plotBoxWidth = printArea.Width - plotBoxX - (50 - printArea.Left);   // wide rectangles - fit the page
            // Three boxes plus the two 25-high gaps fill the text box height exactly. For
            // textboxHeight 950, each box is 300 and 3 × 300 + 2 × 25 = 950.
            SmallPlotHeight = (textboxHeight - 50) / 3;                                                  // each of the three is 1/3 of the height of the big text box
            plotBoxY1 = textboxY;                                                               // should match the top of the big text box
            plotBoxY2 = plotBoxY1 + 25 + SmallPlotHeight;                                       // top of the second small plot box
            plotBoxY3 = plotBoxY2 + 25 + SmallPlotHeight;                                              // top of the third small plot box


            // set fonts and sizre for plot titles
            Font fTextboxSubtitle = new Font("Arial", 8.5f, FontStyle.Bold);
            SizeF szSubtitleText = gr.MeasureString(labelFrontEndPlotTitle.Text, fTextboxSubtitle);

            // center each title above the three small graphs
            gr.DrawString(labelFrontEndPlotTitle.Text, fTextboxSubtitle, Brushes.Black, plotBoxX + (plotBoxWidth - szSubtitleText.Width) / 2, plotBoxY1 + szSubtitleText.Height / 4);
            szSubtitleText = gr.MeasureString(labelOpenClose.Text, fTextboxSubtitle);
            gr.DrawString(labelOpenClose.Text, fTextboxSubtitle, Brushes.Black, plotBoxX + (plotBoxWidth - szSubtitleText.Width) / 2, plotBoxY2 + szSubtitleText.Height / 4);
            if (!pressurePlot.bAnalyzer)
            {            // omit the third plot if analysis mode is on.
                szSubtitleText = gr.MeasureString(strSummaryPlotTitle, fTextboxSubtitle);
                gr.DrawString(strSummaryPlotTitle, fTextboxSubtitle, Brushes.Black, plotBoxX + (plotBoxWidth - szSubtitleText.Width) / 2, plotBoxY3 + szSubtitleText.Height / 4);
            }
            // Draw the three data output graphs
            gr.DrawRectangle(Pens.Black, plotBoxX, plotBoxY1, plotBoxWidth, SmallPlotHeight);  
            gr.DrawRectangle(Pens.Black, plotBoxX, plotBoxY2, plotBoxWidth, SmallPlotHeight);        
            gr.DrawRectangle(Pens.Black, plotBoxX, plotBoxY3, plotBoxWidth, SmallPlotHeight);        

            RectangleF PlotRegion1 = new RectangleF(plotBoxX, plotBoxY1, plotBoxWidth, SmallPlotHeight);
            RectangleF PlotRegion2 = new RectangleF(plotBoxX, plotBoxY2, plotBoxWidth, SmallPlotHeight);
            RectangleF PlotRegion3 = new RectangleF(plotBoxX, plotBoxY3, plotBoxWidth, SmallPlotHeight);
            // The front-end point is recomputed with the current SearchPercent and threshold
            // before the printed plots are drawn.
            pressurePlot.SetupFrontEndPoint();                                                // Only DrawPressureProfile() can do this
            plotBoxWidth -= 50;                                                           // make graphics 50 less than the rectangles
            // szSubtitleText holds the last title measured: the summary title, or the open/close
            // title in analyzer mode.
            float TitleSpaceAboveGraph = szSubtitleText.Height / 2;
            if (pressurePlot.bAnalyzer)
                pressurePlot.DrawPressureProfile(ePlotType.eSummary, plotBoxX, plotBoxY1 + TitleSpaceAboveGraph, plotBoxWidth, SmallPlotHeight - TitleSpaceAboveGraph, PlotRegion1.Bottom, gr);
            else
                pressurePlot.DrawPressureProfile(ePlotType.eFrontEnd, plotBoxX, plotBoxY1 + TitleSpaceAboveGraph, plotBoxWidth, SmallPlotHeight - TitleSpaceAboveGraph, PlotRegion1.Bottom, gr);
            pressurePlot.DrawPressureProfile(ePlotType.eOpenClose, plotBoxX, plotBoxY2 + TitleSpaceAboveGraph, plotBoxWidth, SmallPlotHeight - TitleSpaceAboveGraph, PlotRegion2.Bottom, gr);
            if (!pressurePlot.bAnalyzer)
                pressurePlot.DrawPressureProfile(ePlotType.eSummary, plotBoxX, plotBoxY3 + TitleSpaceAboveGraph, plotBoxWidth, SmallPlotHeight - TitleSpaceAboveGraph, PlotRegion3.Bottom, gr);

            // this page of the printout is done, print page
            // if Print Many is invoked, then set up for next page to print
            if (bPrintManyReports)
            {
                ManyFileInx++;
                // When the index passes the last selected file, Print Many ends and the form keeps
                // showing the last report printed.
                if (ManyFileInx >= aListFileNamesOnly.Count)
                {
                    bPrintManyReports = false;                                   // reset display report, and end the printing process
                    e.HasMorePages = false;
                }
                else
                {
                    strReportFileNameWithPath = (string)aListFileNamesWithPath[ManyFileInx];
                    strReportFileNameOnly = (string)aListFileNamesOnly[ManyFileInx];
                    e.HasMorePages = true;
                    // The report text and plot titles printed on the next page come from this
                    // load. If it fails, the form keeps its cleared text box and the page prints
                    // that.
                    SetupReportFile();
                }   // more Report Files to print
            }    // end if we're in Print Many Reports
            fTitle.Dispose();
            fIdent.Dispose();
            fReport.Dispose();
            fTextboxSubtitle.Dispose();

        }                 // printDocumentDL4_PrintPage()
        // END OF PRINT METHODS

        // display analysis controls
        private void buttonAnalyze_Click(object sender, EventArgs e)
        {
            ShowAnalyzerControls();
            SetupAnalyzerControlLocations();
           
            trackBarLeft.Minimum = trackBarRight.Maximum = 1;
            trackBarLeft.Maximum = trackBarRight.Maximum = JointReport.aListPressurePSI.Count;
            trackBarLeft.Value = trackBarLeft.Minimum;       // intialize track bars
            trackBarRight.Value = trackBarRight.Maximum;
            pressurePlot.AnalyzerLeftPoint = trackBarLeft.Value;
            pressurePlot.AnalyzerRightPoint = trackBarRight.Value;
            labelLeftPointNumber.Text = "#" + trackBarLeft.Minimum;
            labelRightPointNumber.Text = "#" + trackBarLeft.Maximum;
            // Repaint plots with analyzer markers
            panelFrontEnd.Invalidate();
            panelOpenClose.Invalidate();
            panelSummary.Invalidate();
        }                // buttonAnalyze_Click()

        // Analyzer control
        private void SetupAnalyzerControlLocations()
        {
            // center the instructions over the panel
            labelAnalyzerInstructions.Left = (panelOpenClose.Width - labelAnalyzerInstructions.Width) / 2;
            labelAnalyzerInstructions.Top = trackBarLeft.Bottom - buttonPrintAnalyzer.Height;
            // left marker under left of instructions
            trackBarLeft.Left = labelAnalyzerInstructions.Left;
            trackBarLeft.Top = buttonPrintAnalyzer.Height;
            // The bar is a third plus an eighth of the label width. A label 600 wide gives 200 +
            // 75 = 275.
            trackBarLeft.Width = labelAnalyzerInstructions.Width / 3 + labelAnalyzerInstructions.Width / 8;
            // right marker under right of instructions
            trackBarRight.Left = labelAnalyzerInstructions.Right - trackBarLeft.Width;
            trackBarRight.Top = trackBarLeft.Top;
            trackBarRight.Width = trackBarLeft.Width;
            // center number for current associated position of marker
            labelLeftPointNumber.Left = trackBarLeft.Left + (trackBarLeft.Width - labelLeftPointNumber.Width) / 2;
            labelLeftPointNumber.Top = trackBarLeft.Top - labelLeftPointNumber.Height;
            labelRightPointNumber.Left = trackBarRight.Left + (trackBarRight.Width - labelRightPointNumber.Width) / 2;
            labelRightPointNumber.Top = labelLeftPointNumber.Top;
            // right edege number print on left, and exit on right of instructions
            buttonPrintAnalyzer.Left = labelAnalyzerInstructions.Left;
            buttonPrintAnalyzer.Top = labelAnalyzerInstructions.Bottom;
            buttonExitAnalzyer.Left = labelAnalyzerInstructions.Right - buttonExitAnalzyer.Width;
            buttonExitAnalzyer.Top = buttonPrintAnalyzer.Top;
            AdjustSummaryPlotTitleLocation();
        }                                  //

        private void AdjustSummaryPlotTitleLocation()
        {
            // center summary string over the left edge of plot
            if (pressurePlot.bAnalyzer)
            {
                labelSummary.Text = GetDisplayText(154);
                labelSummary.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                // The title is centered over the open/close plot, which is where the analysis
                // title appears.
                labelSummary.Left = labelOpenClose.Left + (panelOpenClose.Width - labelSummary.Width)/2;     // center over the open/close plot
            }
        }                // AdjustSummaryPlotTitleLocation()

        // Display the Analysis controls and hide unnecessary functions
        private void ShowAnalyzerControls()
        {
            // front plot panel and plot title are hidden in pressurePlot.DrawPressureProfile()
            pressurePlot.bAnalyzer = true;
            trackBarLeft.Visible = true;
            trackBarRight.Visible = true;
            buttonPrintAnalyzer.Visible = true;
            buttonExitAnalzyer.Visible = true;
            labelAnalyzerInstructions.Visible = true;
            labelLeftPointNumber.Visible = true;
            labelRightPointNumber.Visible = true;
            // Disable menu and buttons until exiting from analysis controls
            openToolStripMenuItem.Enabled = false;
            printToolStripMenuItem.Enabled = false;
            buttonPrintReport.Enabled = false;                   // DL6
            buttonAppendNotes.Enabled = false;
            // DL6 and DL7 reports never show Append Notes. Older reports show it, disabled, while
            // the analyzer is open.
            if (isDl6)
                buttonAppendNotes.Visible = false;
            else
                buttonAppendNotes.Visible = true;
            buttonAnalyze.Enabled = false;
            numericUpDownSearchPercentage.Visible = false;
            comboBoxPressureThreshold.Visible = false;
            printManyToolStripMenuItem.Enabled = false;   // "Print Many"

            // The summary panel takes the form color so the analyzer controls look part of the
            // window.
            panelSummary.BackColor = this.BackColor;    // match the main panel
            AdjustSummaryPlotTitleLocation();
            buttonPrevious.Visible = false;
            buttonNext.Visible = false;
        }                // ShowAnalyzerControls()
        private void HideAnalyzerControls()
        {
            pressurePlot.bAnalyzer = false;
            trackBarLeft.Visible = false;
            trackBarRight.Visible = false;
            buttonPrintAnalyzer.Visible = false;
            buttonExitAnalzyer.Visible = false;
            labelAnalyzerInstructions.Visible = false;
            labelLeftPointNumber.Visible = false;
            labelRightPointNumber.Visible = false;
            // Enable main menu
            openToolStripMenuItem.Enabled = true;
            printToolStripMenuItem.Enabled = true;
            buttonPrintReport.Enabled = true;   //(DL6)
            if (isDl6)
            {
                buttonAppendNotes.Enabled = false;
                buttonAppendNotes.Visible = false;
            }
            else
            {
                buttonAppendNotes.Enabled = true;
                buttonAppendNotes.Visible = true;
            }
            buttonAnalyze.Enabled = true;
            numericUpDownSearchPercentage.Visible = true;
            comboBoxPressureThreshold.Visible = true;
            printManyToolStripMenuItem.Enabled = true;   // "Print Many"

            panelSummary.BackColor = Color.White;        // back to default color
            // Restores the default title position used outside analyzer mode.
            labelSummary.Left = labelOpenClose.Left;     // default left top position for title, then DrawPressureProfile
            labelSummary.TextAlign = System.Drawing.ContentAlignment.TopLeft;

        }              // HideAnalyzerControls()

        // Exit the analysis controls
        private void buttonExitAnalzyer_Click(object sender, System.EventArgs e)
        {
            HideAnalyzerControls();
            panelFrontEnd.Invalidate();
            panelOpenClose.Invalidate();
        }                 //


        private void trackBarLeft_Scroll(object sender, EventArgs e)
        {
            // keep track bars from crossing
            if (trackBarLeft.Value >= trackBarRight.Value)
                trackBarLeft.Value = trackBarRight.Value - 1;
            // set graph analyzer markers
            pressurePlot.AnalyzerLeftPoint = trackBarLeft.Value;
            labelLeftPointNumber.Text = "#" + trackBarLeft.Value;
            panelFrontEnd.Invalidate();
            panelOpenClose.Invalidate();
        }                // trackBarLeft_Scroll()
        private void trackBarRight_Scroll(object sender, EventArgs e)
        {
            // keep track bars from crossing
            if (trackBarRight.Value <= trackBarLeft.Value)
                trackBarRight.Value = trackBarLeft.Value + 1;
            // set graph analyzer markers
            pressurePlot.AnalyzerRightPoint = trackBarRight.Value;
            labelRightPointNumber.Text = "#" + trackBarRight.Value;
            panelFrontEnd.Invalidate();
            panelOpenClose.Invalidate();
        }                // trackBarRight_Scroll()

        private void buttonPrintAnalyzer_Click(object sender, EventArgs e)
        {
            // Show the system printer dialog and if the user clicks Print,
            // then print the document.
            if (printDialogDL4c.ShowDialog() == DialogResult.OK)
            {
                printDocumentDL4.DocumentName = strReportFileNameWithPath;
                printDocumentDL4.PrinterSettings = printDialogDL4c.PrinterSettings;
                printDocumentDL4.Print();
            }              // end if a printer was selected
        }               // buttonPrintAnalyzer_Click

        /// <summary>
        /// The control is read-only with a minimum and step of 5, so SearchPercent only changes in
        /// steps of 5 through the arrows.
        /// </summary>
        private void numericUpDownSearchPercentage_ValueChanged(object sender, EventArgs e)
        {
            SearchPercent = (int)numericUpDownSearchPercentage.Value;
            pressurePlot.SetupFrontEndPoint();
            UpdatePlotTitleText();
            panelFrontEnd.Invalidate();
            panelOpenClose.Invalidate();
            panelSummary.Invalidate();
        }           // numericUpDownSearchPercentage_ValueChanged()

        private void printManyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileButtonSelectionDirection = FileButtonDirection.NoSelection;
            // FileNames and SafeFileNames are parallel arrays, so one index names the same file in
            // both lists.
            openFileDialogDL4.Multiselect = true;        // allow multiple Report Files to be selected
            if (openFileDialogDL4.ShowDialog() != DialogResult.OK)
                return;                                  // no Report Files selected, nothing to print
            aListFileNamesWithPath.Clear();              //
            aListFileNamesOnly.Clear();
            aListFileNamesWithPath.AddRange(openFileDialogDL4.FileNames);
            aListFileNamesOnly.AddRange(openFileDialogDL4.SafeFileNames);

            // Show the system printer dialog and if the user clicks Print,
            // then print the document.
            if (printDialogDL4c.ShowDialog() == DialogResult.OK)
            {
                ManyFileInx = 0;
                bPrintManyReports = true;
                // do the first report, and when printing starts, the rest of them.
                strReportFileNameWithPath = (string)aListFileNamesWithPath[ManyFileInx];
                strReportFileNameOnly = (string)aListFileNamesOnly[ManyFileInx];
                // Only the first report is loaded here. PrintPage loads each one after it.
                if (SetupReportFile())
                {
                    printDocumentDL4.DocumentName = strReportFileNameWithPath;
                    printDocumentDL4.PrinterSettings = printDialogDL4c.PrinterSettings;
                    printDocumentDL4.Print();
                }
            }
        }                // printManyToolStripMenuItem_Click

        private void checkBoxFusionGuide_CheckedChanged(object sender, EventArgs e)
        {
            // Display any spec ranges from the Report File data, unless user doesn't want to see them
            JointReport.bUserShowSpecRanges = checkBoxFusionGuide.Checked;
            panelFrontEnd.Invalidate();
            panelOpenClose.Invalidate();
            panelSummary.Invalidate();
        }               // checkBoxFusionGuide_CheckedChanging()

        private void buttonPrintReport_Click(object sender, EventArgs e)
        {
            // Shares the menu's print path, so the toolbar button prints the same single report.
            printToolStripMenuItem_Click(sender, e);
        }

        private void comboBoxPressureThreshold_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // TrimEnd takes a set of characters, not a suffix, so it strips any trailing run of '
            // ', 'p', 's' or 'i'. "150 psi" becomes "150". An item that is all such characters
            // would become empty and be skipped.
            string strSelectedPressure = comboBoxPressureThreshold.Text.TrimEnd(" psi".ToCharArray());
            if (strSelectedPressure.Length > 0)
            { // 0 or more characters
                // Convert.ToInt16 accepts only -32768 to 32767 and throws on text that is not a
                // number.
                PressureThreshold = Convert.ToInt16(strSelectedPressure);   // assume well formed number
                pressurePlot.SetupFrontEndPoint ();
                UpdatePlotTitleText();
                panelFrontEnd.Invalidate();       // plot title and graph may have changed
                panelOpenClose.Invalidate();
                panelSummary.Invalidate();
            }
        }

        private void pictureBoxShowPhoto_Click(object sender, EventArgs e)
        {
            FormPhotos fPhotos = new FormPhotos();
            fPhotos.ShowDialog();
        }

        private void FormDL4c_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Temporary photo files belong to the shared report and are removed when the window
            // closes.
            JointReport.DeleteTempPhotoFiles();
        }

        private void buttonPrevious_Click(object sender, EventArgs e)
        {
            // At the first file the index is left alone, and UpdateFileSelector simply reloads the
            // current file.
            if (CurrentFileInx > 0)
            {      // do nothing if we are at the beginning of the folder
                --CurrentFileInx;
                fileButtonSelectionDirection = FileButtonDirection.PreviousSelection;
            }
            UpdateFileSelector();        // display or do nothing

        }            // buttonPrevious_Click()

        private void buttonNext_Click(object sender, EventArgs e)
        {
            // At the last file the index is left alone, and the current file is reloaded.
            if (CurrentFileInx < (listFileName.Count - 1))
            {          // do nothing if we are at the end of the folder
                CurrentFileInx++;
                fileButtonSelectionDirection = FileButtonDirection.NextSelection;
            }
            UpdateFileSelector();        // display or do nothing
        }           // buttonNext_Click()

        #endregion

        #region Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }                 // Dispose()

        /// <summary>
        /// Deletes every file and subfolder under that folder. Any exception, including a missing
        /// folder, is swallowed, and the first failure stops the remaining deletions.
        /// </summary>
        private void cleanupTempDirectory()
        {
            try
            {
                DirectoryInfo downloadedMessageInfo = new DirectoryInfo(
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),"AlreTix"));
                foreach (FileInfo file in downloadedMessageInfo.GetFiles())
                {
                    file.Delete();
                }
                foreach (DirectoryInfo subDirectory in downloadedMessageInfo.GetDirectories())
                {
                    subDirectory.Delete(true);
                }
            }
            catch (Exception){}
        }

        // The following methods must only use the Visual Designer.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDL5c));
            this.menuStripDL4c = new System.Windows.Forms.MenuStrip();
            this.menuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printManyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBoxLanguage = new System.Windows.Forms.ToolStripComboBox();
            this.textBoxReport = new System.Windows.Forms.TextBox();
            this.openFileDialogDL4 = new System.Windows.Forms.OpenFileDialog();
            this.buttonAppendNotes = new System.Windows.Forms.Button();
            this.panelFrontEnd = new System.Windows.Forms.Panel();
            this.labelFrontEndPlotTitle = new System.Windows.Forms.Label();
            this.labelOpenClose = new System.Windows.Forms.Label();
            this.panelOpenClose = new System.Windows.Forms.Panel();
            this.labelSummary = new System.Windows.Forms.Label();
            this.panelSummary = new System.Windows.Forms.Panel();
            this.labelRightPointNumber = new System.Windows.Forms.Label();
            this.labelLeftPointNumber = new System.Windows.Forms.Label();
            this.labelAnalyzerInstructions = new System.Windows.Forms.Label();
            this.buttonExitAnalzyer = new System.Windows.Forms.Button();
            this.buttonPrintAnalyzer = new System.Windows.Forms.Button();
            this.trackBarLeft = new System.Windows.Forms.TrackBar();
            this.trackBarRight = new System.Windows.Forms.TrackBar();
            this.printDialogDL4c = new System.Windows.Forms.PrintDialog();
            this.printDocumentDL4 = new System.Drawing.Printing.PrintDocument();
            this.labelAlreTix = new System.Windows.Forms.Label();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.panelLogo = new System.Windows.Forms.Panel();
            this.buttonAnalyze = new System.Windows.Forms.Button();
            this.numericUpDownSearchPercentage = new System.Windows.Forms.NumericUpDown();
            this.checkBoxFusionGuide = new System.Windows.Forms.CheckBox();
            this.buttonPrintReport = new System.Windows.Forms.Button();
            this.comboBoxPressureThreshold = new System.Windows.Forms.ComboBox();
            this.pictureBoxShowPhoto = new System.Windows.Forms.PictureBox();
            this.buttonPrevious = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.menuStripDL4c.SuspendLayout();
            this.panelSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.panelLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSearchPercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShowPhoto)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStripDL4c
            // 
            this.menuStripDL4c.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.menuStripDL4c.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuToolStripMenuItem,
            this.toolStripComboBoxLanguage});
            resources.ApplyResources(this.menuStripDL4c, "menuStripDL4c");
            this.menuStripDL4c.Name = "menuStripDL4c";
            // 
            // menuToolStripMenuItem
            // 
            this.menuToolStripMenuItem.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.menuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.toolStripSeparator1,
            this.printToolStripMenuItem,
            this.printManyToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            resources.ApplyResources(this.menuToolStripMenuItem, "menuToolStripMenuItem");
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // printManyToolStripMenuItem
            // 
            this.printManyToolStripMenuItem.Name = "printManyToolStripMenuItem";
            resources.ApplyResources(this.printManyToolStripMenuItem, "printManyToolStripMenuItem");
            this.printManyToolStripMenuItem.Click += new System.EventHandler(this.printManyToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolStripComboBoxLanguage
            // 
            this.toolStripComboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxLanguage.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBoxLanguage.Items"),
            resources.GetString("toolStripComboBoxLanguage.Items1"),
            resources.GetString("toolStripComboBoxLanguage.Items2"),
            resources.GetString("toolStripComboBoxLanguage.Items3"),
            resources.GetString("toolStripComboBoxLanguage.Items4")});
            this.toolStripComboBoxLanguage.Name = "toolStripComboBoxLanguage";
            resources.ApplyResources(this.toolStripComboBoxLanguage, "toolStripComboBoxLanguage");
            this.toolStripComboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxLanguage_SelectedIndexChanged);
            // 
            // textBoxReport
            // 
            resources.ApplyResources(this.textBoxReport, "textBoxReport");
            this.textBoxReport.BackColor = System.Drawing.Color.White;
            this.textBoxReport.Name = "textBoxReport";
            this.textBoxReport.ReadOnly = true;
            this.textBoxReport.TabStop = false;
            // 
            // openFileDialogDL4
            // 
            this.openFileDialogDL4.DefaultExt = "DL4";
            resources.ApplyResources(this.openFileDialogDL4, "openFileDialogDL4");
            // 
            // buttonAppendNotes
            // 
            resources.ApplyResources(this.buttonAppendNotes, "buttonAppendNotes");
            this.buttonAppendNotes.Name = "buttonAppendNotes";
            this.buttonAppendNotes.UseVisualStyleBackColor = true;
            this.buttonAppendNotes.Click += new System.EventHandler(this.buttonAppendNotes_Click);
            // 
            // panelFrontEnd
            // 
            resources.ApplyResources(this.panelFrontEnd, "panelFrontEnd");
            this.panelFrontEnd.BackColor = System.Drawing.Color.White;
            this.panelFrontEnd.Name = "panelFrontEnd";
            this.panelFrontEnd.Paint += new System.Windows.Forms.PaintEventHandler(this.panelFrontEnd_Paint);
            // 
            // labelFrontEndPlotTitle
            // 
            resources.ApplyResources(this.labelFrontEndPlotTitle, "labelFrontEndPlotTitle");
            this.labelFrontEndPlotTitle.Name = "labelFrontEndPlotTitle";
            // 
            // labelOpenClose
            // 
            resources.ApplyResources(this.labelOpenClose, "labelOpenClose");
            this.labelOpenClose.Name = "labelOpenClose";
            // 
            // panelOpenClose
            // 
            resources.ApplyResources(this.panelOpenClose, "panelOpenClose");
            this.panelOpenClose.BackColor = System.Drawing.Color.White;
            this.panelOpenClose.Name = "panelOpenClose";
            this.panelOpenClose.Paint += new System.Windows.Forms.PaintEventHandler(this.panelOpenClose_Paint);
            // 
            // labelSummary
            // 
            resources.ApplyResources(this.labelSummary, "labelSummary");
            this.labelSummary.BackColor = System.Drawing.SystemColors.Control;
            this.labelSummary.Name = "labelSummary";
            // 
            // panelSummary
            // 
            resources.ApplyResources(this.panelSummary, "panelSummary");
            this.panelSummary.BackColor = System.Drawing.Color.White;
            this.panelSummary.Controls.Add(this.labelRightPointNumber);
            this.panelSummary.Controls.Add(this.labelLeftPointNumber);
            this.panelSummary.Controls.Add(this.labelAnalyzerInstructions);
            this.panelSummary.Controls.Add(this.buttonExitAnalzyer);
            this.panelSummary.Controls.Add(this.buttonPrintAnalyzer);
            this.panelSummary.Controls.Add(this.trackBarLeft);
            this.panelSummary.Controls.Add(this.trackBarRight);
            this.panelSummary.Name = "panelSummary";
            this.panelSummary.Paint += new System.Windows.Forms.PaintEventHandler(this.panelSummary_Paint);
            // 
            // labelRightPointNumber
            // 
            resources.ApplyResources(this.labelRightPointNumber, "labelRightPointNumber");
            this.labelRightPointNumber.Name = "labelRightPointNumber";
            // 
            // labelLeftPointNumber
            // 
            resources.ApplyResources(this.labelLeftPointNumber, "labelLeftPointNumber");
            this.labelLeftPointNumber.Name = "labelLeftPointNumber";
            // 
            // labelAnalyzerInstructions
            // 
            resources.ApplyResources(this.labelAnalyzerInstructions, "labelAnalyzerInstructions");
            this.labelAnalyzerInstructions.Name = "labelAnalyzerInstructions";
            // 
            // buttonExitAnalzyer
            // 
            resources.ApplyResources(this.buttonExitAnalzyer, "buttonExitAnalzyer");
            this.buttonExitAnalzyer.Name = "buttonExitAnalzyer";
            this.buttonExitAnalzyer.UseVisualStyleBackColor = true;
            this.buttonExitAnalzyer.Click += new System.EventHandler(this.buttonExitAnalzyer_Click);
            // 
            // buttonPrintAnalyzer
            // 
            resources.ApplyResources(this.buttonPrintAnalyzer, "buttonPrintAnalyzer");
            this.buttonPrintAnalyzer.Name = "buttonPrintAnalyzer";
            this.buttonPrintAnalyzer.UseVisualStyleBackColor = true;
            this.buttonPrintAnalyzer.Click += new System.EventHandler(this.buttonPrintAnalyzer_Click);
            // 
            // trackBarLeft
            // 
            resources.ApplyResources(this.trackBarLeft, "trackBarLeft");
            this.trackBarLeft.Name = "trackBarLeft";
            this.trackBarLeft.TabStop = false;
            this.trackBarLeft.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarLeft.Scroll += new System.EventHandler(this.trackBarLeft_Scroll);
            // 
            // trackBarRight
            // 
            resources.ApplyResources(this.trackBarRight, "trackBarRight");
            this.trackBarRight.Name = "trackBarRight";
            this.trackBarRight.TabStop = false;
            this.trackBarRight.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarRight.Scroll += new System.EventHandler(this.trackBarRight_Scroll);
            // 
            // printDialogDL4c
            // 
            this.printDialogDL4c.UseEXDialog = true;
            // 
            // printDocumentDL4
            // 
            this.printDocumentDL4.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocumentDL4_PrintPage);
            // 
            // labelAlreTix
            // 
            resources.ApplyResources(this.labelAlreTix, "labelAlreTix");
            this.labelAlreTix.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.labelAlreTix.Name = "labelAlreTix";
            // 
            // pictureBoxLogo
            // 
            resources.ApplyResources(this.pictureBoxLogo, "pictureBoxLogo");
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.TabStop = false;
            // 
            // panelLogo
            // 
            resources.ApplyResources(this.panelLogo, "panelLogo");
            this.panelLogo.Controls.Add(this.pictureBoxLogo);
            this.panelLogo.Name = "panelLogo";
            // 
            // buttonAnalyze
            // 
            resources.ApplyResources(this.buttonAnalyze, "buttonAnalyze");
            this.buttonAnalyze.Name = "buttonAnalyze";
            this.buttonAnalyze.UseVisualStyleBackColor = true;
            this.buttonAnalyze.Click += new System.EventHandler(this.buttonAnalyze_Click);
            // 
            // numericUpDownSearchPercentage
            // 
            resources.ApplyResources(this.numericUpDownSearchPercentage, "numericUpDownSearchPercentage");
            this.numericUpDownSearchPercentage.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownSearchPercentage.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownSearchPercentage.Name = "numericUpDownSearchPercentage";
            this.numericUpDownSearchPercentage.ReadOnly = true;
            this.numericUpDownSearchPercentage.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownSearchPercentage.ValueChanged += new System.EventHandler(this.numericUpDownSearchPercentage_ValueChanged);
            // 
            // checkBoxFusionGuide
            // 
            resources.ApplyResources(this.checkBoxFusionGuide, "checkBoxFusionGuide");
            this.checkBoxFusionGuide.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.checkBoxFusionGuide.Name = "checkBoxFusionGuide";
            this.checkBoxFusionGuide.UseVisualStyleBackColor = false;
            this.checkBoxFusionGuide.CheckedChanged += new System.EventHandler(this.checkBoxFusionGuide_CheckedChanged);
            // 
            // buttonPrintReport
            // 
            resources.ApplyResources(this.buttonPrintReport, "buttonPrintReport");
            this.buttonPrintReport.Name = "buttonPrintReport";
            this.buttonPrintReport.UseVisualStyleBackColor = true;
            this.buttonPrintReport.Click += new System.EventHandler(this.buttonPrintReport_Click);
            // 
            // comboBoxPressureThreshold
            // 
            resources.ApplyResources(this.comboBoxPressureThreshold, "comboBoxPressureThreshold");
            this.comboBoxPressureThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPressureThreshold.FormattingEnabled = true;
            this.comboBoxPressureThreshold.Items.AddRange(new object[] {
            resources.GetString("comboBoxPressureThreshold.Items"),
            resources.GetString("comboBoxPressureThreshold.Items1"),
            resources.GetString("comboBoxPressureThreshold.Items2"),
            resources.GetString("comboBoxPressureThreshold.Items3"),
            resources.GetString("comboBoxPressureThreshold.Items4")});
            this.comboBoxPressureThreshold.Name = "comboBoxPressureThreshold";
            this.comboBoxPressureThreshold.SelectedIndexChanged += new System.EventHandler(this.comboBoxPressureThreshold_SelectedIndexChanged);
            // 
            // pictureBoxShowPhoto
            // 
            resources.ApplyResources(this.pictureBoxShowPhoto, "pictureBoxShowPhoto");
            this.pictureBoxShowPhoto.Name = "pictureBoxShowPhoto";
            this.pictureBoxShowPhoto.TabStop = false;
            this.pictureBoxShowPhoto.Click += new System.EventHandler(this.pictureBoxShowPhoto_Click);
            // 
            // buttonPrevious
            // 
            resources.ApplyResources(this.buttonPrevious, "buttonPrevious");
            this.buttonPrevious.BackColor = System.Drawing.Color.Black;
            this.buttonPrevious.ForeColor = System.Drawing.Color.White;
            this.buttonPrevious.Name = "buttonPrevious";
            this.buttonPrevious.UseVisualStyleBackColor = false;
            this.buttonPrevious.Click += new System.EventHandler(this.buttonPrevious_Click);
            // 
            // buttonNext
            // 
            resources.ApplyResources(this.buttonNext, "buttonNext");
            this.buttonNext.BackColor = System.Drawing.Color.Black;
            this.buttonNext.ForeColor = System.Drawing.Color.White;
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.UseVisualStyleBackColor = false;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // FormDL5c
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxShowPhoto);
            this.Controls.Add(this.checkBoxFusionGuide);
            this.Controls.Add(this.panelLogo);
            this.Controls.Add(this.labelAlreTix);
            this.Controls.Add(this.labelSummary);
            this.Controls.Add(this.panelSummary);
            this.Controls.Add(this.labelOpenClose);
            this.Controls.Add(this.panelOpenClose);
            this.Controls.Add(this.labelFrontEndPlotTitle);
            this.Controls.Add(this.panelFrontEnd);
            this.Controls.Add(this.buttonAppendNotes);
            this.Controls.Add(this.textBoxReport);
            this.Controls.Add(this.menuStripDL4c);
            this.Controls.Add(this.buttonAnalyze);
            this.Controls.Add(this.numericUpDownSearchPercentage);
            this.Controls.Add(this.buttonPrintReport);
            this.Controls.Add(this.comboBoxPressureThreshold);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonPrevious);
            this.MainMenuStrip = this.menuStripDL4c;
            this.Name = "FormDL5c";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDL4c_FormClosing);
            this.Load += new System.EventHandler(this.FormDL4c_Load);
            this.SizeChanged += new System.EventHandler(this.FormDL4c_SizeChanged);
            this.menuStripDL4c.ResumeLayout(false);
            this.menuStripDL4c.PerformLayout();
            this.panelSummary.ResumeLayout(false);
            this.panelSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.panelLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSearchPercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShowPhoto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion 
    }
}
