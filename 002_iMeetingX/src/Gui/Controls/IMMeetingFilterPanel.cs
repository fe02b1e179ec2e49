/*
 * Shows check boxes bound to an IMMeetingFilterData object and writes user clicks straight back
 * into that shared object, raising FilterDataChanged afterwards. Assigning FilterData rebuilds one
 * check box per meeting type below the fixed all-types box and grows the panel's Height to fit
 * them. The all-types box and the type boxes behave like radio buttons: a click that unchecks the
 * selected box re-checks it, and a new selection clears the others. _ignore stops the type
 * handlers from reacting while the code sets Checked itself. RefreshChecks re-reads the data into
 * the existing boxes without rebuilding them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using iMeetingX.DataModel;

namespace iMeetingX.Gui.Controls
{
   public partial class IMMeetingFilterPanel : UserControl
   {
      /// <summary>
      /// Shared with the caller: handlers change this object in place, so the caller sees the edits
      /// through its own reference; while it is null, nothing is written.
      /// </summary>
      IMMeetingFilterData            _filterData;
      /// <summary>
      /// Per-type boxes created in initCheckBoxes, each holding its IMMeetingType in Tag; the panel
      /// removes and disposes them on every rebuild.
      /// </summary>
      List<DevExpress.XtraEditors.CheckEdit> _checkBoxes;

      /// <summary>
      /// Set while code changes Checked on the type or all-types boxes; only those handlers consult
      /// it, the status box handlers do not.
      /// </summary>
      bool                   _ignore;
      /// <summary>
      /// Guards OnStyleChanged against being re-entered while it resets the sender's look and feel.
      /// </summary>
      bool                   _styleChanging;

      /// <summary>
      /// Carries no detail, so listeners re-read FilterData to see what changed.
      /// </summary>
      public event EventHandler FilterDataChanged;

      #region Locale

      const string LOCALE_FILE = "IMPlanViewStrings";

      #endregion

      #region Constructor and base.

      public IMMeetingFilterPanel()
      {
          _filterData = null;
          _ignore = false;
          _checkBoxes = new List<DevExpress.XtraEditors.CheckEdit>();

          InitializeComponent();

          this.lblShowMeetingsFrom.Text = Utils.LocalizedString("MeetingStatesHeader", LOCALE_FILE);
          this.cbPlan.Text              = Utils.LocalizedString("MeetingStatePlanned", Utils.ITStandardStringTable);
          this.cbPerform.Text           = Utils.LocalizedString("MeetingStateInvited", Utils.ITStandardStringTable);
          this.cbMinuted.Text           = Utils.LocalizedString("MeetingStateMinuted", Utils.ITStandardStringTable);
          this.lblAndType.Text = Utils.LocalizedString("MeetingTypesHeader", LOCALE_FILE);
          this.cbAllTypes.Text = Utils.LocalizedString("MeetingTypesAll", LOCALE_FILE);

            var dxStyle = DevExpress.LookAndFeel.UserLookAndFeel.Default;

            // Detaching from the parent look and feel and using the default makes each box follow
            // UserLookAndFeel.Default.
            cbPlan.Properties.LookAndFeel.ParentLookAndFeel = null;
            cbPlan.Properties.LookAndFeel.UseDefaultLookAndFeel = true;

            cbPerform.Properties.LookAndFeel.ParentLookAndFeel = null;
            cbPerform.Properties.LookAndFeel.UseDefaultLookAndFeel = true;

            cbMinuted.Properties.LookAndFeel.ParentLookAndFeel = null;
            cbMinuted.Properties.LookAndFeel.UseDefaultLookAndFeel = true;

            cbAllTypes.Properties.LookAndFeel.ParentLookAndFeel = null;
            cbAllTypes.Properties.LookAndFeel.UseDefaultLookAndFeel = true;
        }

      private void IMMeetingFilterPanel_Load(object sender, EventArgs e)
      {
      }

      #endregion

      #region Public accessors

      public IMMeetingFilterData FilterData
      {
         get { return _filterData; }
         // Replacing the object rebuilds the type boxes; later changes to MeetingTypes need
         // another assignment, because RefreshChecks only updates Checked.
         set 
         {
         _filterData = value; 
         initCheckBoxes();
         }
      }

      public void RefreshChecks()
      {
         if (_filterData == null)
            return;

         // Status boxes still fire their handlers here, writing the same values back and possibly
         // raising FilterDataChanged.
         _ignore = true;

        cbPlan.Properties.LookAndFeel.ParentLookAndFeel = null;
        cbPlan.Properties.LookAndFeel.UseDefaultLookAndFeel = true;

        cbPerform.Properties.LookAndFeel.ParentLookAndFeel = null;
        cbPerform.Properties.LookAndFeel.UseDefaultLookAndFeel = true;

        cbMinuted.Properties.LookAndFeel.ParentLookAndFeel = null;
        cbMinuted.Properties.LookAndFeel.UseDefaultLookAndFeel = true;

        cbAllTypes.Properties.LookAndFeel.ParentLookAndFeel = null;
        cbAllTypes.Properties.LookAndFeel.UseDefaultLookAndFeel = true;

        cbPlan.Checked = _filterData.PlannedMeetings;
        cbPerform.Checked = _filterData.InvitedMeetings;
        cbMinuted.Checked = _filterData.MinutedMeetings;
        cbAllTypes.Checked = (_filterData.MeetingType == null);
         
         // Matches by reference: a box is checked only if its Tag is the very instance stored in
         // MeetingType.
         foreach (var item in _checkBoxes)
             item.Checked = ((object)(item.Tag as IMMeetingType) == (object)_filterData.MeetingType);

         _ignore = false;
      }
      #endregion

      #region Private stuff

      void initCheckBoxes()
      {
      // 122 is the designer height of the fixed controls; each type adds cbAllTypes.Height, e.g. 3
      // types at 19 pixels give 122 + 57 = 179.
      int height = 122;
      _ignore = true;

         // Old type boxes go before new ones are made, so repeated assignments don't stack
         // controls.
         foreach (var item in _checkBoxes) {
            Controls.Remove(item);
            item.Dispose();
            }

         _checkBoxes.Clear();
      _ignore = false;

      // Without data the panel collapses to the fixed controls only.
      if (_filterData == null) {
         Height = height;
         return;
      }

        cbPlan.Properties.LookAndFeel.ParentLookAndFeel = null;
        cbPlan.Properties.LookAndFeel.UseDefaultLookAndFeel = true;

        cbPerform.Properties.LookAndFeel.ParentLookAndFeel = null;
        cbPerform.Properties.LookAndFeel.UseDefaultLookAndFeel = true;

        cbMinuted.Properties.LookAndFeel.ParentLookAndFeel = null;
        cbMinuted.Properties.LookAndFeel.UseDefaultLookAndFeel = true;

        cbAllTypes.Properties.LookAndFeel.ParentLookAndFeel = null;
        cbAllTypes.Properties.LookAndFeel.UseDefaultLookAndFeel = true;

        cbPlan.Checked = _filterData.PlannedMeetings;
        cbPerform.Checked = _filterData.InvitedMeetings;
        cbMinuted.Checked = _filterData.MinutedMeetings;
        // Without _ignore, setting false would hit the all-types handler, which re-checks itself
        // and writes null over the selected MeetingType.
        _ignore = true;
        cbAllTypes.Checked = (_filterData.MeetingType == null);
        _ignore = false;

        // Type boxes stack directly under cbAllTypes, one box height apart.
        var currentLocation = cbAllTypes.Location;
      currentLocation.Y += cbAllTypes.Height;

      foreach (var item in _filterData.MeetingTypes) {
         var check = new DevExpress.XtraEditors.CheckEdit();
            check.Text = item.Name;
         check.Tag = item;
         // Checked is set before the handler is attached, so building raises no events.
         check.Checked = ((object)item == (object)_filterData.MeetingType);
         check.Location = currentLocation;
         check.Width = cbAllTypes.Width;
            check.CheckedChanged += new EventHandler(cbMeetingType_CheckedChanged);
            check.Properties.AllowFocused = false;
            check.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            check.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right; 
         _checkBoxes.Add(check);

         Controls.Add(check);

         currentLocation.Y += cbAllTypes.Height;
         height += cbAllTypes.Height;
         }

      Height = height;
      }

      /// <summary>
      /// Expects sender to be a UserLookAndFeel; resets it to the default look and feel.
      /// </summary>
      void OnStyleChanged(object sender, EventArgs e)
      {
      if (_styleChanging)
         return;

      _styleChanging = true;

        (sender as DevExpress.LookAndFeel.UserLookAndFeel).ParentLookAndFeel = null;
        (sender as DevExpress.LookAndFeel.UserLookAndFeel).UseDefaultLookAndFeel = true;

        _styleChanging = false;
      }

      /// <summary>
      /// Copies the box state into the shared data, then notifies listeners.
      /// </summary>
      void cbPlan_CheckedChanged(object sender, EventArgs e)
      {
      if (_filterData == null)
         return;

      _filterData.PlannedMeetings = cbPlan.Checked;
      if (FilterDataChanged != null)
         FilterDataChanged(this, EventArgs.Empty);
      }

      void cbPerform_CheckedChanged(object sender, EventArgs e)
      {
      if (_filterData == null)
         return;

      _filterData.InvitedMeetings = cbPerform.Checked;
      if (FilterDataChanged != null)
         FilterDataChanged(this, EventArgs.Empty);
      }

      void cbMinuted_CheckedChanged(object sender, EventArgs e)
      {
      if (_filterData == null)
         return;

      _filterData.MinutedMeetings = cbMinuted.Checked;
      if (FilterDataChanged != null)
         FilterDataChanged(this, EventArgs.Empty);
      }

      void cbAllTypes_CheckedChanged(object sender, EventArgs e)
      {
      if (_ignore)
         return;

      var check = sender as DevExpress.XtraEditors.CheckEdit;

      // Setting Checked back to true re-enters this handler with Checked true, which runs the
      // selection path below and writes null.
      if (!check.Checked) {
         check.Checked = true;
         return;
         }

      // Under _ignore, so the type handlers don't re-check their own boxes.
      _ignore = true;
         foreach (var item in _checkBoxes) {
         item.Checked = false;
         }
      _ignore = false;

      // The boxes are updated first, so they stay consistent even with no data.
      if (_filterData == null)
         return;

      _filterData.MeetingType = null;
      if (FilterDataChanged != null)
         FilterDataChanged(this, EventArgs.Empty);
      }

      void cbMeetingType_CheckedChanged(object sender, EventArgs e)
      {
      if (_ignore)
         return;

      var check = sender as DevExpress.XtraEditors.CheckEdit;

      // Same radio rule: the re-check re-enters with Checked true and selects this type again.
      if (!check.Checked) {
         check.Checked = true;
         return;
         }

      _ignore = true;
      // Under _ignore; otherwise the all-types handler would force itself back on and reset
      // MeetingType.
      cbAllTypes.Checked = false;
      foreach (var item in _checkBoxes) {
         if (item != check)
            item.Checked = false;
         }
      _ignore = false;

      if (_filterData == null)
         return;

      // The Tag attached in initCheckBoxes becomes the selected type.
      _filterData.MeetingType = (sender as Control).Tag as IMMeetingType;
      if (FilterDataChanged != null)
         FilterDataChanged(this, EventArgs.Empty);
      }

      #endregion
      }
}
