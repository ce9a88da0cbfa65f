/*
 * Bundles the inputs a database-entry view needs: an entry of type T, its validator, the page
 * status, the database users and a save-as version number. All of them are set once in the
 * constructor and exposed through read-only getters.
 */
using System.Runtime.CompilerServices;
using BravoMex.PV.Models;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
namespace BravoMex.PV.Main.MVVM.Models;
 public class DbEntryViewDbEntryModel<T> where T : DbEntryMinimal
{
    readonly T dbEntry;
    readonly DbEntryMinimalValidator<T> validator;
    readonly PageStatus status;
    readonly IDbUsers dbUsers;
    readonly int saveAsVersion;
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DbEntryViewDbEntryModel(T dbEntry, int saveAsVersion, DbEntryMinimalValidator<T> validator, PageStatus pageStatus, IDbUsers dbUsers)
    {
        RuntimeSupport.StartupHook.Run();
        // Keeps what dbEntry.Clone() returns rather than the argument itself, so DbEntry hands out
        // that result; a null dbEntry throws here.
        this.dbEntry = dbEntry.Clone();
        this.validator = validator;
        status = pageStatus;
        this.dbUsers = dbUsers;
        // The version number is stored as given, with no range check.
        this.saveAsVersion = saveAsVersion;
    }
    public T DbEntry
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return dbEntry; }
    }
    public DbEntryMinimalValidator<T> Validator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return validator; }
    }
    public PageStatus Status
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return status; }
    }
    public IDbUsers DbUsers
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return dbUsers; }
    }
    public int SaveAsVersion
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return saveAsVersion; }
    }
}
