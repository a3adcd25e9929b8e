/*
 * Hosts a docked Lync conversation inside WPF. A WindowsFormsHost holds an auto-scrolling WinForms
 * panel, which holds a child panel whose native handle serves as the parent window for the
 * conversation. The same handle goes to a hidden StartInstantMessagingButton. On each Loaded, the
 * view model is initialised with Username and the button is placed in the layout. Once the button
 * loads, a background task waits 1.5 s and then runs the start-IM command. Resizes of the control
 * and view-model events clamp the child panel to the view model's minimum size and redock the
 * conversation.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using Microsoft.Lync.Controls;
using DaldaTor;

namespace RalroNia.Tools.LyncConversation
{
    public class LyncConversationPanel : ContentControl
    {
        /// <summary>
        /// Registered with no metadata, so it defaults to null and has no change callback; it is
        /// read only in onLoaded.
        /// </summary>
        public static readonly DependencyProperty UsernameProperty = DependencyProperty.Register("Username", typeof(string), typeof(LyncConversationPanel), null);

        private readonly DockingConversationViewModel _dockingConversationVm;
        private StartInstantMessagingButton _myStartIMButton;
        private System.Windows.Forms.Panel _conversationWindowParentPanel;
        /// <summary>
        /// Outer auto-scrolling panel; its size is the space the conversation may use before
        /// scrollbars appear.
        /// </summary>
        private System.Windows.Forms.Panel _scrollViewer;
        private Grid _layoutRoot;
        private IntPtr _PanelHandle;

        public string Username
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)GetValue(UsernameProperty); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(UsernameProperty, value); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LyncConversationPanel()
        {
            _dockingConversationVm = new DockingConversationViewModel();
            // Both view-model events and the WPF SizeChanged event share one resize path.
            _dockingConversationVm.ConversationAddedEvent += onSizeChanged;
            _dockingConversationVm.ConversationWindowNeedsSizeChangedEvent += onSizeChanged;
            // Must run before Loaded fires, since onLoaded uses _myStartIMButton and _layoutRoot.
            createFormHost();

            SizeChanged += onSizeChanged;
            Loaded += onLoaded;
            Unloaded += onUnloaded;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Unregister()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onUnloaded(object sender, RoutedEventArgs e)
        {
            // Paired with Init in onLoaded, so each unload and reload cycle re-initialises the
            // view model.
            _dockingConversationVm.Unregister();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onLoaded(object sender, RoutedEventArgs e)
        {
            _dockingConversationVm.Init(Username);

            _myStartIMButton.Source = Username;
            // Loaded again, as when switching tabs, the panel already holds its button.
            if (_myStartIMButton.Parent == null)
                _layoutRoot.Children.Add(_myStartIMButton);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onSizeChanged(object sender, EventArgs e)
        {
            // Control.Invoke runs ResizeConversation on the thread that owns the panel's handle
            // and waits for it to finish.
            _conversationWindowParentPanel.Invoke(new Action(ResizeConversation));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createFormHost()
        {
            var formHost = new WindowsFormsHost();
            _scrollViewer = new System.Windows.Forms.Panel { AutoScroll = true };
            formHost.Child = _scrollViewer;
            _layoutRoot = new Grid();
            _layoutRoot.Children.Add(formHost);
            Content = _layoutRoot;

            _conversationWindowParentPanel = new System.Windows.Forms.Panel();
            // Reading Handle creates the native window, so later Invoke calls and the button's
            // parent handle have a window to target.
            _PanelHandle = _conversationWindowParentPanel.Handle;

            _scrollViewer.Controls.Add(_conversationWindowParentPanel);

            var handle = _conversationWindowParentPanel.Handle;
            _myStartIMButton = new StartInstantMessagingButton
            {
                ContextualInformation = new ConversationContextualInfo { ParentWindowHandle = handle },
                Visibility = Visibility.Hidden
            };

            _myStartIMButton.Loaded += Btn_Loaded;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Btn_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs Wait on a worker thread, so the delay does not block the UI.
            Task.Factory.StartNew(Wait);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Wait()
        {
            Thread.Sleep(1500);
            Application.Current.ExecOnUiThread(RunStartIm);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunStartIm()
        {
            try
            {
                // Turns the contextual info, which carries the parent handle, into the model that
                // the start command takes.
                var model = Microsoft.Lync.Controls.Internal.Converters.ConversationContextToContextModel.Convert(_myStartIMButton.ContextualInformation);
                _myStartIMButton.Model.StartInstantMessagingCommand.Execute(model);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the panel stays up without a started
                // conversation.
                CLogger.Error(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResizeConversation()
        {
            double minWidth = _dockingConversationVm.MinSize.Width;
            double minHeight = _dockingConversationVm.MinSize.Height;

            // The available width is reduced by a vertical scrollbar, which appears when the
            // height is forced.
            int parentWidth = _scrollViewer.Size.Width - System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
            int parentHeight = _scrollViewer.Size.Height - System.Windows.Forms.SystemInformation.HorizontalScrollBarHeight;

            bool forceWidth = _scrollViewer.Size.Width < minWidth;
            bool forceHeight = _scrollViewer.Size.Height < minHeight;

            // When exactly one side is below its minimum, the scrollbar on the other axis takes
            // space, so the other side is checked again. With a minimum of 400x300, a 17 px bar
            // and a 500x200 viewer, 483 ≥ 400, so the result is 483x300. With a 410x200 viewer,
            // 393 < 400, so the result is 400x300.
            if (forceWidth ^ forceHeight)
            {
                if (forceHeight)
                    forceWidth = parentWidth < minWidth;
                else
                    forceHeight = parentHeight < minHeight;
            }

            double width = forceWidth ? minWidth : forceHeight ? parentWidth : _scrollViewer.Size.Width;
            double height = forceHeight ? minHeight : forceWidth ? parentHeight : _scrollViewer.Size.Height;

            // A size beyond the viewer's size makes AutoScroll show scrollbars.
            _conversationWindowParentPanel.Size = new System.Drawing.Size((int)width, (int)height);
            // Redocks the conversation into the resized panel through its handle, on the panel's
            // thread.
            _conversationWindowParentPanel.Invoke(new Action<IntPtr>(_dockingConversationVm.RedockConversation), _conversationWindowParentPanel.Handle);
        }
    }
}
