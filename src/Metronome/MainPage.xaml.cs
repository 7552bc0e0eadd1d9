using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Metronome.Resources;
using Microsoft.Xna.Framework.Audio;
using System.Windows.Threading;
using Microsoft.Xna.Framework;
using System.IO.IsolatedStorage;
using Microsoft.Phone.Tasks;
using Metronome.Supporting;

namespace Metronome
{
    public partial class MainPage : PhoneApplicationPage
    {
        // Constructor
        public MainPage()
        {
            InitializeComponent();
            beatUriString = "Audio/beat1.wav";
            measureUriString = "Audio/measure1.wav";
            Initialize();
            sp46.Name = "p46";
            sp52.Name = "p52";
            sp56.Name = "p56";
            sp60.Name = "p60";
            sp66.Name = "p66";
            sp88.Name = "p88";
            sp132.Name = "p132";
            sp184.Name = "p184";
            sp208.Name = "p208";
        }

        #region Initialize

        private IApplicationBarIconButton startOrPauseButton;
        private IApplicationBarIconButton ChangeButton;

        private IApplicationBarMenuItem feedbackMenuItem;
        private IApplicationBarMenuItem aboutMenuItem;
        private IApplicationBarMenuItem rateMenuItem;
        private IApplicationBarMenuItem settingMenuItem;
        //provide a category of storage
        IsolatedStorageSettings savedSpeed = IsolatedStorageSettings.ApplicationSettings;
        IsolatedStorageSettings savedSigniture = IsolatedStorageSettings.ApplicationSettings;
        IsolatedStorageSettings savedIndex = IsolatedStorageSettings.ApplicationSettings;
        IsolatedStorageSettings savedNext = IsolatedStorageSettings.ApplicationSettings;
        DispatcherTimer beatTimer;

        int onceBeat = 0;
        int signiture;
        int speed;
        int index;
        int next;
        int beatInBar = 0;
        private bool isActive;
        //Choose which source you want
        string beatUriString;
        string measureUriString;
        
        private static readonly string[] Signitures = new string[] { AppResources.shot1, AppResources.shot2, AppResources.shot3, AppResources.shot4, AppResources.shot5, AppResources.shot6 };

        //build the timer and the application bar, then read back what the page saved
        private void Initialize()
        {
            // SetSignatureAndInterval sets the interval, so the timer comes before any tempo or
            // signature.
            beatTimer = new DispatcherTimer();
            beatTimer.Tick += beatTime_Tick;

            ApplicationBar = new ApplicationBar();
            startOrPauseButton = new ApplicationBarIconButton(new Uri("/Resources/Images/appbar.play.png", UriKind.Relative));
            startOrPauseButton.Text = AppResources.start;
            startOrPauseButton.Click += StartOrPauseButton_Click;
            ApplicationBar.Buttons.Add(startOrPauseButton);
            ChangeButton = new ApplicationBarIconButton(new Uri("/Resources/Images/appbar.refresh.png", UriKind.Relative));
            ChangeButton.Text = AppResources.Sound;
            ChangeButton.Click += BtnChange_Tap;
            ApplicationBar.Buttons.Add(ChangeButton);

            feedbackMenuItem = AddMenuItem(AppResources.Feedback, FeedBackMenuItem_Click);
            aboutMenuItem = AddMenuItem(AppResources.About, AboutMenuItem_Click);
            rateMenuItem = AddMenuItem(AppResources.Rate, MarkMenuItem_Click);
            settingMenuItem = AddMenuItem(AppResources.Setting, SettingMenuItem_Click);

            // Each preset's tempo is the first child of the panel that is tapped.
            foreach (TextBlock preset in new TextBlock[] { sp46, sp52, sp56, sp60, sp66, sp88, sp132, sp184, sp208 })
            {
                ((StackPanel)preset.Parent).Tap += btnSpeed_Click;
            }
            btnMorePiano.Click += MorePiano_Click;

            // With nothing saved the slider keeps the tempo its XAML gives. Its ValueChanged is
            // hooked only now, because the slider raises it while the XAML loads.
            int saved;
            if (savedSpeed.TryGetValue("SavedSpeed", out saved))
            {
                SliderSpeed.Value = saved;
            }
            speed = Convert.ToInt32(SliderSpeed.Value);
            txtSpeed.Text = Convert.ToString(speed);
            SliderSpeed.ValueChanged += SliderSpeed_ValueChanged;

            // Filling the list raises lpSignature_SelectionChanged, which reads txtSpeed.
            lpSignature.ItemsSource = Signitures;
            lpSignature.SelectedIndex = savedIndex.TryGetValue("SavedIndex", out saved) ? saved : 0;

            // next names the set that the change button loads next, so the set in use is the one
            // before it. The constructor's set 1 stands when nothing is saved.
            if (savedNext.TryGetValue("SavedNext", out next))
            {
                int soundSet = next == 1 ? 5 : next - 1;
                beatUriString = "Audio/beat" + soundSet + ".wav";
                measureUriString = "Audio/measure" + soundSet + ".wav";
            }
            else
            {
                next = 2;
            }
            SoundEffects.Initialize(beatUriString, measureUriString);
        }

