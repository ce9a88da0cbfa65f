using System;
using System.Runtime.CompilerServices;

namespace PVModelling.DiffuseModel {
    /// <summary>
    /// Event args for progress updates.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Backing field for Progress. It is set only once, by the constructor, because the setter
        /// is private.
        /// </summary>
        private double progress;
        /// <summary>
        /// The current progress value
        /// </summary>
        public double Progress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return progress;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                progress = value;
            }
        }

        /// <summary>
        /// Instantiates a new ProgressEventArgs
        /// </summary>
        /// <param name="progress">The progress value to report.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProgressEventArgs(double progress){
            // The value is stored exactly as given. No range is enforced, so callers decide the
            // scale, such as 0 to 1 or 0 to 100.
            Progress = progress;
        }
    }
}
