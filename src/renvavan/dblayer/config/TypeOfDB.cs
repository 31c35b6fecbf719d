/*
 * Enumerates database engine kinds, with Unassigned as the final non-engine value.
 */
namespace renvavan.dblayer.config
{
	public enum TypeOfDB
	{
		MSAccess,
		MySql,
		PostGre,
		Oracle,
		MSSQL,
		Firebird,
		VistaDB,
		FoxPro,
		Unassigned
	}
}
