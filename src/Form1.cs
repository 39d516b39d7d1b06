/*
 * Form1 builds a receiver and a wave-out device on load, registers the device as the receiver's
 * consumer, and fills the SDP combo from the receiver's format list. Open copies the form's
 * settings into the receiver and sets Active. Close clears Active. A timer polls stream info and
 * statistics on each tick, and it locks the input controls whenever the receiver is active.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace IPReceiver64
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Create instance
            rec = new VCProX.vcproIPReceiverX();
            rec.MPEGTSAware = true;
            rec.IsFormatProvider = true;

            // create wave out and bind to IP provider
            wout = new VCProX.vcproWaveOutDeviceX();
            wout.OverNum = 32;
            // Hooks the wave-out device to the receiver before anything starts, so received audio
            // has a consumer from the first packet.
            rec.addConsumer2(wout.asConsumer());

          // extract and fill SDP list
            // Combo positions must match the FormatList order, because the selected index is
            // passed back to getFormatSDP.
            foreach (string s in rec.FormatList.Split('\n'))
            {
                // The list is split on '\n' only, so a trailing newline adds an empty last item.
                c_cb_SDP.Items.Add(s);
            }

            // This needs at least 19 format entries or it throws. Setting the index also fires
            // c_cb_SDP_SelectedIndexChanged, which fills c_text_SDP.
            c_cb_SDP.SelectedIndex = 18;
            // Index 14 is the fourth RTSP preset, counting the header and blank entries in the
            // designer list.
            c_cb_URI.SelectedIndex = 14;
            
        }

        private void c_timer_update_Tick(object sender, EventArgs e)
        {
            int chan, rate, bits, mode, pid;
            string desc;
            rec.getStreamInfo(out chan, out rate, out desc, out bits, out mode, out pid);
            int rcv, lost, rtt, bdw;
            rec.getStreamingStats(0, out rcv, out lost, out bdw, out rtt);
            c_label_info.Text = rec.Description + "\n" +
                                desc + " [" + rate + "] " + bits + "/" + mode + "/" + pid + "\n" + 
                                rec.BandWidth + " bps\n" +
                                "Received: " + rcv +
                                " / lost%: " + lost +
                                " / rtt: " + rtt + "ms\n";


            // Active is read once, so every control is toggled from the same value.
            bool active = rec.Active;
            c_button_close.Enabled = active;
            c_button_open.Enabled = !active;

            c_text_b2ip.Enabled = !active;
            c_text_b2port.Enabled = !active;
            c_text_SDP.Enabled = !active;
            c_cb_URI.Enabled = !active;
            c_cb_SDP.Enabled = !active;
        }

        private void c_cb_SDP_SelectedIndexChanged(object sender, EventArgs e)
        {
            int rate, chan, bits;
            // The rate, channel and bit outputs are discarded. Only the SDP text is used.
            c_text_SDP.Text = rec.getFormatSDP(c_cb_SDP.SelectedIndex, -1, "", -1, out rate, out chan, out bits);
        }

        /// <summary>
        /// All settings are assigned before Active is set. A non-numeric PID makes it return first, so
        /// nothing starts.
        /// </summary>
        private void c_button_open_Click(object sender, EventArgs e)
        {
            rec.SDP = c_text_SDP.Text;
            rec.bind2ip = c_text_b2ip.Text;
            rec.bind2port = c_text_b2port.Text;
            rec.URI = c_cb_URI.Text;
            int pid;
            if (!int.TryParse(c_text_pid.Text, out pid)) return;
            rec.MPEGTS_PID = pid;
            rec.Active = true;
        }

        private void c_button_close_Click(object sender, EventArgs e)
        {
            rec.Active = false;
        }

        private void c_button_setPID_Click(object sender, EventArgs e)
        {
            int pid;
            // Unlike Open, this changes the PID while the receiver is running. Non-numeric text is
            // silently ignored.
            if (int.TryParse(c_text_pid.Text, out pid)) rec.MPEGTS_PID = pid;
        }


    }
}
