/*
 * Turns a contact record into a list of label/value rows for display, working as a one-way WPF
 * value converter. The converter parameter is a pipe-separated list of section names. Convert
 * walks that list in order and appends the rows for each recognised section, so the parameter
 * decides both which sections appear and in what order. The address rows also read a format
 * parameter from the controller's first user profile, so that section depends on shared
 * application state being loaded before the binding runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using RalroNia.Languages;
using RalroNia.TWS;

namespace RalroNia.Tools.Converters
{
    public class ContactInformationsConverter : IValueConverter
    {
        /// <summary>
        /// Returns an empty collection, never null, when the value is not a contact or the
        /// parameter is null. Section names are matched exactly and case-sensitively, and unknown
        /// names add nothing. For example, the parameter "Phones|Company" puts the phone rows
        /// before the company row.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ObservableCollection<DisplayContactInformations> ret = new ObservableCollection<DisplayContactInformations>();

            if (value != null && parameter != null && value is TWS_Database.CContact)
            {
                TWS_Database.CContact cnt = (TWS_Database.CContact)value;
                // Each token is handled on its own, so a name repeated in the parameter adds its
                // rows again.
                foreach (string strParam in parameter.ToString().Split('|'))
                {
                    if (strParam == "Company")
                    {
                        // A blank or whitespace-only company name produces no row.
                        if (!string.IsNullOrWhiteSpace(cnt.Company))
                        {
                            ret.Add(new DisplayContactInformations() { Name = Language.InfoCard_Company, Value = cnt.Company });
                        }
                    }
                    else if (strParam == "Username")
                    {
                        if (cnt.IsUser)
                        {
                            ret.Add(new DisplayContactInformations() { Name = Language.InfoCard_Username, Value = cnt.UserInfos.Username });
                        }
                    }
                    else if (strParam == "Phones")
                    {
                        if (cnt.Phones != null)
                        {
                            foreach (TWS_Database.CContactInfo phone in cnt.Phones)
                            {
                                ret.Add(new DisplayContactInformations() { Name = phone.Label, Value = phone.Value });
                            }
                        }
                    }
                    else if (strParam == "Emails")
                    {
                        if (cnt.Emails != null)
                        {
                            foreach (TWS_Database.CContactInfo email in cnt.Emails)
                            {
                                ret.Add(new DisplayContactInformations() { Name = email.Label, Value = email.Value });
                            }
                        }
                    }
                    else if (strParam == "Addresses")
                    {
                        // Addresses come from two sources, in this order: the contact's own
                        // address list, then custom entries typed ADDRESS. Both appear under this
                        // one section.
                        List<TWS_Database.CContactInfo> addresses = new List<TWS_Database.CContactInfo>();
                        
                        if (cnt.Addresses != null && cnt.Addresses.Count > 0)
                        {
                            addresses.AddRange(cnt.Addresses);
                        }
                        if (cnt.Customs != null)
                        {
                            addresses.AddRange(cnt.Customs.Where(u => u.Type == TWS_Constants.EContactInfoType.ADDRESS));
                        }
                        
                        // The display template comes from the first user's profile parameter
                        // "EContact_AddressFormat"; its "[VALUE]" placeholder receives the
                        // flattened address. Without it, the address is shown alone.
                        TWS_Database.CMiniParameter param = CTwsController.Instance.Manager.UserInformation[0].UserProfile.Parameters.FirstOrDefault(u => u.Name == "EContact_AddressFormat");
                        string format = param != null ? param.Value : "[VALUE]";

                        foreach (TWS_Database.CContactInfo address in addresses)
                        {
                            // Separators are turned into slashes. The double bar is replaced
                            // before the single bar so that it yields one slash rather than two.
                            // For example, "A||B|C\nD" becomes "A/B|C\nD", then "A/B/C\nD", then
                            // "A/B/C/D".
                            string addressValue = address.Value.Replace("||", "/");
                            addressValue = addressValue.Replace("|", "/");
                            addressValue = addressValue.Replace("\n", "/");
                            // Every "[VALUE]" in the format receives the address, and Trim drops
                            // any whitespace left at the ends of the format.
                            string di = format.Replace("[VALUE]", addressValue).Trim();

                            ret.Add(new DisplayContactInformations { Name = address.Value, Value = di });
                        }
                    }
                    else if (strParam == "WebSite")
                    {
                        if (cnt.Urls != null)
                        {
                            foreach (TWS_Database.CContactInfo web in cnt.Urls)
                            {
                                // A URL gets this fixed English label unless its value contains
                                // one of the two card or contact markers, in which case it gets
                                // the localised card label.
                                string label = "Web site";

                                // Lower-casing the value first makes the marker match
                                // case-insensitive.
                                if (web.Value.ToLower().Contains("outlook.cards") || web.Value.ToLower().Contains("outlook.contact"))
                                {
                                    label = Language.InfoCard_OutlookCard;
                                }

                                ret.Add(new DisplayContactInformations() { Name = label, Value = web.Value });
                            }
                        }
                    }
                    else if (strParam == "Customs")
                    {
                        if (cnt.Customs != null)
                        {
                            foreach (TWS_Database.CContactInfo custom in cnt.Customs)
                            {
                                // Only customs typed OTHERS are listed here. Customs typed ADDRESS
                                // go to the Addresses section, so an address custom does not
                                // appear under both.
                                if (custom.Type == TWS_Constants.EContactInfoType.OTHERS)
                                {
                                    ret.Add(new DisplayContactInformations() { Name = custom.Label, Value = custom.Value });
                                }
                            }
                        }
                    }
                    else if (strParam == "Others")
                    {
                        // Each directory name in the merged infos becomes one row under the
                        // localised directory label. Both levels are null-checked, so a contact
                        // without merge data adds nothing.
                        if (cnt.MergedInfos != null && cnt.MergedInfos.DirectoriesNames != null)
                        {
                            foreach (string directory in cnt.MergedInfos.DirectoriesNames)
                            {
                                ret.Add(new DisplayContactInformations() { Name = Language.InfoCard_Directory, Value = directory });
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// This converter works one way only: ConvertBack throws, so bindings that use it must not
        /// write back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
