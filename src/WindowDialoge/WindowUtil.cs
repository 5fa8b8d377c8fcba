/*
 * Static helpers for a Silverlight shell: a shared progress indicator found in the root visual,
 * modal RadWindow dialogs that host a given view, and Prompt-based alert, prompt, error and
 * confirm boxes. The static constructor looks up the indicator and the logger and builds the
 * gradient drawn behind modal windows, and every call shares these. Most public methods queue
 * their work through ApplicationContext.SynchronizationContext.Post and return at once, so a
 * dialog appears later on that context's thread. The progress methods queue on the indicator's own
 * Dispatcher instead.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Telerik.Windows.Controls;
using PrileVex.RIA.Base.Log;
using PrileVex.RIA.Base.Context;
namespace PrileVex.Portal.Controls.WindowDialoge
{
    public static class WindowUtil
    {
        /// <summary>
        /// Null when the root visual is not a UserControl or has no element named by loadingName;
        /// the progress members then do nothing or report false.
        /// </summary>
        static ProgressLoading loading = null;
        static string loadingName = "ProgressLoading";
        static ILog log = null;
        /// <summary>
        /// Room the window chrome takes around the view (left 5, top 35, right 5, bottom 5); it is
        /// added to the view's minimum size in the sized dialog.
        /// </summary>
        static Thickness windownMargin = new Thickness(5, 35, 5, 5);
        static bool isDebug = false;
        static LinearGradientBrush popWinBackground;

        /// <summary>
        /// Runs once, before the first use of any member, so Application.Current.RootVisual must
        /// already be set by then; the indicator is never looked up again.
        /// </summary>
        static WindowUtil()
        {
            Init();
            InitColors();
        }

        static void Init()
        {
            // The indicator is searched for by name only inside a UserControl root; any other root
            // type leaves loading null.
            UserControl root = Application.Current.RootVisual as UserControl;
            if (root != null)
            {
                loading = root.FindName(loadingName) as ProgressLoading;
            }
            log = PrileVex.RIA.Base.Log.LogFactory.getLog(typeof(WindowUtil));
        }

        private static void InitColors()
        {
            // All three stops share one colour. Alpha 178 at offsets 0 and 1 and 51 at 0.5 makes
            // the modal backdrop darker at the edges than in the middle.
            GradientStop from = new GradientStop { Color = Color.FromArgb(178, 21, 60, 110) };
            GradientStop center = new GradientStop { Color = Color.FromArgb(51, 21, 60, 110), Offset = 0.5 };
            GradientStop to = new GradientStop { Color = Color.FromArgb(178, 21, 60, 110), Offset = 1 };
            GradientStopCollection gsc = new GradientStopCollection();
            gsc.Add(from);
            gsc.Add(center);
            gsc.Add(to);
            // Angle 0 runs the gradient horizontally, so the fade goes from the left edge to the
            // centre and back out to the right edge.
            popWinBackground = new LinearGradientBrush(gsc, 0);
        }

        public static void ShowProgress(string text)
        {
                if (loading != null)
                {
                    // Queued on the indicator's dispatcher, so this returns before the indicator
                    // is visible and showing text.
                    loading.Dispatcher.BeginInvoke(() =>
                    {
                        loading.Visibility = System.Windows.Visibility.Visible;
                        loading.ShowLoading(text);
                    });
                }
        }

        /// <summary>
        /// Reads Visibility directly, so right after ShowProgress or StopProgress it can still
        /// report the old state until the queued call has run.
        /// </summary>
        public static bool IsShowProgress
        {
            get
            {
                if (loading != null)
                {
                   return loading.Visibility == Visibility.Visible;
                }
                return false;
            }
        }

        public static void StopProgress()
        {
            if (loading != null)
            {
                // Goes through the same dispatcher as ShowProgress, so a show followed by a stop
                // runs in that order.
                loading.Dispatcher.BeginInvoke(() =>
                {
                    loading.Visibility = System.Windows.Visibility.Collapsed;
                    loading.StopLoading();
                });
            }
        }
        #region
        /// <summary>
        /// Each ShowModelDialog overload posts to the synchronization context and fills in
        /// defaults. Overloads without a size use the fixed, screen-centred window, and the two
        /// with a size use the window sized from the view's minimums. isCanResize defaults to
        /// false.
        /// </summary>
        public static void ShowModelDialog(FrameworkElement view, string caption)
        {
            ApplicationContext.SynchronizationContext.Post(
               e =>
               {
                   // PrivateShowModelDialog posts again, so the window is created in a second
                   // queued callback, not in this one.
                   PrivateShowModelDialog(view, caption, null, null, false);
               }, null);
        }

        public static void ShowModelDialog(FrameworkElement view, string caption, EventHandler<WindowClosedEventArgs> onClosed)
        {
            ApplicationContext.SynchronizationContext.Post(
               e =>
               {
                   PrivateShowModelDialog(view, caption, onClosed, null, false);
               }, null);
        }

        public static void ShowModelDialog(FrameworkElement view, string caption, EventHandler<WindowClosedEventArgs> onClosed,
            EventHandler<WindowPreviewClosedEventArgs> onPreviewClose)
        {
            ApplicationContext.SynchronizationContext.Post(
               e =>
               {
                   PrivateShowModelDialog(view, caption, onClosed, onPreviewClose, false);
               }, null);
        }

        /// <summary>
        /// isCanResize is passed through to the fixed window, which sets ResizeMode to CanResize or
        /// NoResize from it.
        /// </summary>
        public static void ShowModelDialog(FrameworkElement view, string caption, EventHandler<WindowClosedEventArgs> onClosed, EventHandler<WindowPreviewClosedEventArgs> onPreviewClose, bool isCanResize)
        {
            ApplicationContext.SynchronizationContext.Post(
               e =>
               {
                   PrivateShowModelDialog(view, caption, onClosed, onPreviewClose, isCanResize);
               }, null);
        }

        public static void ShowModelDialog(FrameworkElement view, string caption, EventHandler<WindowClosedEventArgs> onClosed, EventHandler<WindowPreviewClosedEventArgs> onPreviewClose, Size? size,bool isCanResize)
        {
            ApplicationContext.SynchronizationContext.Post(
               e =>
               {
                   PrivateShowModelDialog(view, caption, onClosed, onPreviewClose, size,isCanResize);
               }, null);
        }

        public static void ShowModelDialog(FrameworkElement view, string caption, EventHandler<WindowClosedEventArgs> onClosed, EventHandler<WindowPreviewClosedEventArgs> onPreviewClose, Size? size)
        {
            ApplicationContext.SynchronizationContext.Post(
               e =>
               {
                   PrivateShowModelDialog(view, caption, onClosed, onPreviewClose, size,false);
               }, null);
        }
        #endregion
        #region
        /// <summary>
        /// content must not be null: ToString runs inside the queued callback, so a null content
        /// fails there, after this method has returned. The same holds for the Alert, Confirm and
        /// Error overloads that take content.
        /// </summary>
        public static void Prompt(string caption, object content, EventHandler<WindowClosedEventArgs> closed)
        {
            ApplicationContext.SynchronizationContext.Post(
               e =>
               {
                   Prompt prompt = new Prompt();
                   prompt.ShowDialog(DialogType.PromptDialog, caption, content.ToString(), closed);
               }, null);
        }
        public static void Prompt(string caption, object content)
        {
            ApplicationContext.SynchronizationContext.Post(
               e =>
               {
                   Prompt prompt = new Prompt();
                   prompt.ShowDialog(DialogType.PromptDialog, caption, content.ToString(), null);
               }, null);
        }

        /// <summary>
        /// Alert, Prompt and Confirm differ only in the DialogType given to Prompt.ShowDialog; each
        /// call makes a new Prompt.
        /// </summary>
        public static void Alert(string caption, object content)
        {
            ApplicationContext.SynchronizationContext.Post(
               e =>
               {
                   Prompt prompt = new Prompt();
                   prompt.ShowDialog(DialogType.AlertDialog, caption, content.ToString(), null);
               }, null);
        }

        public static void Alert(string caption, object content, EventHandler<WindowClosedEventArgs> closed)
        {
            ApplicationContext.SynchronizationContext.Post(
               e =>
               {
                   Prompt prompt = new Prompt();
                   prompt.ShowDialog(DialogType.AlertDialog, caption, content.ToString(), closed);
               }, null);
        }

        public static void Error(string caption, object content)
        {
            ApplicationContext.SynchronizationContext.Post(
               e =>
               {
                   // Logs the raw content object before turning it into text for the dialog.
                   log.Error(content);
                   Prompt prompt = new Prompt();
                   prompt.ShowDialog(DialogType.ErrorDialog, caption, content.ToString(), null);
               }, null);
        }

        /// <summary>
        /// Shows the stack trace when there is one, and only the message when the trace is null or
        /// empty, as for an exception created but never thrown. The exception is logged here, and
        /// the object overload it reaches logs the chosen text once more.
        /// </summary>
        public static void Error(string caption, Exception ex)
        {
            log.Error(caption, ex);
            if (string.IsNullOrEmpty(ex.StackTrace))
            {
                Error(caption, ex.Message);
            }
            else
            {
                Error(caption, ex.StackTrace);
            }
        }

        /// <summary>
        /// The message becomes the caption; logging and the body are as in Error(caption, ex).
        /// </summary>
        public static void Error(Exception ex)
        {
            Error(ex.Message, ex);
        }

        /// <summary>
        /// Makes the same choice of body text as Error(caption, ex), but passes the closed handler
        /// on.
        /// </summary>
        public static void Error(string caption, Exception ex, EventHandler<WindowClosedEventArgs> closed)
        {
            log.Error(caption, ex);
            if (string.IsNullOrEmpty(ex.StackTrace))
            {
                Error(caption, ex.Message, closed);
            }
            else
            {
                Error(caption, ex.StackTrace, closed);
            }
        }

        /// <summary>
        /// This overload does not post: it logs and builds the Prompt on the calling thread, so it
        /// should be called from the UI thread.
        /// </summary>
        public static void Error(string caption, object content, EventHandler<WindowClosedEventArgs> closed)
        {
            log.Error(content);
            Prompt prompt = new Prompt();
            prompt.ShowDialog(DialogType.ErrorDialog, caption, content.ToString(), closed);
        }

        public static void Confirm(string caption, object content, EventHandler<WindowClosedEventArgs> closed)
        {
            ApplicationContext.SynchronizationContext.Post(
               e =>
               {
                   Prompt prompt = new Prompt();
                   prompt.ShowDialog(DialogType.ConfirmDialog, caption, content.ToString(), closed);
               }, null);
        }

        public static void Confirm(string caption, object content)
        {
            ApplicationContext.SynchronizationContext.Post(
               e =>
               {
                   Prompt prompt = new Prompt();
                   prompt.ShowDialog(DialogType.ConfirmDialog, caption, content.ToString(), null);
               }, null);
        }

        /// <summary>
        /// Shows the message in a MessageBox only while isDebug is true; isDebug starts false, so
        /// by default this does nothing.
        /// </summary>
        public static void Debug(string message)
        {
            if (isDebug)
            {
                MessageBox.Show(message);
            }
        }

        /// <summary>
        /// Builds a modal RadWindow centred on the screen that cannot be moved. Its size comes only
        /// from the view's own layout, with no minimum derived from windownMargin.
        /// </summary>
        private static void PrivateShowModelDialog(FrameworkElement view, string caption, EventHandler<WindowClosedEventArgs> onClosed, EventHandler<WindowPreviewClosedEventArgs> onPreviewClose, bool isCanResize)
        {
            ApplicationContext.SynchronizationContext.Post(
               e =>
               {
                   RadWindow radWindow = new RadWindow();
                   radWindow.Header = caption;
                   radWindow.Content = view;
                   radWindow.WindowStartupLocation = Telerik.Windows.Controls.WindowStartupLocation.CenterScreen;
                   radWindow.WindowState = System.Windows.WindowState.Normal;
                   radWindow.IsHeaderHitTestVisible = true;
                   radWindow.CanClose = true;
                   radWindow.ModalBackground = popWinBackground;
                   #region 增加此项配置 使得页面无法拖动改变大小
                   if (isCanResize)
                   {
                       radWindow.ResizeMode = Telerik.Windows.Controls.ResizeMode.CanResize;
                   }
                   else
                   {
                       radWindow.ResizeMode = Telerik.Windows.Controls.ResizeMode.NoResize;
                   }
                   #endregion
                   radWindow.InvalidateMeasure();
                   radWindow.InvalidateArrange();
                   radWindow.UseLayoutRounding = true;
                   radWindow.Closed += onClosed;
                   radWindow.PreviewClosed += onPreviewClose;
                   
                   // Keeps the window at its centred start position; the sized window leaves
                   // CanMove at its default.
                   radWindow.CanMove = false;
                   radWindow.ShowDialog();
               }, null);
        }

        /// <summary>
        /// Builds a modal RadWindow centred on its owner. Its minimum size fits the view plus
        /// windownMargin, and when size has a value it also gets an explicit height and width.
        /// </summary>
        private static void PrivateShowModelDialog(FrameworkElement view, string caption, EventHandler<WindowClosedEventArgs> onClosed, EventHandler<WindowPreviewClosedEventArgs> onPreviewClose, Size? size, bool isCanResize)
        {
            ApplicationContext.SynchronizationContext.Post(
               e =>
               {
                   RadWindow radWindow = new RadWindow();
                   radWindow.Header = caption;
                   radWindow.Content = view;
                   radWindow.WindowStartupLocation = Telerik.Windows.Controls.WindowStartupLocation.CenterOwner;
                   radWindow.CanClose = true;
                   radWindow.WindowState = System.Windows.WindowState.Normal;
                   // Example: a view with MinHeight 200 and MinWidth 300 gives a window minimum of
                   // 240 by 310, from 200+35+5 and 300+5+5.
                   radWindow.MinHeight = view.MinHeight + windownMargin.Bottom + windownMargin.Top;
                   radWindow.MinWidth = view.MinWidth + windownMargin.Left + windownMargin.Right;
                   radWindow.ModalBackground = popWinBackground;
                   // When size is null, height and width are left to layout; a given size below
                   // the minimums is held up to MinHeight and MinWidth.
                   if (size != null)
                   {
                       radWindow.Height = size.Value.Height;
                       radWindow.Width = size.Value.Width;
                   }
                   #region 增加此项配置 使得页面无法拖动改变大小
                   if (isCanResize)
                   {
                       radWindow.ResizeMode = Telerik.Windows.Controls.ResizeMode.CanResize;
                   }
                   else 
                   {
                       radWindow.ResizeMode = Telerik.Windows.Controls.ResizeMode.NoResize;
                   }
                   #endregion
                   radWindow.InvalidateMeasure();
                   radWindow.InvalidateArrange();
                   radWindow.UseLayoutRounding = true;
                   // Handlers are attached only when they are not null; the fixed-size window
                   // subscribes both without this check.
                   if (onClosed != null)
                   {
                       radWindow.Closed += onClosed;
                   }
                   if (onPreviewClose != null)
                   {
                       radWindow.PreviewClosed += onPreviewClose;
                   }
                   radWindow.ShowDialog();

               }, null);
        }

        /// <summary>
        /// Packs content and the closed handler into DialogParameters, with fixed cancel and OK
        /// button texts and a fixed header.
        /// </summary>
        private static DialogParameters DialogParam(object content,EventHandler<WindowClosedEventArgs> closed)
        {
            return new DialogParameters
            {
                CancelButtonContent = "取消",
                OkButtonContent = "确定",
                Content = content,
                Closed = closed,
                Header = "信息"
            };
        }
        #endregion
    }
}
