/*
 * Runs one background thread that fires scheduled tasks in order of their next wakeup time. On
 * each pass, under the list lock, it runs every task that is due, which moves that task's wakeup
 * on by one period. It then sorts the list again and sleeps until the earliest wakeup. addTask and
 * removeTask change the list under the same lock and interrupt the thread so that it works out its
 * sleep again.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Metronome {
    public class MyTimer {

        private Thread thread;
        private System.Collections.ArrayList tasks = new System.Collections.ArrayList();
        private bool keepGoing = true;

        public MyTimer() {
            thread = new Thread(new System.Threading.ThreadStart(this.run));
            // A background thread does not keep the process alive after the form closes.
            thread.IsBackground = true;
            thread.Start();
        }

        public void addTask(MyTask task)
        {
            // The timer thread walks and sorts the same list, so each change to it is locked.
            lock (tasks)
            {
                tasks.Add(task);
                tasks.Sort();
            }
            // Without this, a new task that is due sooner would wait out the thread's current
            // sleep, which can be up to a second.
            thread.Interrupt();
        }

        public void removeTask(MyTask task)
        {
            lock (tasks)
            {
                tasks.Remove(task);
            }
            thread.Interrupt();
        }

        public void run()
        {
            long nextTimerPop = 0;
            MyTask task;
            while (true)
            {
                try
                {
                    long now = Metronome.Now;
                    lock (tasks)
                    {
                        nextTimerPop = 1000;
                        // The list is sorted, so the loop stops at the first task that is not yet
                        // due. Example: two tasks due at 1000 with now at 1001 both run, and at
                        // 120 bpm each moves to 1500.
                        for (int i = 0; i < tasks.Count; i++)
                        {
                            task = (MyTask)tasks[i];
                            nextTimerPop = task.getNextWakeupTime().toLong() - now;
                            if (nextTimerPop > 0)
                            {
                                //timer has NOT expired
                                break;
                            }
                            //timer has expired
                            task.run();
                        }

                        // A task's run moves its wakeup time, so the order is fixed again before
                        // the earliest task is read.
                        tasks.Sort();

                        try
                        {
                            // If the list is empty, the ArrayList indexer throws and the catch
                            // below sets -1. Thread.Sleep(-1) waits until an interrupt arrives.
                            task = (MyTask)tasks[0];
                            nextTimerPop = task.getNextWakeupTime().toLong() - Metronome.Now;
                            // An overdue task gives Sleep(0), which yields and then loops again at
                            // once.
                            if (nextTimerPop < 0) nextTimerPop = 0;
                        }
                        catch (System.ArgumentOutOfRangeException)
                        {
                            //not enough objects in the list, so sleep for a long time        
                            nextTimerPop = -1;
                        }
                    }

                    Thread.Sleep((int)nextTimerPop);
                }
                catch (ThreadInterruptedException)
                {
                    // Interrupts from add or remove just loop again, also when one arrives while
                    // waiting for the lock or in a call made before the sleep. Only Dispose clears
                    // keepGoing and ends the thread.
                    if (!keepGoing) break;
                }
            }
        }

        public void Dispose() {
            this.keepGoing = false;
            this.thread.Interrupt();
            // Join waits for the loop to break on keepGoing before the list is dropped.
            this.thread.Join();
            this.tasks = null;
        }

        /// <summary>
        /// Sorts by wakeup time, so the list must hold only MyTask objects.
        /// </summary>
        public class MyTask:IComparable
        {
            public IMyTask action;
            public Rational bpm;
            public Rational period;
            /// <summary>
            /// Zero means "not scheduled". A task whose wakeup is zero times its next beat from the
            /// current time, not from zero, so it does not try to catch up on beats missed since
            /// time zero.
            /// </summary>
            Rational wakeupTime = Rational.zero;

            public MyTask(IMyTask action, Rational bpm, long startTime)
            {
                this.action = action;
                this.bpm = bpm;
                // Period in milliseconds, worked out once from bpm.
                this.period = new Rational(60000).divides(bpm);
                this.wakeupTime = new Rational(startTime);
            }

            public void run()
            {
                action.run();
                this.computeNextWakeupTime();
            }

            private Rational computeNextWakeupTime()
            {
                if (!this.wakeupTime.Equals(Rational.zero))
                {
                    // Adds the period to the last scheduled time, not to now, so late wakeups do
                    // not drift. Example: a start of 1200 at 120 bpm gives 1200, 1700, 2200.
                    this.wakeupTime = this.wakeupTime.plus(this.period);
                }
                else
                {
                    long now = Metronome.Now;
                    this.wakeupTime = new Rational(now).plus(this.period);
                }
                return this.wakeupTime;
            }

            public Rational getNextWakeupTime()
            {
                return this.wakeupTime;
            }
            public int CompareTo(Object o)
            {
                MyTask other = (MyTask)o;
                return this.getNextWakeupTime().CompareTo(other.getNextWakeupTime());
            }
        }
    }
}
