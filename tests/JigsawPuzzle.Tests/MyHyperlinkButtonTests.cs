/*
 * Checks that MyHyperlinkButton.ClickMe acts like a user's click: it raises Click once and
 * navigates to NavigateUri, with the same console output as a click sent through the host.
 */
using System;
using System.IO;
using SilverlightHost;
using Xunit;

namespace JigsawPuzzle.Tests
{
    public class MyHyperlinkButtonTests
    {
        [Fact]
        public void ClickMeActsAsTheUsersClick()
        {
            MyHyperlinkButton button = new MyHyperlinkButton();
            button.NavigateUri = new Uri("http://www.gallery.example/social-galleries/index.php/alice");
            button.TargetName = "_blank";
            int clicks = 0;
            button.Click += (sender, e) => clicks++;

            StringWriter byCode = new StringWriter();
            Console.SetOut(byCode);
            button.ClickMe();
            Assert.Equal(1, clicks);
            Assert.Contains("http://www.gallery.example/social-galleries/index.php/alice", byCode.ToString());

            StringWriter byUser = new StringWriter();
            Console.SetOut(byUser);
            Host.Click(button);
            Assert.Equal(2, clicks);
            // The stub HtmlWindow prints the target and address, so equal output means both clicks
            // navigated alike.
            Assert.Equal(byUser.ToString(), byCode.ToString());
        }
    }
}
