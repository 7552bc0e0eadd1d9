using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.IO;
using System;
using System.IO.IsolatedStorage;
using System.Windows.Threading;
using System.Windows.Resources;
using Microsoft.Phone;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
using Microsoft.Xna.Framework.GamerServices;

namespace Metronome.Supporting
{
    #region According to help document
    /// <summary>
    /// /help 文档中
    /// SharedCode文件夹内
    ///有几个类可以为自己所用，可以从那里进行直接进行代码复制即可。
    ///典型的包含的类包括：
    /// 1.Setting.cs -为本页面用到的设置选项提供了一个通用类
    /// 2.SounfEffects.cs-帮助播放声音
    /// </summary>
    #endregion

    //用来设置Setting.cs
    public class Settings
    {
        /// <summary>
        /// The setting is persisted under the key "RunWhileLocked" and defaults to false until
        /// first stored.
        /// </summary>
        public static readonly Metronome.Settings.Setting<bool> RunWhileLocked = new Metronome.Settings.Setting<bool>("RunWhileLocked", false);
    }

    //Support Song
    public class SoundEffects
    {
        //beat声音
        public static SoundEffect Beat { get; set; }

        //measure声音
        public static SoundEffect Measure { get; set; }

        //在Main Page.xaml 加载的时候初始化
        public static void Initialize(string BeatUriString, string MeasureUriString)
        {
            // The resource paths are relative to the app package. Both sounds are decoded fully
            // into memory here, so their streams are closed at once and the previous set is freed.
            if (Beat != null) Beat.Dispose();
            if (Measure != null) Measure.Dispose();
            using (Stream beatStream = Application.GetResourceStream(new Uri(BeatUriString, UriKind.Relative)).Stream)
            {
                Beat = SoundEffect.FromStream(beatStream);
            }
            using (Stream measureStream = Application.GetResourceStream(new Uri(MeasureUriString, UriKind.Relative)).Stream)
            {
                Measure = SoundEffect.FromStream(measureStream);
            }
            // Each call adds another handler, so after n calls FrameworkDispatcher.Update runs n
            // times per frame.
            CompositionTarget.Rendering += CompositionTarget_Rendering;
        }

        private static void CompositionTarget_Rendering(object sender, EventArgs e)
        {
            // XNA audio needs FrameworkDispatcher.Update called regularly to play SoundEffects
            // outside an XNA game loop. Hooking it to every rendered frame provides that.
            FrameworkDispatcher.Update();
        }
    }
}
