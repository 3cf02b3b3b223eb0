/*
 * Converts a chosen MPEG-2 file into a DVD folder by running ffmpeg and dvdauthor, and fills the
 * description boxes from a tagged DBE text file. Choosing a file runs ffmpeg once, and
 * GetStreamInfo cuts the duration and audio bitrate out of its report. It then stores in the
 * shared fields a video bitrate sized so the file fits Disksize. ConvertButton_Click then runs the
 * encode and two dvdauthor steps in order through StartProcess, whose output goes to DebugBox and
 * log.txt.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace MPEG2DVD_Converter
{
    public partial class Form1 : Form
    { 
        //multi-purpose Rechenvariablen, die an mehreren Stellen verwendet werden.
        int laenge;
        /// <summary>
        /// laenge is in seconds and the bitrates in kbit/s; GetStreamInfo fills all three through
        /// ref parameters, and vbitrate 0 means no file has been analysed successfully.
        /// </summary>
        int vbitrate;
        int abitrate;

        //Testwert für eine Standard-Datei
        string GlobalerName = @"V:\Sport\Football\2010\ViertelfinaleStuttgartScorpions\00001977-001.mpg";
        /// <summary>
        /// Kept in kilobytes, since GetStreamInfo subtracts seconds times kbit/s divided by 8 from
        /// it.
        /// </summary>
        int Disksize = 4589843;                     //4536 MByte auf DVD+RW

        /// <summary>
        /// Must end with a path separator, because file and folder names such as tobeconverted.mpg
        /// and temp are appended directly.
        /// </summary>
        string exportpath = Properties.Settings.Default.ExportPath;
        string MediaBasePath = Properties.Settings.Default.MediaBasePath;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Running ffmpeg with only an input makes it print a stream report to standard error. The
        /// values are cut out at fixed offsets from the words Duration, Video and Audio and from
        /// the At least one output line. The ref parameters shadow the fields that are passed in,
        /// so every assignment here lands in those fields.
        /// </summary>
        private void GetStreamInfo(String Dateiname, ref int laenge, ref int vbitrate, ref int abitrate)
        {
            ProcessStartInfo ProcStartInfo = new ProcessStartInfo("ffmpeg", "-i "+Dateiname);
            ProcStartInfo.UseShellExecute = false;
            ProcStartInfo.RedirectStandardError = true;
            ProcStartInfo.CreateNoWindow = true;
            System.Diagnostics.Process ffmpegproc = System.Diagnostics.Process.Start(ProcStartInfo);
            // Reading to the end before WaitForExit keeps ffmpeg from blocking on a full pipe
            // while this thread waits.
            String ffmpegaerror = ffmpegproc.StandardError.ReadToEnd();
            ffmpegproc.WaitForExit();

            ffmpegproc.Close();
            DebugBox.AppendText(ffmpegaerror);

            int p1 = ffmpegaerror.IndexOf("Duration");
            // Offset 10 skips Duration plus its colon and space; the next 10 characters hold
            // HH:MM:SS.f.
            DurationTextBox.Text = ffmpegaerror.Substring(p1 + 10, 10);
            
            int p3 = ffmpegaerror.IndexOf("Video");
            int p4 = ffmpegaerror.IndexOf("Audio");
            int p5 = ffmpegaerror.IndexOf("At least one output");
            DebugBox.AppendText(Convert.ToString(p3) + Environment.NewLine);
            DebugBox.AppendText(Convert.ToString(p4) + Environment.NewLine);
            DebugBox.AppendText(Convert.ToString(p5) + Environment.NewLine);
            DebugBox.AppendText(Convert.ToString(p4 + 7) + Environment.NewLine);
            DebugBox.AppendText(Convert.ToString(p5 - p4 - 7 - Environment.NewLine.Length) + Environment.NewLine);
            DebugBox.AppendText(Convert.ToString(p3 + 7) + Environment.NewLine);
            DebugBox.AppendText(Convert.ToString(p4-2-(p3+7)) + Environment.NewLine);
            try
            {
                String audiopart = ffmpegaerror.Substring(p4 + 7, p5 - p4 - 7 - Environment.NewLine.Length);
                VideoInfoTextBox.Text = ffmpegaerror.Substring(p3 + 7, p4 - 2 - (p3 + 7));
                AudioInfoTextbox.Text = audiopart;
                MPEG2Name.Text = Dateiname;

                String ffmpegduration = ffmpegaerror.Substring(p1 + 10, 10);
                DurationTextBox.Text = ffmpegduration + " bzw. ";
                // Example: 01:30:00.0 yields 1, 30 and 0, which the sums below turn into 90
                // minutes and then 5400 seconds.
                int laenge_h = Convert.ToInt32(ffmpegduration.Substring(0, 2));
                DebugBox.AppendText("Stunden: " + ffmpegduration.Substring(0, 2) + Environment.NewLine);
                int laenge_min = Convert.ToInt32(ffmpegduration.Substring(3, 2));
                DebugBox.AppendText("Minuten: " + ffmpegduration.Substring(3, 2) + Environment.NewLine);
                int laenge_sec = Convert.ToInt32(ffmpegduration.Substring(6, 2));
                DebugBox.AppendText("Sekunden: " + ffmpegduration.Substring(6, 2) + Environment.NewLine);
                // For text ending in ", 224 kb/s", stelle1 lands after the last comma and space
                // and stelle2 on the space before kb/s, giving 224.
                int stelle1 = audiopart.LastIndexOf(",") + 2;
                int stelle2 = audiopart.LastIndexOf("kb/s") - 1;
                abitrate = Convert.ToInt32(audiopart.Substring(stelle1, stelle2 - stelle1));
                DebugBox.AppendText("Audiobitrate: " + Convert.ToString(abitrate) + Environment.NewLine);
                laenge_min = laenge_min + laenge_h * 60;
                laenge_sec = laenge_sec + laenge_min * 60;
                laenge = laenge_sec;

                // With laenge 5400 and abitrate 224, audio takes 5400*224/8 = 151200, leaving
                // 4438643; times 8 over 5400 gives 6575 kbit/s. A 3600-second file gives 9975 and
                // is capped below. A duration of 0 throws DivideByZeroException, which the catch
                // turns into vbitrate 0.
                vbitrate = (Disksize - laenge * abitrate / 8 ) * 8 / laenge;
                if (vbitrate > 9000)
                {
                    vbitrate = 9000;        //maxrate von ffmpegs DVD-Ziel
                }
                DurationTextBox.AppendText(Convert.ToString(laenge_sec));
                DurationTextBox.AppendText(" Sekunden");
            }
            catch (Exception e1)
            {
                // Any parse failure logs the stack trace. Fields not yet assigned keep their
                // previous values, but vbitrate is reset, so that ConvertButton_Click refuses to
                // convert with the bitrate of an earlier file.
                vbitrate = 0;
                using (StreamWriter outfile = new StreamWriter(exportpath + @"\log.txt", true))
                {
                    outfile.WriteLine(e1.StackTrace);
                }
            }
            }

        /// <summary>
        /// Blocks the calling UI thread until the process exits, so successive calls run strictly
        /// in order. Only NullReferenceException is caught; other exceptions, such as the program
        /// failing to start, reach the caller.
        /// </summary>
        private void StartProcess(string ProcName, string Arguments)
        {
             
                try
                {
                    System.Diagnostics.ProcessStartInfo procStartInfo = new System.Diagnostics.ProcessStartInfo(ProcName, Arguments);
                    procStartInfo.RedirectStandardError = true;
                    procStartInfo.RedirectStandardOutput = false;
                    procStartInfo.UseShellExecute = false;
                    procStartInfo.CreateNoWindow = true;
                    System.Diagnostics.Process proc = new System.Diagnostics.Process();
                    proc.ErrorDataReceived += new DataReceivedEventHandler(p_OutputDataReceived);

                    proc.StartInfo = procStartInfo;
                    proc.Start();
                    proc.BeginErrorReadLine();
                    proc.WaitForExit();
                    proc.Close();
                    proc.Dispose();
                }
                catch (NullReferenceException ne1)
                {
                    using (StreamWriter outfile = new StreamWriter(exportpath + @"\log.txt", true))
                    {
                        outfile.WriteLine(ne1.StackTrace);
                    }
                }
            }

        /// <summary>
        /// Called for each line of standard error and once more with null Data at the end of the
        /// stream. While the UI thread waits in WaitForExit, queued text reaches DebugBox only once
        /// that thread is free again.
        /// </summary>
        void p_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            try
            {
                // Runs on a worker thread while the UI thread waits in StartProcess, so the text
                // is queued to the UI thread.
                DebugBox.BeginInvoke(new Action<string>(DebugBox.AppendText), e.Data ?? "");
            
            }
            catch (NullReferenceException ne1)
            {
                using (StreamWriter outfile = new StreamWriter(exportpath + @"\log.txt", true))
                {
                    outfile.WriteLine(ne1.StackTrace);
                }
            }

            using (StreamWriter outfile = new StreamWriter(exportpath + @"\log.txt", true))
            {
                outfile.WriteLine(e.Data);
            }
        }

        /// <summary>
        /// vbitrate is 0 at start and after a failed parse, so conversion needs a successfully
        /// analysed file.
        /// </summary>
        private void ConvertButton_Click(object sender, EventArgs e)
        {
            if (vbitrate == 0)
            {
                DebugBox.AppendText("Keine Videobitrate: bitte eine lesbare MPEG2-Datei auswählen." + Environment.NewLine);
                return;
            }
            // Opening without append empties log.txt, so it holds only the current conversion.
            using (StreamWriter outfile = new StreamWriter(exportpath + @"\log.txt", false))
            {
                outfile.WriteLine("Umwandlung gestartet");
                outfile.WriteLine("installiertes .NET-Framework: {0}", Environment.Version.ToString());
            }
            string procargs = "";
            // -y overwrites an earlier tobeconverted.mpg and -b sets the computed video bitrate in
            // kbit/s; only the input path is quoted.
            procargs = "-i \"" + GlobalerName + "\" -target pal-dvd -y -b " + Convert.ToString(vbitrate) + "k " + exportpath + "tobeconverted.mpg";
            DebugBox.Text = procargs;
            StartProcess("ffmpeg", procargs);

            try
            {
                // Adds the encoded file as a title in temp; it relies on the ffmpeg run above
                // having finished.
                StartProcess("dvdauthor", "-t -v 4:3 -f " + exportpath + "tobeconverted.mpg  -o " + exportpath + "temp");
            }
            catch (NullReferenceException ne1)
            {
                using (StreamWriter outfile = new StreamWriter(exportpath + @"\log.txt", true))
                {
                    outfile.WriteLine(ne1.StackTrace);
                }
            }
            // -T writes the table of contents for the titles already in temp, so it must run last.
            StartProcess("dvdauthor", "-T -o " + exportpath + "temp");


        }

        /// <summary>
        /// GlobalerName keeps the path unquoted for ConvertButton_Click, while GetStreamInfo gets
        /// it in quotes so that a path with spaces stays one ffmpeg argument.
        /// </summary>
        private void GetFilenameButton_Click(object sender, EventArgs e)
        {
            if (openMPEG2FileDialog.ShowDialog() == DialogResult.OK)
            {
                String Dateiname = "";

                GlobalerName = openMPEG2FileDialog.FileName;
                MPEG2Name.Text = GlobalerName;
                Dateiname = "\"" + GlobalerName + "\"";
                DebugBox.AppendText(Dateiname);
                GetStreamInfo(Dateiname, ref laenge, ref vbitrate, ref abitrate);
                DebugBox.AppendText("Videobitrate: ");
                DebugBox.AppendText(Convert.ToString(vbitrate));
                DebugBox.AppendText("kbit/s, Audiobitrate: ");
                DebugBox.AppendText(Convert.ToString(abitrate));
                DebugBox.AppendText("kbit/s");
            }
        }

        /// <summary>
        /// Any edit here, including the one made by loading a DBE file, enables conversion; the
        /// vbitrate check in ConvertButton_Click still applies.
        /// </summary>
        private void Verantworter_TextChanged(object sender, EventArgs e)
        {
            ConvertButton.Enabled = true;
        }

        /// <summary>
        /// Each value runs from the end of its bracketed tag to the start of the next tag, so the
        /// code expects the order TITLE, SUBTITLE, SERIES, AUTHOR, AUTHORPLACE, PRODUCER,
        /// RECORDDATE, RECORDPLACE, DESCRIPTION, FILE.
        /// </summary>
        private void DBEgetButton_Click(object sender, EventArgs e)
        {
            if (openDBEFileDialog.ShowDialog() == DialogResult.OK)
            {
                StreamReader DBEfile = new StreamReader(openDBEFileDialog.FileName);
                String dbestring = DBEfile.ReadToEnd();
                DBEfile.Close();
                int po1 = dbestring.IndexOf("[TITLE]");
                int po2 = dbestring.IndexOf("[SUBTITLE]");
                int po3 = dbestring.IndexOf("[SERIES]");
                int po4 = dbestring.IndexOf("[AUTHOR]");
                int po5 = dbestring.IndexOf("[AUTHORPLACE]");
                int po6 = dbestring.IndexOf("[PRODUCER]");
                int po7 = dbestring.IndexOf("[RECORDDATE]");
                int po8 = dbestring.IndexOf("[RECORDPLACE]");
                int po9 = dbestring.IndexOf("[DESCRIPTION]");
                int po10 = dbestring.IndexOf("[FILE]");
                // Each subtracted number is the tag's length: for [TITLE]Foo[SUBTITLE], po1 0 and
                // po2 10 give 10 - 0 - 7 = 3, so Foo. A length of 0 or less leaves that box
                // unchanged.
                int anz1 = po2 - po1 - 7;
                int anz2 = po3 - po2 - 10;
                int anz3 = po5 - po4 - 8;
                int anz4 = po6 - po5 - 13;
                int anz5 = po8 - po7 - 12;
                int anz7 = po9 - po8 - 13;
                // [FILE] has 6 characters, so subtracting 8 also drops the last two characters of
                // the file.
                int anz6 = dbestring.Length - po10 - 8;

                if (anz1 > 0)
                {
                    Title.Text = dbestring.Substring(po1+7,anz1);
                }

                if (anz2 > 0)
                {
                    Subtitle.Text = dbestring.Substring(po2 + 10, anz2);
                }

                if (anz3 > 0)
                {
                    Verantworter.Text = dbestring.Substring(po4 + 8, anz3);
                    if (anz4 > 0)
                    {
                        Verantworter.AppendText(", ");
                        Verantworter.AppendText(dbestring.Substring(po5 + 13, anz4));
                    }
                }

                if (anz5 > 0)
                {
                    RecDate.Text = dbestring.Substring(po7 + 12, anz5);
                }

                if (anz7 > 0)
                {
                    RecLocation.Text = dbestring.Substring(po8 + 13, anz7);
                }

                if (anz6 > 0)
                {
                    MPEG2Name.Text = dbestring.Substring(po10 + 6, anz6);
                    // Lists only the top-level *.mpg files of MediaBasePath, not those in
                    // subfolders.
                    DirectoryInfo di = new DirectoryInfo(MediaBasePath);
                    FileInfo[] files = di.GetFiles("*.mpg");
                    foreach (FileInfo file in files)
                    {
                        DebugBox.AppendText(file.Name + Environment.NewLine);
                    }
                }

            }
        }
    }
}
