/*
 * Kinds of change a ReferenceDelta's Operation records for one entry.
 */
namespace Dorlemex.Commun.DataSource.Enumeration
{
	public enum DeltaOperationEnumeration
	{
		add,
		update,
		delete
	}
}
