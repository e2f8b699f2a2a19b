/*
 * Drives the main window, its photo window and its printing as a user would, with Reports writing
 * the files, starting the form and calling private click handlers. A handler that opens a modal
 * window is met by a timer started beforehand; its ticks run inside that window's loop, act on it
 * and close it so the handler returns. Printing goes to a preview controller, and the page bitmaps
 * are scanned for dark text and blue plot lines in fixed fractions of the page.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DL5c;
using Xunit;

namespace DL5c.Tests
{
    public class WindowJobsTests
    {
        // Clicks the photo button and works the photo window that it opens
        static void ShowPhotos(FormDL5c form, Action<FormPhotos> use)
        {
            // photos stays null if no window appears, and the assertion after the click then fails
            // the test.
            FormPhotos photos = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                photos = Application.OpenForms.OfType<FormPhotos>().FirstOrDefault(f => f.Visible);
                if (photos == null)
                    return;
                timer.Stop();
                // Closing in finally lets the click handler return even when an assertion inside
                // use throws.
                try { use(photos); }
                finally { photos.Close(); }
            };
            timer.Start();
            Reports.Call(form, "pictureBoxShowPhoto_Click", null, EventArgs.Empty);
            timer.Dispose();
            Assert.NotNull(photos);
        }

        [Fact]
        public void PhotoWindowShowsThumbnailsStepsAndZooms()
        {
            string dir = Reports.NewFolder();
            // A DL5-002 report carries one photo, so the photo button shows, only the first
            // thumbnail is visible and Next is hidden.
            using (FormDL5c form = Reports.NewForm(Reports.WriteDl5(dir, "joint1.dl5", "DL5-002")))
            {
                form.Show();
                Assert.True(Reports.Get<PictureBox>(form, "pictureBoxShowPhoto").Visible);
                ShowPhotos(form, photos =>
                {
                    Assert.Equal(640, Reports.Get<PictureBox>(photos, "pictureBoxPhoto").Image.Width);
                    Assert.True(Reports.Get<PictureBox>(photos, "pictureBoxThumbNail1").Visible);
                    Assert.False(Reports.Get<PictureBox>(photos, "pictureBoxThumbNail2").Visible);
                    Assert.False(Reports.Get<Button>(photos, "buttonNext").Visible);
                });

                // Opening the DL6 report replaces the loaded one; its two PNGs give a second
                // thumbnail but no third.
                Assert.True(Reports.Open(form, Reports.WriteDl6(dir, "joint3.dl6")));
                Assert.True(Reports.Get<PictureBox>(form, "pictureBoxShowPhoto").Visible);
                ShowPhotos(form, photos =>
                {
                    PictureBox photo = Reports.Get<PictureBox>(photos, "pictureBoxPhoto");
                    Assert.True(Reports.Get<PictureBox>(photos, "pictureBoxThumbNail2").Visible);
                    Assert.False(Reports.Get<PictureBox>(photos, "pictureBoxThumbNail3").Visible);
                    // Assert.Same checks identity: the photo box must show the very Image object
                    // held in JointReport.PicImages.
                    Assert.Same(FormDL5c.JointReport.PicImages[0], photo.Image);
                    Reports.Call(photos, "buttonNext_Click", null, EventArgs.Empty);
                    Assert.Same(FormDL5c.JointReport.PicImages[1], photo.Image);
                    Assert.False(Reports.Get<Button>(photos, "buttonNext").Visible);
                    Reports.Call(photos, "buttonPrev_Click", null, EventArgs.Empty);
                    Assert.Same(FormDL5c.JointReport.PicImages[0], photo.Image);
                    // One Plus step zooms to 1.2x and widens the photo to 120% of the panel width,
                    // in integer arithmetic; Minus returns to 1.0x.
                    Reports.Call(photos, "buttonPlus_Click", null, EventArgs.Empty);
                    Assert.Equal("1.2x", Reports.Get<Label>(photos, "labelZoomLevel").Text);
                    Assert.Equal(Reports.Get<Panel>(photos, "panelPhoto").Width * 120 / 100, photo.Width);
                    Reports.Call(photos, "buttonMinus_Click", null, EventArgs.Empty);
                    Assert.Equal("1.0x", Reports.Get<Label>(photos, "labelZoomLevel").Text);
                });
            }
        }

        [Fact]
        public void PreviousAndNextStepThroughTheFolderInNameOrder()
        {
            string dir = Reports.NewFolder();
            // Files are written out of name order with a .txt file among them; Next must follow
            // name order a.dl4, b.dl5, c.dl6 and stop before notes.txt.
            Reports.WriteDl5(dir, "b.dl5", "DL5-001");
            Reports.WriteDl6(dir, "c.dl6");
            string first = Reports.WriteDl5(dir, "a.dl4", "DL4-001");
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "not a report");
            using (FormDL5c form = Reports.NewForm(first))
            {
                Button previous = Reports.Get<Button>(form, "buttonPrevious"), next = Reports.Get<Button>(form, "buttonNext");
                form.Show();
                Assert.False(previous.Visible);
                Assert.True(next.Visible);
                Reports.Call(form, "buttonNext_Click", null, EventArgs.Empty);
                Assert.Equal("b.dl5", Reports.Get<string>(form, "strReportFileNameOnly"));
                Assert.True(previous.Visible && next.Visible);
                Reports.Call(form, "buttonNext_Click", null, EventArgs.Empty);
                Assert.Equal("c.dl6", Reports.Get<string>(form, "strReportFileNameOnly"));
                // The DL6 job name in the text box shows the file was parsed, not just selected.
                Assert.Contains("North Line", Reports.Get<TextBox>(form, "textBoxReport").Text);
                Assert.False(next.Visible);
                Reports.Call(form, "buttonPrevious_Click", null, EventArgs.Empty);
                Assert.Equal("b.dl5", Reports.Get<string>(form, "strReportFileNameOnly"));
            }
        }

        // Prints through the form's print document into preview pages
        static Bitmap[] Print(FormDL5c form)
        {
            // PreviewPrintController renders pages to images instead of a printer; each page image
            // is copied into a Bitmap so GetPixel can read it.
            PrintDocument document = Reports.Get<PrintDocument>(form, "printDocumentDL4");
            PreviewPrintController preview = new PreviewPrintController();
            document.PrintController = preview;
            document.Print();
            return preview.GetPreviewPageInfo().Select(p => new Bitmap(p.Image)).ToArray();
        }

        static int Count(Bitmap page, Rectangle area, Func<Color, bool> match)
        {
            int n = 0;
            // Bounds are clipped to the page, so a rectangle reaching past an edge counts only its
            // part on the page.
            for (int x = Math.Max(0, area.Left); x < Math.Min(page.Width, area.Right); x++)
                for (int y = Math.Max(0, area.Top); y < Math.Min(page.Height, area.Bottom); y++)
                    if (match(page.GetPixel(x, y)))
                        n++;
            return n;
        }

        static bool Same(Bitmap a, Bitmap b)
        {
            if (a.Size != b.Size)
                return false;
            // Every second pixel in each direction is compared, a quarter of them, to keep the
            // scan short.
            for (int x = 0; x < a.Width; x += 2)
                for (int y = 0; y < a.Height; y += 2)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y))
                        return false;
            return true;
        }

        [Fact]
        public void PrintedPageHoldsTitleTextPlotsAndCopyright()
        {
            using (FormDL5c form = Reports.NewForm(Reports.WriteDl5(Reports.NewFolder(), "joint1.dl4", "DL4-002")))
            {
                Bitmap[] pages = Print(form);
                Assert.Single(pages);
                Bitmap page = pages[0];
                // dark matches near-black text; blue matches strongly blue pixels with little red
                // or green, as drawn plot lines are.
                Func<Color, bool> dark = c => c.R < 100 && c.G < 100 && c.B < 100;
                Func<Color, bool> blue = c => c.B > 200 && c.R < 60 && c.G < 60;
                int w = page.Width, h = page.Height;
                Assert.True(Count(page, new Rectangle(w / 4, 0, w / 2, h * 45 / 1000), dark) > 50);        // title
                Assert.True(Count(page, new Rectangle(w * 7 / 100, h / 10, w / 4, h / 3), dark) > 500);    // report text
                Assert.True(Count(page, new Rectangle(w * 4 / 10, h / 20, w / 2, h * 3 / 10), blue) > 50);   // front-end plot
                Assert.True(Count(page, new Rectangle(w * 4 / 10, h * 4 / 10, w / 2, h / 4), blue) > 50);    // open/close plot
                Assert.True(Count(page, new Rectangle(w * 4 / 10, h * 7 / 10, w / 2, h / 4), blue) > 50);    // summary plot
                Assert.True(Count(page, new Rectangle(w / 5, h * 95 / 100, w * 3 / 5, h * 5 / 100), dark) > 20);   // copyright line
            }
        }

        [Fact]
        public void PrintManyPrintsOnePageForEachReport()
        {
            string dir = Reports.NewFolder();
            string first = Reports.WriteDl5(dir, "a.dl4", "DL4-002");
            string second = Reports.WriteDl6(dir, "b.dl6");
            using (FormDL5c form = Reports.NewForm(second))
            {
                Bitmap single = Print(form)[0];
                // These fields set up Print Many as a two-file selection would, starting at index
                // 0, and Open loads the first file; one print must then yield one page per file.
                Reports.Set(form, "aListFileNamesWithPath", new ArrayList { first, second });
                Reports.Set(form, "aListFileNamesOnly", new ArrayList { "a.dl4", "b.dl6" });
                Reports.Set(form, "ManyFileInx", 0);
                Reports.Set(form, "bPrintManyReports", true);
                Assert.True(Reports.Open(form, first));
                Bitmap[] pages = Print(form);
                Assert.Equal(2, pages.Length);
                Assert.False(Same(pages[0], pages[1]));
                // The second page must match the single DL6 page on the sampled grid, and printing
                // must clear bPrintManyReports.
                Assert.True(Same(single, pages[1]));
                Assert.False(Reports.Get<bool>(form, "bPrintManyReports"));

                // Print Many with the file selection cancelled: nothing to print, no print dialog
                string dialogs = "";
                // The first modal window seen gets Cancel, standing for the file selection; any
                // later one would get OK, so a count of one shows no print dialog was reached.
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                        if (f.Modal && f.Visible)
                        {
                            dialogs += f.Text + "|";
                            // dialogs already includes this window, so the count is 1 on the
                            // first.
                            f.DialogResult = dialogs.Count(c => c == '|') == 1 ? DialogResult.Cancel : DialogResult.OK;
                            break;
                        }
                };
                timer.Start();
                try { Reports.Call(form, "printManyToolStripMenuItem_Click", null, EventArgs.Empty); }
                finally { timer.Dispose(); }
                Assert.Equal(1, dialogs.Count(c => c == '|'));
                Assert.False(Reports.Get<bool>(form, "bPrintManyReports"));
            }
        }

        [Fact]
        public void ExitRemovesTheTemporaryPhotoFiles()
        {
            // Loading a DL5-002 report puts photo 1 at the path GetPhotoFullPathName(1) returns,
            // and Exit must delete it.
            using (FormDL5c form = Reports.NewForm(Reports.WriteDl5(Reports.NewFolder(), "joint1.dl5", "DL5-002")))
            {
                string photo = FormDL5c.JointReport.GetPhotoFullPathName(1);
                Assert.True(File.Exists(photo));
                form.Show();
                Reports.Call(form, "exitToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.False(File.Exists(photo));
            }
        }
    }
}
