/*
 * Checks report rules mostly without the window. Binary reports are written and read back, DL6
 * reports are built as encrypted zips and parsed, and FusionCalc, PipeUtils and ScUtils are held
 * to fixed inputs. Readers run inside DismissMessageBoxes so an error box closes and its text can
 * be asserted.
 */
using System;
using System.IO;
using System.Linq;
using DL5c;
using Xunit;

namespace DL5c.Tests
{
    public class RulesTests
    {
        /// <summary>
        /// Fails the test unless ReadFromFile returns true; any box text stays in LastMessage for
        /// the caller.
        /// </summary>
        static ReportFile Read(string path)
        {
            ReportFile rpt = new ReportFile();
            bool ok = false;
            Reports.LastMessage = Reports.DismissMessageBoxes(() => ok = rpt.ReadFromFile(path));
            Assert.True(ok);
            return rpt;
        }

        [Fact]
        public void Dl5ReaderReadsBackWhatTheWriterWroteAndStopsAtATruncatedFile()
        {
            string dir = Reports.NewFolder();
            ReportFile rpt = Read(Reports.WriteDl5(dir, "joint1.dl5", "DL5-002"));
            Assert.Equal(2, rpt.DataVersionNum);
            Assert.Equal("JOB42", rpt.strJobNumber);
            Assert.Equal(3, rpt.JointNumber);
            Assert.Equal(1, rpt.PressureUnitInx);
            Assert.Equal(121, rpt.aListPressurePSI.Count);
            Assert.Equal(60000, rpt.aListTimeMS[60]);
            Assert.Equal((short)150, rpt.aListPressurePSI[120]);
            Assert.Equal(140, rpt.MinCoolPressurePSI);
            // 113 s in all; the DL6 case below expects the same sum less 18, and its fixture has
            // no bead time field.
            Assert.Equal(18 + 40 + 5 + 10 + 40, rpt.TotalSpecTimeInSeconds);
            Assert.True(rpt.bSpecRangesAvailable);
            Assert.Equal(1, rpt.NumPicsInReport);

            // version a (0) carries no spec ranges, photos or GPS
            rpt = Read(Reports.WriteDl5(dir, "joint0.dl4", "DL4-a01"));
            Assert.Equal(0, rpt.DataVersionNum);
            Assert.False(rpt.bSpecRangesAvailable);
            Assert.Equal(0, rpt.NumPicsInReport);

            string path = Reports.WriteDl5(dir, "cut.dl5", "DL5-002");
            byte[] bytes = File.ReadAllBytes(path);
            // Cut to its first 700 bytes, the report must fail to read with a "Reading Report
            // Data" box and leave no samples behind.
            File.WriteAllBytes(path, bytes.Take(700).ToArray());
            rpt = new ReportFile();
            // ok starts true so the assertion shows the reader returned false, not that the lambda
            // never ran.
            bool ok = true;
            string message = Reports.DismissMessageBoxes(() => ok = rpt.ReadFromFile(path));
            Assert.False(ok);
            Assert.Contains("Reading Report Data", message);
            Assert.Empty(rpt.aListPressurePSI);
        }

        [Fact]
        public void Dl6ReaderTakesSpecUnitAndNotesAndRefusesAFileThatDoesNotDecrypt()
        {
            string dir = Reports.NewFolder();
            // Three edits at once: three samples, the unit in upper case, and 7 in place of 6 in
            // the product name, which the expected version "DL7-6.2.1" pairs with softwareVersion.
            string json = Reports.Dl6Json.Replace("PRESSURES", "0, 290, 0").Replace("TIMES", "0, 1000, 2000")
                .Replace(@"""pressureUnit"": ""psi""", @"""pressureUnit"": ""BAR""")
                .Replace("DataLogger 6", "DataLogger 7");
            Dl6Parser parser = new Dl6Parser(new ReportFile(), Reports.WriteDl6(dir, "joint7.dl7", json));
            Assert.False(parser.isError());
            ReportFile rpt = parser.getJointReport();
            Assert.Equal("DL7-6.2.1", rpt.strDataVersion);
            Assert.Equal((int)FusionCalc.eFusionTypeAndSpecCode.BUTT_ASTM_F2620_19, rpt.FusionTypeAndSpecCode);
            Assert.Equal(1, rpt.PressureUnitInx);
            Assert.Equal("device note\r\n", rpt.strNotes);
            Assert.Equal(3, rpt.aListPressurePSI.Count);
            Assert.Equal(40 + 5 + 10 + 40, rpt.TotalSpecTimeInSeconds);
            Assert.True(rpt.bSpecRangesAvailable);
            Assert.Equal(2, rpt.NumPicsInReport);

            // a binary report under a DL6 name does not decrypt: nothing is loaded
            string wrong = Path.Combine(dir, "wrong.dl6");
            // A binary report copied under a .dl6 name: the parser flags an error, and Open
            // through the window returns false, leaving the report text empty and bReportLoaded
            // false.
            File.Copy(Reports.WriteDl5(dir, "joint1.dl4", "DL4-002"), wrong);
            Assert.True(new Dl6Parser(new ReportFile(), wrong).isError());
            using (FormDL5c form = Reports.NewForm())
            {
                Assert.False(Reports.Open(form, wrong));
                Assert.Equal("", Reports.Get<System.Windows.Forms.TextBox>(form, "textBoxReport").Text);
                Assert.False(Reports.Get<bool>(form, "bReportLoaded"));
            }
        }

