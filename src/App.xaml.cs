/*
 * Starts the WPF app only when the first command-line argument is "EasyFace2"; any other or
 * missing argument shuts it down. On that path it merges culture-specific resources, then shows
 * Window1. If a native window with class "pelravel EasyFace2" exists, Window1 is owned by it and
 * input to that window is disabled. When the session ends, focus goes back to that native window.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace WebAccountCC
{
    /// <summary>
    /// App.xaml 的互動邏輯
    /// </summary>
    public partial class App : Application
    {
        [DllImport("User32.dll")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern bool EnableWindow(IntPtr hWnd, bool bEnable);

        [DllImport("user32.dll")]
        private static extern IntPtr SetFocus(IntPtr hWnd);

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            // An empty argument array fails this test and falls through to Shutdown.
            if (e.Args != null && e.Args.Count() > 0)
            {
                if (e.Args[0] == "EasyFace2" )
                {
                    // 加载语言
                    LoadLanguage();
                    Window1 window = new Window1();
                    // A null window name matches any title. IntPtr.Zero means no such window, so
                    // Window1 is shown without an owner and nothing is disabled.
                    IntPtr hWnd = FindWindow("pelravel EasyFace2", null);
                    if (!hWnd.Equals(IntPtr.Zero))
                    {
                        // The owner handle must be set before Show so Window1 opens owned by the
                        // native window.
                        WindowInteropHelper helper = new WindowInteropHelper(window);
                        helper.Owner = hWnd;
                        // 禁用主窗体输入
                        EnableWindow(hWnd, false);//主窗口不可用
                    }
                    
                    window.Show();
                }
                else
                    Shutdown();
            }
            else
                Shutdown();


        }

        /// <summary>
        /// Chooses Lang\&lt;code&gt;.xaml from the UI culture. zh-TW, zh-CHT and zh-HK use zh-CHT,
        /// other Chinese uses zh-CHS, pt-BR has its own file, and other Portuguese uses pt. For
        /// example, fr-FR gives Lang\fr.xaml. A load error leaves r null and the resources
        /// unchanged.
        /// </summary>
        private void LoadLanguage()
        {
            var ci = System.Globalization.CultureInfo.CurrentUICulture;
            ResourceDictionary r = null;
            try
            {
                if (ci.TwoLetterISOLanguageName == "zh")
                {
                    if (ci.Name == "zh-TW" || ci.Name == "zh-CHT" || ci.Name == "zh-HK")
                        r = LoadComponent(new Uri("Lang\\zh-CHT.xaml", UriKind.Relative)) as ResourceDictionary;
                    else
                        r = LoadComponent(new Uri("Lang\\zh-CHS.xaml", UriKind.Relative)) as ResourceDictionary;
                }
                else if (ci.TwoLetterISOLanguageName == "pt")
                {
                    if (ci.Name == "pt-BR")
                        r = LoadComponent(new Uri("Lang\\pt-BR.xaml", UriKind.Relative)) as ResourceDictionary;
                    else
                        r = LoadComponent(new Uri("Lang\\pt.xaml", UriKind.Relative)) as ResourceDictionary;
                }
                else
                    r = LoadComponent(new Uri("Lang\\" + ci.TwoLetterISOLanguageName + ".xaml", UriKind.Relative)) as ResourceDictionary;
            }
            catch
            {
                //加载错误，采用默认的语言.不做任何处理
            }

            // BgSetting.xaml is merged only when a language dictionary loaded, and after it, so
            // its keys win on clashes.
            if (r != null)
            {
                // 清除已加载的语言
                if (this.Resources.MergedDictionaries.Count > 0)
                    this.Resources.MergedDictionaries.Clear();

                this.Resources.MergedDictionaries.Add(r);

                // This load is outside the try, so a failure here is not swallowed.
                ResourceDictionary r1 = LoadComponent(new Uri("BgSetting.xaml", UriKind.Relative)) as ResourceDictionary;

                this.Resources.MergedDictionaries.Add(r1);

            }
        }

        private void Application_Exit(object sender, ExitEventArgs e)
        {
        }

        private void Application_SessionEnding(object sender, SessionEndingCancelEventArgs e)
        {
            IntPtr hWnd = FindWindow("pelravel EasyFace2", null);
            if(!hWnd.Equals(IntPtr.Zero))
            {
                SetFocus(hWnd);
            }
        }
    }
}
