/*
 * Dialog that gathers output settings into public fields: _iJPEGQuality from slider1, _bIsUpload
 * from checkBox2, and a custom width and height from textBox2 and textBox3, which checkBox1
 * enables. While checkBox3 is checked, editing one size box recomputes the other from the aspect
 * ratio given to the constructor. The focus handlers set two flags that mark which box the user is
 * editing, so the box updated by code does not recompute the edited one. OK caps the size and sets
 * DialogResult; the caller is left to read the fields.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace JigsawPuzzle
{
    /// <summary>
    /// 设置窗口
    /// </summary>
    public partial class FunctionSetWindow : ChildWindow
    {
        public int _iJPEGQuality = 100;
        /// <summary>
        /// Defaults before any edit; OKButton_Click limits width to 2592 and height to 1944.
        /// </summary>
        public int iWidth = 640;
        public int iHeight = 357;
        public bool _bIsUpload = true;
        public string _strName = "";

        /// <summary>
        /// Width divided by height; for example, a width of 640 at 1.618 gives a height of 395
        /// after truncation.
        /// </summary>
        private double _dAspectRatio = 1.618;
        /// <summary>
        /// Set while the width box is the edit source, so textBox3_TextChanged ignores the text
        /// that code writes into the height box.
        /// </summary>
        private bool _bIsChangedWidthValue;
        private bool _bIsChangedHeightValue;
        public bool _bIsCustomSize;

        public FunctionSetWindow(double AspectRatio)
        {
            InitializeComponent();
            // If this changes the value, slider1_ValueChanged fills textBox1 and _iJPEGQuality.
            slider1.Value = 100;

            _dAspectRatio = AspectRatio;

            this.Title = ((App)Application.Current)._ResourcesStrins.strSaveTitle;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Each side is capped; while the aspect ratio is locked, the other side follows it.
            if (iWidth > 2592)
            {
                iWidth = 2592;
                // IsChecked is a nullable bool, so this cast fails if the box is ever
                // indeterminate. Example: width 3000 with ratio 1.618 becomes 2592 and height
                // 1601.
                if ((bool)checkBox3.IsChecked)
                {
                    iHeight = (int)(iWidth / _dAspectRatio);
                }
            }
            // Runs after the width cap, so a ratio below 2592/1944 can cut the width again: ratio
            // 1.0 and width 3000 give 2592 by 2592, then 1944 by 1944.
            if (iHeight > 1944)
            {
                iHeight = 1944;
                if ((bool)checkBox3.IsChecked)
                {
                    iWidth = (int)(iHeight * _dAspectRatio);
                }
            }

            
            DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void slider1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Fractional slider values are truncated, not rounded.
            textBox1.Text = ((int)e.NewValue).ToString();
            _iJPEGQuality = (int)e.NewValue;
        }

        private void checkBox1_Click(object sender, RoutedEventArgs e)
        {
            if ((bool)checkBox1.IsChecked)
            {
                textBox2.IsEnabled = true;
                textBox3.IsEnabled = true;
                _bIsCustomSize = true;
            }
            else
            {
                textBox2.IsEnabled = false;
                textBox3.IsEnabled = false;
                _bIsCustomSize = false;
            }
        }

        private void checkBox2_Click(object sender, RoutedEventArgs e)
        {
            if ((bool)checkBox2.IsChecked)
            {
                _bIsUpload = true;
            }
            else
            {
                _bIsUpload = false;
            }
        }

        private void textBox2_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_bIsChangedHeightValue) return;
            try
            {
                // Convert.ToInt32 throws on empty, non-numeric or out-of-range text, and the catch
                // then falls back to 640.
                iWidth = Convert.ToInt32(textBox2.Text);
                if ((bool)checkBox3.IsChecked)
                {
                    iHeight = (int)(iWidth / _dAspectRatio);
                    textBox3.Text = iHeight.ToString();
                }
            }
            catch
            {
                iWidth = 640;
                if ((bool)checkBox3.IsChecked)
                {
                    iHeight = (int)(iWidth / _dAspectRatio);
                    textBox3.Text = iHeight.ToString();
                }
            }
        }

        private void textBox3_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Returns while the height box is the edit source, so its own update of this box does
            // not feed back.
            if (_bIsChangedWidthValue) return;

            try
            {
                iHeight = Convert.ToInt32(textBox3.Text);
                if ((bool)checkBox3.IsChecked)
                {
                    iWidth = (int)(iHeight * _dAspectRatio);
                    textBox2.Text = iWidth.ToString();
                }
            }
            catch
            {
                // With ratio 1.618, this fallback gives a width of 776.
                iHeight = 480;
                if ((bool)checkBox3.IsChecked)
                {
                    iWidth = (int)(iHeight * _dAspectRatio);
                    textBox2.Text = iWidth.ToString();
                }
            }
        }

        private void checkBox3_Click(object sender, RoutedEventArgs e)
        {
            if ((bool)checkBox3.IsChecked)
            {
                try
                {
                    // Both flags are set so that the text assignments below do not start either
                    // TextChanged handler again; they stay set until a box gains or loses focus.
                    _bIsChangedWidthValue = true;
                    _bIsChangedHeightValue = true;
                    iWidth = Convert.ToInt32(textBox2.Text);
                    iHeight = (int)(iWidth / _dAspectRatio);
                    textBox3.Text = iHeight.ToString();
                }
                catch
                {
                    iWidth = 640;
                    iHeight = (int)(iWidth / _dAspectRatio);
                    textBox3.Text = iHeight.ToString();
                    textBox2.Text = iWidth.ToString();
                }
            }
        }

        private void textBox2_GotFocus(object sender, RoutedEventArgs e)
        {
            // Focus marks this box as the edit source and clears the other box's flag.
            _bIsChangedWidthValue = true;
            _bIsChangedHeightValue = false;
        }

        private void textBox2_LostFocus(object sender, RoutedEventArgs e)
        {
            // Clears only its own flag.
            _bIsChangedWidthValue = false;
        }

        private void textBox3_GotFocus(object sender, RoutedEventArgs e)
        {
            _bIsChangedHeightValue = true;
            _bIsChangedWidthValue = false;
        }

        private void textBox3_LostFocus(object sender, RoutedEventArgs e)
        {
            _bIsChangedHeightValue = false;
        }
    }
}
