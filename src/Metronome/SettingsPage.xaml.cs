/*
 * Lets the user choose whether the metronome keeps running under the lock screen. The choice is
 * stored in the shared RunWhileLocked setting, which the main page checks when it is navigated to.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Metronome.Supporting;
using System.Windows.Input;
using Metronome.Resources;

namespace Metronome
{
    public partial class SettingsPage : PhoneApplicationPage
    {
        // Constructor
        public SettingsPage()
        {
            InitializeComponent();

            // The label starts with the off text; only the tap handler changes it.
            this.LockedToggleSwitch.Content = AppResources.Close;
        }

        #region Hint
        //Display whether lock the screen or wait a while
        #endregion
        private void LockedToggleSwitch_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // IsChecked is a nullable bool, so comparing it with true treats null as off.
            if (LockedToggleSwitch.IsChecked == true)
            {
                LockedToggleSwitch.Content = AppResources.Open;

                Supporting.Settings.RunWhileLocked.Value = true;
            }
            else
            {
                LockedToggleSwitch.Content = AppResources.Close;

                // Turning the option off stores false and then shows a warning hint.
                Supporting.Settings.RunWhileLocked.Value = false;

                //MessageBox,Provide some key hints
                MessageBox.Show(AppResources.Point, AppResources.warning, MessageBoxButton.OK);
            }
        }
    }
}
