/*
 * A login dialog. The OK button checks that both fields are filled, then Connect sends the
 * credentials as an asynchronous form POST. The completion handler compares the response body with
 * "success", sets DialogResult, and puts a localized message in strValue. It then raises
 * MessageBoxChange so subscribers can read that message. On success it also saves the user name to
 * isolated storage.
 */
using System;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.IO.IsolatedStorage;
using System.Windows.Browser;

namespace JigsawPuzzle
{
    public partial class Login : ChildWindow
    {
        // 发生消息框转化
        public event EventHandler<EventArgs> MessageBoxChange;

        // 是否正在连接
        private bool _bIsConnectHttp;

        // 应用程序设置
        private IsolatedStorageSettings appSettings = IsolatedStorageSettings.ApplicationSettings;

        // 事件参数
        private EventArgs e2 = new EventArgs();

        // 用于判断是否重新登录
        public bool _bIsNeedResetLogin {get; set;}

        // 用户名和密码值
        public string strValue = "";

        public Login()
        {
            InitializeComponent();
            
            // 设置窗体标题
            this.Title = (Application.Current as App)._ResourcesStrins.strLoginTitle;
           
        }

        // Http网页连接：用户名和密码放在 POST 的正文中，不放进网址
        public void Connect(string strUserName, string strUserPassword)        
        {
            string strHTTPposttext;
            // Both values are percent-escaped, so a user name like "a&b" becomes "a%26b" and
            // cannot start a new form field. A null value is sent as empty.
            strHTTPposttext = string.Format("username={0}&password={1}", Uri.EscapeDataString(strUserName ?? ""), Uri.EscapeDataString(strUserPassword ?? ""));
            string url = "http://www.gallery.example/social-galleries/index.php/login2/";
            Uri uri = new Uri(url);
            WebClient wc = new WebClient();
            wc.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
            // A new WebClient is created on each call, and the handler is attached before
            // UploadStringAsync starts the request.
            wc.UploadStringCompleted += new UploadStringCompletedEventHandler(webClient_UploadStringCompleted);
            wc.UploadStringAsync(uri, "POST", strHTTPposttext);
          }
        // Http网页连接确认
        private void webClient_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            // A transport error leaves DialogResult unset, so the window stays open.
            if (e.Error == null)
            {
                // This is an exact, case-sensitive comparison. Any other body, such as "Success"
                // or "success" followed by a newline, takes the failure branch.
                if (e.Result == "success")
                {
                    // The name is read from the text box when the response arrives, not taken from
                    // the argument passed to Connect.
                    string usename = txtUser.Text;
                    _bIsNeedResetLogin = false;
                    this.DialogResult = true;

                    _bIsConnectHttp = false;

                    // 登录成功
                    strValue = (Application.Current as App)._ResourcesStrins.strLoginSuccess;
                    // strValue is assigned before the event is raised, so subscribers read the
                    // current message.
                    MessageBoxChange(this, e2);

                    // 储存登录成功的用户名，密码不存
                    using (IsolatedStorageFile isoF = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        // FileMode.Create truncates the file, so it holds only the latest name,
                        // for example "UserName:alice;".
                        using (IsolatedStorageFileStream isf = new IsolatedStorageFileStream("Data.txt", FileMode.Create, isoF))
                        {
                            using (StreamWriter writer = new StreamWriter(isf))
                            {
                                string line = "UserName:" + usename +  ";";

                                writer.WriteLine(line);
                                writer.Close();
                                isoF.Dispose();
                            }
                        }
                    }
                }
                else
                {
                    // A rejected login marks that a new login is needed and closes the dialog with
                    // false.
                    _bIsNeedResetLogin = true;
                    _bIsConnectHttp = false;
                    // 登录失败
                    strValue = (Application.Current as App)._ResourcesStrins.strLoginFail;
                    MessageBoxChange(this, e2);
                    this.DialogResult = false;
                }
            }
            else
            {
                // 连接出错：提示登录失败，窗口留着以便重试或取消
                strValue = (Application.Current as App)._ResourcesStrins.strLoginFail;
                MessageBoxChange(this, e2);
            }
        }        
        // 密码确认按钮
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {

            // Only empty text is rejected; whitespace passes. The user name is checked before the
            // password.
            if (txtUser.Text == "")
            {
                MessageBox.Show((Application.Current as App)._ResourcesStrins.strEnterUserName);
                return;
            }
            if (txtPass.Password == "")
            {
                MessageBox.Show((Application.Current as App)._ResourcesStrins.strEnterPassword);
                return;
            }

            // 连接服务器
            Connect(txtUser.Text, txtPass.Password);            
        }

        // 退出登录窗体
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Cancel closes the dialog without changing _bIsNeedResetLogin.
            this.DialogResult = false;
        }
    }
}
