/*
 * Drives Form1 as a shown window through its named controls, with a loopback UDP sender acting as
 * the stream source. xUnit builds a fresh instance for each test, so every test gets its own form,
 * sender and port, and Dispose closes them afterward. Tests fill in controls, click with
 * PerformClick, then Pump messages until the info label reads as expected, passing that label as
 * the assertion message so a failure shows what the form reported.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace IPReceiver64.Tests
{
    public class Form1Tests : IDisposable
    {
        readonly Form1 form = new Form1();
        readonly UdpClient sender = new UdpClient();
        readonly int port;

        public Form1Tests()
        {
            form.Show();
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            Get<TextBox>("c_text_b2ip").Text = "127.0.0.1";
        }

        public void Dispose()
        {
            form.Dispose();
            sender.Close();
        }

        T Get<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        string Info
        {
            get { return Get<Label>("c_label_info").Text; }
        }

        /// <summary>
        /// Lets the window's timer tick until the condition holds, 5 s at the most.
        /// </summary>
        bool Pump(Func<bool> done, int ms = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < ms)
                Application.DoEvents();
            // Checks once more after the loop, so the result is false only when the condition
            // still fails at the timeout.
            return done();
        }

        void Send(byte[] data)
        {
            sender.Send(data, data.Length, "127.0.0.1", port);
        }

        void Open(string uri)
        {
            Get<ComboBox>("c_cb_URI").Text = uri;
            Get<Button>("c_button_open").PerformClick();
            // Waits for the open button to grey out; the info text becomes the failure message, so
            // a reason such as "Not opened" shows.
            Assert.True(Pump(() => !Get<Button>("c_button_open").Enabled), Info);
        }

        static byte[] TsPacket(int pid)
        {
            var p = new byte[188];
            p[0] = 0x47;
            p[1] = (byte)(pid >> 8);
            p[2] = (byte)pid;
            // Byte 0 is the sync byte and bytes 1 and 2 carry the PID (1552 gives 0x06 and 0x10).
            // The 0x10 in byte 3 marks payload only, with no adaptation field; the 184 payload
            // bytes stay zero.
            p[3] = 0x10;
            return p;
        }

        [Fact]
        public void StartFillsTheFormatsAndShowsTheSdpOfEntry18()
        {
            var sdp = Get<ComboBox>("c_cb_SDP");
            var uri = Get<ComboBox>("c_cb_URI");
            Assert.True(sdp.Items.Count >= 19);
            Assert.Equal(18, sdp.SelectedIndex);
            string name = Regex.Match((string)sdp.Items[18], @"(\w+)/\d+").Groups[1].Value;
            Assert.Matches(@"^v=0\r\n(.*\r\n)*m=audio \d+ RTP/AVP \d+\r\na=rtpmap:\d+ " + name + "/", Get<TextBox>("c_text_SDP").Text);
            Assert.Equal(uri.Items[14], uri.Text);
        }

        [Fact]
        public void ChoosingAFormatShowsItsSdp()
        {
            Get<ComboBox>("c_cb_SDP").SelectedIndex = 0;
            Assert.Contains("a=rtpmap:0 PCMU/8000\r\n", Get<TextBox>("c_text_SDP").Text);
        }

        [Fact]
        public void OpenReceivesDatagramsAndLocksTheInputs()
        {
            Open("udp://127.0.0.1:" + port);
            for (int i = 0; i < 3; i++)
                Send(new byte[100]);
            // The trailing space keeps "Received: 3" from matching a larger count such as 30.
            Assert.True(Pump(() => Info.Contains("Received: 3 ")), Info);
            Assert.True(int.Parse(Regex.Match(Info, @"(\d+) bps").Groups[1].Value) > 0, Info);
            Assert.False(Get<Button>("c_button_open").Enabled);
            foreach (string name in new[] { "c_text_b2ip", "c_text_b2port", "c_text_SDP", "c_cb_URI", "c_cb_SDP" })
                Assert.False(Get<Control>(name).Enabled, name);
        }

        [Fact]
        public void RtpCountsTheMissingSequenceNumbers()
        {
            Open("rtp://127.0.0.1:" + port);
            foreach (byte seq in new byte[] { 1, 2, 4, 5 })
                Send(new byte[] { 0x80, 0, 0, seq, 0, 0, 0, 0, 0, 0, 0, 0, 1, 2 });
            // Sequence numbers 1 to 5 make 5 expected packets and 4 arrive, so 1 of 5 is lost: 20
            // percent.
            Assert.True(Pump(() => Info.Contains("Received: 4 / lost%: 20 ")), Info);
        }

        [Fact]
        public void CloseStopsTheStreamAndUnlocksTheInputs()
        {
            Open("udp://127.0.0.1:" + port);
            Send(new byte[10]);
            Assert.True(Pump(() => Info.Contains("Received: 1 ")), Info);
            Get<Button>("c_button_close").PerformClick();
            Send(new byte[10]);
            Assert.True(Pump(() => Get<Button>("c_button_open").Enabled));
            // A plain 300 ms wait that keeps handling messages, so the datagram sent after Close
            // would be counted if the receiver still ran.
            Pump(() => false, 300);
            Assert.Contains("Received: 1 ", Info);
            Assert.True(Get<ComboBox>("c_cb_URI").Enabled);
        }

        [Fact]
        public void SetPidSwitchesTheRunningMpegTsStream()
        {
            Open("udp://127.0.0.1:" + port);
            var both = new byte[376];
            TsPacket(100).CopyTo(both, 0);
            TsPacket(1552).CopyTo(both, 188);
            Send(both);
            // One datagram holds two packets with PIDs 100 and 1552. The test expects mode 2 with
            // PID 1552 before any PID is set, and 100 after the set button.
            Assert.True(Pump(() => Info.Contains("/2/1552\n")), Info);
            Get<TextBox>("c_text_pid").Text = "100";
            Get<Button>("c_button_setPID").PerformClick();
            Send(both);
            Assert.True(Pump(() => Info.Contains("/2/100\n")), Info);
        }

        [Fact]
        public void RtspIsNotOpenedAndSaysWhy()
        {
            Get<ComboBox>("c_cb_URI").Text = "rtsp://127.0.0.1:" + port + "/file";
            Get<Button>("c_button_open").PerformClick();
            Assert.True(Pump(() => Info.StartsWith("Not opened")), Info);
            Assert.True(Get<Button>("c_button_open").Enabled);
        }

        [Fact]
        public void NonNumericPidStartsNothing()
        {
            Get<ComboBox>("c_cb_URI").Text = "udp://127.0.0.1:" + port;
            Get<TextBox>("c_text_pid").Text = "abc";
            Get<Button>("c_button_open").PerformClick();
            Assert.True(Pump(() => !Get<Button>("c_button_close").Enabled));
            Assert.True(Get<Button>("c_button_open").Enabled);
        }
    }
}
