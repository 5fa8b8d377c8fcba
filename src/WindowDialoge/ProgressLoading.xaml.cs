using System.Windows;
using System.Windows.Controls;

namespace PrileVex.Portal.Controls.WindowDialoge
{
    public partial class ProgressLoading : UserControl
    {
        public ProgressLoading()
        {
            this.InitializeComponent();
            // The overlay is sized to the whole plug-in area so the translucent background covers
            // the page.
            this.LayoutRoot.Height = Application.Current.Host.Content.ActualHeight;
            this.LayoutRoot.Width = Application.Current.Host.Content.ActualWidth;

            // Resizing the browser window re-fits the overlay while it is in the visual tree. The
            // handler is attached on load, with a re-fit, and detached on unload so that a
            // discarded overlay is not kept alive by the plug-in content.
            this.Loaded += (s, e) =>
            {
                Application.Current.Host.Content.Resized += new System.EventHandler(this.Content_Resized);
                this.Content_Resized(s, e);
            };
            this.Unloaded += (s, e) => Application.Current.Host.Content.Resized -= new System.EventHandler(this.Content_Resized);
        }

        private void Content_Resized(object sender, System.EventArgs e)
        {
            this.LayoutRoot.Height = Application.Current.Host.Content.ActualHeight;
            this.LayoutRoot.Width = Application.Current.Host.Content.ActualWidth;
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
            // A null or empty text keeps the previous message.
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
