using System;
using System.Windows;
using System.Windows.Controls;
using Metronome.ViewModel;
using HtmlAgilityPack;
using System.IO;
using System.Net;
using System.IO.IsolatedStorage;
using System.Windows.Media.Imaging;
using Microsoft.Phone.Controls;
using System.Windows.Media;
using Metronome.Resources;

namespace Metronome.Resources
{
    public partial class PianoPage : PhoneApplicationPage
    {
        private bool playMusic;
        private int playIndex = 1;
        private Button playingButton;
        private ImageBrush play;
        private ImageBrush pause;
        private string namePiano;
        private string uriPiano;
        
        private string contents;

        public PianoPage()
        {
            InitializeComponent();

            play = new ImageBrush();
            pause = new ImageBrush();
            play.ImageSource = new BitmapImage(new Uri("/Resources/Images/appbar.play.png", UriKind.RelativeOrAbsolute));
            pause.ImageSource = new BitmapImage(new Uri("/Resources/Images/appbar.pause.png", UriKind.RelativeOrAbsolute));
            ApplicationTitle.Text = AppResources.Metronome;
        }

        #region Hint
        //由于下载数据问题，有些数据会在打开页面时无数据。因此加载时加载数据
        //在ContentPanel加载的时候，导出所有数据到PianoListBox绑定的数据容器中
        #endregion
        private void ContentPanel_Loaded(object sender, RoutedEventArgs e)
        {
            ProgressIndicator.IsVisible = true;

            WebRequest request = WebRequest.Create("http://www.u148.net/article/7182.html");
            // The response arrives on a background thread. ResponseCallBack must marshal back to
            // the UI thread before touching the view model or the controls.
            request.BeginGetResponse(ResponseCallBack, request);
        }

        private void ResponseCallBack(IAsyncResult result)
        {
            WebRequest request = (WebRequest)result.AsyncState;
            WebResponse response = request.EndGetResponse(result);
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                contents = reader.ReadToEnd();
            }

            // Back on the UI thread, the page is parsed into App.ViewModel and the list shown.
            Dispatcher.BeginInvoke(() =>
            {
                DealWith();
                ShowPianoList();
            });
        }

        private void DealWith()
        {
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(contents);

            App.ViewModel.Items.Clear();

            // SelectNodes returns null when nothing matches, so a page without <p> elements makes
            // the foreach throw.
            HtmlNodeCollection pianoNodes = doc.DocumentNode.SelectNodes("//p");
            foreach (HtmlNode p in pianoNodes)
            {
                ItemViewModel piano = new ItemViewModel();

                // The first pass takes links wrapped in <strong>. It stops entirely at the first
                // strong text equal to "&nbsp;", treating that as the end of the list.
                if (p.ChildNodes["strong"] != null)
                {
                    namePiano = p.ChildNodes["strong"].InnerText;

                    if (namePiano == "&nbsp;")
                    {
                        break;
                    }

                    // This expects the strong element to hold an <a> with an href. A strong
                    // without a link throws here.
                    uriPiano = p.ChildNodes["strong"].ChildNodes["a"].Attributes["href"].Value;

                    piano.Name = namePiano;
                    piano.Uri = uriPiano;
                    App.ViewModel.Items.Add(piano);
                }
            }

            // The second pass adds plain <a> links after the first pass's items, skipping those
            // whose text is empty or only "&nbsp;". Any "&nbsp;" is removed from their displayed names.
            foreach (HtmlNode p in pianoNodes)
            {
                ItemViewModel piano = new ItemViewModel();

                if (p.ChildNodes["a"] != null)
                {
                    //&nbsp;,为ASCII码指定内容
                    if (p.ChildNodes["a"].InnerText != "" && p.ChildNodes["a"].InnerText != "&nbsp;")
                    {
                        namePiano = p.ChildNodes["a"].InnerText;
                        uriPiano = p.ChildNodes["a"].Attributes["href"].Value;

                        //清除ASCII码
                        piano.Name = namePiano.Replace("&nbsp;", "");
                        piano.Uri = uriPiano;

                        App.ViewModel.Items.Add(piano);
                    }
                }
            }
        }

        #region Hint
        //开始 暂停 播放
        #endregion

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            string uri = null;

            Button btnSend = sender as Button;

            // The URL comes from a TextBox next to the button in the same StackPanel. If there is
            // none, uri stays null and playing would throw.
            foreach (UIElement item in (btnSend.Parent as StackPanel).Children)
            {
                if (item.GetType() == typeof(TextBox))
                {
                    uri = (item as TextBox).Text;
                }
                // playIndex is one toggle shared by all rows, so a tap on the playing row pauses it
                // and a tap on any other row plays that row's piece.
                if (playIndex == 1 || btnSend != playingButton)
                {
                    playMusic = true;
                }
                else if (playIndex == 0)
                {
                    playMusic = false;
                }
            }

            //播放
            if (playMusic)
            {
                // A single MediaElement plays everything, so starting a new track replaces the old
                // one.
                Media.Source = new Uri(uri, UriKind.Absolute);
                Media.Volume = 1;
                Media.Play();
                if (playingButton != null) playingButton.Background = play;
                btnSend.Background = pause;
                playingButton = btnSend;
                playIndex = 0;
            }
            else if (!playMusic)//暂停
            {
                playIndex = 1;
                btnSend.Background = play;
                Media.Pause();
            }
        }

        private void ShowPianoList()
        {
            this.ProgressIndicator.IsVisible = false;
            this.PianoListBox.DataContext = App.ViewModel;
        }
    }
}
