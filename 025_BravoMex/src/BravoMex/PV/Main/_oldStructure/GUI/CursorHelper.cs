using System.Windows.Forms;
using BravoMex.Infrastructure.Common.GUI.AlsavexCursors;

namespace BravoMex.PV.Main._oldStructure.GUI
{
    using System;

    public class CursorHelper
    {
        #region Methods

        /// <summary>
        /// Shows the waiting cursor for action.
        /// </summary>
        /// <param name="action">The action.</param>
        public void ShowWaitingCursorForAction(Action action)
        {
            // The default cursor is set only after the action returns; an exception from the
            // action leaves the wait cursor showing.
            this.SetCursorWaiting();
            // A null action just switches the cursor to waiting and back.
            if (action != null)
            {
                action();
            }

            this.SetCursorDefault();
        }

        /// <summary>
        /// Sets the cursor waiting.
        /// </summary>
        /// <remarks>2014-04-24</remarks>
        public void SetCursorWaiting()
        {
            // Skips the assignment when the wait cursor is already current.
            if (Cursor.Current == GardazoCursors.WaitCursor)
            {
                return;
            }

            Cursor.Current = GardazoCursors.WaitCursor;
        }

        /// <summary>
        /// Sets the cursor default.
        /// </summary>
        /// <remarks>2014-04-24</remarks>
        public void SetCursorDefault()
        {
            if (Cursor.Current == System.Windows.Forms.Cursors.Default)
            {
                return;
            }
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        #endregion Methods
    }
}
