using System;
using System.Collections.Generic;

namespace BravoMex.PV.Models
{
    public class DbEntryMinimalComparer<T> : IEqualityComparer<T> where T : DbEntryMinimal
    {
        public bool Equals(T x, T y)
        {
            // Same reference, including both null, counts as equal.
            if (object.ReferenceEquals(x, y)) return true;

            //Check whether any of the compared objects is null. 
            if (object.ReferenceEquals(x, null) || object.ReferenceEquals(y, null))
                return false;

            //Check whether the entries' properties are equal. 
            return x.Id == y.Id && x.Version == y.Version;
        }

        // If Equals() returns true for a pair of objects  
        // then GetHashCode() must return the same value for these objects. 
        public int GetHashCode(T obj)
        {
            // Hash uses only Id and Version, matching the fields compared in Equals, so equal
            // entries hash alike.
            int hashId = obj.Id.GetHashCode();
            int hashVersion = obj.Version.GetHashCode();

            //Calculate the hash code for the entry. 
            return hashId ^ hashVersion;
        }
    }
}
