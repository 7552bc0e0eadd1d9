// A plain stand-in for Managed DirectX's DirectSound (a Windows sound-device API that can't be had
// here), with only the members the metronome calls. It plays nothing: a buffer keeps the wave bytes
// it is handed, and Play writes one line to standard output, so a run shows each beat that sounds.
using System;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectSound
{
    public enum CooperativeLevel { Normal }

    public enum BufferPlayFlags { Default }

    public class Device
    {
        public void SetCooperativeLevel(Control owner, CooperativeLevel level)
        {
        }
    }

    public class BufferDescription
    {
        public bool ControlEffects { get; set; }
        public bool ControlVolume { get; set; }
        public bool ControlPan { get; set; }
        public bool ControlFrequency { get; set; }
    }

    public class SecondaryBuffer
    {
        readonly byte[] wave;
        int position;

        public SecondaryBuffer(Stream source, BufferDescription description, Device device)
        {
            if (source == null) throw new ArgumentNullException("source");
            var copy = new MemoryStream();
            source.CopyTo(copy);
            wave = copy.ToArray();
        }

        public void SetCurrentPosition(int newPosition)
        {
            position = newPosition;
        }

        public void Play(int priority, BufferPlayFlags flags)
        {
            Console.WriteLine("DirectSound stand-in: play " + (wave.Length - position) + " bytes");
        }

        public void Stop()
        {
        }
    }
}
