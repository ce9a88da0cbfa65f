using System;
using System.Linq.Expressions;
using BravoMex.Infrastructure.Resources.Properties;

namespace QuareTix.PV.Main.WorkflowManager
{
    /// <summary>
    /// A page of the workflow as MainPages lists it: its name, its caption (read from the
    /// resources each time, so it follows the language), when it can be reached.
    /// </summary>
    public class MainPageItem
    {
        public string Name { get; set; }

        public Expression<Func<Resources, object>> CaptionMember { get; set; }

        public string CaptionName => CaptionMember?.Compile().Invoke(null)?.ToString();

        /// <summary>
        /// The page shows results, so it needs a simulation first.
        /// </summary>
        public bool AfterSimulation { get; set; }

        /// <summary>
        /// The page comes after the (3D) design step.
        /// </summary>
        public bool After3D { get; set; }

        public bool IsReachable { get; set; }
    }
}
