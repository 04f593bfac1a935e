// 代替浏览器和 Silverlight 插件承载应用程序的页面：启动 App，显示最上层的窗口，
// 从标准输入读 "type 名称 文本" 与 "click 名称或内容" 两种命令，每条命令后再显示一次，读完输入即结束。
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using SilverlightHost;

namespace TestPage
{
    public static class Program
    {
        public static void Main()
        {
            UiThread uiThread = new UiThread();
            SynchronizationContext.SetSynchronizationContext(uiThread);
            Host.Start(new JigsawPuzzle.App());
            Print();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(' ', 3);
                bool found = true;
                if (words[0] == "type" && words.Length == 3)
                {
                    found = Host.Type(words[1], words[2]);
                }
                else if (words[0] == "click" && words.Length > 1)
                {
                    found = Host.Click(words[1]);
                }
                if (!found)
                {
                    Console.WriteLine("no such control: " + words[1]);
                }
                // Posted callbacks run only here, between commands, and until no asynchronous
                // operation is pending; a browser UI thread would run them as they arrive.
                uiThread.RunPending();
                Print();
            }
        }

        // 窗口标题，然后每个有名称的控件及其内容；没有名称的按钮显示其内容
        private static void Print()
        {
            ChildWindow window = Host.TopWindow;
            Console.WriteLine(window == null ? "== no window open" : "== " + window.Title);
            foreach (FrameworkElement element in Host.Elements)
            {
                string value = element is TextBox textBox ? textBox.Text
                    : element is PasswordBox passwordBox ? new string('*', passwordBox.Password.Length)
                    : element is Slider slider ? slider.Value.ToString()
                    : element is CheckBox checkBox ? checkBox.Content + (checkBox.IsChecked == true ? " [x]" : " [ ]")
                    : element is ButtonBase button ? "[" + button.Content + "]"
                    : null;
                if (value != null && (element.Name != null || element is ButtonBase))
                {
                    Console.WriteLine("  " + (element.Name ?? "") + " " + value + (((Control)element).IsEnabled ? "" : " (disabled)"));
                }
            }
        }
    }

    // 浏览器的界面线程：WebClient 等异步操作的回调排到这里，由主线程执行
    internal sealed class UiThread : SynchronizationContext
    {
        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        private int _operations;

        /// <summary>
        /// Send is not overridden, so the base SynchronizationContext runs the callback at once on
        /// the calling thread rather than on this queue.
        /// </summary>
        public override void Post(SendOrPostCallback d, object state)
        {
            _queue.Add(() => d(state));
        }

        public override void OperationStarted()
        {
            Interlocked.Increment(ref _operations);
        }

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref _operations);
        }

        // 执行排队的回调，直到没有进行中的异步操作
        public void RunPending()
        {
            while (_operations > 0 || _queue.Count > 0)
            {
                if (_queue.TryTake(out Action action, 100))
                {
                    action();
                }
            }
        }
    }
}