        private IApplicationBarMenuItem AddMenuItem(string text, EventHandler click)
        {
            ApplicationBarMenuItem item = new ApplicationBarMenuItem(text);
            item.Click += click;
            ApplicationBar.MenuItems.Add(item);
            return item;
        }

        #endregion

        #region Main Code

        //speed slider value change event
        private void SliderSpeed_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // A tempo change restarts the visible count, but onceBeat keeps going, so the bar
            // position and the display can disagree until the next start.
            beatInBar = 0;

            // The slider value is a double and Convert.ToInt32 rounds it to an integer tempo.
            // Interval arithmetic in SetSignatureAndInterval divides by this value, so it must not be
            // zero.
            speed = Convert.ToInt32(SliderSpeed.Value);
            txtSpeed.Text = Convert.ToString(speed);

            savedSpeed["SavedSpeed"] = speed;

            // The interval is recomputed on every tempo change. A running DispatcherTimer picks up
            // the new interval without a restart.
            SetSignatureAndInterval();
        }

        //call event based on siniture auscutation
        private void beatTime_Tick(object sender, EventArgs e)
        {
            // Clicks are counted from onceBeat, so the last click of each bar (onceBeat+1 a
            // multiple of signiture) plays the Beat sound and every other click plays Measure.
            // With signiture 4, ticks 0,1,2 play Measure and tick 3 plays Beat.
            if ((onceBeat + 1) % signiture != 0)
            {
                SoundEffects.Measure.Play();
                beatInBar ++;
                txtBeatInBar.Text = beatInBar.ToString(); 
            }
            else
            {
                beatInBar ++;
                SoundEffects.Beat.Play();
                txtBeatInBar.Text = beatInBar.ToString();
                // beatInBar counts clicks within the bar for display. It shows the bar length on the
                // last click, then resets so the next bar shows 1 again.
                beatInBar = 0;
            }

            // onceBeat keeps growing while running and is reset only by start/pause, so the modulo
            // above stays in step with the bar.
            onceBeat++;
        }

        private void SettingsButton_Click(object sender, EventArgs e)
        {
        }

        //click start or pause button based on isActive,run different action
        private void StartOrPauseButton_Click(object sender, EventArgs e)
        {
            // Each start or pause restarts the bar count, so the first bar after resuming is
            // always a full bar.
            onceBeat = 0;
            if (isActive)
                Pause();
            else
                Start();
        }

        //set start image,write star for define perform hover event,start running
        private void Start()
        {
            isActive = true;

            startOrPauseButton.IconUri = new Uri("/Resources/Images/appbar.pause.png", UriKind.Relative);
            startOrPauseButton.Text = AppResources.pause;
            beatTimer.Start();
        }

        //reset the value of onceBeat,beatInBar;set pause image,pause write for define perform hover even,stop running
        private void Pause()
        {
            onceBeat = 0;
            beatInBar = 0;
            // onceBeat was just set to zero, so the counter display shows 0 while paused.
            txtBeatInBar.Text = Convert.ToString(onceBeat);
            isActive = false;

            startOrPauseButton.IconUri = new Uri("/Resources/Images/appbar.play.png", UriKind.Relative);
            startOrPauseButton.Text = AppResources.start;
            beatTimer.Stop();
        }

