/*
 * A single conversation window is opened and closed in response to call events from the call
 * manager. The static handler creates the shared instance once any connection is active, or is an
 * outgoing call being delivered. It shows that instance while the controller's conversation model
 * holds conversations and closes it when the model is empty. When the main grid's data context
 * changes, the window shows one cached LyncConversationPanel per participant, keyed by the
 * participant's first e-mail address, and drops panels whose address no longer belongs to a listed
 * conversation. It also widens or narrows itself when the call list box reports a size change.
 */
using Telvirex.TWS.GenericClass;
using Microsoft.Lync.Model;
using Microsoft.Lync.Model.Conversation;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RalroNia.Theme.Components;
using RalroNia.Tools;
using TWS_Constants;
using DaldaTor;
using TWS_Manager;
using RalroNia.Tools.LyncConversation;
using System.Windows.Markup;
using System.Windows.Media;

namespace RalroNia.TWS
{
    /// <summary>
    /// Logique d'interaction pour TWSConversationControl.xaml
    /// </summary>
    public partial class TWSConversationControl : LyncWindow
    {
        /// <summary>
        /// The one shared window; null means none is open, and both the call handler and the Closed
        /// handler reset it.
        /// </summary>
        private static TWSConversationControl _instance;
        /// <summary>
        /// Connection states that justify opening the window on their own, whatever the call
        /// direction.
        /// </summary>
        private static EConnectionState[] enableStates = { EConnectionState.established, EConnectionState.held };

        //
        // Sous-contrôle
        //
        private static LyncConversationPanel _lyncPanel = null;

        /// <summary>
        /// Initialise l'écoute des évènements du manager d'appel
        /// </summary>
        /// <param name="manager"></param>
        public static void Init(CTwsManager manager)
        {
            // S'inscrit sur les évènements d'appel du manager
            manager.OnCallEvent += manager_OnCallEvent;
        }

        
        /// <summary>
        /// Récupération des évènements venant du Manager d'appel
        /// </summary>
        /// <param name="user"></param>
        /// <param name="genericCCo"></param>
        private static object _locker = new object();
        /// <summary>
        /// Runs the whole decision through ExecOnUiThread, so creating, showing and closing the
        /// window happen from that call.
        /// </summary>
        static void manager_OnCallEvent(CUserInformation user, CGenericCCo[] genericCCo)
        {
            Application.Current.ExecOnUiThread(() =>
            {
                if (_instance == null)
                {
                    // Opening needs one qualifying connection in any CCo. For example, a held
                    // connection opens the window, an outgoing delivered one opens it too, and an
                    // incoming delivered one does not.
                    bool ouvrir = false;
                    foreach (var cco in genericCCo)
                    {
                        foreach (var connexion in cco.m_Connections)
                        {
                            if (enableStates.Contains(connexion.m_currentState) ||
                                (connexion.m_currentState == EConnectionState.delivered && connexion.m_connectionDirection == EConnectionDirection.outgoing))
                            {
                                ouvrir = true;
                                // This break leaves only the inner loop; the outer loop keeps
                                // scanning, which changes nothing once ouvrir is true.
                                break;
                            }
                        }
                    }

                    if (ouvrir)
                    {
                        _instance = new TWSConversationControl();
                    }
                }

                if (_instance != null)
                {
                    // Closing depends on the controller's conversation count, not on the
                    // connection states just scanned. An existing window therefore stays open
                    // while any conversation remains listed.
                    if (CTwsController.Instance.ConversationModel.Conversations.Count == 0)
                    {
                        _instance.Fermer();
                        _instance = null;
                        _lyncPanel = null;
                    }
                    else
                    {
                        _instance.Ouvrir();
                    }
                }
            });
        }

