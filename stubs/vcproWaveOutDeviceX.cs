// Stand-in for the outside library VCProX (see README.md): the sound card is a device,
// so this wave-out takes the audio handed to it and plays nothing.
namespace VCProX
{
    /// <summary>
    /// What a receiver hands each received payload to.
    /// </summary>
    public interface vcproConsumerX
    {
        void write(byte[] data, int offset, int count);
    }

    public class vcproWaveOutDeviceX : vcproConsumerX
    {
        /// <summary>
        /// Number of playback buffers.
        /// </summary>
        public int OverNum { get; set; }

        public vcproConsumerX asConsumer()
        {
            return this;
        }

        public void write(byte[] data, int offset, int count)
        {
        }
    }
}
