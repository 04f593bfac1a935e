// 代替 Silverlight 运行时的替身：插件从浏览器页面得到的窗口，以及独立存储中的应用程序设置。
using System;
using System.Collections.Generic;

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        // 没有浏览器：只打印要去的地址
        public void Navigate(Uri navigateToUri, string target)
        {
            Console.WriteLine("navigate " + target + " " + navigateToUri);
        }
    }
}

namespace System.IO.IsolatedStorage
{
    public sealed class IsolatedStorageSettings : Dictionary<string, object>
    {
        /// <summary>
        /// Kept in memory only and without Save, unlike Silverlight's persisted settings.
        /// </summary>
        public static IsolatedStorageSettings ApplicationSettings { get; } = new IsolatedStorageSettings();
    }
}
