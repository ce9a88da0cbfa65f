namespace QuareTix.PV.DB {
    public static partial class SqlCeErrorDetails {
        /// <summary>
        /// Public mutable field; shared across all callers with no synchronization.
        /// </summary>
        public static System.Collections.Generic.Dictionary<uint, SqlCeErrorDetails.SqlCeErrorDetail> SqlCeErrorDetailDictionary;

        /// <summary>
        /// Static constructor fills the table once, before first access to any member.
        /// </summary>
        static SqlCeErrorDetails() {
            SqlCeErrorDetailDictionary = CreateSqlCeErrorDetailDictionary();
        }
    }
}
