namespace Dorlemex.Commun.DataSource.Enumeration
{
	public enum VersionStatusEnumeration
	{
		/// <summary>
		/// Inactive.
		/// </summary>
		idle,

		/// <summary>
		/// Chargement en cours.
		/// </summary>
		loading,

		/// <summary>
		/// Chargement complété.
		/// </summary>
		builded,

		/// <summary>
		/// Lancement de l'opération de publication.
		/// </summary>
		publishStarting,

		/// <summary>
		/// Publication en cours.
		/// </summary>
		publishing,

		/// <summary>
		/// Publication complétée.
		/// </summary>
		published
	}
}
