// 代替 Silverlight 运行时的替身：System.Windows 中 src/ 与启动所用的部分。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        private static readonly XNamespace XamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml";

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public FrameworkElement RootVisual { get; set; }

        public event EventHandler<StartupEventArgs> Startup;

        internal void OnStartup()
        {
            Startup?.Invoke(this, new StartupEventArgs());
        }

        /// <summary>
        /// 读入 "/程序集;component/路径" 所指的嵌入 XAML：根元素的特性作用于 component，
        /// 子元素逐个创建并登记到 component 的名称表，事件特性接到 component 的同名方法。
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            // Unlike Silverlight, which builds the whole visual tree, this stub only creates
            // elements found among its own System.Windows.Controls classes. It keeps them in one
            // flat list on the root and converts attribute text with Convert.ChangeType alone.
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            Assembly assembly = Assembly.Load(parts[0]);
            using (Stream stream = assembly.GetManifestResourceStream(parts[0] + "." + parts[1].Replace('/', '.')))
            {
                FrameworkElement root = (FrameworkElement)component;
                Load(root, root, XElement.Load(stream));
            }
        }

        private static void Load(FrameworkElement root, FrameworkElement element, XElement xaml)
        {
            Type type = element.GetType();
            foreach (XAttribute attribute in xaml.Attributes())
            {
                string name = attribute.Name.LocalName;
                // Attached properties such as Grid.Row are skipped, whereas Silverlight applies
                // them.
                if (attribute.IsNamespaceDeclaration || name.Contains('.'))
                {
                    continue;
                }
                if (attribute.Name.Namespace == XamlNamespace)
                {
                    if (name == "Name")
                    {
                        element.Name = attribute.Value;
                    }
                    continue;
                }
                EventInfo eventInfo = type.GetEvent(name);
                PropertyInfo property = type.GetProperty(name);
                if (eventInfo != null)
                {
                    eventInfo.AddEventHandler(element, Delegate.CreateDelegate(eventInfo.EventHandlerType, root, attribute.Value));
                }
                else if (property != null && property.CanWrite)
                {
                    Type valueType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    property.SetValue(element, Convert.ChangeType(attribute.Value, valueType, CultureInfo.InvariantCulture));
                }
            }
            // 属性元素（如 Grid.RowDefinitions）只管布局，不创建
            foreach (XElement child in xaml.Elements())
            {
                if (!child.Name.LocalName.Contains('.'))
                {
                    FrameworkElement created = (FrameworkElement)Activator.CreateInstance(
                        typeof(Application).Assembly.GetType("System.Windows.Controls." + child.Name.LocalName, true));
                    root.Elements.Add(created);
                    Load(root, created, child);
                }
            }
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class FrameworkElement
    {
        // LoadComponent 创建的元素，按 XAML 中的顺序
        internal readonly List<FrameworkElement> Elements = new List<FrameworkElement>();

        public string Name { get; set; }

        public object FindName(string name)
        {
            // Only the flat list filled by LoadComponent is searched.
            return Elements.Find(element => element.Name == name);
        }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public class RoutedPropertyChangedEventArgs<T> : RoutedEventArgs
    {
        public RoutedPropertyChangedEventArgs(T oldValue, T newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public T OldValue { get; private set; }

        public T NewValue { get; private set; }
    }

    public static class MessageBox
    {
        public static void Show(string messageText)
        {
            // Writes the text to the console, whereas Silverlight shows a modal dialog.
            Console.WriteLine(messageText);
        }
    }
}
