// Silverlight 的生成过程为 Login.xaml 写出的另一半分部类：每个 x:Name 一个字段，以及 InitializeComponent()。
using System;
using System.Windows;
using System.Windows.Controls;

namespace JigsawPuzzle
{
    public partial class Login : ChildWindow
    {
        internal Grid LayoutRoot;
        internal TextBox label1;
        internal TextBox txtUser;
        internal TextBox label2;
        internal PasswordBox txtPass;
        internal Button OKButton;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/JigsawPuzzle;component/Login.xaml", UriKind.Relative));
            this.LayoutRoot = ((Grid)(this.FindName("LayoutRoot")));
            this.label1 = ((TextBox)(this.FindName("label1")));
            this.txtUser = ((TextBox)(this.FindName("txtUser")));
            this.label2 = ((TextBox)(this.FindName("label2")));
            this.txtPass = ((PasswordBox)(this.FindName("txtPass")));
            this.OKButton = ((Button)(this.FindName("OKButton")));
        }
    }
}
