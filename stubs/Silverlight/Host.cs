// 代替 Silverlight 插件宿主的替身：启动应用程序，知道最上层的 ChildWindow，并把用户的输入送到控件。
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace SilverlightHost
{
    public static class Host
    {
        // 新页面：没有打开的窗口，然后引发 Startup
        public static void Start(Application application)
        {
            ChildWindow.Open.Clear();
            application.OnStartup();
        }

        public static ChildWindow TopWindow
        {
            get { return ChildWindow.Open.Count == 0 ? null : ChildWindow.Open[ChildWindow.Open.Count - 1]; }
        }

        // 最上层窗口的控件，按 XAML 中的顺序
        public static IEnumerable<FrameworkElement> Elements
        {
            get { return TopWindow == null ? new FrameworkElement[0] : TopWindow.Elements; }
        }

        /// <summary>
        /// 在最上层窗口名为 name 的控件中输入：先取得焦点，再设置 Text、Password 或 Value。
        /// 禁用的控件和只读的 TextBox 收不到输入。找不到该控件时返回 false。
        /// </summary>
        public static bool Type(string name, string text)
        {
            Control control = TopWindow?.FindName(name) as Control;
            if (control == null)
            {
                return false;
            }
            if (!control.IsEnabled || (control as TextBox)?.IsReadOnly == true)
            {
                return true;
            }
            control.Focus();
            if (control is TextBox textBox)
            {
                // The whole text is assigned at once, so TextChanged fires once, whereas typing
                // into a Silverlight TextBox raises it after each keystroke.
                textBox.Text = text;
            }
            else if (control is PasswordBox passwordBox)
            {
                passwordBox.Password = text;
            }
            else if (control is Slider slider)
            {
                slider.Value = double.Parse(text, CultureInfo.InvariantCulture);
            }
            return true;
        }

        // 单击最上层窗口中名称或内容为 nameOrContent 的按钮或复选框；找不到时返回 false
        public static bool Click(string nameOrContent)
        {
            foreach (FrameworkElement element in Elements)
            {
                if (element is ButtonBase button && (button.Name == nameOrContent || nameOrContent.Equals(button.Content)))
                {
                    Click(button);
                    return true;
                }
            }
            return false;
        }

        public static void Click(ButtonBase button)
        {
            if (button.IsEnabled)
            {
                button.UserClick();
            }
        }
    }
}
