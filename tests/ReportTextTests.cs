/*
 * Tests of the report text that ReportText builds and the form shows in its text box, for a DL4
 * report, a DL6 report and each display language. Each test opens a written report in a fresh form
 * and searches the text for line parts, so label wording, tabs and spacing must match exactly.
 */
using System;
using System.Windows.Forms;
using DL5c;
using Xunit;

namespace DL5c.Tests
{
    public class ReportTextTests
    {
        [Fact]
        public void Dl4ReportTextShowsFieldsWithPressuresInReportUnit()
        {
            string path = Reports.WriteDl5(Reports.NewFolder(), "joint1.dl4", "DL4-002");
            using (FormDL5c form = Reports.NewForm())
            {
                Assert.True(Reports.Open(form, path));
                string text = Reports.Get<TextBox>(form, "textBoxReport").Text;
                Assert.Contains("Job No.: JOB42", text);
                Assert.Contains("Joint No.: 3", text);
                Assert.Contains("Pressures and Times (bar)", text);
                // 75 psi IFP and 145 psi recommended, in bar
                Assert.Contains(FormDL5c.strIndentSpacing + "Fuse\t\t5.2\t10.0", text);
                // The DL4 report's bead time holds a colon, so the row is labelled Bead-up.
                Assert.Contains("Bead-up\t\t0:00:18", text);
                Assert.Contains("Notes: logger note", text);
                // The calibration line joins the serial number and the calibration date with one
                // space.
                Assert.Contains("Calibration: S-77 2026/01/02", text);
                // The DL6 and DL7 fields appear only when the data version starts with DL6 or DL7,
                // so none show for DL4-002.
                Assert.DoesNotContain("Project Number", text);
            }
        }

        [Fact]
        public void Dl6ReportTextShowsDl6Fields()
        {
            string path = Reports.WriteDl6(Reports.NewFolder(), "joint1.dl6");
            using (FormDL5c form = Reports.NewForm())
            {
                Assert.True(Reports.Open(form, path));
                string text = Reports.Get<TextBox>(form, "textBoxReport").Text;
                Assert.Contains("Job No.: North Line", text);
                // This report's bead field holds a size with no colon, so the row is labelled Min.
                // Bead and shows that size as it is.
                Assert.Contains("Min. Bead\t\t1/8\"", text);
                Assert.Contains("Fuse/Cool\t\t0:00:10 / 0:00:40", text);
                Assert.Contains("Project Number: 77", text);
                Assert.Contains("Pull Number: 5", text);
                Assert.Contains("Jobsite: River Crossing", text);
                Assert.Contains("Weather Conditions: Cloudy", text);
                Assert.Contains("Debeading Required: Yes", text);
                Assert.Contains("Intermediate Fusion: No", text);
                Assert.Contains("Lot Number: LOT-R", text);
                Assert.Contains("Facing Pressure: 145", text);
                Assert.Contains("Carriage Serial: CS-2", text);
                Assert.Contains("device note", text);
            }
        }

        [Fact]
        public void LanguageChangeRebuildsTheTextInEveryLanguage()
        {
            string path = Reports.WriteDl6(Reports.NewFolder(), "joint1.dl6");
            using (FormDL5c form = Reports.NewForm())
            {
                form.Show();
                Assert.True(Reports.Open(form, path));
                Application.DoEvents();
                ToolStripComboBox languages = Reports.Get<ToolStripComboBox>(form, "toolStripComboBoxLanguage");
                TextBox report = Reports.Get<TextBox>(form, "textBoxReport");
                // GetDisplayText is static, so the chosen language outlives this form. The finally
                // block sets English back even when an assertion fails.
                try
                {
                    // Setting the combo text rebuilds the report text at once, while the plot
                    // title label is checked only after DoEvents lets queued work run.
                    languages.Text = "Español";
                    Assert.Contains("Presiones y tiempos", report.Text);
                    Application.DoEvents();
                    Assert.StartsWith("Gráfico Inicial", Reports.Get<Label>(form, "labelFrontEndPlotTitle").Text);
                    languages.Text = "简体中文";
                    // In these languages the DL6 project label is expected to stay in English.
                    Assert.Contains("Project Number: 77", report.Text);
                    languages.Text = "Русский";
                    Assert.Contains("Давления и время", report.Text);
                    Assert.Contains("Project Number: 77", report.Text);
                    languages.Text = "Português";
                    Assert.Contains("    Fusão\t", report.Text);
                }
                finally
                {
                    languages.Text = "English";
                }
                Assert.Contains("Pressures and Times", report.Text);
            }
        }
    }
}
