// Silverlight 的生成过程为 FunctionSetWindow.xaml 写出的另一半分部类：每个 x:Name 一个字段，以及 InitializeComponent()。
using System;
using System.Windows;
using System.Windows.Controls;

namespace JigsawPuzzle
{
    public partial class FunctionSetWindow : ChildWindow
    {
        internal Grid LayoutRoot;
        internal TextBox label1;
        internal Slider slider1;
        internal TextBox textBox1;
        internal CheckBox checkBox1;
        internal TextBox label2;
        internal TextBox textBox2;
        internal TextBox label3;
        internal TextBox textBox3;
        internal CheckBox checkBox3;
        internal CheckBox checkBox2;
        internal Button OKButton;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/JigsawPuzzle;component/FunctionSetWindow.xaml", UriKind.Relative));
            this.LayoutRoot = ((Grid)(this.FindName("LayoutRoot")));
            this.label1 = ((TextBox)(this.FindName("label1")));
            this.slider1 = ((Slider)(this.FindName("slider1")));
            this.textBox1 = ((TextBox)(this.FindName("textBox1")));
            this.checkBox1 = ((CheckBox)(this.FindName("checkBox1")));
            this.label2 = ((TextBox)(this.FindName("label2")));
            this.textBox2 = ((TextBox)(this.FindName("textBox2")));
            this.label3 = ((TextBox)(this.FindName("label3")));
            this.textBox3 = ((TextBox)(this.FindName("textBox3")));
            this.checkBox3 = ((CheckBox)(this.FindName("checkBox3")));
            this.checkBox2 = ((CheckBox)(this.FindName("checkBox2")));
            this.OKButton = ((Button)(this.FindName("OKButton")));
        }
    }
}
