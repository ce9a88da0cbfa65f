/*
 * Holds the outcome of a load: the project properties and status messages, built either around an
 * exception or without one.
 */
using System;
using BravoMex.PV.Models.MapObjects;
using BravoMex.PV.Models.Messenger.Response;

namespace BravoMex.PV.Main.ProjectManagment.LoadAndSave
{
    public class LoadResult : ANotificationService
    {
        public ProjectProperties Project { get; set; }

        public EntityStatus[] Messages { get; set; }

        /// <summary>
        /// The exception goes to the base constructor; Project and Messages stay null until a
        /// caller sets them.
        /// </summary>
        public LoadResult(Exception exception) : base(exception)
        {
        }

        public LoadResult() : base()
        {
        }
    }
}
