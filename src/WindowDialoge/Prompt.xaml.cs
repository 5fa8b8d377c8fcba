/*
 * Shows a modal message dialog. ShowDialog picks an icon and buttons from the dialog type, puts
 * the text in a plain or a scrolling block depending on its length, and opens the control through
 * WindowUtil.ShowModelDialog. Both buttons set DialogResult on the hosting RadWindow and close it.
 * On load, the scroll box gets a border only when its text overflows.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using System.Windows.Media.Imaging;
using PrileVex.RIA.Base.Util.BaseType;

namespace PrileVex.Portal.Controls.WindowDialoge
{
    public partial class Prompt : UserControl
    {
        public Prompt()
        {
            InitializeComponent();
        }

        public void ShowDialog(DialogType dialogType, string caption, string content, EventHandler<WindowClosedEventArgs> window_Closed)
        {
            // Cancel is hidden first and made visible again only for confirm dialogs, so a reused
            // instance does not keep it from an earlier call.
            btnCancle.Visibility = Visibility.Collapsed;

            if (dialogType == DialogType.AlertDialog)
            {
                imgInfo.Source = new BitmapImage(new Uri("images/alert.png", UriKind.Relative));
            }
            else if (dialogType == DialogType.ConfirmDialog)
            {
                imgInfo.Source = new BitmapImage(new Uri("images/ask.png", UriKind.Relative));
                btnCancle.Visibility = Visibility.Visible;
            }
            else if (dialogType == DialogType.ErrorDialog)
            {
                imgInfo.Source = new BitmapImage(new Uri("images/error.png", UriKind.Relative));
            }
            else
            {
                imgInfo.Source = new BitmapImage(new Uri("images/info.png", UriKind.Relative));
            }

            SetDispType(dialogType, content);
            // An empty caption uses a fixed default title. Content that StringUtil.GetStringLength
            // measures at 40 or more gets the larger 350 by 190 window, and shorter content gets
            // 320 by 160, matching the threshold in SetDispType.
            if (string.IsNullOrEmpty(caption))
            {
                if (StringUtil.GetStringLength(content) >= 40)
                {
                    WindowUtil.ShowModelDialog(this, "信息", window_Closed, null, new Size(350, 190));
                }
                else
                {
                    WindowUtil.ShowModelDialog(this, "信息", window_Closed, null, new Size(320, 160));
                }
            }
            else
            {
                if (StringUtil.GetStringLength(content) >= 40)
                {
                    WindowUtil.ShowModelDialog(this, caption, window_Closed, null, new Size(350, 190));
                }
                else
                {
                    WindowUtil.ShowModelDialog(this, caption, window_Closed, null, new Size(320, 160));
                }
            }

        }

        private void SetDispType(DialogType type, string content)
        {
            // Only one of the two text blocks is visible. Long content goes into the scrolling
            // block so it cannot overflow the fixed window size.
            if (StringUtil.GetStringLength(content) >= 40)
            {
                promptContent.Visibility = Visibility.Collapsed;
                promptContentScrollViewer.Visibility = Visibility.Visible;
                promptContentScroll.Text = content;
            }
            else
            {
                promptContent.Visibility = Visibility.Visible;
                promptContentScrollViewer.Visibility = Visibility.Collapsed;
                promptContent.Text = content;
            }
        }


        /// <summary>
        /// Requires the control to sit directly inside a RadWindow. DialogResult is set before
        /// Close so it is already in place when the window closes.
        /// </summary>
        private void BtnSubmit_Click(object sender, RoutedEventArgs e)
        {
            (this.Parent as RadWindow).DialogResult = true;
            (this.Parent as RadWindow).Close();
        }
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            (this.Parent as RadWindow).DialogResult = false;
            (this.Parent as RadWindow).Close();
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            btnSubmit.Focus();

            // Draws a border only when the text is taller than the viewer minus 6. For example,
            // text 200 high in a viewer 150 high gives 200 > 144, so the border is 1. A collapsed
            // scroll block has height 0 and gets no border.
            if (promptContentScroll.ActualHeight > 0 && promptContentScroll.ActualHeight > (promptContentScrollViewer.ActualHeight - 6))
            {
                promptContentScrollViewer.BorderThickness = new Thickness(1);
            }
            else
            {
                promptContentScrollViewer.BorderThickness = new Thickness(0);
            }
        }
    }
}
