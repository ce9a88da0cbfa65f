/*
 * Bundles the result of cloning a tariff with a page status, a user database handle and a save-as
 * version, all fixed at construction. The Tariff property exposes the clone, not the instance
 * passed in.
 */
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.MVVM.Models
{
    public class TariffModelForView<T> where T : Tariff
    {
        private readonly T _tariff;
        private readonly PageStatus _status;
        private readonly IDbUsers _dbUsers;
        private readonly int _saveAsVersion;

        public TariffModelForView(T dbEntry, int saveAsVersion, PageStatus pageStatus, IDbUsers dbUsers)
        {
            // Clone is called on dbEntry, so a null entry throws NullReferenceException here.
            _tariff = dbEntry.Clone();
            _status = pageStatus;
            _dbUsers = dbUsers;
            _saveAsVersion = saveAsVersion;
        }

        public T Tariff => _tariff;

        public PageStatus Status => _status;

        public IDbUsers DbUsers => _dbUsers;

        public int SaveAsVersion => _saveAsVersion;
    }
}
