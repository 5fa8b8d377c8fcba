/*
 * A loading indicator whose storyboard starts as soon as the control is built. ShowLoading can
 * replace the message and restarts the animation, and StopLoading halts it.
 */
using System.Windows;
using System.Windows.Controls;

namespace PrileVex.Portal.Controls.WindowDialoge
{
    public partial class Loading : UserControl
    {
        public Loading()
        {
            this.InitializeComponent();
            this.storyboard.Begin();
        }

        public string Title
        {
            get
            {
                return this.titleText.Text;
            }
            set
            {
                this.titleText.Text = value;
            }
        }

        public void ShowLoading(string text)
        {
            // Null or empty text keeps whatever message is already shown.
            if (!string.IsNullOrEmpty(text))
            {
                this.loadingText.Text = text;
            }
            this.storyboard.Begin();
        }

        public void StopLoading()
        {
            this.storyboard.Stop();
        }
    }
}
