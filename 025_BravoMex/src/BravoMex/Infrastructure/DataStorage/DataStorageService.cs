using BravoMex.Infrastructure.Messenger;

namespace BravoMex.Infrastructure.DataStorage
{
    /// <summary>
    /// Exposes the <see cref = "DataStorage" /> instance.
    /// </summary>
    public static class DataStorageService
     {
        /// <summary>
        /// Created lazily on first access; the check is unsynchronised, so concurrent first calls
        /// can build separate instances.
        /// </summary>
        private static DataStorage _dataStorage;

        /// <summary>
        /// Gets the <see cref="DataStorage"/> instance.
        /// </summary>
        public static DataStorage DataStorage => _dataStorage ?? (_dataStorage = new DataStorage());
    }
}
