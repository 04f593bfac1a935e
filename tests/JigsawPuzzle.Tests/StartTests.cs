/*
 * Checks that starting the app shows the save-photo window and that confirming it straight away
 * opens the login window; the attribute below runs all tests one after another.
 */
using SilverlightHost;
using Xunit;

// 测试共用宿主的静态状态（Application.Current、打开的窗口、焦点），不可并行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JigsawPuzzle.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensSaveWindowAndUploadNeedsLogin()
        {
            Host.Start(new App());
            Assert.IsType<FunctionSetWindow>(Host.TopWindow);
            Assert.Equal("保存照片", Host.TopWindow.Title);

            Host.Click("确定");
            Assert.IsType<Login>(Host.TopWindow);
            Assert.Equal("登录", Host.TopWindow.Title);
        }
    }
}
