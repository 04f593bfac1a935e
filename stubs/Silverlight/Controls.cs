// 代替 Silverlight 运行时的替身：System.Windows.Controls 中 src/ 与 XAML 所用的控件。不绘制任何东西。
using System;
using System.Collections.Generic;
using System.Windows.Browser;

namespace System.Windows.Controls
{
    public class Grid : FrameworkElement
    {
    }

    public class StackPanel : FrameworkElement
    {
    }

    public class Control : FrameworkElement
    {
        private static Control _focused;

        public bool IsEnabled { get; set; } = true;

        public event EventHandler<RoutedEventArgs> GotFocus;

        public event EventHandler<RoutedEventArgs> LostFocus;

        // 先让原有焦点的控件引发 LostFocus，再让本控件引发 GotFocus
        public bool Focus()
        {
            if (_focused != this)
            {
                Control old = _focused;
                _focused = this;
                old?.LostFocus?.Invoke(old, new RoutedEventArgs());
                GotFocus?.Invoke(this, new RoutedEventArgs());
            }
            return true;
        }
    }

    public class TextChangedEventArgs : RoutedEventArgs
    {
    }

    public class TextBox : Control
    {
        private string _text = "";

        public bool IsReadOnly { get; set; }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public string Text
        {
            get { return _text; }
            set
            {
                if (_text != value)
                {
                    _text = value;
                    TextChanged?.Invoke(this, new TextChangedEventArgs());
                }
            }
        }
    }

    public class PasswordBox : Control
    {
        public string Password { get; set; } = "";
    }

    public class Slider : Control
    {
        private double _value;

        public double Minimum { get; set; }

        /// <summary>
        /// Changing Minimum or Maximum does not re-clamp Value here, unlike Silverlight's
        /// RangeBase.
        /// </summary>
        public double Maximum { get; set; } = 1;

        public event EventHandler<RoutedPropertyChangedEventArgs<double>> ValueChanged;

        // 取值限制在 Minimum 与 Maximum 之间，改变时引发 ValueChanged
        public double Value
        {
            get { return _value; }
            set
            {
                double old = _value;
                _value = Math.Min(Math.Max(value, Minimum), Maximum);
                if (_value != old)
                {
                    ValueChanged?.Invoke(this, new RoutedPropertyChangedEventArgs<double>(old, _value));
                }
            }
        }
    }

    public class ButtonBase : Control
    {
        public object Content { get; set; }

        public event EventHandler<RoutedEventArgs> Click;

        protected virtual void OnClick()
        {
            Click?.Invoke(this, new RoutedEventArgs());
        }

        // 用户的单击：焦点先移到本控件
        internal void UserClick()
        {
            Focus();
            OnClick();
        }
    }

    public class Button : ButtonBase
    {
    }

    public class CheckBox : ButtonBase
    {
        public bool? IsChecked { get; set; } = false;

        protected override void OnClick()
        {
            IsChecked = IsChecked != true;
            base.OnClick();
        }
    }

    public class HyperlinkButton : ButtonBase
    {
        public Uri NavigateUri { get; set; }

        public string TargetName { get; set; }

        protected override void OnClick()
        {
            base.OnClick();
            if (NavigateUri != null)
            {
                HtmlPage.Window.Navigate(NavigateUri, TargetName);
            }
        }
    }

    public class ChildWindow : Control
    {
        // 打开着的窗口，最上层的在末尾
        internal static readonly List<ChildWindow> Open = new List<ChildWindow>();

        private bool? _dialogResult;

        public object Title { get; set; }

        public event EventHandler Closed;

        public void Show()
        {
            // Only records the window as topmost, whereas Silverlight would display it over the
            // page.
            Open.Add(this);
        }

        // 设置结果即关闭窗口并引发 Closed
        public bool? DialogResult
        {
            get { return _dialogResult; }
            set
            {
                // No Closing event comes before the close, so unlike Silverlight's ChildWindow
                // nothing can cancel it.
                _dialogResult = value;
                Open.Remove(this);
                Closed?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
