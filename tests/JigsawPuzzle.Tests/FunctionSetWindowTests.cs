/*
 * Drives the save-settings window through the host the way a user would. It checks that the slider
 * is mirrored into the quality box and that the size boxes take input only after custom size is
 * ticked. It checks that a locked aspect ratio recomputes the other side and that confirming caps
 * the width while keeping the ratio. A second test checks that declining upload, and also
 * cancelling, close the window without opening a login.
 */
using System.Windows.Controls;
using SilverlightHost;
using Xunit;

namespace JigsawPuzzle.Tests
{
    public class FunctionSetWindowTests
    {
        private static string Text(string name)
        {
            return ((TextBox)Host.TopWindow.FindName(name)).Text;
        }

        [Fact]
        public void QualityAndSizeFollowTheUsersInput()
        {
            Host.Start(new App());
            FunctionSetWindow window = (FunctionSetWindow)Host.TopWindow;
            Assert.Equal("100", Text("textBox1"));

            // Host.Type sets Slider.Value; the window is expected to mirror 75 into textBox1 and
            // into _iJPEGQuality.
            Host.Type("slider1", "75");
            Assert.Equal("75", Text("textBox1"));
            Assert.Equal(75, window._iJPEGQuality);

            // 勾选自定义尺寸之前，宽度和高度框不接受输入
            Host.Type("textBox2", "1000");
            Assert.Equal("", Text("textBox2"));
            Host.Click("自定义尺寸");
            Assert.True(window._bIsCustomSize);

            // Each expected height is the width divided by 1.618 (App's constructor argument) with
            // the fraction dropped: 640 / 1.618 ≈ 395.55 gives 395, 1000 gives 618, 3000 gives
            // 1854.
            Host.Click("保持纵横比");
            Assert.Equal("640", Text("textBox2"));
            Assert.Equal("395", Text("textBox3"));
            Host.Type("textBox2", "1000");
            Assert.Equal("618", Text("textBox3"));
            // Going the other way, the width is the height times 1.618: 500 × 1.618 = 809.
            Host.Type("textBox3", "500");
            Assert.Equal("809", Text("textBox2"));
            // After non-numeric input, the stored iWidth and iHeight are expected to read 640 and
            // 395, not the last typed 809 and 500.
            Host.Type("textBox2", "abc");
            Assert.Equal(640, window.iWidth);
            Assert.Equal(395, window.iHeight);

            // 确定时宽度封顶，锁定的纵横比不变
            Host.Type("textBox2", "3000");
            Assert.Equal("1854", Text("textBox3"));
            Host.Click("确定");
            // 2592 / 1.618 ≈ 1601.98, so the height 1601 keeps the same ratio, again with the
            // fraction dropped.
            Assert.Equal(2592, window.iWidth);
            Assert.Equal(1601, window.iHeight);
            Assert.True(window.DialogResult);
        }

        [Fact]
        public void WithoutUploadNoLoginOpensAndCancelCloses()
        {
            Host.Start(new App());
            FunctionSetWindow window = (FunctionSetWindow)Host.TopWindow;
            // A click toggles a CheckBox, so expecting false afterwards means upload starts
            // ticked.
            Host.Click("上传");
            Assert.False(window._bIsUpload);
            Host.Click("确定");
            Assert.True(window.DialogResult);
            // No window remains because, with upload off, App opens no login window.
            Assert.Null(Host.TopWindow);

            Host.Start(new App());
            window = (FunctionSetWindow)Host.TopWindow;
            Host.Click("取消");
            Assert.False(window.DialogResult);
            Assert.Null(Host.TopWindow);
        }
    }
}
