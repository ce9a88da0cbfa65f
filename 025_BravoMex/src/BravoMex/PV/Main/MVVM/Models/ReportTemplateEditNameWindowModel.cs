namespace BravoMex.PV.Main.MVVM.Models
{
    /// <summary>
    /// Represents the model for the report template edit name window.
    /// </summary>
    public class ReportTemplateEditNameWindowModel
    {
        private readonly ReportTemplateNameEditMode _mode;
        /// <summary>
        /// The name starts as null in both modes; the mode is never used here to prefill it.
        /// </summary>
        private string _name;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportTemplateEditNameWindowModel"/> class.
        /// </summary>
        /// <param name="mode">The mode of the report template name edit.</param>
        public ReportTemplateEditNameWindowModel(ReportTemplateNameEditMode mode)
        {
            // The mode is readonly, while Name can be set, so only the name changes while the
            // window is in use.
            _mode = mode;
        }

        /// <summary>
        /// Gets the mode of the report template name edit.
        /// </summary>
        public ReportTemplateNameEditMode Mode
        {
            get
            {
                return _mode;
            }
        }

        /// <summary>
        /// Gets or sets the name of the report template.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Represents the mode of the report template name edit.
        /// </summary>
        public enum ReportTemplateNameEditMode
        {
            /// <summary>
            /// Add mode.
            /// </summary>
            Add,

            /// <summary>
            /// Edit mode.
            /// </summary>
            Edit
        }
    }
}
