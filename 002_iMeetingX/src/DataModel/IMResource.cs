/*
 * Contact record for a participant, with name, organisation, address and picture fields. Identity
 * rests only on Uid: equality and the hash code both use it, while ordering uses SortName instead.
 * The two computed names build a sort key and a readable label from the name parts. Both fall back
 * to the company when no personal name is present. Whether the sort key puts the last or the first
 * name first depends on a user setting.
 */
using System;
using System.Text;

namespace iMeetingX.DataModel
{
    public class IMResource : IComparable<IMResource>, IEquatable<IMResource>
    {
        /// <summary>
        /// Gets or sets the UID.
        /// </summary>
        /// <value>
        /// The UID.
        /// </value>
        public int Uid { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public int Type { get; set; }

        /// <summary>
        /// Gets or sets the index.
        /// </summary>
        /// <value>
        /// The index.
        /// </value>
        public int Index { get; set; }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the suffix.
        /// </summary>
        /// <value>
        /// The suffix.
        /// </value>
        public string Suffix { get; set; }

        /// <summary>
        /// Gets or sets the firstname.
        /// </summary>
        /// <value>
        /// The firstname.
        /// </value>
        public string Firstname { get; set; }

        /// <summary>
        /// Gets or sets the lastname.
        /// </summary>
        /// <value>
        /// The lastname.
        /// </value>
        public string Lastname { get; set; }
        
        /// <summary>
        /// Gets or sets the name of the display.
        /// </summary>
        /// <value>
        /// The name of the display.
        /// </value>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the name of the sort.
        /// </summary>
        /// <value>
        /// The name of the sort.
        /// </value>
        public string SortName { get; set; }
        
        /// <summary>
        /// Gets or sets the company.
        /// </summary>
        /// <value>
        /// The company.
        /// </value>
        public string Company { get; set; }

        /// <summary>
        /// Gets or sets the department.
        /// </summary>
        /// <value>
        /// The department.
        /// </value>
        public string Department { get; set; }
        
        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>
        /// The email.
        /// </value>
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the phone.
        /// </summary>
        /// <value>
        /// The phone.
        /// </value>
        public string Phone { get; set; }
        
        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>
        /// The state.
        /// </value>
        public string State { get; set; }

        /// <summary>
        /// Gets or sets the country.
        /// </summary>
        /// <value>
        /// The country.
        /// </value>
        public string Country { get; set; }
        
        /// <summary>
        /// Gets or sets the zip.
        /// </summary>
        /// <value>
        /// The zip.
        /// </value>
        public string Zip { get; set; }

        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        /// <value>
        /// The city.
        /// </value>
        public string City { get; set; }

        /// <summary>
        /// Gets or sets the street.
        /// </summary>
        /// <value>
        /// The street.
        /// </value>
        public string Street { get; set; }
        
        /// <summary>
        /// Picture for the contact; it plays no part in equality, hashing or ordering.
        /// </summary>
        public System.Drawing.Image Image { get; set; }
        
        /// <summary>
        /// Joins Uid and DisplayName with a space, e.g. Uid 7 with DisplayName "Ann Smith" gives "7
        /// Ann Smith".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1}",Uid,DisplayName);
        }
        
        /// <summary>
        /// Returns Uid itself, matching Equals, so equal instances share a hash code; changing Uid
        /// while the object sits in a hashed collection leaves it under its old bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return Uid;
        }
        
        /// <summary>
        /// Two resources are equal when they share a Uid, even if every other field differs; null
        /// and objects that are not IMResource are never equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (Object.ReferenceEquals(this, obj))
                return true;

            IMResource item = obj as IMResource;
            if (item == null)
                return false;

            return (item.Uid == this.Uid);
        }

        /// <summary>
        /// Applies the same Uid rule as the object overload; generic collections such as
        /// List.Contains use this typed version through IEquatable.
        /// </summary>
        public bool Equals(IMResource other)
        {
            if (other == null) return false;

            if (Object.ReferenceEquals(this, other)) return true;

            return (other.Uid == this.Uid);
        }

        /// <summary>
        /// Orders by SortName with String.CompareTo, which is culture-sensitive. A null argument
        /// sorts before this instance, and this instance's SortName is dereferenced, so it must be
        /// set before sorting. Ordering and equality use different fields, so two records can
        /// compare as 0 yet be unequal.
        /// </summary>
        public int CompareTo(IMResource compareResource)
        {
            // A null value means that this object is greater. 
            if (compareResource == null)
                return 1;
            else
              return this.SortName.CompareTo(compareResource.SortName);
        }

        /// <summary>
        /// Ignores this instance and compares the two arguments by SortName; it returns 1 whenever
        /// either argument is null, and both SortName values must be set otherwise.
        /// </summary>
        public int CompareName(IMResource x, IMResource y)
        {
            if (x == null || y == null)
                return 1;

            return x.SortName.CompareTo(y.SortName);
        }
        
        /// <summary>
        /// Gets the generated sort name: all info based.
        /// </summary>
        /// <value>
        /// The generated sort name.
        /// </value>
        public string GeneratedSortName
        {
            get
            {
                string name = "";

                // Setting 0 puts the last name first and any other value puts the first name
                // first: Firstname "Ann" with Lastname "Smith" gives "Smith Ann" under 0 and "Ann
                // Smith" otherwise. When only one part is filled, that part is used alone.
                if(Properties.Settings.Default.ParticipantsSortMode == 0)
                {
                    if (!String.IsNullOrWhiteSpace(Lastname))
                    {
                        name = Lastname;
                        if (!String.IsNullOrWhiteSpace(Firstname))
                            name += " " + Firstname;
                    }
                    else if (!String.IsNullOrWhiteSpace(Firstname))
                        name = Firstname;
                }
                else
                {
                    if (!String.IsNullOrWhiteSpace(Firstname))
                    {
                        name = Firstname;
                        if (!String.IsNullOrWhiteSpace(Lastname))
                            name += " " + Lastname;
                    }
                    else if (!String.IsNullOrWhiteSpace(Lastname))
                        name = Lastname;
                }

                // Company is used only when neither name part produced text; with no names and no
                // company the result is an empty string, never null.
                if (String.IsNullOrWhiteSpace(name) && !String.IsNullOrWhiteSpace(Company))
                    name = Company;

                return name;
            }
        }

        /// <summary>
        /// Gets the generated display name: all info based.
        /// </summary>
        /// <value>
        /// The generated display name.
        /// </value>
        public string GeneratedDisplayName
        {
            // Joins Title, Firstname and Lastname with single spaces and skips blank parts, so
            // "Dr", "Ann", "Smith" gives "Dr Ann Smith", and a missing first name gives "Dr
            // Smith".
            get
            {
                StringBuilder sb = new StringBuilder();

                bool added = false;

                if(!String.IsNullOrWhiteSpace(Title))
                {
                    sb.Append(Title);
                    added = true;
                }

                if(!String.IsNullOrWhiteSpace(Firstname))
                {
                    if (added)
                        sb.Append(" ");

                    sb.Append(Firstname);
                    added = true;
                }
                
                if(!String.IsNullOrWhiteSpace(Lastname))
                {
                    if (added)
                        sb.Append(" ");

                    sb.Append(Lastname);
                    added = true;
                }

                // The company fallback applies only when none of the three parts was added, so a
                // record with just a title shows the title, not the company.
                if(!added && !String.IsNullOrWhiteSpace(Company))
                {
                    sb.Append(Company);
                    added = true;
                }

                return sb.ToString();
            }
        }
    }
}