        //button of About,navigate to AboutPage
        private void AboutMenuItem_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/Resources/About/AboutPage.xaml", UriKind.Relative));
        }

        private void tbInput_TextChanged(object sender, TextChangedEventArgs e)
        {
            //在取消聚焦后进行
        }

        //取消输入框聚焦。判断是否为整数，为将其赋值为滑动条
        private void tbInput_LostFocus(object sender, RoutedEventArgs e)
        {
            int updateSpeed = 0;

            // Text that does not parse as an integer is ignored and leaves the tempo unchanged.
            // Parsed values are clamped to 40..240, matching the preset range.
            if (int.TryParse((sender as TextBox).Text,out updateSpeed))
            {
                if (updateSpeed > 240)
                {
                    (sender as TextBox).Text = "240"; 
                }
                else if (updateSpeed < 40)
                {
                    (sender as TextBox).Text = "40";
                }

                // The text is parsed again after clamping, so an out-of-range entry like 300
                // becomes 240 both in the box and on the slider.
                updateSpeed = int.Parse((sender as TextBox).Text);
                // Setting the slider raises SliderSpeed_ValueChanged, which saves the tempo and
                // updates the timer interval.
                SliderSpeed.Value = updateSpeed;
            }
        }

        ////button settings,navigate to SettingsPage
        private void SettingMenuItem_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/SettingsPage.xaml", UriKind.Relative));
        }

        #region Comment
        //translet the value of beatUriString,measureUriString
        #endregion
        private void BtnChange_Tap(object sender, EventArgs e)
        {
            //source according to the value of next
            if (next == 1)
            {
                beatUriString = "Audio/beat1.wav";
                measureUriString = "Audio/measure1.wav";
                next = 2;
            }
            else if (next == 2)
            {
                beatUriString = "Audio/beat2.wav";
                measureUriString = "Audio/measure2.wav";
                next = 3;
            }
            else if (next == 3)
            {
                beatUriString = "Audio/beat3.wav";
                measureUriString = "Audio/measure3.wav";
                next = 4;
            }
            else if (next == 4)
            {
                beatUriString = "Audio/beat4.wav";
                measureUriString = "Audio/measure4.wav";
                next = 5;
            }
            else if (next == 5)
            {
                beatUriString = "Audio/beat5.wav";
                measureUriString = "Audio/measure5.wav";
                next = 1;
            }
            
            // SoundEffects.Initialize replaces both static sounds, so the next tick already uses
            // the new set.
            SoundEffects.Initialize(beatUriString, measureUriString);

            savedNext ["SavedNext"] = next;
        }
        
        #region Combo
        //ListPicker,按照Value值不同而改变节拍器计时器开启时的时间
        #endregion
        private void lpSignature_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //根据速度进行计算
            speed = Convert.ToInt32(txtSpeed.Text);

            SetSignatureAndInterval();
        }

        #region Comment
        //Siniture slider TextBlock,Assign
        #endregion
        private void btnSpeed_Click(object sender, RoutedEventArgs e)
        {
            beatInBar = 0;

            // The tapped panel's first child must be a TextBlock named like "p46", as set in the
            // constructor. The part after the 'p' is the tempo, so "p132" gives 132.
            TextBlock sp = (TextBlock)((sender as StackPanel).Children[0]);
            string name = sp.Name.Split('p')[1];

            int updateSpeed = Convert.ToInt32(name);
            txtSpeed.Text = name;
            speed = updateSpeed;

            // This also fires SliderSpeed_ValueChanged, which repeats the save and the interval
            // update.
            SliderSpeed.Value = updateSpeed;

            savedSpeed["SavedSpeed"] = speed;

            SetSignatureAndInterval();
        }

        #region Note
        //用来实现当speed改变时的事件处理代码块
        #endregion
        private void SetSignatureAndInterval()
        {
            index = lpSignature.SelectedIndex;

            //根据不同的速度，改变时间间隔

            switch (index)
            {
                // Indices 0–2 and 5 click once per quarter note: 60/speed seconds, so 120 gives
                // 0.5 s. Indices 3 and 4 click twice as fast at 30/speed, so 120 gives 0.25 s per
                // click. An index outside 0..5, such as -1 with no selection, leaves both
                // signiture and the interval unchanged.
                case 0:
                    signiture = 2;
                    beatTimer.Interval = TimeSpan.FromSeconds(60.0f / speed);
                    break;
                case 1:
                    signiture = 3;
                    beatTimer.Interval = TimeSpan.FromSeconds(60.0f / speed);
                    break;
                case 2:
                    signiture = 4;
                    beatTimer.Interval = TimeSpan.FromSeconds(60.0f / speed);
                    break;
                case 3:
                    signiture = 3;
                    beatTimer.Interval = TimeSpan.FromSeconds(30.0f / speed);
                    break;
                case 4:
                    signiture = 6;
                    beatTimer.Interval = TimeSpan.FromSeconds(30.0f / speed);
                    break;
                case 5:
                    signiture = 5;
                    beatTimer.Interval = TimeSpan.FromSeconds(60.0f / speed);
                    break;
            }

            savedSigniture["SavedSigniture"] = signiture;
        }

        #region Hint
        //save the value of index & next,used for navigating back
        #endregion
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // With the run-while-locked setting on, idle detection is disabled, so the app keeps
            // running under the lock screen. It is never switched back here once disabled.
            if (Supporting.Settings.RunWhileLocked.Value)
                PhoneApplicationService.Current.ApplicationIdleDetectionMode = IdleDetectionMode.Disabled;

            savedIndex["SavedIndex"] = index;
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            savedNext["SavedNext"] = next;
        }
       
        ////button FeedBackl,navigate to email_address page to provide some customers' advice
        private void FeedBackMenuItem_Click(object sender, EventArgs e)
        {
            EmailComposeTask feedback = new EmailComposeTask();
            feedback.To = "feedback@mail.example";
            feedback.Subject = AppResources.Feedback;
            feedback.Body = "#" + AppResources.Metronome + "#";
            feedback.Show();
        }

        //button Market,against Metronome Application write reviews 
        private void MarkMenuItem_Click(object sender, EventArgs e)
        {
            new MarketplaceReviewTask().Show();
        }

        //buttion musical instrument,navigate to MorePiano page to jude whether to Fitness
        private void MorePiano_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/Resources/PianoPage.xaml", UriKind.RelativeOrAbsolute));
        }
       
        #endregion
    }
}
