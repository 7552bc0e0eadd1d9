using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System;
using System.Net.NetworkInformation;

namespace Metronome.Resources
{
    /// <summary>
    /// 增加了这个自动生成的类，表示内部包括了声明的资源信息
    /// </summary>
    /// <remarks>
    /// <para>
    /// To localize your application, set the following values in your application project properties:
    /// - Build Action = None
    /// - Copy to Output Directory = Copy if newer
    /// - Custom Tool = PublicResXFileCodeGenerator
    /// - Custom Tool Namespace = LocalizedStrings
    /// </para>
    /// </remarks>
    public class LocalizedStrings
    {
        /// <summary>
        /// One static AppResources instance is shared by every LocalizedStrings object, typically
        /// created as a XAML resource for binding.
        /// </summary>
        private static AppResources localizedResources = new AppResources();

        /// <summary>
        /// This is an instance property so XAML bindings can reach the static resources through it.
        /// </summary>
        public AppResources LocalizedResources { get { return localizedResources; } }
    }
}
