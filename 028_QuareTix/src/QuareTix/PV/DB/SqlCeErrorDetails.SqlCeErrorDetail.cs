/*
 * Holds one error record as six public string fields, with no logic of its own.
 */
namespace QuareTix.PV.DB
{
    public static partial class SqlCeErrorDetails
    {
        public class SqlCeErrorDetail
        {
            public string Code;
            public string ErrorCategory;
            public string ErrorToken;
            public string Description;
            /// <summary>
            /// This parameter is stored as a string, not a number.
            /// </summary>
            public string NumericParameter;
            public string StringParameter;
        }
    }
}
