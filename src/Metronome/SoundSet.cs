/*
 * SoundSetDef names a group of embedded WAV resources by base name, count and first number.
 * SoundSet builds every clip in the group the first time play is called, caches them, and maps
 * each beat index to a clip.
 */
namespace Metronome {
    public class SoundSetDef {
        public string fileBase;
        public string name;
        public int nFiles;
        public int startingIndex;

        public SoundSetDef(string name, string fileBase, int nFiles, int startingIndex) {
            this.name = name;
            this.fileBase = fileBase;
            this.nFiles = nFiles;
            this.startingIndex = startingIndex;
        }

        public override string ToString() {
            return name;
        }
    }
    public class SoundSet {
        public SoundSetDef def;

        public SoundSet(SoundSetDef def) {
            this.def = def;
        }

        public override string ToString() {
            return def.ToString();
        }

        MySoundClip[] soundClips;
        private MySoundClip GetClip(int beat) {
            if (soundClips == null) {
                string name;
                soundClips = new MySoundClip[def.nFiles];
                for (int i = 0; i < def.nFiles; i++) {
                    // Example: base "train" with first number 1 and 12 files gives
                    // Metronome.Resources.train1.wav through train12.wav.
                    name = "Metronome.Resources." + def.fileBase + (i+def.startingIndex) + ".wav";
                    soundClips[i] = new MySoundClip(name);
                }
            }
            // Beats below nFiles use their own clip. Higher beats cycle through clips 1 to
            // nFiles-1, leaving clip 0 for beat 0 alone. Example: with 12 files, beat 12 maps to
            // ((12 - 1) % 11) + 1 = 1. With a single file, every beat uses clip 0.
            if (beat >= def.nFiles) {
                if (def.nFiles == 1) {
                    beat = 0;
                } else {
                    beat = ((beat - 1) % (def.nFiles - 1)) + 1;
                }
            }
            return soundClips[beat];
        }

        public void play(int beat) {
            MySoundClip clip = GetClip(beat);
            clip.Play();
        }
    }
}
