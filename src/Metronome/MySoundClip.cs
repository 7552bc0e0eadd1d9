/*
 * Loads one embedded WAV resource into a DirectSound secondary buffer on the shared device, and
 * plays it from the start on each Play call. The device is read once from Form1.SoundDevice and
 * cached in a static field, so Form1 must have created it before the first clip is built.
 */
using Microsoft.DirectX.DirectSound;
using System.IO;
using System.Reflection;

namespace Metronome {
    class MySoundClip {
        private static Device soundDevice;
        private SecondaryBuffer buffer;

        private Device SoundDevice {
            get {
                if (soundDevice == null) {
                    soundDevice = Form1.SoundDevice;
                }
                return soundDevice;
            }
        }
        public MySoundClip(string fileName) {
            Microsoft.DirectX.DirectSound.BufferDescription desc
                    = new BufferDescription();

            // Effects, volume, pan and frequency controls are all turned off for this buffer.
            desc.ControlEffects = false;
            desc.ControlVolume = false;
            desc.ControlPan = false;
            desc.ControlFrequency = false;

            this.buffer = new SecondaryBuffer(
                Assembly.GetExecutingAssembly().GetManifestResourceStream(fileName),
                desc, SoundDevice);
        }

        public void Play()
        {
            // Rewinding makes a clip that is still sounding from the last beat restart instead of
            // carrying on.
            this.buffer.SetCurrentPosition(0);
            // Default flags play the buffer once, without looping.
            buffer.Play(0, Microsoft.DirectX.DirectSound.BufferPlayFlags.Default);
        }

        public void Stop()
        {
            this.buffer.Stop();
        }
    }
}
