/*
 * Tests of the main window through the Reports helper: its start-up state, opening a report named
 * on the command line, and turning down a file whose version string does not match. Each test
 * builds its own form and disposes it. The loaded report lives in the static FormDL5c.JointReport,
 * so checks on it read whatever the last open left there.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DL5c;
using Xunit;

namespace DL5c.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartShowsMenuLanguageListLogoAndPlotTitles()
        {
            using (FormDL5c form = Reports.NewForm())
            {
                form.Show();
                Assert.Equal("AlreTix DL6c 1.1.3", form.Text);
                ToolStripMenuItem menu = Reports.Get<ToolStripMenuItem>(form, "menuToolStripMenuItem");
                string[] items = menu.DropDownItems.OfType<ToolStripMenuItem>().Select(i => i.Text).ToArray();
                Assert.Equal(new[] { "Open...", "Print...", "Print Many...", "Exit" }, items);
                ToolStripComboBox languages = Reports.Get<ToolStripComboBox>(form, "toolStripComboBoxLanguage");
                // The language list must hold exactly these five entries in this order, compared
                // item by item.
                Assert.Equal(new object[] { "English", "Español", "Português", "简体中文", "Русский" }, languages.Items.Cast<object>().ToArray());
                Assert.NotNull(Reports.Get<PictureBox>(form, "pictureBoxLogo").Image);
                Assert.True(Reports.Get<Panel>(form, "panelLogo").Visible);
                Assert.True(Reports.Get<TextBox>(form, "textBoxReport").Multiline);
                Assert.Equal("0 psi", Reports.Get<ComboBox>(form, "comboBoxPressureThreshold").Items[0]);
                Assert.Equal("Front-end Plot", Reports.Get<string>(form, "strFrontEndPlotTitle"));
                Assert.Equal("Heater Removal Plot (Location Estimated)", Reports.Get<string>(form, "strOpenClosePlotTitle"));
                Assert.Equal("Summary Plot", Reports.Get<string>(form, "strSummaryPlotTitle"));
            }
        }

        [Fact]
        public void ReportNamedOnCommandLineOpensAtStart()
        {
            // The report goes to a fresh folder and is passed as the command-line argument, so the
            // form opens it while being built, before any Show.
            string path = Reports.WriteDl5(Reports.NewFolder(), "joint1.dl4", "DL4-002");
            using (FormDL5c form = Reports.NewForm(path))
            {
                Assert.True(Reports.Get<bool>(form, "bReportLoaded"));
                Assert.Contains("JOB42", Reports.Get<TextBox>(form, "textBoxReport").Text);
                // A loaded report hides the logo panel that start-up shows.
                Assert.False(Reports.Get<Panel>(form, "panelLogo").Visible);
            }
        }

        [Fact]
        public void WrongVersionStringSaysIncorrectDataVersionAndLoadsNothing()
        {
            string path = Reports.WriteDl5(Reports.NewFolder(), "joint1.dl4", "DL4-002");
            // Only one byte of the written file is changed, in place, so the rest of the report
            // stays as written and only the version check can reject it.
            byte[] bytes = File.ReadAllBytes(path);
            bytes[4] = (byte)'X';                           // "XL4-002": the version string is not inverted
            File.WriteAllBytes(path, bytes);
            using (FormDL5c form = Reports.NewForm())
            {
                Assert.False(Reports.Open(form, path));
                Assert.Contains("Incorrect Data Version", Reports.LastMessage);
                Assert.Equal("", Reports.Get<TextBox>(form, "textBoxReport").Text);
                // A rejected file must leave the shared report empty, with no report text and no
                // pressure samples.
                Assert.Empty(FormDL5c.JointReport.aListPressurePSI);
            }
        }
    }
}
