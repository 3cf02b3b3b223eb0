namespace MPEG2DVD_Converter
{
    partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.DBEgetButton = new System.Windows.Forms.Button();
            this.GetFilenameButton = new System.Windows.Forms.Button();
            this.SQLqueryButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.Verantworter = new System.Windows.Forms.TextBox();
            this.RecDate = new System.Windows.Forms.TextBox();
            this.RecLocation = new System.Windows.Forms.TextBox();
            this.Subtitle = new System.Windows.Forms.TextBox();
            this.Title = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.MPEG2Name = new System.Windows.Forms.TextBox();
            this.DurationTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.VideoInfoTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.AudioInfoTextbox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.ConvertButton = new System.Windows.Forms.Button();
            this.DebugBox = new System.Windows.Forms.TextBox();
            this.openMPEG2FileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openDBEFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // DBEgetButton
            // 
            this.DBEgetButton.Location = new System.Drawing.Point(44, 39);
            this.DBEgetButton.Name = "DBEgetButton";
            this.DBEgetButton.Size = new System.Drawing.Size(144, 44);
            this.DBEgetButton.TabIndex = 0;
            this.DBEgetButton.Text = "&DBE-Datei auswählen";
            this.DBEgetButton.UseVisualStyleBackColor = true;
            this.DBEgetButton.Click += new System.EventHandler(this.DBEgetButton_Click);
            // 
            // GetFilenameButton
            // 
            this.GetFilenameButton.Location = new System.Drawing.Point(215, 39);
            this.GetFilenameButton.Name = "GetFilenameButton";
            this.GetFilenameButton.Size = new System.Drawing.Size(144, 44);
            this.GetFilenameButton.TabIndex = 1;
            this.GetFilenameButton.Text = "&MPEG2-Datei auswählen";
            this.GetFilenameButton.UseVisualStyleBackColor = true;
            this.GetFilenameButton.Click += new System.EventHandler(this.GetFilenameButton_Click);
            // 
            // SQLqueryButton
            // 
            this.SQLqueryButton.Enabled = false;
            this.SQLqueryButton.Location = new System.Drawing.Point(389, 39);
            this.SQLqueryButton.Name = "SQLqueryButton";
            this.SQLqueryButton.Size = new System.Drawing.Size(144, 44);
            this.SQLqueryButton.TabIndex = 50;
            this.SQLqueryButton.Text = "&Element aus Datenbank lesen";
            this.SQLqueryButton.UseMnemonic = false;
            this.SQLqueryButton.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Beschreibung:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(41, 144);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 60;
            this.label2.Text = "Titel:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(41, 170);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 61;
            this.label3.Text = "Untertitel";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(41, 196);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 62;
            this.label4.Text = "Aufnahmeort";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(41, 222);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 13);
            this.label5.TabIndex = 63;
            this.label5.Text = "Aufnahmedatum";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(41, 250);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(118, 13);
            this.label6.TabIndex = 64;
            this.label6.Text = "Sendeverantwortliche/r";
            // 
            // Verantworter
            // 
            this.Verantworter.Location = new System.Drawing.Point(181, 247);
            this.Verantworter.Name = "Verantworter";
            this.Verantworter.Size = new System.Drawing.Size(352, 20);
            this.Verantworter.TabIndex = 6;
            this.Verantworter.Text = "Sendeverantwortlicher";
            this.Verantworter.TextChanged += new System.EventHandler(this.Verantworter_TextChanged);
            // 
            // RecDate
            // 
            this.RecDate.Location = new System.Drawing.Point(181, 219);
            this.RecDate.Name = "RecDate";
            this.RecDate.Size = new System.Drawing.Size(352, 20);
            this.RecDate.TabIndex = 5;
            this.RecDate.Text = "Datum der Aufnahme";
            // 
            // RecLocation
            // 
            this.RecLocation.Location = new System.Drawing.Point(181, 193);
            this.RecLocation.Name = "RecLocation";
            this.RecLocation.Size = new System.Drawing.Size(352, 20);
            this.RecLocation.TabIndex = 4;
            this.RecLocation.Text = "Ort der Aufnahme";
            // 
            // Subtitle
            // 
            this.Subtitle.Location = new System.Drawing.Point(181, 167);
            this.Subtitle.Name = "Subtitle";
            this.Subtitle.Size = new System.Drawing.Size(352, 20);
            this.Subtitle.TabIndex = 3;
            this.Subtitle.Text = "Untertitel";
            // 
            // Title
            // 
            this.Title.Location = new System.Drawing.Point(181, 141);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(352, 20);
            this.Title.TabIndex = 2;
            this.Title.Text = "Titel der Sendung";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(41, 286);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(121, 13);
            this.label7.TabIndex = 65;
            this.label7.Text = "Name der MPEG2-Datei";
            // 
            // MPEG2Name
            // 
            this.MPEG2Name.Enabled = false;
            this.MPEG2Name.Location = new System.Drawing.Point(181, 283);
            this.MPEG2Name.Name = "MPEG2Name";
            this.MPEG2Name.Size = new System.Drawing.Size(352, 20);
            this.MPEG2Name.TabIndex = 66;
            this.MPEG2Name.Text = "Name der Datei";
            // 
            // DurationTextBox
            // 
            this.DurationTextBox.Enabled = false;
            this.DurationTextBox.Location = new System.Drawing.Point(181, 321);
            this.DurationTextBox.Name = "DurationTextBox";
            this.DurationTextBox.Size = new System.Drawing.Size(352, 20);
            this.DurationTextBox.TabIndex = 68;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(41, 324);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(36, 13);
            this.label8.TabIndex = 67;
            this.label8.Text = "Dauer";
            // 
            // VideoInfoTextBox
            // 
            this.VideoInfoTextBox.Enabled = false;
            this.VideoInfoTextBox.Location = new System.Drawing.Point(181, 350);
            this.VideoInfoTextBox.Name = "VideoInfoTextBox";
            this.VideoInfoTextBox.Size = new System.Drawing.Size(352, 20);
            this.VideoInfoTextBox.TabIndex = 70;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(40, 353);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(101, 13);
            this.label9.TabIndex = 69;
            this.label9.Text = "Video-Informationen";
            // 
            // AudioInfoTextbox
            // 
            this.AudioInfoTextbox.Enabled = false;
            this.AudioInfoTextbox.Location = new System.Drawing.Point(181, 379);
            this.AudioInfoTextbox.Name = "AudioInfoTextbox";
            this.AudioInfoTextbox.Size = new System.Drawing.Size(352, 20);
            this.AudioInfoTextbox.TabIndex = 71;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(41, 382);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(101, 13);
            this.label10.TabIndex = 72;
            this.label10.Text = "Audio-Informationen";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(43, 440);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(489, 36);
            this.progressBar1.TabIndex = 22;
            // 
            // ConvertButton
            // 
            this.ConvertButton.Enabled = false;
            this.ConvertButton.Location = new System.Drawing.Point(215, 495);
            this.ConvertButton.Name = "ConvertButton";
            this.ConvertButton.Size = new System.Drawing.Size(144, 44);
            this.ConvertButton.TabIndex = 7;
            this.ConvertButton.Text = "&Umwandlung starten";
            this.ConvertButton.UseVisualStyleBackColor = true;
            this.ConvertButton.Click += new System.EventHandler(this.ConvertButton_Click);
            // 
            // DebugBox
            // 
            this.DebugBox.Location = new System.Drawing.Point(43, 414);
            this.DebugBox.Multiline = true;
            this.DebugBox.Name = "DebugBox";
            this.DebugBox.ReadOnly = true;
            this.DebugBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DebugBox.Size = new System.Drawing.Size(489, 20);
            this.DebugBox.TabIndex = 24;
            // 
            // openMPEG2FileDialog
            // 
            this.openMPEG2FileDialog.Filter = "mpeg-Videodateien | *.mpg";
            this.openMPEG2FileDialog.SupportMultiDottedExtensions = true;
            this.openMPEG2FileDialog.Title = "Bitte eine MPEG-Datei auswählen";
            // 
            // openDBEFileDialog
            // 
            this.openDBEFileDialog.Filter = "Mediabase-Datensätze | *.dbe";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 569);
            this.Controls.Add(this.DebugBox);
            this.Controls.Add(this.ConvertButton);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.AudioInfoTextbox);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.VideoInfoTextBox);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.DurationTextBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.MPEG2Name);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.Title);
            this.Controls.Add(this.Subtitle);
            this.Controls.Add(this.RecLocation);
            this.Controls.Add(this.RecDate);
            this.Controls.Add(this.Verantworter);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SQLqueryButton);
            this.Controls.Add(this.GetFilenameButton);
            this.Controls.Add(this.DBEgetButton);
            this.Name = "Form1";
            this.Text = "MPEG2-DVD-Konverter";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button DBEgetButton;
        private System.Windows.Forms.Button GetFilenameButton;
        private System.Windows.Forms.Button SQLqueryButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox Verantworter;
        private System.Windows.Forms.TextBox RecDate;
        private System.Windows.Forms.TextBox RecLocation;
        private System.Windows.Forms.TextBox Subtitle;
        private System.Windows.Forms.TextBox Title;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox MPEG2Name;
        private System.Windows.Forms.TextBox DurationTextBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox VideoInfoTextBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox AudioInfoTextbox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button ConvertButton;
        private System.Windows.Forms.TextBox DebugBox;
        private System.Windows.Forms.OpenFileDialog openMPEG2FileDialog;
        private System.Windows.Forms.OpenFileDialog openDBEFileDialog;
    }
}
