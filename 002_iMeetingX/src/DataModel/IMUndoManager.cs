/*
 * Records each edit as a closure and bundles the closures into groups. Undoing or redoing a group
 * replays it in reverse, and the handlers' own registrations become the group on the opposite
 * stack. Grouping and replay share _openGroup and _groupingLevel: only the outermost
 * BeginUndoGrouping opens a group, while replay supplies its own group and resets the level
 * afterwards. While _isUndoing or _isRedoing is set, registrations never close a group or clear
 * the redo stack.
 */
using System;
using System.Collections.Generic;

namespace iMeetingX.DataModel
{
    /// <summary>
    /// Undo and redo stacks of action groups. A registration outside a group is a group of its own.
    /// While a group is undone, the handlers register their inverse actions, which become the group
    /// to redo; while it is redone, they become the group to undo again.
    /// </summary>
    public class IMUndoManager
    {
        private class UndoGroup
        {
            public string ActionName;
            public object UserInfo;
            public List<Action> Actions = new List<Action>();
        }

        private readonly List<UndoGroup> _undoStack = new List<UndoGroup>();
        private readonly List<UndoGroup> _redoStack = new List<UndoGroup>();
        private UndoGroup _openGroup;
        /// <summary>
        /// Nesting depth of Begin and End calls. A group is pushed only when the depth falls back
        /// to 0.
        /// </summary>
        private int _groupingLevel;
        private bool _isUndoing;
        private bool _isRedoing;

        /// <summary>
        /// Called once for each outermost group. Its value is copied into inverse groups and passed
        /// to DidRegisterUndoAction, WillUndoDelegate and DidUndoDelegate.
        /// </summary>
        public Func<object> GetUserInfoForOperationDelegate;
        public Action<object> DidRegisterUndoAction;
        public Action<object> WillUndoDelegate;
        public Action<object> DidUndoDelegate;

        /// <summary>
        /// Rises by one for each group pushed or redone and falls by one for each undo, so two
        /// registrations followed by one undo leave 1.
        /// </summary>
        public int ChangeCount { get; private set; }

        public bool CanUndo
        {
            // False during replay, so an Undo or Redo called from inside a handler returns without
            // effect.
            get { return _undoStack.Count > 0 && !_isUndoing && !_isRedoing; }
        }

        public bool CanRedo
        {
            get { return _redoStack.Count > 0 && !_isUndoing && !_isRedoing; }
        }

        public string UndoMenuItemTitle
        {
            get { return menuItemTitle("Undo", _undoStack); }
        }

        public string RedoMenuItemTitle
        {
            get { return menuItemTitle("Redo", _redoStack); }
        }

        public void RegisterUndoAction(object target, Action<object, string, object> handler, object item, string key, object value)
        {
            // A registration made during replay joins the inverse group that replay opened, so it
            // must not open and close a group of its own.
            bool single = _groupingLevel == 0 && !_isUndoing && !_isRedoing;
            if (single)
            {
                BeginUndoGrouping();
            }
            // The closure captures item, key and value now, and the handler runs only when the
            // group is replayed.
            _openGroup.Actions.Add(() => handler(item, key, value));
            DidRegisterUndoAction?.Invoke(_openGroup.UserInfo);
            if (single)
            {
                EndUndoGrouping();
            }
        }

        public void BeginUndoGrouping()
        {
            if (_groupingLevel++ == 0 && !_isUndoing && !_isRedoing)
            {
                _openGroup = new UndoGroup { UserInfo = GetUserInfoForOperationDelegate?.Invoke() };
            }
        }

        public void EndUndoGrouping()
        {
            // An End without a matching Begin leaves the level at 0. An empty group is dropped and
            // leaves the redo stack and ChangeCount untouched, while a pushed group clears the
            // redo stack.
            if (_groupingLevel > 0 && --_groupingLevel == 0 && !_isUndoing && !_isRedoing)
            {
                if (_openGroup.Actions.Count > 0)
                {
                    _undoStack.Add(_openGroup);
                    _redoStack.Clear();
                    ChangeCount++;
                }
                _openGroup = null;
            }
        }

        /// <summary>
        /// Names the open group, or else the group last registered.
        /// </summary>
        public void SetActionName(string name)
        {
            UndoGroup group = _openGroup ?? (_undoStack.Count > 0 ? _undoStack[_undoStack.Count - 1] : null);
            if (group != null)
            {
                group.ActionName = name;
            }
        }

        public void Undo()
        {
            if (!CanUndo)
            {
                return;
            }
            UndoGroup group = pop(_undoStack);
            // Both delegates receive the group's UserInfo; Redo calls neither of them.
            WillUndoDelegate?.Invoke(group.UserInfo);
            _isUndoing = true;
            try
            {
                _redoStack.Add(replay(group));
            }
            finally
            {
                _isUndoing = false;
            }
            ChangeCount--;
            DidUndoDelegate?.Invoke(group.UserInfo);
        }

        public void Redo()
        {
            if (!CanRedo)
            {
                return;
            }
            _isRedoing = true;
            try
            {
                _undoStack.Add(replay(pop(_redoStack)));
            }
            finally
            {
                _isRedoing = false;
            }
            ChangeCount++;
        }

        // Runs the group's actions last first; what they register is the inverse group.
        private UndoGroup replay(UndoGroup group)
        {
            // The inverse keeps the name and UserInfo. For a group [a, b], undo runs b then a, and
            // their handlers register b' then a', so a later redo runs a' then b'.
            _openGroup = new UndoGroup { ActionName = group.ActionName, UserInfo = group.UserInfo };
            UndoGroup inverse = _openGroup;
            try
            {
                for (int i = group.Actions.Count - 1; i >= 0; i--)
                {
                    group.Actions[i]();
                }
            }
            finally
            {
                _openGroup = null;
                // Resetting the level discards any Begin a handler left unbalanced, and the
                // finally runs this even if a handler throws.
                _groupingLevel = 0;
            }
            return inverse;
        }

        private static UndoGroup pop(List<UndoGroup> stack)
        {
            UndoGroup group = stack[stack.Count - 1];
            stack.RemoveAt(stack.Count - 1);
            return group;
        }

        private static string menuItemTitle(string key, List<UndoGroup> stack)
        {
            string title = Utils.LocalizedString(key, Utils.ITStandardStringTable);
            string name = stack.Count > 0 ? stack[stack.Count - 1].ActionName : null;
            // With a top group named "Typing", the result is the localized word, a space, and
            // "Typing". With no group or an empty name, only the localized word is returned.
            return String.IsNullOrEmpty(name) ? title : title + " " + name;
        }
    }
}
