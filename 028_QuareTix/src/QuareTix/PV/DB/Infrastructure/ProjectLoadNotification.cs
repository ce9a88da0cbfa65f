/*
 * Carries a title and message about a project load as a MediatR notification.
 */
using MediatR;

namespace QuareTix.PV.DB.Infrastructure
{
    public class ProjectLoadNotification : INotification
    {
        public string Message { get; set; }

        public string Title { get; set; }
    }
}
