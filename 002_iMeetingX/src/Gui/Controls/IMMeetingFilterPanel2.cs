/*
 * Shows a stack of check boxes below a fixed all-types box, one per meeting type in the assigned
 * filter data, and keeps exactly one of them checked. Assigning FilterData rebuilds the type boxes
 * and resizes the panel. RefreshChecks brings the checks back in line with the filter's current
 * MeetingType. A user pick writes that box's type, or null for all types, into the shared filter
 * data and raises FilterDataChanged. The _ignore flag mutes both check handlers while the code
 * changes checks itself, so those updates never write back or raise the event.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using iMeetingX.DataModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace iMeetingX.Gui.Controls
{
	public class IMMeetingFilterPanel2 : UserControl
	{
		private IMMeetingFilterData _filterData;
		private List<CheckEdit> _checkBoxes;
		/// <summary>
		/// True while the panel changes check states itself; both CheckedChanged handlers then
		/// return at once instead of treating the change as a user pick.
		/// </summary>
		private bool _ignore;
		private bool _styleChanging;

		private IContainer components;
		private CheckEdit cbAllTypes;
		private LabelControl lblAndType;

		public event EventHandler FilterDataChanged;

		public IMMeetingFilterData FilterData
		{
			get { return _filterData; }
			set
			{
				_filterData = value;
				// A null value clears all type boxes and shrinks the panel to its 50-pixel base
				// height.
				initCheckBoxes();
			}
		}

		private const string LOCALE_FILE = "IMArchiveViewStrings";

		public IMMeetingFilterPanel2()
		{
			_filterData = null;
			_ignore = false;
			_checkBoxes = new List<CheckEdit>();

			InitializeComponent();
			lblAndType.Text = Utils.LocalizedString("MeetingTypesHeader", LOCALE_FILE);
			cbAllTypes.Text = Utils.LocalizedString("MeetingTypesAll", LOCALE_FILE);
			UserLookAndFeel ulf = UserLookAndFeel.Default;
		}

		public void RefreshChecks()
		{
			if (_filterData == null)
			{
				return;
			}
			_ignore = true;
			cbAllTypes.Properties.LookAndFeel.ParentLookAndFeel = null;
			cbAllTypes.Properties.LookAndFeel.UseDefaultLookAndFeel = true;
			cbAllTypes.Checked = (_filterData.MeetingType == null);
			foreach (CheckEdit ce in _checkBoxes)
			{
				// A box is checked only when its tagged type equals the filter's type, so at most
				// one type box stays checked.
				ce.Checked = ((ce.Tag as IMMeetingType) == _filterData.MeetingType);
			}
			_ignore = false;
		}

		private void initCheckBoxes()
		{
			// The base height holds the label and the all-types box, and each type adds one box
			// height: with three types and a 19-pixel box, the panel is 50 + 3 × 19 = 107 pixels.
			int height = 50;
			_ignore = true;
			foreach (CheckEdit ce in _checkBoxes)
			{
				this.Controls.Remove(ce);
				ce.Dispose();
			}
			_checkBoxes.Clear();
			_ignore = false;
			if (_filterData == null)
			{
				this.Height = height;
				return;
			}
			cbAllTypes.Properties.LookAndFeel.ParentLookAndFeel = null;
			cbAllTypes.Properties.LookAndFeel.UseDefaultLookAndFeel = true;
			// If the box was unchecked before, this runs its handler with _ignore false, which
			// resets MeetingType to null and raises FilterDataChanged.
			cbAllTypes.Checked = true;

			Point loc = cbAllTypes.Location;
			// The first type box starts one box height below the all-types box, and each later box
			// sits one more box height down, so they stack without gaps.
			loc.Y += cbAllTypes.Height;
			foreach (IMMeetingType mt in _filterData.MeetingTypes)
			{
				CheckEdit ce = new CheckEdit();
				ce.Text = mt.Name;
				ce.Tag = mt;
				ce.Location = loc;
				ce.Width = cbAllTypes.Width;
				ce.CheckedChanged += new EventHandler(cbMeetingType_CheckedChanged);
				ce.Properties.AllowFocused = false;
				ce.Properties.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
                ce.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
				_checkBoxes.Add(ce);
				this.Controls.Add(ce);
				loc.Y += cbAllTypes.Height;
				height += cbAllTypes.Height;
			}
			this.Height = height;
		}

		private void OnStyleChanged(object sender, EventArgs e)
		{
			if (_styleChanging)
			{
				return;
			}
			_styleChanging = true;
			(sender as UserLookAndFeel).ParentLookAndFeel = null;
			(sender as UserLookAndFeel).UseDefaultLookAndFeel = true;
			_styleChanging = false;
		}

		private void cbAllTypes_CheckedChanged(object sender, EventArgs e)
		{
			if (_ignore)
			{
				return;
			}
			CheckEdit ce = sender as CheckEdit;
			// Unchecking the selected box is undone. The re-check enters this handler again, which
			// sets the filter to all types and raises the event.
			if (!ce.Checked)
			{
				ce.Checked = true;
				return;
			}
			_ignore = true;
			foreach (CheckEdit c in _checkBoxes)
			{
				c.Checked = false;
			}
			_ignore = false;
			if (_filterData == null)
			{
				return;
			}
			_filterData.MeetingType = null;
			FilterDataChanged?.Invoke(this, EventArgs.Empty);
		}

		private void cbMeetingType_CheckedChanged(object sender, EventArgs e)
		{
			if (_ignore)
			{
				return;
			}
			CheckEdit ce = sender as CheckEdit;
			// Same rule as the all-types box: the picked box can't be unchecked by clicking it
			// again.
			if (!ce.Checked)
			{
				ce.Checked = true;
				return;
			}
			_ignore = true;
			cbAllTypes.Checked = false;
			foreach (CheckEdit c in _checkBoxes)
			{
				if (c != ce)
				{
					c.Checked = false;
				}
			}
			_ignore = false;
			if (_filterData == null)
			{
				return;
			}
			_filterData.MeetingType = ce.Tag as IMMeetingType;
            FilterDataChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.cbAllTypes = new CheckEdit();
			this.lblAndType = new LabelControl();
			((ISupportInitialize)(this.cbAllTypes.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// cbAllTypes
			// 
			this.cbAllTypes.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.cbAllTypes.Location = new Point(17, 23);
			this.cbAllTypes.Margin = new Padding(0);
			this.cbAllTypes.Name = "cbAllTypes";
			this.cbAllTypes.Properties.AllowFocused = false;
			this.cbAllTypes.Properties.Appearance.Options.UseTextOptions = true;
			this.cbAllTypes.Properties.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
			this.cbAllTypes.Properties.Caption = "All Types";
			this.cbAllTypes.Size = new Size(174, 19);
			this.cbAllTypes.TabIndex = 6;
			this.cbAllTypes.CheckedChanged += new EventHandler(this.cbAllTypes_CheckedChanged);
			// 
			// lblAndType
			// 
			this.lblAndType.Appearance.ForeColor = SystemColors.GrayText;
			this.lblAndType.Appearance.Options.UseForeColor = true;
			this.lblAndType.Location = new Point(9, 7);
			this.lblAndType.Name = "lblAndType";
			this.lblAndType.Size = new Size(47, 13);
			this.lblAndType.TabIndex = 5;
			this.lblAndType.Text = "And Type";
			// 
			// IMMeetingFilterPanel2
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.cbAllTypes);
			this.Controls.Add(this.lblAndType);
			this.Name = "IMMeetingFilterPanel2";
			this.Size = new Size(214, 50);
			((ISupportInitialize)(this.cbAllTypes.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
