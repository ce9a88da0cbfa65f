/*
 * Shows each ProjectLoadNotification published through the mediator in a standard Windows Forms
 * message box, with its message and title.
 */
using QuareTix.PV.DB.Infrastructure;
using MediatR;
using System.Windows.Forms;

namespace QuareTix.PV.IoC
{
    public class ProjectLoadNotificationHandler : NotificationHandler<ProjectLoadNotification>
    {
        protected override void Handle(ProjectLoadNotification notification)
        {
            MessageBox.Show(notification.Message, notification.Title);
        }
    }
}