        [Fact]
        public void Dl6ReportTimeIsShownInTheZoneItWasLoggedInAndNeedsNoGps()
        {
            // createTime 1765000000000 is 2025-12-06 05:46:40 UTC, in winter time everywhere named
            string dir = Reports.NewFolder();
            // Renaming the coordinates key removes the GPS list; parsing must still succeed with
            // no logged GPS text.
            string json = Reports.Dl6Json.Replace("PRESSURES", "0, 290, 0").Replace("TIMES", "0, 1000, 2000")
                .Replace("\"coordinates\"", "\"noGps\"");        // a joint logged without GPS
            // Each pair is a zone name for localTimeZone and the local time the report must start
            // with: UTC plus the zone's standard offset, e.g. Central European at +1 gives
            // 06:46:40 and Alaska at -9 gives 20:46:40 the day before.
            foreach (string[] zone in new[] {
                new[] { "Hora estándar central", "2025-12-05 23:46:40" }, new[] { "Hora estándar oriental", "2025-12-06 00:46:40" },
                new[] { "Atlantic Standard Time", "2025-12-06 01:46:40" }, new[] { "Alaska Standard Time", "2025-12-05 20:46:40" },
                new[] { "Central European Standard Time", "2025-12-06 06:46:40" }, new[] { "Brasilia Standard Time", "2025-12-06 02:46:40" },
                new[] { "Hawaii-Aleutian Standard Time", "2025-12-05 19:46:40" }, new[] { "Azores Standard Time", "2025-12-06 04:46:40" } })
            {
                Dl6Parser parser = new Dl6Parser(new ReportFile(),
                    Reports.WriteDl6(dir, "joint.dl6", json.Replace("GMT+00:00", zone[0])));
                Assert.False(parser.isError());
                Assert.StartsWith(zone[1], parser.getJointReport().strDateAndTime);
                Assert.Equal("", parser.getJointReport().strLoggedGPSdata);
            }
        }

        [Fact]
        public void FusionCalcConvertsUnitsAndNamesStatusCodes()
        {
            FusionCalc calc = new FusionCalc();
            // 290 psi in each unit index: index 1 divides by 14.5 to give 20.0; index 0 shows no
            // decimals, 1 and 2 one, 3 three.
            Assert.Equal("290", calc.PSItoUserPressureValue(290, 0));
            Assert.Equal("20.0", calc.PSItoUserPressureValue(290, 1));
            Assert.Equal("20.4", calc.PSItoUserPressureValue(290, 2));
            Assert.Equal("2.000", calc.PSItoUserPressureValue(290, 3));
            Assert.Equal("No Data", calc.PSItoUserPressureValue(FusionCalc.NO_PRESSURE_DATA, 1));
            Assert.Equal("Data Error", calc.PSItoUserPressureValue(FusionCalc.PRESSURE_DATA_ERROR, 0));
            Assert.Equal("Calibrate", calc.PSItoUserPressureValue(FusionCalc.NEEDS_CALIBRATION, 0));
            Assert.Equal("Comm. Error", calc.PSItoUserPressureValue(FusionCalc.COMM_ERROR, 0));
            Assert.Equal("??", calc.PSItoUserPressureValue(-1, 0));
            // 2.9 bar * 14.5 = 42.05 psi, compared to six decimals.
            Assert.Equal(42.05, calc.ConvertPressureToPSI(2.9, 1), 6);
            // Same pattern as the comment below: 30 + 75 * 10 / 5 = 180.
            Assert.Equal("180", calc.RecommendedPressure("75", 0, "30", 10, "5", "in²"));
            // 5.2 bar is 75.4 psi: 29 + 75.4 * 100 / 5 = 1537 psi = 106.0 bar
            Assert.Equal("106.0", calc.RecommendedPressure("5.2", 1, "2", 100, "5", "in²"));
            // A blank first argument or a zero fourth argument yields the dash placeholder.
            Assert.Equal("-----", calc.RecommendedPressure("", 0, "30", 10, "5", "in²"));
            Assert.Equal("-----", calc.RecommendedPressure("75", 0, "30", 0, "5", "in²"));
        }

        [Fact]
        public void PipeAndTimeFormatsOfTheReport()
        {
            // Sizes are padded left to five characters before the unit label; a null unit gives an
            // empty string.
            Assert.Equal("  4.5\" IPS", PipeUtils.getPipeSizeText(4.5, "inchIPS"));
            Assert.Equal("   12 mm OD", PipeUtils.getPipeSizeText(12, "mmOD"));
            Assert.Equal("", PipeUtils.getPipeSizeText(4.5, null));
            Assert.Equal("Butt Fusion", PipeUtils.getTypeLabel("BUTT"));
            Assert.Equal("UNKNOWN", PipeUtils.getTypeLabel("SPIRAL"));
            Assert.Equal("ASTM F2620-19", PipeUtils.getSpecLabel("BUTT_ASTM_F2620_19"));
            Assert.Equal("DR 11", PipeUtils.getWallThicknessText(11, "DR"));
            // 3725 s is 1 h 2 min 5 s; negative input clamps to 0:00:00.
            Assert.Equal("1:02:05", ScUtils.getTimeFromSeconds(3725));
            Assert.Equal("0:00:00", ScUtils.getTimeFromSeconds(-5));
            // The sign picks S or E; 0.5 degree becomes 30 minutes and 0.25 becomes 15.
            Assert.Equal("33°30'0.0\"S", ScUtils.convertLatDMS(-33.5));
            Assert.Equal("151°15'0.0\"E", ScUtils.convertLonDMS(151.25));
            Assert.True(ScUtils.isBlank("   "));
        }
    }
}
