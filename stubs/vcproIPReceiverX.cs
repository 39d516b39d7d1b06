// Stand-in for the outside library VCProX (see README.md): a small UDP/RTP receiver that
// hands each received payload to its consumers. It carries no RTSP or HTTP and sends no RTCP.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace VCProX
{
    public class vcproIPReceiverX
    {
        // RTP/AVP audio formats: payload type, encoding name, rate, channels, bits a sample (0: coded frames).
        static readonly object[][] formats =
        {
            new object[] { 0, "PCMU", 8000, 1, 8 },
            new object[] { 3, "GSM", 8000, 1, 0 },
            new object[] { 4, "G723", 8000, 1, 0 },
            new object[] { 5, "DVI4", 8000, 1, 4 },
            new object[] { 6, "DVI4", 16000, 1, 4 },
            new object[] { 7, "LPC", 8000, 1, 0 },
            new object[] { 8, "PCMA", 8000, 1, 8 },
            new object[] { 9, "G722", 8000, 1, 8 },
            new object[] { 10, "L16", 44100, 2, 16 },
            new object[] { 11, "L16", 44100, 1, 16 },
            new object[] { 12, "QCELP", 8000, 1, 0 },
            new object[] { 13, "CN", 8000, 1, 0 },
            new object[] { 14, "MPA", 90000, 1, 0 },
            new object[] { 15, "G728", 8000, 1, 0 },
            new object[] { 16, "DVI4", 11025, 1, 4 },
            new object[] { 17, "DVI4", 22050, 1, 4 },
            new object[] { 18, "G729", 8000, 1, 0 },
            new object[] { 96, "L16", 48000, 2, 16 },
            new object[] { 33, "MP2T", 90000, 1, 0 },
        };

        readonly List<vcproConsumerX> consumers = new List<vcproConsumerX>();
        readonly Stopwatch clock = new Stopwatch();
        UdpClient udp;
        bool rtp;
        int chan, rate, bits, mode, pid, received, rtpCount, firstSeq, lastSeq;
        long bytes;
        string encoding = "";

        public bool MPEGTSAware { get; set; }
        public bool IsFormatProvider { get; set; }
        public string SDP { get; set; }
        public string bind2ip { get; set; }
        public string bind2port { get; set; }
        public string URI { get; set; }
        public int MPEGTS_PID { get; set; }
        public string Description { get; private set; } = "Closed";

        public string FormatList
        {
            get
            {
                var lines = new List<string>();
                foreach (object[] f in formats)
                    lines.Add(string.Format("PT {0}: {1}/{2}/{3}", f[0], f[1], f[2], f[3]));
                return string.Join("\n", lines);
            }
        }

        /// <summary>
        /// Bits per second received since Open.
        /// </summary>
        public int BandWidth
        {
            get { return udp == null ? 0 : (int)(bytes * 8 / Math.Max(1.0, clock.Elapsed.TotalSeconds)); }
        }

        public void addConsumer2(vcproConsumerX consumer)
        {
            consumers.Add(consumer);
        }

        /// <summary>
        /// SDP of the format at index; -1 and "" take the format's payload type, 0.0.0.0 and port 5004.
        /// </summary>
        public string getFormatSDP(int index, int payloadType, string connectionAddress, int mediaPort, out int rate, out int chan, out int bits)
        {
            object[] f = formats[index];
            rate = (int)f[2];
            chan = (int)f[3];
            bits = (int)f[4];
            if (payloadType < 0) payloadType = (int)f[0];
            if (connectionAddress == "") connectionAddress = "0.0.0.0";
            if (mediaPort < 0) mediaPort = 5004;
            return "v=0\r\no=- 0 0 IN IP4 " + connectionAddress + "\r\ns=" + f[1] + "\r\nc=IN IP4 " + connectionAddress +
                   "\r\nt=0 0\r\nm=audio " + mediaPort + " RTP/AVP " + payloadType + "\r\na=rtpmap:" + payloadType + " " +
                   f[1] + "/" + rate + (chan > 1 ? "/" + chan : "") + "\r\n";
        }

        public bool Active
        {
            get { return udp != null; }
            set
            {
                if (udp != null) udp.Close();
                udp = null;
                Description = "Closed";
                if (value) Open();
            }
        }

        void Open()
        {
            Match u = Regex.Match(URI ?? "", @"^(udp|rtp)://(@?)([^:/]*)(?::(\d+))?");
            if (!u.Success)
            {
                Description = "Not opened: the stand-in receives udp:// and rtp:// only";
                return;
            }
            rtp = u.Groups[1].Value == "rtp";
            Match m = Regex.Match(SDP ?? "", @"a=rtpmap:\d+ ([^/\s]+)/(\d+)(?:/(\d+))?");
            encoding = m.Groups[1].Value;
            rate = m.Success ? int.Parse(m.Groups[2].Value) : 0;
            chan = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 1;
            bits = 0;
            foreach (object[] f in formats)
                if ((string)f[1] == encoding) bits = (int)f[4];
            received = rtpCount = pid = 0;
            bytes = 0;
            mode = rtp ? 1 : 0;
            UdpClient sock = null;
            try
            {
                int port = int.Parse(bind2port);
                if (port == 0) port = u.Groups[4].Success ? int.Parse(u.Groups[4].Value) : 5004;
                sock = new UdpClient(new IPEndPoint(IPAddress.Parse(bind2ip), port));
                if (u.Groups[2].Value == "@") sock.JoinMulticastGroup(IPAddress.Parse(u.Groups[3].Value));
                udp = sock;
                clock.Restart();
                new Thread(() => Receive(sock)) { IsBackground = true }.Start();
                Description = "Receiving " + URI + " on " + bind2ip + ":" + port;
            }
            catch (Exception e)
            {
                if (sock != null) sock.Close();
                Description = "Not opened: " + e.Message;
            }
        }

        void Receive(UdpClient sock)
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                while (true)
                {
                    byte[] d = sock.Receive(ref from);
                    if (sock != udp) return;
                    received++;
                    bytes += d.Length;
                    int start = rtp ? RtpHeader(d) : 0;
                    if (start < 0) continue;
                    if (MPEGTSAware && (d.Length - start) % 188 == 0 && d.Length > start && d[start] == 0x47)
                        Demux(d, start);
                    else
                        Hand(d, start, d.Length - start);
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        /// <summary>
        /// Counts the packet's sequence number and gives where its payload starts, or -1 where it is no RTP.
        /// </summary>
        int RtpHeader(byte[] d)
        {
            if (d.Length < 12 || d[0] >> 6 != 2) return -1;
            int seq = d[2] << 8 | d[3];
            if (rtpCount++ == 0) firstSeq = lastSeq = seq;
            else if ((ushort)(seq - lastSeq) < 0x8000) lastSeq += (ushort)(seq - lastSeq);
            int start = 12 + 4 * (d[0] & 0x0F);
            if ((d[0] & 0x10) != 0 && d.Length >= start + 4) start += 4 + 4 * (d[start + 2] << 8 | d[start + 3]);
            return start <= d.Length ? start : -1;
        }

        void Demux(byte[] d, int start)
        {
            mode = 2;
            for (int p = start; p < d.Length; p += 188)
            {
                int id = (d[p + 1] & 0x1F) << 8 | d[p + 2];
                int afc = d[p + 3] >> 4 & 3;
                int at = p + 4 + ((afc & 2) != 0 ? 1 + d[p + 4] : 0);
                if (d[p] != 0x47 || id != MPEGTS_PID || (afc & 1) == 0 || at > p + 188) continue;
                pid = id;
                Hand(d, at, p + 188 - at);
            }
        }

        void Hand(byte[] d, int offset, int count)
        {
            foreach (vcproConsumerX c in consumers)
                c.write(d, offset, count);
        }

        public void getStreamInfo(out int chan, out int rate, out string desc, out int bits, out int mode, out int pid)
        {
            chan = this.chan;
            rate = this.rate;
            desc = encoding;
            bits = this.bits;
            mode = this.mode;
            pid = this.pid;
        }

        /// <summary>
        /// Datagrams received, percent of RTP packets lost by their sequence numbers, bandwidth and
        /// round-trip time (0: no RTCP is sent).
        /// </summary>
        public void getStreamingStats(int index, out int rcv, out int lost, out int bdw, out int rtt)
        {
            int expected = rtpCount == 0 ? 0 : lastSeq - firstSeq + 1;
            rcv = received;
            lost = expected == 0 ? 0 : Math.Max(0, expected - rtpCount) * 100 / expected;
            bdw = BandWidth;
            rtt = 0;
        }
    }
}
