/*
 * Tests that notes appended through the form are written into the open report file, for DL5, DL6
 * and DL4 files. A test opens a report, appends with Reports.AppendNote, reopens the same path and
 * then checks the static FormDL5c.JointReport, so each check sees what the reopen read back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DL5c;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DL5c.Tests
{
    public class NotesTests
    {
        [Fact]
        public void NoteAppendedToDl5ReportIsThereWhenReopened()
        {
            string path = Reports.WriteDl5(Reports.NewFolder(), "joint1.dl5", "DL5-002");
            using (FormDL5c form = Reports.NewForm(path))
            {
                Reports.AppendNote(form, "weld looks good");
                Assert.Contains("weld looks good", Reports.Get<TextBox>(form, "textBoxReport").Text);
                Assert.True(Reports.Open(form, path));
                Assert.Equal("DL5-002", FormDL5c.JointReport.strDataVersion);
                // The logger's own note stays first, and a line opening with [** and closing with
                // **] sits between it and the appended note.
                Assert.StartsWith("logger note\r\n[**", FormDL5c.JointReport.strNotes);
                Assert.EndsWith("**]\r\nweld looks good", FormDL5c.JointReport.strNotes);
                // Writing the note must keep the rest of the report: 121 pressure samples and one
                // picture.
                Assert.Equal(121, FormDL5c.JointReport.aListPressurePSI.Count);
                Assert.Equal(1, FormDL5c.JointReport.NumPicsInReport);
            }
        }

        [Fact]
        public void NoteAppendedAfterAFailedOpenLeavesTheReportFilesAsTheyWere()
        {
            string dir = Reports.NewFolder();
            string path = Reports.WriteDl5(dir, "joint1.dl5", "DL5-002");
            string wrong = Path.Combine(dir, "wrong.dl6");
            File.WriteAllText(wrong, "not a report");
            byte[] report = File.ReadAllBytes(path);
            using (FormDL5c form = Reports.NewForm(path))
            {
                // The failed open comes before the append, and neither the report loaded earlier
                // nor the file that failed to open may change, byte for byte.
                Assert.False(Reports.Open(form, wrong));
                Reports.AppendNote(form, "lost note");
                Assert.Equal(report, File.ReadAllBytes(path));
                Assert.Equal("not a report", File.ReadAllText(wrong));
            }
        }

        [Fact]
        public void NotesAppendedToDl6ReportShowOnceEachAndLeaveTheLoggerNotes()
        {
            string path = Reports.WriteDl6(Reports.NewFolder(), "joint3.dl6");
            using (FormDL5c form = Reports.NewForm(path))
            {
                Reports.AppendNote(form, "first note");
                Assert.True(Reports.Open(form, path));
                Reports.AppendNote(form, "second note");
                Assert.True(Reports.Open(form, path));

                string notes = FormDL5c.JointReport.strNotes;
                // Each note must be exactly one line of the notes, so a reopen must not add an
                // earlier append a second time.
                foreach (string note in new[] { "device note", "first note", "second note" })
                    Assert.Single(notes.Split(new[] { "\r\n" }, StringSplitOptions.None), line => line == note);
                JObject json = FormDL5c.JointReport.dl6JointReport;
                Assert.Equal("device note", (string)json["notes"].Single()["note"]);
                Assert.Equal(4, json["dl6cNotes"].Count());
                // The device's notes array keeps its single entry, and the appended lines go to
                // dl6cNotes only: four entries for the two appends. None may end in a carriage
                // return.
                Assert.DoesNotContain(json["dl6cNotes"], line => ((string)line).EndsWith("\r"));
                Assert.Equal(2, FormDL5c.JointReport.NumPicsInReport);
            }
        }

        [Fact]
        public void Dl4ReportOpenedAfterDl6ReportKeepsItsOwnContentWhenNotesAreAppended()
        {
            string dir = Reports.NewFolder();
            string dl6 = Reports.WriteDl6(dir, "joint3.dl6");
            string dl4 = Reports.WriteDl5(dir, "joint1.dl4", "DL4-001");
            using (FormDL5c form = Reports.NewForm(dl6))
            {
                // The DL4 file is opened over a loaded DL6 report. The append must then go into
                // the DL4 file in its own format, which the reopen and the version, job and note
                // checks confirm.
                Assert.True(Reports.Open(form, dl4));
                Reports.AppendNote(form, "dl4 note");
                Assert.True(Reports.Open(form, dl4));
                Assert.Equal("DL4-001", FormDL5c.JointReport.strDataVersion);
                Assert.Equal("JOB42", FormDL5c.JointReport.strJobNumber);
                Assert.EndsWith("dl4 note", FormDL5c.JointReport.strNotes);
            }
        }
    }
}
