/*
 * A list of Error objects that can regroup itself by error type and compare itself item by item
 * with another list.
 */
using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Models.OldModels;

namespace QuareTix.PV.Main.ErrorHandling
{
	/// <summary>
	/// Liste TErrorObj
	/// </summary>
	public class ErrorList : List<Error>
	{
		/// <summary>
		/// Regroups the items by type in a fixed order: Inexistent, Error, InValide, Information,
		/// Result, Hint, General; items within one group keep their earlier order. Example: [Hint
		/// a, Error b, Hint c] becomes [Error b, Hint a, Hint c].
		/// </summary>
		public void Sort()
		{
			// temporärer Speicher der Listeninhalte
			var orig = new List<Error>(this);

			// The copy is needed because Clear empties this list before the queries below read
			// their items from orig.
			Clear();

			AddRange(from Error anFehlerObj in orig
					 where anFehlerObj.Typ == ErrorType.Inexistent
					 select anFehlerObj);
			AddRange(from Error anFehlerObj in orig
					 where anFehlerObj.Typ == ErrorType.Error
					 select anFehlerObj);
			AddRange(from Error anFehlerObj in orig
					 where anFehlerObj.Typ == ErrorType.InValide
					 select anFehlerObj);
			AddRange(from Error anFehlerObj in orig
					 where anFehlerObj.Typ == ErrorType.Information
					 select anFehlerObj);
			AddRange(from Error anFehlerObj in orig
					 where anFehlerObj.Typ == ErrorType.Result
					 select anFehlerObj);
			AddRange(from Error anFehlerObj in orig
					 where anFehlerObj.Typ == ErrorType.Hint
					 select anFehlerObj);
			AddRange(from Error anFehlerObj in orig
					 where anFehlerObj.Typ == ErrorType.General
					 select anFehlerObj);
		}

		/// <summary>
		/// True only when both lists have the same length and every position holds the same Typ and
		/// ErrorText, so the same errors in a different order count as different.
		/// </summary>
		public bool Equals(List<Error> list)
		{
			if (Count != list.Count)
			{
				return false;
			}

			for (var i = 0; i < Count; i++)
			{
				var obj = this[i];
				var comparisonObj = list[i];

				if (obj.Typ != comparisonObj.Typ)
				{
					return false;
				}

				if (obj.ErrorText != comparisonObj.ErrorText)
				{
					return false;
				}
			}

			return true;
		}
	}
}
