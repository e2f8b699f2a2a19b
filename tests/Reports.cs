/*
 * Helpers that the tests share. They write report files into fresh temporary folders: binary
 * reports go through ReportFile.WriteToFile, and DL6 reports are encrypted zips packed the way a
 * DL6 logger packs them. They also start the main window and reach its private fields and handlers
 * through reflection. A test usually writes a report, hands its path to NewForm or Open, then
 * reads controls with Get and drives handlers with Call. Any step that can show a message box runs
 * inside DismissMessageBoxes, whose timer closes the box so the step can return.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DL5c;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DL5c.Tests
{
    // Builds report files through the program's own writer and cipher, and reaches the main
    // window's parts as the program joins them.
    static class Reports
    {
        /// <summary>
        /// Each call makes a new empty folder under the temp path, named by a fresh GUID, so the
        /// files a test writes and the folder scans behind Previous and Next never meet another
        /// test's files.
        /// </summary>
        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dl5c-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // A fusion: closing at 0 s, bead-up at 150 psi, soak at 20, heater removed at 60 s
        // (pressure 0), fuse at 150 from 70 s, cool to 120 s; one sample a second.
        public static void AddSamples(ReportFile rpt)
        {
            // 121 samples, for s = 0 through 120 inclusive, each timed at s * 1000 ms. Example: s
            // = 65 is past 60 but under 70, so its pressure is 0.
            for (int s = 0; s <= 120; s++)
            {
                // The chained tests take the first band whose upper bound exceeds s: under 2 gives
                // 0, under 20 gives 150, under 60 gives 20, under 70 gives 0, anything else 150.
                short p = (short)(s < 2 ? 0 : s < 20 ? 150 : s < 60 ? 20 : s < 70 ? 0 : 150);
                rpt.aListTimeMS.Add(s * 1000);
                rpt.aListPressurePSI.Add(p);
            }
        }

        // A DL4/DL5 report written with ReportFile.WriteToFile
        public static string WriteDl5(string dir, string name, string version, string notes = "logger note")
        {
            ReportFile rpt = new ReportFile();
            rpt.strDataVersion = version;
            // The version is read by position: 'a' at index 4 means data version 0, otherwise the
            // three characters from index 4 are parsed. "DL5-002" gives 2 and "DL4-a01" gives 0;
            // without the 'a', a string under seven characters makes Substring throw.
            rpt.DataVersionNum = version[4] == 'a' ? 0 : Convert.ToInt32(version.Substring(4, 3));
            rpt.strSoftwareVersion = "5.1";
            rpt.strSoftwareProductName = "DL5";
            rpt.strDateAndTime = "2026/12/01 10:00";
            rpt.strOperatorNumber = "OP7";
            rpt.strJobNumber = "JOB42";
            rpt.JointNumber = 3;
            rpt.strMachineID = "M-1";
            rpt.strMachineModel = "T500";
            rpt.strPistonArea = "4.71";
            rpt.strFusionTypeAndSpec = "Butt Fusion ASTM F2620";
            rpt.strPipeMaterial = "PE4710 8\" IPS DR11";
            rpt.PressureUnitInx = 1;
            rpt.strPressureUnit = "bar";
            rpt.strBeadIFP = "75"; rpt.strSoakIFP = "0"; rpt.strFuseIFP = "75"; rpt.strCoolIFP = "75";
            rpt.strRecBeadPressure = "145"; rpt.strRecSoakPressure = "29"; rpt.strRecFusePressure = "145"; rpt.strRecCoolPressure = "145";
            rpt.strHeaterTempAndUnit = "425°F";
            rpt.strRecBeadTime = "0:00:18"; rpt.strRecSoakTime = "0:00:40"; rpt.strRecOpenCloseTime = "0:00:10";
            rpt.strRecFuseTime = "0:00:10"; rpt.strRecCoolTime = "0:00:40";
            rpt.strDragPressure = "20";
            rpt.strNotes = notes;
            rpt.strReconSerialNum = "PC-9"; rpt.strDL4serialNum = "S-77"; rpt.strCalibrationDate = "2026/01/02"; rpt.strDL4fmVersion = "FW2.3";
            rpt.strExtProbeTemp = "";
            rpt.MaxBeadPressurePSI = 160; rpt.MinBeadPressurePSI = 140; rpt.MaxSoakPressurePSI = 30; rpt.MinSoakPressurePSI = 10;
            rpt.MaxFusePressurePSI = 160; rpt.MinFusePressurePSI = 140; rpt.MaxCoolPressurePSI = 160; rpt.MinCoolPressurePSI = 140;
            rpt.strLoggedGPSdata = "N 40° 1' W 105° 2'"; rpt.strGPSlatLong = "";
            AddSamples(rpt);
            // Only data versions above 1 get a photo, saved before writing at the path the report
            // gives photo 1; the read-back test then finds one picture for DL5-002 and none for
            // version 0.
            if (rpt.DataVersionNum > 1)
                SavePhoto(rpt.GetPhotoFullPathName(1), Color.Red, ImageFormat.Jpeg);
            rpt.strReportFileName = Path.Combine(dir, name);
            Assert.True(rpt.WriteToFile());
            rpt.DeleteTempPhotoFiles();
            return rpt.strReportFileName;
        }

        // A 640 x 480 photo: a frame of the color around a white field
        static void SavePhoto(string path, Color color, ImageFormat format)
        {
            // The frame color tells photos apart; the white field starts at (80, 60) and spans 480
            // x 360, leaving 80 pixels of color left and right and 60 above and below.
            using (Bitmap bmp = new Bitmap(640, 480))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(color);
                g.FillRectangle(Brushes.White, 80, 60, 480, 360);
                bmp.Save(path, format);
            }
        }

        /// <summary>
        /// Template for the JSON of a DL6 report; PRESSURES and TIMES must be replaced with
        /// comma-separated numbers before it is valid JSON. Tests edit it with Replace, so texts
        /// they match, such as the psi unit pair, the zone text and the coordinates key, must stay
        /// spelled exactly as here.
        /// </summary>
        public const string Dl6Json = @"{
  ""softwareProductName"": ""DataLogger 6"", ""softwareVersion"": ""6.2.1"", ""createTime"": 1765000000000, ""localTimeZone"": ""GMT+00:00"",
  ""operatorName"": ""Ann"", ""jobName"": ""North Line"", ""jointNumber"": 12,
  ""jointMachine"": { ""vehicleSerial"": ""VS-1"", ""carriageSerial"": ""CS-2"" },
  ""machineDescription"": ""Rig 4"", ""machineModel"": ""T900"", ""pistonArea"": ""11.78"", ""pistonAreaUnit"": ""in2"",
  ""fusionType"": ""BUTT"", ""fusionSpecification"": ""BUTT_ASTM_F2620_19"",
  ""jointPipeSize"": { ""material"": ""PE4710"", ""pipeSize"": 12, ""pipeUnits"": ""inchIPS"", ""pipeWt"": 11, ""pipeWtUnit"": ""DR"", ""mfgLotCode"": ""LOT-L"", ""productionDate"": ""2026-03-04"", ""productionTime"": ""08:15"", ""pipeLengthInFeet"": 40 },
  ""jointSecondaryPipeSize"": { ""material"": ""PE4710"", ""pipeSize"": 12, ""pipeUnits"": ""inchIPS"", ""pipeWt"": 11, ""pipeWtUnit"": ""DR"", ""mfgLotCode"": ""LOT-R"", ""productionDate"": ""2026-03-05"", ""productionTime"": ""09:30"", ""pipeLengthInFeet"": 50 },
  ""pressureUnit"": ""psi"",
  ""ifpBeadPressure"": 75, ""ifpSoakPressure"": 0, ""ifpFusePressure"": 75, ""ifpCoolPressure"": 75,
  ""recBeadPressure"": 290, ""recSoakPressure"": 30, ""recFusePressure"": 290, ""recCoolPressure"": 290,
  ""recHeaterTemp"": ""425"", ""recHeaterTempUnit"": ""°F"", ""recBeadSize"": ""1/8\"""",
  ""recSoakTime"": 40, ""recOpenCloseTime"": 10, ""recFuseTime"": 10, ""recCoolTime"": 40,
  ""dragPressure"": 25, ""dragPressureUnit"": ""psi"", ""absoluteMaxPressurePsi"": 400,
  ""notes"": [ { ""note"": ""device note"" } ],
  ""pressureData"": { ""pressureArray"": [PRESSURES], ""secondsArray"": [TIMES] },
  ""abortFlag"": false, ""computerSerialNumber"": ""C-100"", ""sensorSerialNumber"": ""SN-5"", ""sensorCalibrationDate"": ""2026-02-01"", ""firmwareVersion"": ""3.4"",
  ""maxBeadPressurePSI"": 300, ""minBeadPressurePSI"": 280, ""maxSoakPressurePSI"": 40, ""minSoakPressurePSI"": 20,
  ""maxFusePressurePSI"": 300, ""minFusePressurePSI"": 280, ""maxCoolPressurePSI"": 300, ""minCoolPressurePSI"": 280,
  ""numHeaterTemperatures"": 2, ""tempA1"": 420, ""tempA2"": 421, ""tempB1"": 430, ""tempB2"": 431,
  ""projectNumber"": 77, ""pullNumber"": 5, ""jobsiteName"": ""River Crossing"", ""ambientTempF"": 61, ""ambientPipeTempF"": 58,
  ""weatherConditions"": ""Cloudy"", ""debeadRequiredFlag"": true, ""intermediateFusionFlag"": false, ""finalPipeTempF"": 90,
  ""facingPressurePsi"": 145,
  ""coordinates"": [ { ""createTime"": 1765000000000, ""latitude"": 40.5, ""longitude"": -105.25 } ]
}";

        // A DL6 report as a logger writes it: the JSON report_ file encrypted with the key,
        // zipped with an image_ file, the zip encrypted.
        public static string WriteDl6(string dir, string name, string json = null)
        {
            // With no JSON given, the template is filled from the same 121 samples as the binary
            // report, with every pressure doubled: 150 becomes 300 and 20 becomes 40, inside the
            // template's spec ranges of 280 to 300 and 20 to 40.
            if (json == null)
            {
                StringBuilder p = new StringBuilder(), t = new StringBuilder();
                ReportFile samples = new ReportFile();
                AddSamples(samples);
                for (int i = 0; i < samples.aListTimeMS.Count; i++)
                {
                    p.Append(i > 0 ? "," : "").Append((short)samples.aListPressurePSI[i] * 2);
                    t.Append(i > 0 ? "," : "").Append((int)samples.aListTimeMS[i]);
                }
                json = Dl6Json.Replace("PRESSURES", p.ToString()).Replace("TIMES", t.ToString());
            }
            string work = NewFolder();
            string content = Path.Combine(work, "content");
            Directory.CreateDirectory(content);
            // The JSON entry is encrypted on its own, while the two PNGs enter the zip as plain
            // images; the whole zip is then encrypted again with the same key and flag.
            File.WriteAllBytes(Path.Combine(content, "report_1.json"),
                Dl6Parser.getEncryptedBytes(ReportFile.Dl6EncryptionKey, Encoding.UTF8.GetBytes(json), false));
            SavePhoto(Path.Combine(content, "image_1.png"), Color.Green, ImageFormat.Png);
            SavePhoto(Path.Combine(content, "image_2.png"), Color.Blue, ImageFormat.Png);
            string zip = Path.Combine(work, "report.zip");
            ZipFile.CreateFromDirectory(content, zip);
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, Dl6Parser.getEncryptedBytes(ReportFile.Dl6EncryptionKey, File.ReadAllBytes(zip), false));
            return path;
        }

        // The main window as a new start of the program makes it, with English as the saved language
        public static FormDL5c NewForm(params string[] args)
        {
            // CreateSubKey opens the key when it already exists, so repeated runs only overwrite
            // the one value, stored before the constructor runs.
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\AlreTix\DL6\Data").SetValue("Display Language", "English");
            // JointReport is static and shared by all forms, so a fresh ReportFile keeps a report
            // loaded by an earlier test out of this one.
            FormDL5c.JointReport = new ReportFile();
            FormDL5c form = null;
            // The constructor may load the report named in args and show message boxes; the lambda
            // assigns the outer variable to hand the form out.
            DismissMessageBoxes(() => form = new FormDL5c(args));
            return form;
        }

        /// <summary>
        /// Get, Set and Call look up private instance members by exact name on the runtime type
        /// only. A misspelled member, or one declared privately on a base type, makes the lookup
        /// return null and the call throw NullReferenceException.
        /// </summary>
        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, value);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            // GetMethod by name alone throws AmbiguousMatchException for an overloaded name;
            // exceptions thrown by the invoked handler arrive wrapped in
            // TargetInvocationException.
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        // Opens a report as Menu > Open does once the dialog has handed its file name on
        public static bool Open(FormDL5c form, string path)
        {
            // SetupReportFile takes no arguments, so both name fields must be set first, as the
            // dialog would leave them, for it to know which file to load.
            Set(form, "strReportFileNameWithPath", path);
            Set(form, "strReportFileNameOnly", Path.GetFileName(path));
            bool loaded = false;
            // LastMessage receives the text of the boxes closed, or null when none appeared; the
            // returned bool says whether the report loaded.
            LastMessage = DismissMessageBoxes(() => loaded = (bool)Call(form, "SetupReportFile"));
            return loaded;
        }

        // Append Notes as the user does it: the button opens the notes window, the note is typed
        // and saved
        public static void AppendNote(FormDL5c form, string note)
        {
            // The timer starts before the click because the handler is expected to show the notes
            // window modally and not return until it closes; that window's message loop dispatches
            // the ticks, which type the note and call the save handler.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f is FormAppendNotes notes && notes.Visible)
                    {
                        timer.Stop();
                        notes.textBoxNotesToAppend.Text = note;
                        Call(notes, "buttonSave_Click", null, EventArgs.Empty);
                        break;
                    }
            };
            timer.Start();
            Call(form, "buttonAppendNotes_Click", null, EventArgs.Empty);
            timer.Dispose();
        }

        public static string LastMessage;              // the message boxes that the last Open closed

        // Closes any message box that the code under test shows, reporting its text
        public static string DismissMessageBoxes(Action action)
        {
            // text stays null when no box appears, so callers can tell that apart from a box with
            // empty text.
            string text = null;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                // Only open forms whose type name contains "MessageBox" are caught, one per 200 ms
                // tick. Each closed box appends its caption, a '|' and its msgbox_text field when
                // present, with no separator between boxes.
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        FieldInfo msg = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        text = (text ?? "") + f.Text + "|" + (msg != null ? msg.GetValue(f) : "");
                        f.Close();
                        break;
                    }
            };
            timer.Start();
            // The finally stops and disposes the timer even when action throws, so no tick
            // survives to close a window in a later test.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return text;
        }
    }
}
