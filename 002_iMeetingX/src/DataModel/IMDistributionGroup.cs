/*
 * Stores a named group of participants that belongs to a project and converts it to and from a
 * DistributionGroup XML element. Loading turns each ParticipantUID into a participant through the
 * project. Any ID the project can't resolve is kept in ParticipantsIds instead. Setting Name marks
 * the group as changed.
 */
namespace iMeetingX.DataModel {
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Xml;
    using DataModel;

    public class IMDistributionGroup : IMDataObject, IComparable<IMDistributionGroup>  {
		/// <summary>
		/// Loading uses this project to resolve participant UIDs, so it must be set before
		/// LoadXMLRepresentation runs.
		/// </summary>
		IMProject _project;
		UInt64 _uid;
		String _name;
        Boolean _changed;

		public List<IMParticipant> Participants;
		/// <summary>
		/// This holds participant UIDs that the project could not resolve at load time.
		/// </summary>
		public List<UInt64> ParticipantsIds;

		public IMDistributionGroup(IMProject project) {
			_uid     = 0;
			_project = project;
			_name    = null;        
			Participants = new List<IMParticipant>();
			ParticipantsIds = new List<UInt64>();
		}

		public int CompareTo(IMDistributionGroup compareGroup) {
			// A null group or a null name on either side returns 1, which treats this group as the
			// greater one. Otherwise names are compared with String.CompareTo.
			if( compareGroup == null || compareGroup.Name == null || this.Name == null ) {
				return 1;
			}
			else {
				return this.Name.CompareTo( compareGroup.Name );
			}
		}

		/// <summary>
		/// This uses the same rules as CompareTo but compares its two arguments and ignores this
		/// instance, so it fits a Comparison delegate.
		/// </summary>
		public int CompareName(IMDistributionGroup x, IMDistributionGroup y) {
			if( x == null || y == null || y.Name == null || x.Name == null) {
				return 1;
			}
			else {
				return x.Name.CompareTo( y.Name );
			}
		}

		public override Boolean LoadXMLRepresentation(System.Xml.XmlNode parentNode) {
			// Both lists are cleared so that reloading replaces the members instead of adding to
			// them.
			this.Participants.Clear();
            this.ParticipantsIds.Clear();      

			foreach (XmlNode childNode in parentNode.ChildNodes) {
				if (childNode.Name.Equals("UID", StringComparison.OrdinalIgnoreCase)) {
					this._uid = Utils.StringToUInt64(childNode.InnerText, 0);
				} else if (childNode.Name.Equals("Name", StringComparison.OrdinalIgnoreCase)) {
					// This assigns the field directly and skips the Name setter, so loading
					// doesn't mark the group changed.
					this._name = childNode.InnerText;
				} else if (childNode.Name.Equals("ParticipantUID", StringComparison.OrdinalIgnoreCase)) {
					ulong participantID = Utils.StringToUInt64(childNode.InnerText, ulong.MaxValue);
					// ulong.MaxValue is passed in and then filtered out here, so an entry with
					// that value is never stored.
					if (participantID < ulong.MaxValue) {
						IMParticipant participant = _project.ParticipantWithUID(participantID);
						if (participant != null) {
							this.Participants.Add( participant );
						}
						else { 
							this.ParticipantsIds.Add( participantID );
						}
					}
				}
			}
			return true;
		}

		public override void XMLRepresentationWithIndentation(StringBuilder sb, String indentation) {
			String indentation2 = indentation + "  ";

			sb.AppendFormat("{0}<DistributionGroup>\r\n", indentation);
			sb.AppendFormat("{0}<UID>{1}</UID>\r\n", indentation2, _uid);
			if (!String.IsNullOrEmpty(_name)) {
				sb.AppendFormat("{0}<Name>{1}</Name>\r\n", indentation2, Utils.EncodeStringForXML(_name));
			}
	
			foreach (IMParticipant part in this.Participants) {
				// Only resolved participants are written, and entries in ParticipantsIds are not.
				sb.AppendFormat("{0}<ParticipantUID>{1}</ParticipantUID>\r\n", indentation2, part.Uid);
			}
			sb.AppendFormat("{0}</DistributionGroup>\r\n", indentation);
		}

		public IMProject Project {
			get { return _project; }
			set { _project = value; }
		}

        public UInt64 Uid {
            get { return _uid; }
            set { _uid = value; }
        }

        public String FileName {
            // For example, a Uid of 42 gives "group42".
            get { return String.Format("group{0}", _uid ); }
        }

		public String Name {
			get { return _name; }

			set {
				_name = value;
                // Any assignment sets Changed, even when the name is the same.
                _changed = true;
			}
		}

        public Boolean Changed {
            get { return _changed; }
            set { _changed = value; }
        }

    }
}
