namespace soltaRix
{
    partial class ucOnlineVote
    {
        /// <summary>
        /// Требуемая переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.plPovestka = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.plVideo = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.StatusVoteLabel = new System.Windows.Forms.Label();
            this.lbNameVote = new System.Windows.Forms.Label();
            this.plCurrentQuest = new System.Windows.Forms.Panel();
            this.ucOpenQuest = new soltaRix.ReestrControl.ucOnlineQuest();
            this.plButton = new System.Windows.Forms.Panel();
            this.btnV = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.btnYes = new System.Windows.Forms.Button();
            this.plCloseQuest = new System.Windows.Forms.Panel();
            this.lbOpenQuest = new System.Windows.Forms.Label();
            this.lbCloseQuest = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.wbAdditional = new System.Windows.Forms.WebBrowser();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.plPovestka.SuspendLayout();
            this.plVideo.SuspendLayout();
            this.plCurrentQuest.SuspendLayout();
            this.plButton.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.plPovestka);
            this.panel1.Controls.Add(this.plVideo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1590, 330);
            this.panel1.TabIndex = 0;
            // 
            // plPovestka
            // 
            this.plPovestka.Controls.Add(this.textBox1);
            this.plPovestka.Controls.Add(this.label1);
            this.plPovestka.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plPovestka.Location = new System.Drawing.Point(0, 0);
            this.plPovestka.Name = "plPovestka";
            this.plPovestka.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.plPovestka.Size = new System.Drawing.Size(990, 330);
            this.plPovestka.TabIndex = 1;
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(3, 18);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(984, 312);
            this.textBox1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(984, 18);
            this.label1.TabIndex = 3;
            this.label1.Text = "Повестка собрания";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plVideo
            // 
            this.plVideo.Controls.Add(this.webBrowser1);
            this.plVideo.Dock = System.Windows.Forms.DockStyle.Right;
            this.plVideo.Location = new System.Drawing.Point(990, 0);
            this.plVideo.Name = "plVideo";
            this.plVideo.Size = new System.Drawing.Size(600, 330);
            this.plVideo.TabIndex = 0;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(600, 330);
            this.webBrowser1.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // StatusVoteLabel
            // 
            this.StatusVoteLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.StatusVoteLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.StatusVoteLabel.Location = new System.Drawing.Point(0, 872);
            this.StatusVoteLabel.Name = "StatusVoteLabel";
            this.StatusVoteLabel.Size = new System.Drawing.Size(1590, 19);
            this.StatusVoteLabel.TabIndex = 1;
            this.StatusVoteLabel.Text = "label1";
            this.StatusVoteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbNameVote
            // 
            this.lbNameVote.BackColor = System.Drawing.Color.FromArgb(251, 202, 202);
            this.lbNameVote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbNameVote.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbNameVote.Location = new System.Drawing.Point(0, 330);
            this.lbNameVote.Name = "lbNameVote";
            this.lbNameVote.Size = new System.Drawing.Size(1590, 19);
            this.lbNameVote.TabIndex = 2;
            this.lbNameVote.Text = "label2";
            this.lbNameVote.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plCurrentQuest
            // 
            this.plCurrentQuest.Controls.Add(this.ucOpenQuest);
            this.plCurrentQuest.Dock = System.Windows.Forms.DockStyle.Top;
            this.plCurrentQuest.Location = new System.Drawing.Point(0, 373);
            this.plCurrentQuest.Name = "plCurrentQuest";
            this.plCurrentQuest.Padding = new System.Windows.Forms.Padding(2);
            this.plCurrentQuest.Size = new System.Drawing.Size(1590, 50);
            this.plCurrentQuest.TabIndex = 3;
            // 
            // ucOpenQuest
            // 
            this.ucOpenQuest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOpenQuest.Location = new System.Drawing.Point(2, 2);
            this.ucOpenQuest.Name = "ucOpenQuest";
            this.ucOpenQuest.Size = new System.Drawing.Size(1586, 46);
            this.ucOpenQuest.TabIndex = 0;
            // 
            // plButton
            // 
            this.plButton.Controls.Add(this.btnV);
            this.plButton.Controls.Add(this.btnNo);
            this.plButton.Controls.Add(this.btnYes);
            this.plButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.plButton.Location = new System.Drawing.Point(0, 423);
            this.plButton.Name = "plButton";
            this.plButton.Padding = new System.Windows.Forms.Padding(3);
            this.plButton.Size = new System.Drawing.Size(1590, 29);
            this.plButton.TabIndex = 4;
            // 
            // btnV
            // 
            this.btnV.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnV.Location = new System.Drawing.Point(503, 3);
            this.btnV.Name = "btnV";
            this.btnV.Size = new System.Drawing.Size(250, 23);
            this.btnV.TabIndex = 2;
            this.btnV.Text = "Воздержался";
            this.btnV.UseVisualStyleBackColor = true;
            this.btnV.Click += new System.EventHandler(this.btnV_Click);
            // 
            // btnNo
            // 
            this.btnNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnNo.Location = new System.Drawing.Point(253, 3);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(250, 23);
            this.btnNo.TabIndex = 1;
            this.btnNo.Text = "Против";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // btnYes
            // 
            this.btnYes.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnYes.Location = new System.Drawing.Point(3, 3);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(250, 23);
            this.btnYes.TabIndex = 0;
            this.btnYes.Text = "За";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // plCloseQuest
            // 
            this.plCloseQuest.AutoScroll = true;
            this.plCloseQuest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plCloseQuest.Location = new System.Drawing.Point(0, 630);
            this.plCloseQuest.Name = "plCloseQuest";
            this.plCloseQuest.Size = new System.Drawing.Size(1590, 242);
            this.plCloseQuest.TabIndex = 5;
            // 
            // lbOpenQuest
            // 
            this.lbOpenQuest.BackColor = System.Drawing.Color.FromArgb(136, 206, 241);
            this.lbOpenQuest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbOpenQuest.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbOpenQuest.Location = new System.Drawing.Point(0, 354);
            this.lbOpenQuest.Name = "lbOpenQuest";
            this.lbOpenQuest.Size = new System.Drawing.Size(1590, 19);
            this.lbOpenQuest.TabIndex = 6;
            this.lbOpenQuest.Text = "Вопрос на голосовании";
            this.lbOpenQuest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCloseQuest
            // 
            this.lbCloseQuest.BackColor = System.Drawing.Color.FromArgb(136, 206, 241);
            this.lbCloseQuest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCloseQuest.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbCloseQuest.Location = new System.Drawing.Point(0, 452);
            this.lbCloseQuest.Name = "lbCloseQuest";
            this.lbCloseQuest.Size = new System.Drawing.Size(1590, 19);
            this.lbCloseQuest.TabIndex = 7;
            this.lbCloseQuest.Text = "Вопросы, прошедшие голосование";
            this.lbCloseQuest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(224, 234, 239);
            this.panel2.Controls.Add(this.plCloseQuest);
            this.panel2.Controls.Add(this.wbAdditional);
            this.panel2.Controls.Add(this.StatusVoteLabel);
            this.panel2.Controls.Add(this.lbCloseQuest);
            this.panel2.Controls.Add(this.plButton);
            this.panel2.Controls.Add(this.plCurrentQuest);
            this.panel2.Controls.Add(this.lbOpenQuest);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.lbNameVote);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(5, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1590, 891);
            this.panel2.TabIndex = 8;
            // 
            // wbAdditional
            // 
            this.wbAdditional.Dock = System.Windows.Forms.DockStyle.Top;
            this.wbAdditional.Location = new System.Drawing.Point(0, 471);
            this.wbAdditional.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbAdditional.Name = "wbAdditional";
            this.wbAdditional.Size = new System.Drawing.Size(1590, 159);
            this.wbAdditional.TabIndex = 8;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 349);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1590, 5);
            this.panel4.TabIndex = 4;
            // 
            // ucOnlineVote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel2);
            this.Name = "ucOnlineVote";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(1600, 901);
            this.Resize += new System.EventHandler(this.ucOnlineVote_Resize);
            this.panel1.ResumeLayout(false);
            this.plPovestka.ResumeLayout(false);
            this.plPovestka.PerformLayout();
            this.plVideo.ResumeLayout(false);
            this.plCurrentQuest.ResumeLayout(false);
            this.plButton.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel plVideo;
        private System.Windows.Forms.Panel plPovestka;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label StatusVoteLabel;
        private System.Windows.Forms.Label lbNameVote;
        private System.Windows.Forms.Panel plCurrentQuest;
        private System.Windows.Forms.Panel plButton;
        private System.Windows.Forms.Panel plCloseQuest;
        private System.Windows.Forms.Button btnV;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Label lbOpenQuest;
        private System.Windows.Forms.Label lbCloseQuest;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private soltaRix.ReestrControl.ucOnlineQuest ucOpenQuest;
        private System.Windows.Forms.WebBrowser wbAdditional;
    }
}
