/*
 * Exposes a database configuration object handed in at construction; the readonly field keeps that
 * reference fixed afterwards.
 */
using BravoMex.PV.Main.ProgramManagement.Interfaces;

namespace BravoMex.PV.Main.MVVM.Models
{
	public class DbUserIdsConfigWindowModel
	{
		private readonly IDbConfig _iDbConfig;

		public IDbConfig DbConfig => this._iDbConfig;

		public DbUserIdsConfigWindowModel(IDbConfig iDbConfig)
		{
			this._iDbConfig = iDbConfig;
		}
	}
}
