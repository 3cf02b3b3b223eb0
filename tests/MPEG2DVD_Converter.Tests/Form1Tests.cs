/*
 * These are xUnit tests that run Form1's private button handlers by reflection on a form that is
 * really shown. Each test gets its own temporary root with export and media folders, and their
 * paths are written into the form's private fields. A Windows Forms timer answers the real
 * OpenFileDialog: it types the path into the dialog and clicks Open while the handler is blocked
 * in the modal dialog. Clips come from ffmpeg, and the assertions read private fields, control
 * texts and files the form writes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MPEG2DVD_Converter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MPEG2DVD_Converter.Tests
{
    /// <summary>
    /// Drives Form1's handlers and their real file dialogs. Needs an X display, ffmpeg and
    /// dvdauthor, and MONO_IOMAP=all and VIDEO_FORMAT=PAL in the environment (see README).
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Flags for Form1's private instance fields and handlers. Get, Set and Click all look
        /// members up with these flags.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own root, and
        /// Dispose deletes it.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "mpeg2dvd-" + Guid.NewGuid().ToString("N"));
        readonly string export, media;
        readonly Form1 form = new Form1();

        public Form1Tests()
        {
            // The path ends with "/" because paths are built by plain concatenation, such as
            // export + "log.txt" below.
            export = Directory.CreateDirectory(Path.Combine(root, "export")).FullName + "/";
            media = Directory.CreateDirectory(Path.Combine(root, "media")).FullName + "/";
            // Set before Show and before any handler runs, so the form uses the test folders from
            // the start.
            Set("exportpath", export);
            Set("MediaBasePath", media);
            // As under a debugger in .NET: a control touched from another thread throws.
            Control.CheckForIllegalCrossThreadCalls = true;
            // Once shown, the form is in Application.OpenForms, which Pick relies on when it skips
            // it to find the dialog.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            // Deleting recursively also removes the generated clips, the log and the authored DVD
            // folder.
            Directory.Delete(root, true);
        }

        /// <summary>
        /// A misspelled name makes GetField return null, and the test then fails with a
        /// NullReferenceException.
        /// </summary>
        object Get(string field) => typeof(Form1).GetField(field, Private).GetValue(form);
        void Set(string field, object value) => typeof(Form1).GetField(field, Private).SetValue(form, value);
        string Text(string control) => ((Control)Get(control)).Text;

        /// <summary>
        /// The handlers get a null sender and EventArgs.Empty, so they must not depend on either.
        /// </summary>
        void Click(string handler) => typeof(Form1).GetMethod(handler, Private).Invoke(form, new object[] { null, EventArgs.Empty });

        /// <summary>Runs the handler and answers its modal OpenFileDialog with path.</summary>
        void Pick(string handler, string path)
        {
            // Click blocks inside ShowDialog. The dialog's modal loop still delivers this timer's
            // ticks on the UI thread, every 200 ms.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The list is copied with ToArray because clicking Open closes the dialog and
                // changes OpenForms.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
                {
                    var controls = All(dialog).ToList();
                    // The file-name box is taken to be the combo box with empty text. The Open
                    // button is matched after removing the mnemonic "&".
                    var name = controls.OfType<ComboBox>().FirstOrDefault(c => c.Text == "");
                    var open = controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
                    // If the dialog is not fully built yet, the loop keeps polling on later ticks.
                    if (name == null || open == null) continue;
                    // The timer is stopped before clicking, so a later tick cannot type into the
                    // dialog a second time.
                    timer.Stop();
                    name.Text = path;
                    open.PerformClick();
                    return;
                }
            };
            timer.Start();
            // finally disposes the timer even when the handler throws, which reflection wraps in
            // TargetInvocationException.
            try { Click(handler); } finally { timer.Dispose(); }
        }

        /// <summary>
        /// Yields every nested control depth-first, each parent before its children.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        static void Ffmpeg(string args)
        {
            // -y overwrites files left over from earlier runs, and -v error limits ffmpeg's output
            // to errors. A non-zero exit fails the test at once.
            using (var p = Process.Start(new ProcessStartInfo("ffmpeg", "-v error -y " + args) { UseShellExecute = false }))
            {
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        /// <summary>An MPEG-PS clip with mp2 audio at 192 kbit/s.</summary>
        string Clip(string name, double seconds, string extra = "")
        {
            string path = Path.Combine(media, name);
            // A 176x144, 25 fps test picture plus a 48 kHz sine, both lasting the given seconds.
            // extra is placed just before the output path, so it can add output options or a later
            // -f.
            Ffmpeg("-f lavfi -i testsrc=size=176x144:rate=25:d=" + seconds + " -f lavfi -i sine=r=48000:d=" + seconds +
                   " -c:v mpeg2video -c:a mp2 -b:a 192k -f mpeg " + extra + " \"" + path + "\"");
            return path;
        }

        [Fact]
        public void DbeRecordFillsFormAndListsMediaFolder()
        {
            Clip("a.mpg", 0.2);
            Clip("b.mpg", 0.2);
            // notes.txt has a different extension and must not appear in the media listing.
            File.WriteAllText(media + "notes.txt", "x");
            string dbe = Path.Combine(root, "rec.dbe");
            // The whole record is one line of bracketed tags ending in CRLF. FILE names the clip
            // that MPEG2Name should show.
            File.WriteAllText(dbe, "[TITLE]Viertelfinale[SUBTITLE]Scorpions[SERIES]Football[AUTHOR]Max Muster" +
                "[AUTHORPLACE]Stuttgart[PRODUCER]OK[RECORDDATE]12.06.2010[RECORDPLACE]Gazi-Stadion" +
                "[DESCRIPTION]Spiel[FILE]a.mpg\r\n");

            Pick("DBEgetButton_Click", dbe);

            Assert.Equal("Viertelfinale", Text("Title"));
            Assert.Equal("Scorpions", Text("Subtitle"));
            // AUTHOR and AUTHORPLACE are expected to be joined with ", ".
            Assert.Equal("Max Muster, Stuttgart", Text("Verantworter"));
            Assert.Equal("12.06.2010", Text("RecDate"));
            Assert.Equal("Gazi-Stadion", Text("RecLocation"));
            Assert.Equal("a.mpg", Text("MPEG2Name"));
            Assert.Contains("a.mpg", Text("DebugBox"));
            Assert.Contains("b.mpg", Text("DebugBox"));
            Assert.DoesNotContain("notes.txt", Text("DebugBox"));
            Assert.True(((Button)Get("ConvertButton")).Enabled);
        }

        [Fact]
        public void DbeRecordWithoutAuthorLeavesConversionDisabled()
        {
            string dbe = Path.Combine(root, "rec.dbe");
            File.WriteAllText(dbe, "[TITLE]Titel[SUBTITLE]Sub[SERIES]S[PRODUCER]P[RECORDDATE]01.01.2011" +
                "[RECORDPLACE]Ort[DESCRIPTION]D[FILE]x.mpg\r\n");

            Pick("DBEgetButton_Click", dbe);

            // With no AUTHOR tag the placeholder text stays in place, and conversion stays
            // disabled.
            Assert.Equal("Sendeverantwortlicher", Text("Verantworter"));
            Assert.False(((Button)Get("ConvertButton")).Enabled);
            Assert.Equal("Titel", Text("Title"));
            Assert.Equal("Ort", Text("RecLocation"));
            Assert.Equal("x.mpg", Text("MPEG2Name"));
        }

        [Fact]
        public void TwoHourRecordingGivesBitrateThatFillsTheDisc()
        {
            // The second clip's timestamps start at 7199 s. After the byte concatenation they run
            // from 0 s to about 7200 s, and the duration is expected as 7199.
            string first = Clip("p1.mpg", 1), second = Clip("p2.mpg", 1, "-output_ts_offset 7199");
            string path = media + "long.mpg";
            File.WriteAllBytes(path, File.ReadAllBytes(first).Concat(File.ReadAllBytes(second)).ToArray());

            Pick("GetFilenameButton_Click", path);

            Assert.Equal(7199, Get("laenge"));
            Assert.Equal(192, Get("abitrate"));
            // 4908 video plus 192 audio is 5100 kbit/s, the expected split for 7199 seconds.
            Assert.Equal(4908, Get("vbitrate"));
            Assert.EndsWith("7199 Sekunden", Text("DurationTextBox"));
            Assert.StartsWith("mp2, ", Text("AudioInfoTextbox"));
            Assert.EndsWith("192 kb/s", Text("AudioInfoTextbox"));
            Assert.StartsWith("mpeg2video", Text("VideoInfoTextBox"));
            Assert.DoesNotContain("Audio", Text("VideoInfoTextBox"));
            Assert.EndsWith("Videobitrate: 4908kbit/s, Audiobitrate: 192kbit/s", Text("DebugBox"));
        }

        [Fact]
        public void RecordingWithLongDescriptionIsRead()
        {
            // 800 lines of 100 characters each, 80,799 characters in all, stored as the comment
            // tag. The later -f matroska overrides Clip's -f mpeg.
            string description = string.Join("\n", Enumerable.Repeat(new string('x', 100), 800));
            string path = Clip("beschreibung.mpg", 1, "-metadata comment=\"" + description + "\" -f matroska");
            // Without reading ffmpeg's output while it runs, ffmpeg would block forever.
            using (new System.Threading.Timer(_ => Array.ForEach(Process.GetProcessesByName("ffmpeg"), p => p.Kill()), null, 20000, -1))
                Pick("GetFilenameButton_Click", path);

            // These values are checked after the one-shot 20-second timer that kills every ffmpeg
            // process.
            Assert.Equal(1, Get("laenge"));
            Assert.Equal(9000, Get("vbitrate"));
        }

        [Fact]
        public void UnreadableRecordingLogsStackTraceAndBlocksConversion()
        {
            string path = media + "kaputt.mpg";
            File.WriteAllText(path, "keine Aufnahme");
            // A non-zero start value shows that the failed read resets vbitrate to 0.
            Set("vbitrate", 1234);

            Pick("GetFilenameButton_Click", path);

            Assert.Equal(0, Get("vbitrate"));
            // The stack trace written to log.txt in the export folder names GetStreamInfo.
            Assert.Contains("GetStreamInfo", File.ReadAllText(export + "log.txt"));
            Click("ConvertButton_Click");
            // Conversion is refused before the intermediate tobeconverted.mpg is written.
            Assert.False(File.Exists(export + "tobeconverted.mpg"));
            Assert.Contains("Keine Videobitrate", Text("DebugBox"));
        }

        [Fact]
        public void ConvertAuthorsEachRunAsTitleOfTheDvdFolder()
        {
            Pick("GetFilenameButton_Click", Clip("clip.mpg", 1));

            Click("ConvertButton_Click");
            Assert.True(File.Exists(export + "tobeconverted.mpg"));
            Assert.True(File.Exists(export + "temp/VIDEO_TS/VIDEO_TS.IFO"));
            Assert.True(File.Exists(export + "temp/VIDEO_TS/VTS_01_1.VOB"));

            // A second run in the same export folder is expected to add a second titleset, VTS_02,
            // to the existing VIDEO_TS.
            Click("ConvertButton_Click");
            Assert.True(File.Exists(export + "temp/VIDEO_TS/VTS_02_1.VOB"));
            Assert.StartsWith("Umwandlung gestartet", File.ReadAllText(export + "log.txt"));
            // Handles waiting window messages so that queued updates reach DebugBox before it is
            // read.
            Application.DoEvents();
            Assert.Contains("DVDAuthor::dvdauthor", Text("DebugBox"));
        }
    }
}
