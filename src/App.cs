/*
 * Starts the app by opening the photo-save settings window. If that window is confirmed with
 * upload chosen, a login window opens. Each login message is shown in a message box, and a login
 * window that closes needing another attempt is replaced by a fresh one. Every step is driven by a
 * window's Closed event, so each window opens only after the one before it has closed.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace JigsawPuzzle
{
    /// <summary>
    /// 应用程序：宿主启动它，它打开保存照片的设置窗口
    /// </summary>
    public class App : Application
    {
        // 本地化字符串
        public Resources.Strings _ResourcesStrins = new Resources.Strings();

        public App()
        {
            this.Startup += this.Application_Startup;
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // An empty Grid becomes the root visual; the dialogs are opened as child windows on
            // top of it.
            this.RootVisual = new Grid();

            FunctionSetWindow setWindow = new FunctionSetWindow(1.618);
            setWindow.Closed += setWindow_Closed;
            setWindow.Show();
        }

        // 确定并选择上传时，上传到画廊需要先登录
        private void setWindow_Closed(object sender, EventArgs e)
        {
            FunctionSetWindow setWindow = (FunctionSetWindow)sender;
            // DialogResult is a nullable bool, so comparing it with true treats a null result as
            // not confirmed.
            if (setWindow.DialogResult == true && setWindow._bIsUpload)
            {
                ShowLogin();
            }
        }

        private void ShowLogin()
        {
            Login login = new Login();
            login.MessageBoxChange += login_MessageBoxChange;
            login.Closed += login_Closed;
            login.Show();
        }

        // 显示登录结果
        private void login_MessageBoxChange(object sender, EventArgs e)
        {
            MessageBox.Show(((Login)sender).strValue);
        }

        // 登录失败后重新登录
        private void login_Closed(object sender, EventArgs e)
        {
            // A new Login is created each time, so a retry gets a fresh window with no field
            // values carried over.
            if (((Login)sender)._bIsNeedResetLogin)
            {
                ShowLogin();
            }
        }
    }
}
