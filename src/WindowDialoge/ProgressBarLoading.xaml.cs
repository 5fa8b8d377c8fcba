/*
 * A loading indicator that opens Win with a message and animation, and closes it again. Both calls
 * are queued through ApplicationContext.SynchronizationContext.Post rather than run inline, so the
 * UI work happens when that context processes them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PrileVex.RIA.Base.Context;
using System.Threading;

namespace PrileVex.Portal.Controls.WindowDialoge
{
    public partial class ProgressBarLoading : UserControl
    {
        public ProgressBarLoading()
        {
            InitializeComponent();
        }

        public string Title
        {
            get
            {
                return titleText.Text;
            }
            set
            {
                titleText.Text = value;
            }
        }

        public void ShowLoading(string text)
        {
            ApplicationContext.SynchronizationContext.Post((e) =>
            {
              
                Win.Show();
                // Null or empty text falls back to a fixed default message.
                if (!string.IsNullOrEmpty(text))
                {
                    loadingText.Text = text;
                }
                else
                {
                    loadingText.Text = "正在加载，请稍候...";
                }
                try
                {
                    // The animation starts only when the image has a source, and any exception
                    // from starting it is dropped so the window stays shown.
                    if (null != loadingImage.Source)
                    {
                        storyboard.Begin();
                    }
                }
                catch (Exception) { }

            }, null);
        }

        public void StopLoading()
        {
            ApplicationContext.SynchronizationContext.Post((e) =>{
                 Win.Close();
                storyboard.Stop();
            }, null);
        }
    }
}
