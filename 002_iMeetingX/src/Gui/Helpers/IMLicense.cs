/*
 * Holds the fields of an iMeetingX license and turns them into status flags and localized text. A
 * new instance is an invalid license that expires 14 days from today. LoadFromFile and LoadFromXML
 * replace every field, accept the XML only after IMLicenseManager has verified its signature, and
 * mark the instance valid once its elements are read. Dates in the file are minute counts from the
 * reference moment in ITDateToDate. The Localized properties pick their text by LicenseType, and
 * IsExpired and IsRestricted compare the expiry with today.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace iMeetingX.Gui.Helpers
{
    public class IMLicense
    {
        private bool _isValid;
        private const string LOCALE_FILE = "IMLicenseInfoPanelStrings";

        public IMLicense()
        {
            LicenseId = -1;
            LicenseType = -1;
            UserCount = 1;
            Expires = DateTime.Today.AddDays(14);
            Created = null;
            RegisteredName = null;
            Email = null;
            Firstname = null;
            Lastname = null;
            Company = null;
            Street = null;
            City = null;
            Zip = null;
            State = null;
            Country = null;
            _isValid = false;
        }

        /// <summary>
        /// A missing file leaves every field as it was, with no reset. An existing file is read
        /// whole as text and handed to LoadFromXML.
        /// </summary>
        public void LoadFromFile(string path)
        {
            if (File.Exists(path))
            {
                var xmlString = File.ReadAllText(path);
                LoadFromXML(xmlString);
            }
        }

        /// <summary>
        /// Every field is reset before any check. Each early return therefore leaves an invalid
        /// license with a null expiry, unlike the constructor's 14-day default.
        /// </summary>
        public void LoadFromXML(string xmlString)
        {
            LicenseId = -1;
            LicenseType = -1;
            UserCount = 1;
            Expires = null;
            Created = null;
            RegisteredName = null;
            Email = null;
            Firstname = null;
            Lastname = null;
            Company = null;
            Street = null;
            City = null;
            Zip = null;
            State = null;
            Country = null;
            _isValid = false;

            if (string.IsNullOrWhiteSpace(xmlString))
            {
                return;
            }

            // A quick rejection before the signature check. Exceptions from ValidateLicense or
            // LoadXml, such as malformed Base64 or XML, are not caught here and reach the caller.
            if (!xmlString.Contains("<iMeetingXLicense>"))
            {
                return;
            }

            if (!IMLicenseManager.ValidateLicense(xmlString))
            {
                return;
            }

            var doc = new XmlDocument();
            doc.LoadXml(xmlString);
            // Only direct children of the root element are read, matched by name without regard to
            // case. Unknown elements are ignored, and a repeated element overwrites the earlier
            // value. Conversion defaults are -1 for id and type and 1 for the user count.
            foreach (XmlNode child in doc.DocumentElement.ChildNodes)
            {
                if (child.Name.Equals("LicenseId", StringComparison.OrdinalIgnoreCase))
                {
                    LicenseId = Utils.StringToInt32(child.InnerText, -1);
                }
                else if (child.Name.Equals("LicenseType", StringComparison.OrdinalIgnoreCase))
                {
                    LicenseType = Utils.StringToInt32(child.InnerText, -1);
                }
                else if (child.Name.Equals("ConcurrentUsers", StringComparison.OrdinalIgnoreCase))
                {
                    UserCount = Utils.StringToInt32(child.InnerText, 1);
                }
                else if (child.Name.Equals("Expires", StringComparison.OrdinalIgnoreCase))
                {
                    // Empty text, or text that converts to a negative number, leaves Expires null,
                    // which IsExpired treats as never expiring. A value of 1440 becomes midnight
                    // one day after the reference.
                    if (!string.IsNullOrEmpty(child.InnerText))
                    {
                        var tiTime = Utils.StringToInt64(child.InnerText, -1);
                        if (tiTime >= 0)
                        {
                            Expires = (DateTime?) ITDateToDate(tiTime);
                        }
                    }
                }
                else if (child.Name.Equals("Created", StringComparison.OrdinalIgnoreCase))
                {
                    if (!string.IsNullOrEmpty(child.InnerText))
                    {
                        var tiTime = Utils.StringToInt64(child.InnerText, -1);
                        if (tiTime >= 0)
                        {
                            Created = (DateTime?) ITDateToDate(tiTime);
                        }
                    }
                }
                else if (child.Name.Equals("Regname", StringComparison.OrdinalIgnoreCase))
                {
                    RegisteredName = child.InnerText;
                }
                else if (child.Name.Equals("Email", StringComparison.OrdinalIgnoreCase))
                {
                    Email = child.InnerText;
                }
                else if (child.Name.Equals("Firstname", StringComparison.OrdinalIgnoreCase))
                {
                    Firstname = child.InnerText;
                }
                else if (child.Name.Equals("Lastname", StringComparison.OrdinalIgnoreCase))
                {
                    Lastname = child.InnerText;
                }
                else if (child.Name.Equals("Company", StringComparison.OrdinalIgnoreCase))
                {
                    Company = child.InnerText;
                }
                else if (child.Name.Equals("Street", StringComparison.OrdinalIgnoreCase))
                {
                    Street = child.InnerText;
                }
                else if (child.Name.Equals("City", StringComparison.OrdinalIgnoreCase))
                {
                    City = child.InnerText;
                }
                else if (child.Name.Equals("Zip", StringComparison.OrdinalIgnoreCase))
                {
                    Zip = child.InnerText;
                }
                else if (child.Name.Equals("State", StringComparison.OrdinalIgnoreCase))
                {
                    State = child.InnerText;
                }
                else if (child.Name.Equals("Country", StringComparison.OrdinalIgnoreCase))
                {
                    Country = child.InnerText;
                }
            }

            // A type below 1, including the -1 left when no LicenseType element exists, discards
            // any parsed expiry and gets one 14 days from today. Validity only means the signature
            // matched and the elements were read; expiry is judged separately.
            if (LicenseType < 1)
            {
                Expires = DateTime.Today.AddDays(14);
            }
            _isValid = true;
        }

        private Int64 DateToITDate(DateTime dateTime)
        {
            var refDate = new DateTime(2000, 1, 1, 0, 0, 0);
            return Convert.ToInt64((dateTime - refDate).TotalMinutes);
        }

        /// <summary>
        /// Adds the count as minutes to the reference, so 60 gives 01:00 on the reference day.
        /// DateToITDate is the inverse and rounds the minute difference to a whole number.
        /// </summary>
        private DateTime ITDateToDate(Int64 dateInt)
        {
            var refDate = new DateTime(2000, 1, 1, 0, 0, 0);
            return refDate.AddMinutes(dateInt);
        }

        public int LicenseId;
        public int LicenseType;
        public int UserCount;
        public DateTime? Expires;
        public DateTime? Created;
        public string RegisteredName;
        public string Email;
        public string Firstname;
        public string Lastname;
        public string Company;
        public string Street;
        public string City;
        public string Zip;
        public string State;
        public string Country;

        public bool IsValid => _isValid;

        /// <summary>
        /// Strictly before today: an expiry of midnight today is not expired until tomorrow, and a
        /// null expiry never expires.
        /// </summary>
        public bool IsExpired => Expires.HasValue && Expires.Value < DateTime.Today;

        public bool IsRestricted
        {
            get
            {
                // Restricted when the signature check has not passed or the expiry lies before
                // today.
                return (!IsValid) || IsExpired;
            }
        }

        public string LocalizedLicenseTitleString
        {
            get
            {
                // An expired trial gets the expired title; otherwise a trial gets the registered
                // title without a name. Standard and Education append RegisteredName, and any
                // other type gets the unregistered title.
                switch (LicenseType)
                {
                    case (int) iMeetingX.DataModel.IMLicenseType.Trial:
                        if (IsExpired)
                        {
                            return Utils.LocalizedString("LicenseTitleExpired", LOCALE_FILE);
                        }

                        return Utils.LocalizedString("LicenseTitleRegistered", LOCALE_FILE);
                    case (int) iMeetingX.DataModel.IMLicenseType.Standard:
                    case (int) iMeetingX.DataModel.IMLicenseType.Education:
                        return Utils.LocalizedString("LicenseTitleRegistered", LOCALE_FILE) + " " + RegisteredName;
                    default:
                        return Utils.LocalizedString("LicenseTitleUnregistered", LOCALE_FILE);
                }
            }
        }

        public string LocalizedLicenseTypeString
        {
            get
            {
                switch (LicenseType)
                {
                    case (int) iMeetingX.DataModel.IMLicenseType.Trial:
                        return Utils.LocalizedString("LicenseTypeTrial", LOCALE_FILE);
                    case (int) iMeetingX.DataModel.IMLicenseType.Standard:
                        // The localized text uses %i as its number placeholder, swapped for {0}
                        // before formatting, so "%i users" with UserCount 5 becomes "5 users".
                        return string.Format(Utils.LocalizedString("LicenseTypeStandard", LOCALE_FILE)
                            .Replace("%i", "{0}"), UserCount);
                    case (int) iMeetingX.DataModel.IMLicenseType.Education:
                        return Utils.LocalizedString("LicenseTypeEducation", LOCALE_FILE);
                    default:
                        return Utils.LocalizedString("LicenseTypeUnregistered", LOCALE_FILE);
                }
            }
        }

        public string LocalizedLicenseInfoString
        {
            get
            {
                switch (LicenseType)
                {
                    case (int) iMeetingX.DataModel.IMLicenseType.Trial:
                        return Utils.LocalizedString("LicenseInfoTrial", LOCALE_FILE);
                    case (int) iMeetingX.DataModel.IMLicenseType.Standard:
                        // Same placeholder swap, but the number passed is UserCount + 1, so a
                        // count of 5 shows 6.
                        return string.Format(Utils.LocalizedString("LicenseInfoStandard", LOCALE_FILE)
                            .Replace("%i", "{0}"), UserCount + 1);
                    case (int) iMeetingX.DataModel.IMLicenseType.Education:
                        return Utils.LocalizedString("LicenseInfoEducation", LOCALE_FILE);
                    default:
                        return Utils.LocalizedString("LicenseInfoUnregistered", LOCALE_FILE);
                }
            }
        }

        public string LocalizedExpiresString
        {
            get
            {
                // A trial shows its expiry in the current culture's short date pattern, or nothing
                // when there is none. Standard and Education show the localized never text, and
                // other types show nothing.
                switch (LicenseType)
                {
                    case (int) iMeetingX.DataModel.IMLicenseType.Trial:
                        if (Expires.HasValue)
                        {
                            return Expires.Value.ToString("d");
                        }
                        return "";
                    case (int) iMeetingX.DataModel.IMLicenseType.Standard:
                    case (int) iMeetingX.DataModel.IMLicenseType.Education:
                        return Utils.LocalizedString("ExpiresNever", LOCALE_FILE);
                    default:
                        return "";
                }
            }
        }
    }
}
