namespace IPReceiver64
{
    partial class Form1
    {
        /// <summary>
        /// The receiver instance
        /// </summary>
        VCProX.vcproIPReceiverX rec;
        VCProX.vcproWaveOutDeviceX wout;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && rec != null) rec.Active = false;
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label c_label_copy;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label1 = new System.Windows.Forms.Label();
            this.c_text_b2ip = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.c_text_b2port = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.c_button_open = new System.Windows.Forms.Button();
            this.c_button_close = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.c_cb_SDP = new System.Windows.Forms.ComboBox();
            this.c_text_ssrc = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.c_text_SDP = new System.Windows.Forms.TextBox();
            this.c_label_info = new System.Windows.Forms.Label();
            this.c_timer_update = new System.Windows.Forms.Timer(this.components);
            this.c_text_pid = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.c_cb_URI = new System.Windows.Forms.ComboBox();
            this.c_button_setPID = new System.Windows.Forms.Button();
            c_label_copy = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // c_label_copy
            //
            c_label_copy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            c_label_copy.AutoSize = true;
            c_label_copy.Location = new System.Drawing.Point(529, 402);
            c_label_copy.Name = "c_label_copy";
            c_label_copy.Size = new System.Drawing.Size(107, 13);
            c_label_copy.TabIndex = 18;
            c_label_copy.Text = "(c) 2012 Sample Studio";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "&URI:";
            //
            // c_text_b2ip
            //
            this.c_text_b2ip.Location = new System.Drawing.Point(496, 41);
            this.c_text_b2ip.Name = "c_text_b2ip";
            this.c_text_b2ip.Size = new System.Drawing.Size(122, 20);
            this.c_text_b2ip.TabIndex = 3;
            this.c_text_b2ip.Text = "0.0.0.0";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(493, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Bind to IP:";
            //
            // c_text_b2port
            //
            this.c_text_b2port.Location = new System.Drawing.Point(496, 86);
            this.c_text_b2port.Name = "c_text_b2port";
            this.c_text_b2port.Size = new System.Drawing.Size(122, 20);
            this.c_text_b2port.TabIndex = 5;
            this.c_text_b2port.Text = "0";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(493, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Bind to Port:";
            //
            // c_button_open
            //
            this.c_button_open.Location = new System.Drawing.Point(25, 83);
            this.c_button_open.Name = "c_button_open";
            this.c_button_open.Size = new System.Drawing.Size(75, 23);
            this.c_button_open.TabIndex = 6;
            this.c_button_open.Text = "&Open";
            this.c_button_open.UseVisualStyleBackColor = true;
            this.c_button_open.Click += new System.EventHandler(this.c_button_open_Click);
            //
            // c_button_close
            //
            this.c_button_close.Location = new System.Drawing.Point(122, 83);
            this.c_button_close.Name = "c_button_close";
            this.c_button_close.Size = new System.Drawing.Size(75, 23);
            this.c_button_close.TabIndex = 7;
            this.c_button_close.Text = "&Close";
            this.c_button_close.UseVisualStyleBackColor = true;
            this.c_button_close.Click += new System.EventHandler(this.c_button_close_Click);
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 141);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "SDP:";
            //
            // c_cb_SDP
            //
            this.c_cb_SDP.FormattingEnabled = true;
            this.c_cb_SDP.Location = new System.Drawing.Point(83, 136);
            this.c_cb_SDP.Name = "c_cb_SDP";
            this.c_cb_SDP.Size = new System.Drawing.Size(372, 21);
            this.c_cb_SDP.TabIndex = 9;
            this.c_cb_SDP.SelectedIndexChanged += new System.EventHandler(this.c_cb_SDP_SelectedIndexChanged);
            //
            // c_text_ssrc
            //
            this.c_text_ssrc.Location = new System.Drawing.Point(333, 86);
            this.c_text_ssrc.Name = "c_text_ssrc";
            this.c_text_ssrc.Size = new System.Drawing.Size(122, 20);
            this.c_text_ssrc.TabIndex = 11;
            this.c_text_ssrc.Text = "0";
            this.c_text_ssrc.Visible = false;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(330, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "&SSRC:";
            this.label5.Visible = false;
            //
            // c_text_SDP
            //
            this.c_text_SDP.Location = new System.Drawing.Point(25, 163);
            this.c_text_SDP.Multiline = true;
            this.c_text_SDP.Name = "c_text_SDP";
            this.c_text_SDP.Size = new System.Drawing.Size(593, 113);
            this.c_text_SDP.TabIndex = 12;
            //
            // c_label_info
            //
            this.c_label_info.AutoSize = true;
            this.c_label_info.Location = new System.Drawing.Point(24, 293);
            this.c_label_info.Name = "c_label_info";
            this.c_label_info.Size = new System.Drawing.Size(28, 13);
            this.c_label_info.TabIndex = 13;
            this.c_label_info.Text = "Info:";
            //
            // c_timer_update
            //
            this.c_timer_update.Enabled = true;
            this.c_timer_update.Tick += new System.EventHandler(this.c_timer_update_Tick);
            //
            // c_text_pid
            //
            this.c_text_pid.Location = new System.Drawing.Point(496, 136);
            this.c_text_pid.Name = "c_text_pid";
            this.c_text_pid.Size = new System.Drawing.Size(82, 20);
            this.c_text_pid.TabIndex = 15;
            this.c_text_pid.Text = "1552";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(493, 120);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "MPEG-TS PID:";
            //
            // c_cb_URI
            //
            this.c_cb_URI.FormattingEnabled = true;
            this.c_cb_URI.Items.AddRange(new object[] {
            "-- RAW streaming ---",
            "udp://192.168.0.174:7654",
            "udp://@238.0.0.56:1234",
            "",
            "-- RTP streaming --",
            "rtp://192.168.1.174",
            "rtp://streaming.example:15006",
            "rtp://relay.example:5006",
            "rtp://224.0.1.2:5004",
            "",
            "-- RTSP streaming --",
            "rtsp://streaming.example:1500/file/song.mp3",
            "rtsp://streaming.example:1500/file/song2.mp3",
            "rtsp://streaming.example:1500/cast/stream.kissfm.ua:8000/kiss",
            "rtsp://streaming.example:1500/cast/203.0.113.93:8040",
            "",
            "-- SHOUTcast streaming ---",
            "http://scfire-dtc-aa02.stream.aol.com:80/stream/1003"});
            this.c_cb_URI.Location = new System.Drawing.Point(25, 46);
            this.c_cb_URI.Name = "c_cb_URI";
            this.c_cb_URI.Size = new System.Drawing.Size(430, 21);
            this.c_cb_URI.TabIndex = 16;
            //
            // c_button_setPID
            //
            this.c_button_setPID.Location = new System.Drawing.Point(584, 133);
            this.c_button_setPID.Name = "c_button_setPID";
            this.c_button_setPID.Size = new System.Drawing.Size(34, 23);
            this.c_button_setPID.TabIndex = 17;
            this.c_button_setPID.Text = "Set";
            this.c_button_setPID.UseVisualStyleBackColor = true;
            this.c_button_setPID.Click += new System.EventHandler(this.c_button_setPID_Click);
            //
            // Form1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(648, 424);
            this.Controls.Add(c_label_copy);
            this.Controls.Add(this.c_button_setPID);
            this.Controls.Add(this.c_cb_URI);
            this.Controls.Add(this.c_text_pid);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.c_label_info);
            this.Controls.Add(this.c_text_SDP);
            this.Controls.Add(this.c_text_ssrc);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.c_cb_SDP);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.c_button_close);
            this.Controls.Add(this.c_button_open);
            this.Controls.Add(this.c_text_b2port);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.c_text_b2ip);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "VCX IPReceiver sample (x64)";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox c_text_b2ip;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox c_text_b2port;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button c_button_open;
        private System.Windows.Forms.Button c_button_close;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox c_cb_SDP;
        private System.Windows.Forms.TextBox c_text_ssrc;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox c_text_SDP;
        private System.Windows.Forms.Label c_label_info;
        private System.Windows.Forms.Timer c_timer_update;
        private System.Windows.Forms.TextBox c_text_pid;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox c_cb_URI;
        private System.Windows.Forms.Button c_button_setPID;
    }
}
