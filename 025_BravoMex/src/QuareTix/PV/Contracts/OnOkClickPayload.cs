using System;
using System.Collections.Generic;

namespace QuareTix.PV.Contracts
{
    /// <summary>
    /// Class can be used as argument for the OnOkClick Event in any EditViewControl.
    /// </summary>
    public class OnOkClickPayload : EventArgs
    {
        /// <summary>
        /// After the Validation of the Input, the Window should be closed for the Callee.
        /// </summary>
        private bool _closeWindow = false;

        /// <summary>
        /// The edited Object in this Windows was saved (could be Failed)
        /// </summary>
        private bool _saved = false;

        /// <summary>
        /// Validation Failed, Errors should have something to print.
        /// </summary>
        private bool _validationFailed = false;
        /// <summary>
        /// List of Strings which could explain the Validation Error.
        /// </summary>
        private List<string> _validationErrorTexts;

        /// <summary>
        /// All three flags default to false, so a payload raised without setting them reports
        /// neither saved nor closed.
        /// </summary>
        public bool CloseWindow
        {
            get { return _closeWindow; }
            set { _closeWindow = value; }
        }

        public bool Saved
        {
            get { return _saved; }
            set { _saved = value; }
        }

        public bool ValidationFailed
        {
            get { return _validationFailed; }
            set { _validationFailed = value; }
        }

        /// <summary>
        /// Stays null unless a caller sets it; readers must check before iterating, even when
        /// ValidationFailed is true.
        /// </summary>
        public List<string> ValidationErrorTexts
        {
            get { return _validationErrorTexts; }
            set { _validationErrorTexts = value; }
        }
    }
}