        /// <summary>
        /// Constructeur du controle
        /// </summary>
        public TWSConversationControl()
        {
            dico = new Dictionary<string, LyncConversationPanel>();
            // Any exception during setup is caught and ignored, so the constructor always returns
            // a window, possibly without its icon.
            try
            {
                InitializeComponent();

                // Scans every running process for the main application so the window can reuse its
                // icon.
                Process twsProcess = Process.GetProcesses().FirstOrDefault(u => isTwsProcess(u));
                if (twsProcess != null)
                {
                    // Extrait l'icone de l'I.O.S
                    using (System.Drawing.Icon appIcon = System.Drawing.Icon.ExtractAssociatedIcon(twsProcess.MainModule.FileName))
                    {
                        // Set l'icone de la fenetre
                        this.Icon = appIcon.ToImageSource();
                    }
                }

                this.Closed += TWSConversationControl_Closed;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// MainModule can throw for processes this one may not inspect; such processes count as
        /// non-matching instead of stopping the scan.
        /// </summary>
        private static bool isTwsProcess(Process process)
        {
            try
            {
                return process.MainModule.ModuleName.ToLower() == "trueworkstrw.exe";
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Evenement on Loaded du main grid du conversation control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TWSConversationControl_Loaded(object sender, RoutedEventArgs e)
        {
            (sender as System.Windows.Controls.Grid)
            .DataContextChanged += TWSConversationControl_DataContextChanged;

            updateLyncConversation(sender);
        }
        /// <summary>
        /// Evenement on DataContextChanged du main grid du conversation control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TWSConversationControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            updateLyncConversation(sender);
        }

        Dictionary<string, LyncConversationPanel> dico;
        /// <summary>
        /// Takes the main grid as sender; it is called from both Loaded and DataContextChanged.
        /// </summary>
        private void updateLyncConversation(object sender)
        {
            // This method collapses the panel first, so the panel stays hidden unless a
            // conversation with an e-mail address shows its panel again.
            if (MyLyncPanel != null)
            {
                MyLyncPanel.Visibility = Visibility.Collapsed;
                // The visible conversation is the grid's DataContext. Any other kind of context
                // leaves the panel collapsed but still runs the cleanup below.
                if ((sender as System.Windows.Controls.Grid).DataContext is Conversation)
                {
                    Conversation conversation = (sender as System.Windows.Controls.Grid).DataContext as Conversation;
                    if (conversation.Participant != null && conversation.Participant.Emails != null && conversation.Participant.Emails.Count > 0)
                    {
                        string username = conversation.Participant.Emails[0].Value;
                        if (!dico.ContainsKey(username))
                        {
                            // Panels are created once per address and reused on later context
                            // changes, so their state persists between switches.
                            dico[username] = new LyncConversationPanel();
                            dico[username].Visibility = Visibility.Collapsed;
                            dico[username].Username = username;
                            MyLyncPanel.Children.Add(dico[username]);
                        }
                        if (dico.ContainsKey(username))
                        {
                            // Keeps the window at least 350 by 520 whenever a participant panel is
                            // shown.
                            MinWidth = 350;
                            if (Width < 350) Width = 350;
                            if (Height < 520) Height = 520;
                            // Hides every cached panel so that only the current participant's
                            // panel ends up visible.
                            foreach (var element in MyLyncPanel.Children)
                            {
                                ((LyncConversationPanel)element).Visibility = Visibility.Collapsed;
                            }

                            // _isOpened mirrors the last call-list size event, and the panel
                            // margin is adjusted to match that layout.
                            if (_isOpened)
                            {
                                dico[username].Margin = new Thickness(-1, 0, 0, 0);
                            }
                            else
                            {
                                dico[username].Margin = new Thickness(-2, 0, -1, 0);
                            }
                            dico[username].Visibility = Visibility.Visible;
                            MyLyncPanel.Visibility = Visibility.Visible;
                        }
                    }
                }

                // Collects the panels whose address still belongs to a conversation in the
                // controller's model; all other panels are removed below.
                Dictionary<string, LyncConversationPanel> temp = new Dictionary<string, LyncConversationPanel>();
                foreach (Conversation element in CTwsController.Instance.ConversationModel.Conversations.Where(u => u is Conversation))
                {
                    if (element.Participant.Emails != null && element.Participant.Emails.Count > 0)
                    {
                        string username = element.Participant.Emails[0].Value;
                        if (dico.ContainsKey(username))
                        {
                            temp.Add(username, dico[username]);
                        }
                    }
                }
                // Except compares whole key/value pairs. Entries copied into temp cancel out, and
                // the rest are detached from MyLyncPanel and removed from dico. ToList takes a
                // snapshot first, because dico is modified inside the loop.
                dico.Except(temp).ToList().ForEach(u =>
                {
                    MyLyncPanel.Children.Remove(u.Value);
                    dico.Remove(u.Key);
                });
            }
        }

        /// <summary>
        /// Evenement on closed fenetre
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TWSConversationControl_Closed(object sender, EventArgs e)
        {
            // Clearing the shared instance lets the next qualifying call event build a fresh
            // window.
            _instance = null;
        }

        /// <summary>
        /// Méthode pour ouvrire la panel
        /// </summary>
        private void Ouvrir()
        {
            Application.Current.ExecOnUiThread(() =>
            {
                try
                {
                    // Show is skipped when the window is already visible, so repeated call events
                    // do not reshow it.
                    if (!this.IsVisible)
                    {
                        this.Show();

                        this.BringIntoView();
                    }
                }
                catch (Exception ex)
                {
                    CLogger.Error(ex);
                }
            });
        }

        /// <summary>
        /// Méthode pour fermer la panel
        /// </summary>
        private void Fermer()
        {
            Application.Current.ExecOnUiThread(() =>
            {
                this.Close();
            });
        }
        /// <summary>
        /// Last open state reported by the call list box, read by updateLyncConversation to choose
        /// the panel margin.
        /// </summary>
        private bool _isOpened = false;
        /// <summary>
        /// Resizes the window by e.MaxSize. For example, at 400 wide with MaxSize 200, opening
        /// gives 600; closing from 600 gives 400; closing from 450 would give 250, which is raised
        /// to the 300 floor.
        /// </summary>
        private void lyncListCallBox_OnSizeChanged(object sender, OnSizeChangedEventArgs e)
        {
            lock (_locker)
            {
                // _lastWidth is reset to zero at the end of each call, so on entry it holds zero
                // and is filled with the current ActualWidth.
                if (_lastWidth == 0)
                {
                    _lastWidth = this.ActualWidth;
                }
                if (e.IsOpened)
                {
                    Application.Current.ExecOnUiThread(() =>
                    {
                        this.Width = _lastWidth + e.MaxSize;
                    });
                }
                else
                {
                    Application.Current.ExecOnUiThread(() =>
                    {
                        this.Width = _lastWidth - e.MaxSize < 300 ? 300 : _lastWidth - e.MaxSize;
                    });
                }
                _lastWidth = 0;
                _isOpened = e.IsOpened;
            }
        }

        /// <summary>
        /// Width captured at the start of a call-list size change, used as the base for the new
        /// width.
        /// </summary>
        private double _lastWidth = 0;

        /// <summary>
        /// Returns 350 while the participant panel is visible and 300 otherwise, matching the
        /// MinWidth and the narrowing floor used elsewhere.
        /// </summary>
        private double getOriginalWidth()
        {
            if (MyLyncPanel != null && MyLyncPanel.Visibility == Visibility.Visible)
            {
                return 350;
            }
            return 300;

        }

        /// <summary>
        /// Makes the first content presenter fill the grid's height above the footer; nothing is
        /// done while the content panel is empty.
        /// </summary>
        private void Grid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (contentPanel.Children.Count > 0)
            {
                ((ContentPresenter)contentPanel.Children[0]).Height = ((Grid)sender).ActualHeight - GridPanelFooter.ActualHeight;
            }
        }
    }
}
