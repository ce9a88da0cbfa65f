/*
 * Builds, once per process, a lookup from native error numbers to details holding that number and
 * its SqlCeNativeErrorNumToToken member name; the static constructor fills the public dictionary
 * before any member is used.
 */
namespace QuareTix.PV.DB {
    public static partial class SqlCeErrorDetails {
        public static System.Collections.Generic.Dictionary<uint, SqlCeErrorDetails.SqlCeErrorDetail> SqlCeErrorDetailDictionary;

        static SqlCeErrorDetails() {
            SqlCeErrorDetailDictionary = CreateSqlCeErrorDetailDictionary();
        }

        /// <summary>
        /// One detail per listed native error code: the code and its token.
        /// </summary>
        private static System.Collections.Generic.Dictionary<uint, SqlCeErrorDetail> CreateSqlCeErrorDetailDictionary() {
            var dictionary = new System.Collections.Generic.Dictionary<uint, SqlCeErrorDetail>();
            foreach (SqlCeNativeErrorNumToToken token in System.Enum.GetValues(typeof(SqlCeNativeErrorNumToToken))) {
                // The indexer, unlike Add, lets members sharing a value overwrite each other
                // instead of throwing; a member valued 42 gives key 42 and Code "42".
                dictionary[(uint)token] = new SqlCeErrorDetail { Code = ((uint)token).ToString(), ErrorToken = token.ToString() };
            }
            return dictionary;
        }
    }
}
