/*
 * Shows a pop-up for incoming calls in a notification window and fills it from a template with
 * contact and call data. The static handler that Init registers gets call events from the manager.
 * It opens one Alerter for each delivered incoming call, refreshes it while the call stays
 * delivered, and closes it on any other state. Open alerters are kept in a static dictionary keyed
 * by call id. Refresh builds either an XML layout of labels, link buttons and images, or a single
 * web page in a browser control; both paths run their text through replaceTags, which fills {tag}
 * placeholders from the caller's contact, the local user, the connection and the server name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Telvirex.TWS.GenericClass;
using TWS_Constants;
using TWS_Database;
using DaldaTor;
using RalroNia.Tools;
using TWS_Manager;
using DradeNix;
using Image=System.Windows.Controls.Image;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Ink;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Microsoft.Lync.Controls.Internal;

namespace RalroNia.TWS
{
	public partial class Alerter : UserControl, INotification
	{
		/// <summary>
		/// Open alerters keyed by call id; it is read and changed only inside the callback passed
		/// to ExecOnUiThread.
		/// </summary>
		private static Dictionary<string, Alerter> _tampon = new Dictionary<string, Alerter>();  

		private CUserInformation _userInfos;
		/// <summary>
		/// When true, replaceTag data-escapes every value it puts in; it is set only around the
		/// replaceTags call in buildAlerterUrl, so every other caller gets raw values.
		/// </summary>
		private bool _escapeTagValues;

		#region Constructor
		/// <summary>
		/// Must be called before any alert can appear; each call adds another subscription, so
		/// calling it twice would run the handler twice per event.
		/// </summary>
		public static void Init(CTwsManager manager)
		{
			manager.OnCallEvent += manager_OnCallEvent;
		}

		/// <summary>
		/// Events are ignored unless the CTI, event and Lync connections are all up. Each call
		/// object is judged only by its first connection and that connection's first user. A known
		/// id whose state has left delivered closes its window and drops its entry; a known id
		/// still delivered is refreshed; an unknown id opens a window only when it is delivered and
		/// inbound, and is ignored otherwise.
		/// </summary>
		static void manager_OnCallEvent(CUserInformation sender, CGenericCCo[] e)
		{
			if (e != null && (CTwsController.Instance.CtiConnected && CTwsController.Instance.EventConnected) && CTwsController.Instance.LyncConnected == true)
				Application.Current.ExecOnUiThread(() =>
				{
					foreach (CGenericCCo cco in e)
					{
						if (_tampon.ContainsKey(cco.m_ccoId))
						{
							if (cco.m_Connections[0].m_currentState != EConnectionState.delivered)
							{
								CNotificationWindow.Close(cco.m_ccoId);
								_tampon.Remove(cco.m_ccoId);
							}
							else
							{
								_tampon[cco.m_ccoId].Refresh(cco.m_Connections[0].m_Users[0], cco.m_Connections[0]);
							}
						}
						else if (cco.m_Connections[0].m_currentState == EConnectionState.delivered && cco.m_Connections[0].m_connectionDirection == EConnectionDirection.in_)
						{
							Alerter alerter = new Alerter(sender);
							// The control is the configured alerter size plus 30 wide and 41 high,
							// e.g. a configured 300 by 200 gives 330 by 241.
							alerter.Width = sender.AlerterInformation.Width + 30;
							alerter.Height = sender.AlerterInformation.Height + 41;
							alerter.Refresh(cco.m_Connections[0].m_Users[0], cco.m_Connections[0]);

							// The GUID set by the constructor is replaced by the call id, so the
							// dictionary key and the id later given to CNotificationWindow.Close
							// are the same.
							alerter.Id = cco.m_ccoId;
							_tampon.Add(alerter.Id, alerter);
							CNotificationWindow.Open(alerter);
						}
					}
				});
		}

		public Alerter(CUserInformation userInfos)
		{
			// Placeholder id, kept only if the caller never sets Id.
			_id = Guid.NewGuid().ToString();
			InitializeComponent();
			_userInfos = userInfos;
		}

		#endregion

		#region Methods
		/// <summary>
		/// The panel is cleared first, so a repeated refresh replaces the content instead of adding
		/// to it. Any exception is logged and swallowed, which can leave a layout that was only
		/// partly built.
		/// </summary>
		public void Refresh(CContact person, CGenericConnection connection)
		{
			try
			{
				this.AlerterPanelRoot.Children.Clear();

                this.DataContext = new object[] { _userInfos, connection };
                string mode = this._userInfos.AlerterInformation.AlerterMode;
                // The test is true for every mode other than "url", so only "url" takes the web
                // page path; a blank template or address leaves the panel empty.
                if (mode == "soft" || mode != "url")
                {
                    string alerterXml = this._userInfos.AlerterInformation.GetAlerterContent(person, connection);
                    if (!string.IsNullOrWhiteSpace(alerterXml))
                    {
                        buildAlerterXml(alerterXml, person, connection);
                    }
                }
                else
                {
                    string alerterUrl = this._userInfos.AlerterInformation.AlerterUrl;
                    if (!string.IsNullOrWhiteSpace(alerterUrl))
                    {
                        this.buildAlerterUrl(alerterUrl, person, connection);
                    }
                }

			}
			catch (Exception e)
			{
				CLogger.Error(e);
			}

		}

        private void buildAlerterUrl(string url, CContact person, CGenericConnection connection)
        {

            // The tag values are escaped as data as they are put in, so a separator taken from
            // contact data cannot add or change a part of the address; Uri escapes the rest.
            _escapeTagValues = true;
            // Non-strict mode: a missing value becomes empty and leftover tags are stripped, so
            // the page still loads with those parts blank.
            url = replaceTags(url, person, connection, false);
            // Reset here so that replacements in the XML path are not escaped.
            _escapeTagValues = false;

            WebBrowser browser = new WebBrowser();
            // A malformed result makes the Uri constructor throw, and Refresh catches and logs it.
            browser.Source = new Uri(url);

            this.AlerterPanelRoot.Children.Add(browser); 
        }

		/// <summary>
		/// Walks every descendant element at any depth in document order and matches its name
		/// without regard to case; unknown names produce no control. Each recognised element is
		/// placed by a left/top margin. A missing left or top attribute throws, which stops the
		/// rest of the layout while the controls already added stay.
		/// </summary>
		private void buildAlerterXml(string content, CContact person, CGenericConnection connection)
		{
            CLogger.Info("buildAlerterXml start for person : " + ((person == null)?"" : person.PersonGuid) + " with connection state : " + ((connection == null)?  "" : connection.m_currentState.ToString()));
            XDocument xml = XDocument.Parse(content);

			foreach (XElement element in xml.Root.Descendants())
			{
				string name = element.Name.ToString().ToLower();
				FrameworkElement o = null;
				switch (name)
				{
					case "label":
                        // With absolute="true" the label becomes empty when any of its tags has no
                        // value.
                        bool isAbsolute = element.Attributes().Where(a => a.Name == "absolute").Select(a => a.Value).FirstOrDefault() == "true";
						string replacedtext = this.replaceTags(element.Value, person, connection, isAbsolute);

						o = new TextBlock();
						((TextBlock)o).Text = replacedtext;
						((TextBlock)o).FontSize = 16;
						((TextBlock)o).Foreground = Brushes.White;
						((TextBlock)o).FontWeight = FontWeights.Normal;
						break;

					case "action":

						// Both attributes are percent-decoded before tags are replaced. The
						// tooltip attribute is never shown as a tooltip; it is the command-line
						// template that buildCommand turns into the button's process arguments.
						string action = element.Attributes().Where(a => a.Name == "url").Select(a => a.Value).FirstOrDefault();
                        string tooltip = element.Attributes().Where(a => a.Name == "tooltip").Select(a => a.Value).FirstOrDefault();
                        action = action == null ? null : Uri.UnescapeDataString(action);
                        tooltip = tooltip == null ? null : Uri.UnescapeDataString(tooltip);

                        CLogger.Info("Recup From Config : " + action);


                        // Always strict, so a link with an unfilled tag becomes empty rather than
                        // half filled.
                        action = replaceTags(action, person, connection, true);
                        string[] command = this.buildCommand(tooltip, person, connection);

                        CLogger.Info("action Replace Tags : " + action + " is Valid : " + Uri.IsWellFormedUriString(action, UriKind.Absolute).ToString());

						bool isAbsoluteAction = element.Attributes().Where(a => a.Name == "absolute").Select(a => a.Value).FirstOrDefault() == "true";
						string buttonLabel = replaceTags(element.Value, person, connection, isAbsoluteAction);

						// A button is made only when there is a link or a command. NavigateUri is
						// set only for a well-formed absolute address, so otherwise the click just
						// runs the command.
						if (!string.IsNullOrWhiteSpace(action) || command != null)
						{

						o = new HyperlinkButton();
						((HyperlinkButton)o).Content = buttonLabel;
                        ((HyperlinkButton)o).Tag = command;
                        ((HyperlinkButton)o).NavigateUri = (action != null) && System.Uri.IsWellFormedUriString(action, UriKind.Absolute) ? new Uri(action) : null;
                        ((HyperlinkButton)o).Click += alerterButton_Click;
                        ((HyperlinkButton)o).FontSize = 12;
						((HyperlinkButton)o).FontWeight = FontWeights.Normal;
                        ((HyperlinkButton)o).TargetName = "_blank";
						}

						break;

					case "image":

						// Strict replacement, and the result must then be a well-formed absolute
						// URI, or no image is added.
						string src = replaceTags(element.Value, person, connection, true);
						if (!string.IsNullOrWhiteSpace(src) && System.Uri.IsWellFormedUriString(src, UriKind.Absolute))
						{
							o = new Image();
							((Image)o).Source = new BitmapImage(new Uri(src));
						}

						break;
				}

				if (o != null)
				{
					o.HorizontalAlignment = HorizontalAlignment.Left;
					o.VerticalAlignment = VerticalAlignment.Top;

					// TextBlock and Image are not Controls, so labels keep their size of 16 and
					// images ignore font_size. These values are parsed with the current culture,
					// so the decimal separator depends on the machine's settings.
					string sFontSize = element.Attribute("font_size") != null ? element.Attribute("font_size").Value : null;
					if (sFontSize != null && o is Control)
					{
						((Control)o).FontSize = System.Double.Parse(sFontSize);
					}

					double left = System.Double.Parse(element.Attribute("left").Value);
					double top = System.Double.Parse(element.Attribute("top").Value);
					o.Margin = new Thickness(left, top, 0, 0);
					if (element.Attribute("width") != null)
						o.Width = double.Parse(element.Attribute("width").Value);

					if (element.Attribute("height") != null)
						o.Height = double.Parse(element.Attribute("height").Value);

                    
					this.AlerterPanelRoot.Children.Add(o);
				}
			}
		}

		/// <summary>
		/// Tag holds the array from buildCommand: the first entry is the program and the rest are
		/// quoted one by one and joined with spaces. A failure to start the process is logged, not
		/// thrown.
		/// </summary>
		private void alerterButton_Click(object sender, System.Windows.RoutedEventArgs e)
		{
            try
            {
                string[] arr = ((HyperlinkButton)sender).Tag as string[];
                if (arr != null && arr.Length > 0 && !string.IsNullOrWhiteSpace(arr[0]))
                {
                    string args = null;
                    if (arr.Length > 1)
                    {
                        args = string.Join(" ", arr.Skip(1).Select(quoteArgument));
                    }

                    Process.Start(arr[0], args);
                }
               
            }
            catch (Exception exc)
            {
                CLogger.Error(exc);
            }
		}

		/// <summary>
		/// Splits the template into arguments first and only then replaces tags in each one, so a
		/// value with spaces stays a single argument. If a part that was not blank becomes blank
		/// because a tag has no value, the whole command is dropped. For example, "notepad
		/// {cCaller}" with an empty caller number gives null.
		/// </summary>
		private string[] buildCommand(string template, CContact person, CGenericConnection connection)
		{
			if (string.IsNullOrWhiteSpace(template))
				return null;

			string[] parts = CUtils.CommandLineToArgs(template);
			for (int i = 0; i < parts.Length; i++)
			{
				string part = this.replaceTags(parts[i], person, connection, true);
				if (string.IsNullOrWhiteSpace(part) && !string.IsNullOrWhiteSpace(parts[i]))
					return null;
				parts[i] = part ?? string.Empty;
			}

			// Null when there is no program name to run.
			return parts.Length > 0 && !string.IsNullOrWhiteSpace(parts[0]) ? parts : null;
		}

		/// <summary>
		/// Quotes one argument so that the Windows command-line parsing rules read it back
		/// unchanged. An argument that is not empty and has no whitespace or quote is returned as
		/// it is; an empty one becomes "".
		/// </summary>
		internal static string quoteArgument(string arg)
		{
			if (arg.Length > 0 && arg.IndexOfAny(new[] { ' ', '\t', '\n', '\v', '"' }) < 0)
				return arg;

			StringBuilder sb = new StringBuilder("\"");
			int backslashes = 0;
			foreach (char c in arg)
			{
				if (c == '\\')
				{
					backslashes++;
					continue;
				}
				// Backslashes before a quote are doubled and one more escapes the quote;
				// backslashes before any other character stay literal. For example, say "hi"
				// becomes "say \"hi\"".
				sb.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
				backslashes = 0;
				sb.Append(c);
			}
			// Trailing backslashes are doubled so the closing quote is not escaped, e.g. a b\
			// becomes "a b\\".
			sb.Append('\\', backslashes * 2).Append('"');
			return sb.ToString();
		}

		/// <summary>
		/// Runs the tag groups in a fixed order. In strict mode, replaceTag returns empty as soon
		/// as a tag it finds has a blank value, and every later call leaves empty text as it is, so
		/// the result stays empty. At the end any leftover brace pair either empties the text
		/// (strict) or is removed (non-strict), and the result is trimmed. On an exception the
		/// error is logged and the text as it stood is returned.
		/// </summary>
		private string replaceTags(string text, CContact person, CGenericConnection connection, bool returnEmptyIfNotAllReplaced)
		{
			try
			{
				if (!string.IsNullOrWhiteSpace(text) && person != null)
				{
					text = CUtils.ReplaceValidXmlCharacters(text);

					// Replacement in the right order
					text = this.replaceTag(text, "cFirstname", person.Firstname, returnEmptyIfNotAllReplaced);
					text = this.replaceTag(text, "cLastname", person.Lastname, returnEmptyIfNotAllReplaced);
					text = this.replaceTag(text, "cCompany", person.Company, returnEmptyIfNotAllReplaced);
					text = this.replaceTag(text, "company", person.Company, returnEmptyIfNotAllReplaced);
					// The current tick count is appended as a query, so each call gives a
					// different picture address.
					text = this.replaceTag(text, "picture", (!string.IsNullOrEmpty(person.Picture)) ? person.Picture + "?a=" + DateTime.Now.Ticks : null, returnEmptyIfNotAllReplaced);
					// Joining two null names gives " ", which counts as blank, so strict mode
					// empties the text.
					text = this.replaceTag(text, "name", person.Firstname + " " + person.Lastname, returnEmptyIfNotAllReplaced);

					// Phones
					if (person.Phones != null && person.Phones.Count > 0)
					{
						// Each phone tag takes the first phone whose key starts with the given
						// prefix, and some tags share a prefix.
						text = this.replaceTag(text, "telephone", person.Phones.Where(p => p.Key != null && p.Key.StartsWith("PhoneNumber.")).Select(p => p.Value).FirstOrDefault(), returnEmptyIfNotAllReplaced);
						text = this.replaceTag(text, "facsimileTelephoneNumber", person.Phones.Where(p => p.Key != null && p.Key.StartsWith("FaxNumber.")).Select(p => p.Value).FirstOrDefault(), returnEmptyIfNotAllReplaced);
						text = this.replaceTag(text, "mobile", person.Phones.Where(p => p.Key != null && p.Key.StartsWith("CellNumber.")).Select(p => p.Value).FirstOrDefault(), returnEmptyIfNotAllReplaced);
						text = this.replaceTag(text, "homePhone", person.Phones.Where(p => p.Key != null && p.Key.StartsWith("HomeNumer.")).Select(p => p.Value).FirstOrDefault(), returnEmptyIfNotAllReplaced);
						text = this.replaceTag(text, "homePostalAddress", person.Phones.Where(p => p.Key != null && p.Key.StartsWith("HomeNumber.")).Select(p => p.Value).FirstOrDefault(), returnEmptyIfNotAllReplaced);
						text = this.replaceTag(text, "otherTelephone", person.Phones.Where(p => p.Key != null && p.Key.StartsWith("CellNumber.")).Select(p => p.Value).FirstOrDefault(), returnEmptyIfNotAllReplaced);
						text = this.replaceTag(text, "otherCellTelephone", person.Phones.Where(p => p.Key != null && p.Key.StartsWith("HomeNumer.")).Select(p => p.Value).FirstOrDefault(), returnEmptyIfNotAllReplaced);
						text = this.replaceTag(text, "cCAAgentCellNumber", person.Phones.Where(p => p.Key != null && p.Key.StartsWith("HomeNumber.")).Select(p => p.Value).FirstOrDefault(), returnEmptyIfNotAllReplaced);
					}

					// Emails generics
					if (person.Emails != null)
					{
						for (int j = 0; j < person.Emails.Count; j++)
						{
							// {Mail} is numbered from zero and {cEmail} from one, so the first
							// address fills both {Mail0} and {cEmail1}.
							text = this.replaceTag(text, "Mail" + j.ToString(), person.Emails[j].Value, returnEmptyIfNotAllReplaced);
							text = this.replaceTag(text, "cEmail" + (j + 1).ToString(), person.Emails[j].Value, returnEmptyIfNotAllReplaced);
						}
					}

					// URLs generics
					if (person.Urls != null && person.Urls.Count > 0)
					{
						for (int j = 0; j < person.Urls.Count; j++)
						{
							text = this.replaceTag(text, "Url" + j.ToString(), person.Urls[j].Value, returnEmptyIfNotAllReplaced);
						}
						// {Url} takes the first URL and runs after the numbered forms.
						text = this.replaceTag(text, "Url", person.Urls[0].Value, returnEmptyIfNotAllReplaced);
					}

					// Addresses generics
					if (person.Addresses != null)
					{
						for (int j = 0; j < person.Addresses.Count; j++)
						{
							text = this.replaceTag(text, "Address" + j.ToString(), person.Addresses[j].Value, returnEmptyIfNotAllReplaced);
						}

					}

					// Customs generics
					if (person.Customs != null)
					{
						for (int j = 0; j < person.Customs.Count; j++)
						{
							text = this.replaceTag(text, "Custom" + j.ToString(), person.Customs[j].Value, returnEmptyIfNotAllReplaced);
							// The custom label itself is used as a tag name; a blank label is
							// skipped by replaceTag.
							text = this.replaceTag(text, person.Customs[j].Label, person.Customs[j].Value, returnEmptyIfNotAllReplaced);
							text = this.replaceTag(text, "cUserData" + j.ToString(), person.Customs[j].Value, returnEmptyIfNotAllReplaced);
						}

					}

					// Ids
					text = this.replaceTag(text, "GUID", person.Guid, returnEmptyIfNotAllReplaced);
					text = this.replaceTag(text, "PersonID", person.PersonGuid, returnEmptyIfNotAllReplaced);
					text = this.replaceTag(text, "pPersonID", person.PersonGuid, returnEmptyIfNotAllReplaced);

					// My User
					CContact myUser = this._userInfos.MyUser;
					if (myUser != null)
					{
						text = this.replaceTag(text, "olfirstname", myUser.Firstname, returnEmptyIfNotAllReplaced);
						text = this.replaceTag(text, "ollastname", myUser.Lastname, returnEmptyIfNotAllReplaced);
						text = this.replaceTag(text, "olcompany", myUser.Company, returnEmptyIfNotAllReplaced);
						text = this.replaceTag(text, "olGUID", myUser.Guid, returnEmptyIfNotAllReplaced);
						text = this.replaceTag(text, "olpersonid", myUser.PersonGuid, returnEmptyIfNotAllReplaced);

						// Work extension and cell
						if (myUser.Devices != null && myUser.Devices.Count > 0)
						{
							if (myUser.Devices[0] != null)
							{
								// Only the first device gives the extension.
								text = this.replaceTag(text, "olextension", myUser.Devices[0].Number, returnEmptyIfNotAllReplaced);
							}
						}

						if (myUser.Phones != null)
						{
							string cellPhone = myUser.Phones.Where(p => p.Type == EContactInfoType.MOBILE).Select(p => p.Value).FirstOrDefault();

							if (cellPhone != null)
							{
								text = this.replaceTag(text, "olcellphone", cellPhone, returnEmptyIfNotAllReplaced);
							}
						}

						if (myUser.Emails != null && myUser.Emails.Count > 0 && myUser.Emails[0] != null)
						{
							text = this.replaceTag(text, "olemail", myUser.Emails[0].Value, returnEmptyIfNotAllReplaced);
						}

						if (myUser.Customs != null)
						{
							for (int j = 0; j < myUser.Customs.Count; j++)
							{
								text = this.replaceTag(text, "olCustom" + j.ToString(), myUser.Customs[j].Value, returnEmptyIfNotAllReplaced);
								text = this.replaceTag(text, myUser.Customs[j].Label, myUser.Customs[j].Value, returnEmptyIfNotAllReplaced);
								text = this.replaceTag(text, "ololUserData" + j.ToString(), myUser.Customs[j].Value, returnEmptyIfNotAllReplaced);
							}
						}

						if (myUser.UserInfos != null)
						{
							text = this.replaceTag(text, "ololLoginName", myUser.UserInfos.Username, returnEmptyIfNotAllReplaced);
							text = this.replaceTag(text, "olLanguage", myUser.UserInfos.Culture, returnEmptyIfNotAllReplaced);
						}

						if (myUser.DirectoryInfos != null)
						{
							text = this.replaceTag(text, "olextKey", myUser.DirectoryInfos.ExternalKey, returnEmptyIfNotAllReplaced);
						}
					}
				}

				// Connection
				if (!string.IsNullOrWhiteSpace(text) && connection != null)
				{
					if (connection.m_Users != null && connection.m_Users.Length > 0)
					{
						// The caller number comes from the first user of the connection.
						text = this.replaceTag(text, "cCaller", connection.m_Users[0].m_publicUserNumber, returnEmptyIfNotAllReplaced);

						// The forwarded user takes precedence over the last redirected user.
						CGenericUser genericUser = connection.genericForwardedUser ?? connection.genericLastRedirectedUser;
						if (genericUser != null)
						{
							// LookupReverseOrder puts the last name first; two empty names join to
							// a blank string, which falls back to the public number.
							string genericName = this._userInfos.GetParameter<bool>("LookupReverseOrder") ? genericUser.Lastname + " " + genericUser.Firstname : genericUser.Firstname + " " + genericUser.Lastname;

							if (string.IsNullOrWhiteSpace(genericName))
							{
								genericName = genericUser.m_publicUserNumber;
							}

							text = this.replaceTag(text, "cUserName", genericName, returnEmptyIfNotAllReplaced);
							text = this.replaceTag(text, "cNumber", genericUser.m_publicUserNumber, returnEmptyIfNotAllReplaced);
						}
					}

				}

				// Replaced even when the person or connection is null.
				text = this.replaceTag(text, "Hostname", this._userInfos.Servername, returnEmptyIfNotAllReplaced);

				// Replacement cleaning
				if (!string.IsNullOrWhiteSpace(text))
				{
					// Doubled &quot; entities left by the replacements collapse into one quote
					// character.
					text = text.Replace("&quot;&quot;", "\"");
				}

				// Any "{" together with any "}" anywhere, even outside a tag, empties the text in
				// strict mode.
				if (text != null && returnEmptyIfNotAllReplaced && (text.Contains("{") && text.Contains("}")))
				{
					text = string.Empty;
				}
				else
				{
					// Removes each brace pair together with the whitespace before it, e.g. "Call
					// {x} now" becomes "Call now".
					text = text == null ? null : Regex.Replace(text, @"\s*" + Regex.Escape("{") + @"([^}]+)?" + Regex.Escape("}"), string.Empty);
				}

				if (text != null)
				{
					text = text.Trim();
				}

			}
			catch (Exception e)
			{
				CLogger.Error(e);
			}

			return text;
		}

		/// <summary>
		/// Does nothing unless the text contains "{tag}" with exactly that case; the regex then
		/// ignores case, so every case variant of the tag is replaced too. In strict mode a blank
		/// value empties the whole text rather than just the tag.
		/// </summary>
		private string replaceTag(string text, string tag, string value, bool returnEmptyIfNotReplaced)
		{
			try
			{
				if (!string.IsNullOrWhiteSpace(text) && !string.IsNullOrWhiteSpace(tag) && text.Contains("{" + tag + "}"))
				{
					if (returnEmptyIfNotReplaced && string.IsNullOrWhiteSpace(value))
					{
						return string.Empty;
					}
					else
					{
						string valueToReplace = Regex.Escape("{" + tag + "}");
						value = value == null ? string.Empty : value;
						value = value.Trim();
						if (_escapeTagValues)
							value = Uri.EscapeDataString(value);

						// The search pattern is escaped so the braces in the tag match literally, and
						// each '$' of the value is doubled so that it is put in as it is.
						text = Regex.Replace(text, valueToReplace, value.Replace("$", "$$"), RegexOptions.IgnoreCase);

						// For cCaller, a value of "0" removes "&quot;0&quot;" and a blank value
						// removes "&quot;&quot;"; for example, &quot;{cCaller}&quot; with "0"
						// becomes empty.
						if (tag == "cCaller")
						{
							if (value == "0" && text != null && text.Contains("&quot;0&quot;"))
							{
								text = text.Replace("&quot;0&quot;", "");
							}

							if (value.Trim() == string.Empty && text != null && text.Contains("&quot;&quot;"))
							{
								text = text.Replace("&quot;&quot;", "");
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				CLogger.Error(e);
			}

			return text;
		}
		#endregion

        #region INotification

        private string _id;
        public string Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// The notification window shows this control itself.
        /// </summary>
        public FrameworkElement Content
        {
            get { return this; }
        }

        public ENotificationType NotificationType
        {
            get { return ENotificationType.ALERTER; }
        }

        public int OpeningTime
        {
            get { return 0; }
        }
        public EScreenDisplay ScreenDisplay
        {
            get { return EScreenDisplay.PRIMARY; }
        }
        public EScreenPosition ScreenPosition
        {
            get { return EScreenPosition.RIGHT; }
        }
        #endregion
    }
}
