// Stand-in for the chat client's WPF controls (Microsoft.Lync.Controls): the button that starts a chat with a
// contact in the client stand-in, and a hyperlink button.
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Lync.Model;

namespace Microsoft.Lync.Controls
{
    public class ConversationContextualInfo
    {
        public IntPtr ParentWindowHandle { get; set; }
    }

    /// <summary>Starts a chat with the contact given as parameter's source.</summary>
    public class StartInstantMessagingCommand : ICommand
    {
        private readonly StartInstantMessagingButton _button;

        internal StartInstantMessagingCommand(StartInstantMessagingButton button)
        {
            _button = button;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return !string.IsNullOrWhiteSpace(_button.Source);
        }

        public void Execute(object parameter)
        {
            LyncClient client = LyncClient.GetClient(false);
            // The client names contacts by their sip: uri, whether the source is an e-mail address or already a uri.
            string uri = _button.Source.StartsWith("sip:", StringComparison.OrdinalIgnoreCase) ? _button.Source : "sip:" + _button.Source;
            client.ConversationManager.AddConversation(client.ContactManager.GetContactByUri(uri));
        }
    }

    public class StartInstantMessagingModel
    {
        internal StartInstantMessagingModel(StartInstantMessagingButton button)
        {
            StartInstantMessagingCommand = new StartInstantMessagingCommand(button);
        }

        public ICommand StartInstantMessagingCommand { get; private set; }
    }

    public class StartInstantMessagingButton : Button
    {
        public StartInstantMessagingButton()
        {
            Model = new StartInstantMessagingModel(this);
            Command = Model.StartInstantMessagingCommand;
        }

        /// <summary>The uri of the contact to chat with.</summary>
        public string Source { get; set; }
        public ConversationContextualInfo ContextualInformation { get; set; }
        public StartInstantMessagingModel Model { get; private set; }
    }
}

namespace Microsoft.Lync.Controls.Internal
{
    /// <summary>A button that opens its NavigateUri when clicked.</summary>
    public class HyperlinkButton : Button
    {
        public Uri NavigateUri { get; set; }
        public string TargetName { get; set; }

        protected override void OnClick()
        {
            base.OnClick();
            if (NavigateUri != null)
                Process.Start(NavigateUri.ToString());
        }
    }
}

namespace Microsoft.Lync.Controls.Internal.Converters
{
    public static class ConversationContextToContextModel
    {
        /// <summary>The context of the conversation to start, as the start command takes it.</summary>
        public static object Convert(ConversationContextualInfo context)
        {
            return context;
        }
    }
}
