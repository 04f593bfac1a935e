/*
 * Exposes HyperlinkButton's protected OnClick, so code can trigger a click directly.
 */
using System.Windows.Controls;

namespace JigsawPuzzle
{
    /// <summary>
    /// 扩展页面类“HyperlinkButton”，增加手动触发单击的函数
    /// </summary>
    public class MyHyperlinkButton : HyperlinkButton
    {
        public void ClickMe()
        {
            OnClick();
        }
    }
}
