/*
 * Fills the about page's text blocks from the app's resource strings and, from a hyperlink, opens
 * the phone's mail composer addressed to the feedback mailbox.
 */
using Microsoft.Phone.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Metronome.Resources.About
{
    public partial class AboutPage : Microsoft.Phone.Controls.PhoneApplicationPage
    {
        public AboutPage()
        {
            InitializeComponent();

            this.txtHeader.Text = AppResources.HeaderInfo;
            this.txtDetail.Text = AppResources.AboutDetails;
            this.txtAddress.Text = AppResources.Address;
            this.txtEmail.Text = AppResources.Email;
        }

        private void hyperlinkButton1_Click(object sender, RoutedEventArgs e)
        {
            EmailComposeTask emailComposeTask = new EmailComposeTask();

            // Only the recipient is filled in; subject and body are left for the user to write.
            emailComposeTask.To = "feedback@mail.example";
            emailComposeTask.Show();
        }
    }
}
