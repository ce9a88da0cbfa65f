/*
 * Carries the data for updating database entries in a project: the user IDs, the old and new entry
 * lists and a flag for 3D systems, all fixed in the constructor. The getters return the same list
 * instances that were passed in, so any change made to those lists through one holder is visible
 * to every other holder.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BravoMex.PV.Models;
namespace BravoMex.PV.Main.MVVM.Models;
 public class UpdateDbEntriesInfProjectModel
{
    readonly IEnumerable<DbUserIdEntry> userIds;
    readonly List<DbEntryMinimal> oldDbEntries;
    readonly List<DbEntryMinimal> newDbEntries;
    readonly bool is3dSystem;
    [MethodImpl(MethodImplOptions.NoInlining)]
    public UpdateDbEntriesInfProjectModel(IEnumerable<DbUserIdEntry> userIds, List<DbEntryMinimal> oldDbEntries, List<DbEntryMinimal> newDbEntries, bool is3dSystem)
    {
        RuntimeSupport.StartupHook.Run();
        this.userIds = userIds;
        this.oldDbEntries = oldDbEntries;
        this.newDbEntries = newDbEntries;
        this.is3dSystem = is3dSystem;
    }
    public IEnumerable<DbUserIdEntry> UserIds
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return userIds; }
    }
    public List<DbEntryMinimal> OldDbEntries
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return oldDbEntries; }
    }
    public List<DbEntryMinimal> NewDbEntries
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return newDbEntries; }
    }
    public bool Is3dSystem
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return is3dSystem; }
    }
}
