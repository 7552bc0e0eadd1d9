/*
 * One beat counter that the timer calls once per beat through run. Each call plays the current
 * beat's clip if that beat is enabled, raises Tick with the beat index, then advances the beat and
 * wraps it at beatsPerMeasure. Start wraps the tempo and first time in a MyTimer.MyTask and
 * registers it with the shared timer; Stop removes it. Now gives the milliseconds since the
 * class's static fields were set, the clock for all scheduling. run executes on the timer thread
 * while the timer holds its list lock, so Tick handlers run there too.
 */
using System;

namespace Metronome {
    public class Metronome : IMyTask {
        
        /// <summary>
        /// run indexes enabledBeats by beat, so beatsPerMeasure must not exceed this.
        /// </summary>
        public static readonly int maxBeats = 12;
        public const long secondsPerMinute = 60;

        /// <summary>
        /// Each entry gives a display name, resource base name, clip count and first clip number.
        /// The first entry is the default for the shorter constructors.
        /// </summary>
        public static SoundSetDef[] soundSetDefs = new SoundSetDef[] {
            new SoundSetDef("high hat", "tick", 1, 0),
            new SoundSetDef("snare", "snare", 1, 0),
            new SoundSetDef("Rowan", "voice", 12, 0),
            new SoundSetDef("Selbenia", "selbenia", 12, 1),
            new SoundSetDef("choo choo", "train", 12, 1)
        };

        private bool[] enabledBeats = new bool[maxBeats];
	    private int beat = 0;
	    private int beatsPerMeasure = 4;
	    /// <summary>
	    /// Kept as a Rational so the period 60000 / bpm keeps its fraction. At 70 bpm it is 6000/7
	    /// ms, not a rounded 857.
	    /// </summary>
	    private Rational beatsPerMinute = new Rational(120);
	    private MyTimer timer;
        private MyTimer.MyTask task;
        /// <summary>
        /// DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds.
        /// </summary>
        private static long startTime = DateTime.Now.Ticks / 10000;
        public static long Now {
            get {
                return DateTime.Now.Ticks/10000 - startTime;
            }
        }
        public event TickHandler Tick;
        public delegate void TickHandler(int beat);

    public Metronome(int beatsPerMinute, int beatsPerMeasure, SoundSetDef soundSetDef)
	    {
            this.soundSet = new SoundSet(soundSetDef);
		    this.beatsPerMeasure = beatsPerMeasure;
		    this.beatsPerMinute = new Rational(beatsPerMinute);
		    for (int i = 0; i < enabledBeats.Length; i++)
		    {
                enabledBeats[i] = true;
		    }
	    }
	    public Metronome(int beatsPerMinute, int beatsPerMeasure):this(beatsPerMinute, beatsPerMeasure, soundSetDefs[0])
	    {
	    }

	    public Metronome(int beatsPerMinute):this(beatsPerMinute, 4, soundSetDefs[0])
	    {
	    }

        SoundSet soundSet;

        public SoundSetDef SoundSetDefinition {
            get { return soundSet.def; }
            // SoundSetDef has no equality override, so this compares references. A new SoundSet
            // starts with no clips and loads them on its next play.
            set { if (soundSet.def != value) { soundSet = new SoundSet(value); } }
        }
        public void run()
	    {
            //run gets called for each beat
            //only play the sound if the beat is enabled
            if (enabledBeats[beat])
            {
                soundSet.play(beat);
            }
            //raise the Tick event so our clients know
            Tick?.Invoke(beat);
            //get our counter ready for the next beat
            beat++;
		    // Uses >= so that a beat already past a shortened measure returns to 0 after one more
		    // beat.
		    if (beat >= beatsPerMeasure)
		    {
				    // start the next measure with beat 1 again
				    beat = 0;
		    }
	    }

	    public void SetBeatEnabled(int beat, bool enabled)
	    {
		    this.enabledBeats[beat] = enabled;
	    }
	    public bool IsBeatEnabled(int beat)
	    {
		    return this.enabledBeats[beat];
	    }

        public int BeatsPerMeasure { 
            get { return beatsPerMeasure; }
            set { beatsPerMeasure = value; }
        }
        public int BeatsPerMinute { 
            get { return beatsPerMinute.toInt(); }
            // MyTask works out its period once when it is built, so a new tempo takes effect at
            // the next Start.
            set { beatsPerMinute.set(value); }
        }
        public void setBeatsPerMinute (Rational val) {
            this.beatsPerMinute.set(val);
        }

        public void Start(MyTimer timer, long firstTime)
	    {
		    // Stopping first keeps a metronome from ever having two tasks in the timer.
		    Stop();
		    this.beat = 0;
		    this.task = new MyTimer.MyTask(this, this.beatsPerMinute, firstTime);
		    this.timer = timer;
		    timer.addTask(this.task);
	    }
	    public long getPeriod()
	    {
		    // Milliseconds per beat: 120 bpm gives 60000 / 120 = 500.
		    return new Rational(60000).divides(this.beatsPerMinute).toLong();
	    }
	    public void Stop()
	    {
		    // Does nothing if Start was never called or the task is already gone.
		    if (this.timer != null && this.task != null)
		    {
			    this.timer.removeTask(this.task);
			    this.task = null;
		    }
	    }

	    public void Dispose()
	    {
		    Stop();
	    }
    }
}
