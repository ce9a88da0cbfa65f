/*
 * Maps a battery type id to a construction type by comparing it with three fixed GUIDs read
 * through HiddenStringReader. IsVerschlossen reports whether the result is one of the two sealed
 * variants.
 */
using System;
using BravoMex.Simulation.MathHelpers;
using RuntimeSupport;

namespace BravoMex.Simulation.ElectricalSystems {
	public class BatterieBauart {
		#region ID

		private Guid id;

		public Guid ID {
			get { return id; }
			private set { id = value; }
		}
		#endregion

		#region Bauart

		private Bauart bauart;

		public Bauart Bauart {
			get { return bauart; }
			private set { bauart = value; }
		}
		#endregion

		public bool IsVerschlossen {
			get {
				return Bauart == Bauart.VerschlossenGel || Bauart == Bauart.VerschlossenAGM;
			}
		}

		/// <summary>
		/// The checks are independent. An id matching none of them leaves Bauart at the enum's
		/// default value.
		/// </summary>
		public BatterieBauart(Guid id) {
			this.ID = id;

			if (this.ID.Equals(new Guid(HiddenStringReader.Read(5072)))) {
				this.Bauart = Bauart.Geschlossen;
			}

			if (this.ID.Equals(new Guid(HiddenStringReader.Read(5148)))) {
				this.Bauart = Bauart.VerschlossenGel;
			}

			if (this.ID.Equals(new Guid(HiddenStringReader.Read(5224)))) {
				this.Bauart = Bauart.VerschlossenAGM;
			}
		}
	}
}
