/*
 * Tests that draw the three pressure plots off screen and count pixels. Pixels calls a panel's
 * paint handler directly on a bitmap of the panel's size, so nothing has to reach the screen, and
 * it counts the pixels a predicate picks. Exact blue pixels come from the pressure line that
 * PressureProfile draws with Pens.Blue, and green-tinted pixels come from the spec bands. The last
 * test reads PressureProfile's private FrontEndPoint after changing the search range and
 * threshold.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DL5c;
using Xunit;

namespace DL5c.Tests
{
    public class PlotTests
    {
        static int BluePixels(FormDL5c form, string panelName, string handler)
        {
            return Pixels(form, panelName, handler, c => c.ToArgb() == Color.Blue.ToArgb());
        }

        static int Pixels(FormDL5c form, string panelName, string handler, Func<Color, bool> match)
        {
            Panel panel = Reports.Get<Panel>(form, panelName);
            using (Bitmap bmp = new Bitmap(panel.Width, panel.Height))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Reports.Call(form, handler, panel, new PaintEventArgs(g, panel.ClientRectangle));
                int blue = 0;
                for (int x = 0; x < bmp.Width; x++)
                    for (int y = 0; y < bmp.Height; y++)
                        if (match(bmp.GetPixel(x, y)))
                            blue++;
                return blue;
            }
        }

        [Fact]
        public void LoadedReportDrawsItsThreePlots()
        {
            string path = Reports.WriteDl5(Reports.NewFolder(), "joint1.dl4", "DL4-002");
            using (FormDL5c form = Reports.NewForm())
            {
                form.Show();
                Assert.True(Reports.Open(form, path));
                // More than 50 line pixels shows that the plot drew its line instead of returning
                // early on an empty report or a plot area under 10 pixels.
                Assert.True(BluePixels(form, "panelFrontEnd", "panelFrontEnd_Paint") > 50);
                Assert.True(BluePixels(form, "panelOpenClose", "panelOpenClose_Paint") > 50);
                Assert.True(BluePixels(form, "panelSummary", "panelSummary_Paint") > 50);

                // Analyze: the markers bound the open/close plot and its title
                Reports.Call(form, "buttonAnalyze_Click", null, EventArgs.Empty);
                // Setting Value does not raise Scroll, so the handler is called by hand to move
                // the left marker to 1-based sample 21.
                Reports.Get<TrackBar>(form, "trackBarLeft").Value = 21;
                Reports.Call(form, "trackBarLeft_Scroll", null, EventArgs.Empty);
                // Markers at samples 21 and 121 give first = 20 and last = 120 in the open/close
                // plot. In the label, the delta of 100000 ms shows as 1:40.0.
                Assert.True(BluePixels(form, "panelOpenClose", "panelOpenClose_Paint") > 50);
                // sample 21 is at 20 s and 20 psi, sample 121 at 120 s and 150 psi (in bar)
                Assert.Equal("Analyze: 1.4bar at 0:20.0  (delta: 1:40.0)  10.3bar at 2:00.0", Reports.Get<Label>(form, "labelOpenClose").Text);
            }
        }

        [Fact]
        public void FusionGuideShowsAndHidesTheSpecBands()
        {
            using (FormDL5c form = Reports.NewForm(Reports.WriteDl5(Reports.NewFolder(), "joint1.dl4", "DL4-002")))
            {
                form.Show();
                CheckBox guide = Reports.Get<CheckBox>(form, "checkBoxFusionGuide");
                Assert.True(guide.Visible && guide.Checked);
                // Band pixels are clearly greener than red and blue. The translucent LightGreen
                // fill gives that, and the blue line, black axes and gray grid do not.
                Func<Color, bool> band = c => c.G - c.R > 20 && c.G - c.B > 20;
                Assert.True(Pixels(form, "panelSummary", "panelSummary_Paint", band) > 500);
                guide.Checked = false;
                // The bands are drawn only while spec ranges are shown, so unchecking the guide
                // must remove every band pixel.
                Assert.Equal(0, Pixels(form, "panelSummary", "panelSummary_Paint", band));
            }
        }

        [Fact]
        public void SearchPercentAndThresholdMoveTheHeaterRemovalPoint()
        {
            string path = Reports.WriteDl5(Reports.NewFolder(), "joint1.dl4", "DL4-002");
            using (FormDL5c form = Reports.NewForm())
            {
                Assert.True(Reports.Open(form, path));
                PressureProfile plot = Reports.Get<PressureProfile>(form, "pressurePlot");
                // the pressure falls to 0 at 60 s: the heater removal
                Assert.Equal(60, Reports.Get<int>(plot, "FrontEndPoint"));
                // 50 % of 121 samples holds no fall to 0: the last sample of the range
                Reports.Get<NumericUpDown>(form, "numericUpDownSearchPercentage").Value = 50;
                // At 50 % the range is 121 * 50 / 100 = 60, so the search ends at index 60 without
                // a fall and is clamped to 59.
                Assert.Equal(59, Reports.Get<int>(plot, "FrontEndPoint"));
                Assert.StartsWith("Front-end Plot (50% search range)", Reports.Get<string>(form, "strFrontEndPlotTitle"));
                // at 25 psi the soak at 20 psi already counts as open
                Reports.Get<NumericUpDown>(form, "numericUpDownSearchPercentage").Value = 100;
                Reports.Get<ComboBox>(form, "comboBoxPressureThreshold").SelectedItem = "25 psi";
                // With the full range and 25 psi, the drop to the 20 psi soak ends the second loop
                // at index 20.
                Assert.Equal(20, Reports.Get<int>(plot, "FrontEndPoint"));
                // no sample at or below -5 psi after the start: the last sample
                FormDL5c.PressureThreshold = -5;
                plot.SetupFrontEndPoint();
                // At -5 psi the first loop stops at once, and the second runs past all samples to
                // 121, which is clamped to 120.
                Assert.Equal(120, Reports.Get<int>(plot, "FrontEndPoint"));
            }
        }
    }
}
