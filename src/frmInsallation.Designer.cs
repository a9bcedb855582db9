namespace QUAVENOR
{
    partial class frmInsallation
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LSN = new System.Windows.Forms.Label();
            this.TBSN1 = new System.Windows.Forms.TextBox();
            this.lTr11 = new System.Windows.Forms.Label();
            this.TBSN2 = new System.Windows.Forms.TextBox();
            this.lTr12 = new System.Windows.Forms.Label();
            this.TBSN3 = new System.Windows.Forms.TextBox();
            this.lTr13 = new System.Windows.Forms.Label();
            this.TBSN4 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LQuelle = new System.Windows.Forms.Label();
            this.RBNetz = new System.Windows.Forms.RadioButton();
            this.rbZIP = new System.Windows.Forms.RadioButton();
            this.CBLic = new System.Windows.Forms.CheckBox();
            this.TBLicFile = new System.Windows.Forms.TextBox();
            this.ButSearchLic = new System.Windows.Forms.Button();
            this.CBSilence = new System.Windows.Forms.CheckBox();
            this.CBText = new System.Windows.Forms.CheckBox();
            this.TBAusgabe = new System.Windows.Forms.TextBox();
            this.PicBild = new System.Windows.Forms.PictureBox();
            this.ButClearText = new System.Windows.Forms.Button();
            this.ButTest = new System.Windows.Forms.Button();
            this.PBarWork = new System.Windows.Forms.ProgressBar();
            this.ButStart = new System.Windows.Forms.Button();
            this.ButLicMan = new System.Windows.Forms.Button();
            this.ButFree = new System.Windows.Forms.Button();
            this.ButExit = new System.Windows.Forms.Button();
            this.PBBild0 = new System.Windows.Forms.PictureBox();
            this.PBBild1 = new System.Windows.Forms.PictureBox();
            this.PBBild2 = new System.Windows.Forms.PictureBox();
            this.PBBildFinished = new System.Windows.Forms.PictureBox();
            this.OFile = new System.Windows.Forms.OpenFileDialog();
            this.TimWork = new System.Windows.Forms.Timer(this.components);
            this.timBild = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicBild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBBild0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBBild1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBBild2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBBildFinished)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(432, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.beendenToolStripMenuItem});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            this.dateiToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.dateiToolStripMenuItem.Text = "Datei";
            // 
            // beendenToolStripMenuItem
            // 
            this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            this.beendenToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.beendenToolStripMenuItem.Text = "Beenden";
            this.beendenToolStripMenuItem.Click += new System.EventHandler(this.beendenToolStripMenuItem_Click);
            // 
            // LSN
            // 
            this.LSN.Location = new System.Drawing.Point(12, 40);
            this.LSN.Name = "LSN";
            this.LSN.Size = new System.Drawing.Size(100, 20);
            this.LSN.TabIndex = 1;
            this.LSN.Text = "Seriennummer";
            // 
            // TBSN1
            // 
            this.TBSN1.Location = new System.Drawing.Point(120, 37);
            this.TBSN1.Name = "TBSN1";
            this.TBSN1.Size = new System.Drawing.Size(50, 20);
            this.TBSN1.TabIndex = 2;
            this.TBSN1.TextChanged += new System.EventHandler(this.TBSN1_TextChanged);
            this.TBSN1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TBSN1_KeyPress_1);
            // 
            // lTr11
            // 
            this.lTr11.Location = new System.Drawing.Point(172, 40);
            this.lTr11.Name = "lTr11";
            this.lTr11.Size = new System.Drawing.Size(10, 20);
            this.lTr11.TabIndex = 3;
            this.lTr11.Text = "-";
            // 
            // TBSN2
            // 
            this.TBSN2.Location = new System.Drawing.Point(184, 37);
            this.TBSN2.Name = "TBSN2";
            this.TBSN2.Size = new System.Drawing.Size(50, 20);
            this.TBSN2.TabIndex = 4;
            this.TBSN2.TextChanged += new System.EventHandler(this.TBSN2_TextChanged);
            this.TBSN2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TBSN2_KeyPress_1);
            // 
            // lTr12
            // 
            this.lTr12.Location = new System.Drawing.Point(236, 40);
            this.lTr12.Name = "lTr12";
            this.lTr12.Size = new System.Drawing.Size(10, 20);
            this.lTr12.TabIndex = 5;
            this.lTr12.Text = "-";
            // 
            // TBSN3
            // 
            this.TBSN3.Location = new System.Drawing.Point(248, 37);
            this.TBSN3.Name = "TBSN3";
            this.TBSN3.Size = new System.Drawing.Size(50, 20);
            this.TBSN3.TabIndex = 6;
            this.TBSN3.TextChanged += new System.EventHandler(this.TBSN3_TextChanged);
            this.TBSN3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TBSN3_KeyPress_1);
            // 
            // lTr13
            // 
            this.lTr13.Location = new System.Drawing.Point(300, 40);
            this.lTr13.Name = "lTr13";
            this.lTr13.Size = new System.Drawing.Size(10, 20);
            this.lTr13.TabIndex = 7;
            this.lTr13.Text = "-";
            // 
            // TBSN4
            // 
            this.TBSN4.Location = new System.Drawing.Point(312, 37);
            this.TBSN4.Name = "TBSN4";
            this.TBSN4.Size = new System.Drawing.Size(50, 20);
            this.TBSN4.TabIndex = 8;
            this.TBSN4.TextChanged += new System.EventHandler(this.TBSN4_TextChanged);
            this.TBSN4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TBSN4_KeyPress_1);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.LQuelle);
            this.panel1.Controls.Add(this.RBNetz);
            this.panel1.Controls.Add(this.rbZIP);
            this.panel1.Location = new System.Drawing.Point(12, 70);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(408, 32);
            this.panel1.TabIndex = 9;
            // 
            // LQuelle
            // 
            this.LQuelle.Location = new System.Drawing.Point(3, 8);
            this.LQuelle.Name = "LQuelle";
            this.LQuelle.Size = new System.Drawing.Size(80, 20);
            this.LQuelle.TabIndex = 0;
            this.LQuelle.Text = "Quelle";
            // 
            // RBNetz
            // 
            this.RBNetz.Checked = true;
            this.RBNetz.Location = new System.Drawing.Point(105, 5);
            this.RBNetz.Name = "RBNetz";
            this.RBNetz.Size = new System.Drawing.Size(110, 22);
            this.RBNetz.TabIndex = 1;
            this.RBNetz.TabStop = true;
            this.RBNetz.Text = "Download";
            this.RBNetz.CheckedChanged += new System.EventHandler(this.RBNetz_CheckedChanged);
            // 
            // rbZIP
            // 
            this.rbZIP.Location = new System.Drawing.Point(230, 5);
            this.rbZIP.Name = "rbZIP";
            this.rbZIP.Size = new System.Drawing.Size(110, 22);
            this.rbZIP.TabIndex = 2;
            this.rbZIP.Text = "ZIP Datei";
            this.rbZIP.CheckedChanged += new System.EventHandler(this.rbZIP_CheckedChanged);
            // 
            // CBLic
            // 
            this.CBLic.Location = new System.Drawing.Point(12, 112);
            this.CBLic.Name = "CBLic";
            this.CBLic.Size = new System.Drawing.Size(100, 22);
            this.CBLic.TabIndex = 10;
            this.CBLic.Text = "Lizenzdatei";
            this.CBLic.CheckedChanged += new System.EventHandler(this.CBLic_CheckedChanged);
            // 
            // TBLicFile
            // 
            this.TBLicFile.Location = new System.Drawing.Point(120, 113);
            this.TBLicFile.Name = "TBLicFile";
            this.TBLicFile.Size = new System.Drawing.Size(248, 20);
            this.TBLicFile.TabIndex = 11;
            // 
            // ButSearchLic
            // 
            this.ButSearchLic.Enabled = false;
            this.ButSearchLic.Location = new System.Drawing.Point(374, 111);
            this.ButSearchLic.Name = "ButSearchLic";
            this.ButSearchLic.Size = new System.Drawing.Size(46, 24);
            this.ButSearchLic.TabIndex = 12;
            this.ButSearchLic.Text = "...";
            this.ButSearchLic.Click += new System.EventHandler(this.ButSearchLic_Click);
            // 
            // CBSilence
            // 
            this.CBSilence.Location = new System.Drawing.Point(12, 142);
            this.CBSilence.Name = "CBSilence";
            this.CBSilence.Size = new System.Drawing.Size(100, 22);
            this.CBSilence.TabIndex = 13;
            this.CBSilence.Text = "Still";
            this.CBSilence.CheckedChanged += new System.EventHandler(this.CBSilence_CheckedChanged);
            // 
            // CBText
            // 
            this.CBText.Checked = true;
            this.CBText.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CBText.Location = new System.Drawing.Point(120, 142);
            this.CBText.Name = "CBText";
            this.CBText.Size = new System.Drawing.Size(100, 22);
            this.CBText.TabIndex = 14;
            this.CBText.Text = "Text";
            this.CBText.CheckedChanged += new System.EventHandler(this.CBText_CheckedChanged);
            // 
            // TBAusgabe
            // 
            this.TBAusgabe.Location = new System.Drawing.Point(12, 170);
            this.TBAusgabe.Multiline = true;
            this.TBAusgabe.Name = "TBAusgabe";
            this.TBAusgabe.ReadOnly = true;
            this.TBAusgabe.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TBAusgabe.Size = new System.Drawing.Size(408, 200);
            this.TBAusgabe.TabIndex = 15;
            // 
            // PicBild
            // 
            this.PicBild.Location = new System.Drawing.Point(12, 170);
            this.PicBild.Name = "PicBild";
            this.PicBild.Size = new System.Drawing.Size(408, 200);
            this.PicBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicBild.TabIndex = 16;
            this.PicBild.TabStop = false;
            this.PicBild.Visible = false;
            // 
            // ButClearText
            // 
            this.ButClearText.Location = new System.Drawing.Point(12, 376);
            this.ButClearText.Name = "ButClearText";
            this.ButClearText.Size = new System.Drawing.Size(100, 24);
            this.ButClearText.TabIndex = 17;
            this.ButClearText.Text = "Text löschen";
            this.ButClearText.Click += new System.EventHandler(this.ButClearText_Click);
            // 
            // ButTest
            // 
            this.ButTest.Location = new System.Drawing.Point(340, 376);
            this.ButTest.Name = "ButTest";
            this.ButTest.Size = new System.Drawing.Size(80, 24);
            this.ButTest.TabIndex = 18;
            this.ButTest.Text = "Test";
            this.ButTest.Click += new System.EventHandler(this.MyTestClick);
            this.ButTest.Click += new System.EventHandler(this.ButTest_Click);
            // 
            // PBarWork
            // 
            this.PBarWork.Location = new System.Drawing.Point(12, 406);
            this.PBarWork.Maximum = 100;
            this.PBarWork.Minimum = 0;
            this.PBarWork.Name = "PBarWork";
            this.PBarWork.Size = new System.Drawing.Size(408, 20);
            this.PBarWork.TabIndex = 19;
            // 
            // ButStart
            // 
            this.ButStart.Location = new System.Drawing.Point(12, 434);
            this.ButStart.Name = "ButStart";
            this.ButStart.Size = new System.Drawing.Size(80, 30);
            this.ButStart.TabIndex = 20;
            this.ButStart.Text = "Start";
            this.ButStart.UseVisualStyleBackColor = false;
            this.ButStart.Click += new System.EventHandler(this.ButStart_Click);
            // 
            // ButLicMan
            // 
            this.ButLicMan.Location = new System.Drawing.Point(98, 434);
            this.ButLicMan.Name = "ButLicMan";
            this.ButLicMan.Size = new System.Drawing.Size(140, 30);
            this.ButLicMan.TabIndex = 21;
            this.ButLicMan.Text = "Seriennummer";
            this.ButLicMan.UseVisualStyleBackColor = false;
            this.ButLicMan.Click += new System.EventHandler(this.ButLicMan_Click);
            // 
            // ButFree
            // 
            this.ButFree.Location = new System.Drawing.Point(244, 434);
            this.ButFree.Name = "ButFree";
            this.ButFree.Size = new System.Drawing.Size(90, 30);
            this.ButFree.TabIndex = 22;
            this.ButFree.Text = "Freischalten";
            this.ButFree.UseVisualStyleBackColor = false;
            this.ButFree.Click += new System.EventHandler(this.ButFree_Click);
            // 
            // ButExit
            // 
            this.ButExit.Location = new System.Drawing.Point(340, 434);
            this.ButExit.Name = "ButExit";
            this.ButExit.Size = new System.Drawing.Size(80, 30);
            this.ButExit.TabIndex = 23;
            this.ButExit.Text = "Beenden";
            this.ButExit.UseVisualStyleBackColor = false;
            this.ButExit.Click += new System.EventHandler(this.ButExit_Click);
            // 
            // PBBild0
            // 
            this.PBBild0.Image = System.Drawing.Image.FromStream(typeof(frmInsallation).Assembly.GetManifestResourceStream("QUAVENOR.Blank.png"));
            this.PBBild0.Location = new System.Drawing.Point(12, 170);
            this.PBBild0.Name = "PBBild0";
            this.PBBild0.Size = new System.Drawing.Size(60, 45);
            this.PBBild0.TabStop = false;
            this.PBBild0.Visible = false;
            // 
            // PBBild1
            // 
            this.PBBild1.Image = System.Drawing.Image.FromStream(typeof(frmInsallation).Assembly.GetManifestResourceStream("QUAVENOR.Blank.png"));
            this.PBBild1.Location = new System.Drawing.Point(72, 170);
            this.PBBild1.Name = "PBBild1";
            this.PBBild1.Size = new System.Drawing.Size(60, 45);
            this.PBBild1.TabStop = false;
            this.PBBild1.Visible = false;
            // 
            // PBBild2
            // 
            this.PBBild2.Image = System.Drawing.Image.FromStream(typeof(frmInsallation).Assembly.GetManifestResourceStream("QUAVENOR.Blank.png"));
            this.PBBild2.Location = new System.Drawing.Point(132, 170);
            this.PBBild2.Name = "PBBild2";
            this.PBBild2.Size = new System.Drawing.Size(60, 45);
            this.PBBild2.TabStop = false;
            this.PBBild2.Visible = false;
            // 
            // PBBildFinished
            // 
            this.PBBildFinished.Image = System.Drawing.Image.FromStream(typeof(frmInsallation).Assembly.GetManifestResourceStream("QUAVENOR.Blank.png"));
            this.PBBildFinished.Location = new System.Drawing.Point(192, 170);
            this.PBBildFinished.Name = "PBBildFinished";
            this.PBBildFinished.Size = new System.Drawing.Size(60, 45);
            this.PBBildFinished.TabStop = false;
            this.PBBildFinished.Visible = false;
            // 
            // TimWork
            // 
            this.TimWork.Tick += new System.EventHandler(this.TimWork_Tick);
            // 
            // timBild
            // 
            this.timBild.Enabled = true;
            this.timBild.Interval = 500;
            this.timBild.Tick += new System.EventHandler(this.timBild_Tick);
            // 
            // frmInsallation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 476);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.LSN);
            this.Controls.Add(this.TBSN1);
            this.Controls.Add(this.lTr11);
            this.Controls.Add(this.TBSN2);
            this.Controls.Add(this.lTr12);
            this.Controls.Add(this.TBSN3);
            this.Controls.Add(this.lTr13);
            this.Controls.Add(this.TBSN4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.CBLic);
            this.Controls.Add(this.TBLicFile);
            this.Controls.Add(this.ButSearchLic);
            this.Controls.Add(this.CBSilence);
            this.Controls.Add(this.CBText);
            this.Controls.Add(this.TBAusgabe);
            this.Controls.Add(this.PicBild);
            this.Controls.Add(this.ButClearText);
            this.Controls.Add(this.ButTest);
            this.Controls.Add(this.PBarWork);
            this.Controls.Add(this.ButStart);
            this.Controls.Add(this.ButLicMan);
            this.Controls.Add(this.ButFree);
            this.Controls.Add(this.ButExit);
            this.Controls.Add(this.PBBild0);
            this.Controls.Add(this.PBBild1);
            this.Controls.Add(this.PBBild2);
            this.Controls.Add(this.PBBildFinished);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "frmInsallation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QUAVENOR Installation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInsallation_FormClosing);
            this.Load += new System.EventHandler(this.frmInsallation_Load);
            this.Shown += new System.EventHandler(this.frmInsallation_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicBild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBBild0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBBild1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBBild2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBBildFinished)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
