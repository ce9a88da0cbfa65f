/*
 * Shows each WarningNotification published through the mediator with AlsavexMessageBox and a
 * single OK button, passing its message and title, instead of the standard MessageBox.
 */
using QuareTix.Common.Forms.Helper;
using QuareTix.PV.DB.Infrastructure;
using MediatR;
using System.Windows.Forms;

namespace QuareTix.PV.IoC
{
    public class WarningNotificationHandler : NotificationHandler<WarningNotification>
    {
        protected override void Handle(WarningNotification notification)
        {
            AlsavexMessageBox.Show(notification.Message, notification.Title, MessageBoxButtons.OK);
        }
    }
}
