/*
 * Describes one link in a message box: either a URL target or a callback with a description and an
 * after-click behaviour. Which constructor is called decides Type and which properties are filled.
 */
using System;

namespace BravoMex.PV.Main.MVVM.Models
{
    public class MessageBoxHyperLink
    {
        public enum LinkType
        {
            Url,
            Callback,
        }

        public enum AfterClickBehaviour
        {
            DoNothing,
            DisableButton,
            CloseWindow,
        }

        private readonly LinkType _linkType;

        private readonly string _hyperLinkText;

        private readonly string _hyperLinkTargetUrl;

        private readonly Action _callback;

        private readonly string _callbackDescription;

        private readonly AfterClickBehaviour _afterClick;

        /// <summary>
        /// URL form: Callback and CallbackDescription stay null, and AfterClick keeps the enum
        /// default DoNothing, its first member.
        /// </summary>
        public MessageBoxHyperLink(string hyperLinkText, string hyperLinkTargetUrl)
        {
            _linkType = LinkType.Url;
            _hyperLinkText = hyperLinkText;
            _hyperLinkTargetUrl = hyperLinkTargetUrl;
        }

        /// <summary>
        /// Callback form: HyperLinkTargetUrl stays null and Type is Callback.
        /// </summary>
        public MessageBoxHyperLink(string hyperLinkText, Action callback, string callbackDescription, AfterClickBehaviour afterClick)
        {
            _linkType = LinkType.Callback;
            _hyperLinkText = hyperLinkText;
            _callback = callback;
            _callbackDescription = callbackDescription;
            _afterClick = afterClick;
        }

        public LinkType Type => _linkType;

        public string HyperLinkText => _hyperLinkText;

        public string HyperLinkTargetUrl => _hyperLinkTargetUrl;

        public Action Callback => _callback;

        public string CallbackDescription => _callbackDescription;

        public AfterClickBehaviour AfterClick => _afterClick;
    }
}
