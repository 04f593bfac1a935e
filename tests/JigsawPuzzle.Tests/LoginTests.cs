/*
 * Tests the login window against the gallery login server, which runs as a separate dotnet
 * process. The shared fixture reads the port the server prints and routes WebRequest traffic to it
 * as the default proxy. It also collects the server's output, so a test can search only the
 * request log written after a given offset. Each test opens the login window by confirming the
 * save window, fills the fields and clicks OK under a synchronization context that handles the
 * reply on the thread pool. It then checks the message, the dialog result, the next top window and
 * the stored user data.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using SilverlightHost;
using Xunit;

namespace JigsawPuzzle.Tests
{
    // 在空闲的回环端口上启动画廊登录服务的替身，登录请求经代理设置到达它
    public sealed class GalleryServer : IDisposable
    {
        private readonly Process _process;

        // 替身的输出，其中记有每个请求的方法和网址
        private readonly StringBuilder _output = new StringBuilder();

        public GalleryServer()
        {
            // Port 0 in --urls makes the server bind a free port; the port actually used is read
            // back from its "Now listening on: " line.
            ProcessStartInfo start = new ProcessStartInfo("dotnet", new[] { Path.Combine(AppContext.BaseDirectory, "GalleryServer.dll"),
                "--urls", "http://127.0.0.1:0", "--accounts", "alice:secret" }) { RedirectStandardOutput = true };
            _process = Process.Start(start);
            _process.OutputDataReceived += (sender, e) => { lock (_output) { _output.AppendLine(e.Data); } };
            _process.BeginOutputReadLine();
            // The wait returns all output from offset 0, so the listening line is picked out
            // again, and Trim drops the line ending after the address.
            string line = WaitForOutput("Now listening on: ", 0).Split('\n').First(text => text.Contains("Now listening on: "));
            // With this default proxy, requests made through WebRequest, such as WebClient's,
            // reach the local server instead of the gallery host named in their address.
            WebRequest.DefaultWebProxy = new WebProxy(line.Substring(line.IndexOf("http://")).Trim());
        }

        public int OutputLength
        {
            get { lock (_output) { return _output.Length; } }
        }

        // 等到第 from 个字符以后的输出含有 text，返回这部分输出
        public string WaitForOutput(string text, int from)
        {
            // Polls every 100 ms for at most 300 rounds, about 30 seconds, and gives up early if
            // the server process has exited; either way it then throws.
            for (int wait = 0; wait < 300 && !_process.HasExited; wait++)
            {
                string output;
                lock (_output)
                {
                    // Only output after the offset from is searched, so text left by earlier
                    // requests cannot satisfy a later wait.
                    output = _output.ToString(from, _output.Length - from);
                }
                if (output.Contains(text))
                {
                    return output;
                }
                Thread.Sleep(100);
            }
            throw new InvalidOperationException("gallery server did not print " + text);
        }

        public void Dispose()
        {
            _process.Kill();
        }
    }

    /// <summary>
    /// xUnit creates one GalleryServer for all tests of this class before the first test and
    /// disposes of it after the last.
    /// </summary>
    public class LoginTests : IClassFixture<GalleryServer>
    {
        private readonly GalleryServer _server;

        public LoginTests(GalleryServer server)
        {
            _server = server;
        }

        // App 在保存窗口确定并选择上传后打开的登录窗口
        private static Login OpenLogin()
        {
            Host.Start(new App());
            // Upload starts ticked, so confirming straight away leads App to open the login
            // window.
            Host.Click("确定");
            return (Login)Host.TopWindow;
        }

        // 输入帐户并单击 OK，等待回复在另一线程上处理完毕（MessageBoxChange、关闭窗口、写入 Data.txt）
        private static void LogIn(Login login, string userName, string password)
        {
            Host.Type("txtUser", userName);
            Host.Type("txtPass", password);
            bool raised = false;
            login.MessageBoxChange += (sender, e) => raised = true;
            SynchronizationContext previous = SynchronizationContext.Current;
            ReplyContext reply = new ReplyContext();
            // The reply context is current only around the click, so the request started by the
            // click captures it, and the earlier context is restored right after.
            SynchronizationContext.SetSynchronizationContext(reply);
            Host.Click("OK");
            SynchronizationContext.SetSynchronizationContext(previous);
            // A reply that is never posted fails here after 30 seconds instead of hanging the run.
            Assert.True(reply.Handled.Wait(TimeSpan.FromSeconds(30)));
            Assert.True(raised);
        }

        // WebClient 把回复交给单击时的同步上下文：在线程池上处理，处理完发出信号
        private sealed class ReplyContext : SynchronizationContext
        {
            public readonly ManualResetEventSlim Handled = new ManualResetEventSlim();

            public override void Post(SendOrPostCallback d, object state)
            {
                // Handled is set only after the callback returns, so the wait ends only when the
                // handling is complete; the first completed post releases it.
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    d(state);
                    Handled.Set();
                });
            }
        }

        [Fact]
        public void GoodAccountLogsInAndIsStored()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                store.DeleteFile("Data.txt");
            }
            Login login = OpenLogin();
            // The offset is taken before logging in, so the wait below looks only at this login's
            // request.
            int from = _server.OutputLength;
            LogIn(login, "alice", "secret");

            // 密码不在请求的网址中，服务器的请求记录里看不到它
            Assert.DoesNotContain("secret", _server.WaitForOutput("Request finished", from));
            Assert.True(login.DialogResult);
            Assert.Equal("登录成功", login.strValue);
            Assert.Null(Host.TopWindow);
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            using (StreamReader reader = new StreamReader(store.OpenFile("Data.txt", FileMode.Open)))
            {
                // 密码不存入独立存储
                Assert.Equal("UserName:alice;", reader.ReadToEnd().TrimEnd());
            }
        }

        [Fact]
        public void WrongPasswordFailsAndOpensNewLogin()
        {
            Login login = OpenLogin();
            // The server accepts only alice:secret, so this password gets "fail".
            LogIn(login, "alice", "wrong");

            Assert.Equal("登录失败", login.strValue);
            Assert.True(login._bIsNeedResetLogin);
            Assert.False(login.DialogResult);
            // A different Login is on top: App's login_Closed opened a new one because
            // _bIsNeedResetLogin was set.
            Assert.IsType<Login>(Host.TopWindow);
            Assert.NotSame(login, Host.TopWindow);
        }

        [Fact]
        public void EmptyFieldsAreAskedForAndWindowStays()
        {
            // Console output is captured because the stub MessageBox writes the prompt text there.
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            Login login = OpenLogin();

            Host.Click("OK");
            Assert.Contains("请输入用户名", output.ToString());

            Host.Type("txtUser", "alice");
            Host.Click("OK");
            Assert.Contains("请输入密码", output.ToString());
            Assert.Same(login, Host.TopWindow);
            // A null DialogResult shows the window was never closed.
            Assert.Null(login.DialogResult);
        }
    }
}
