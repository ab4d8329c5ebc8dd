namespace Dorlemex.Commun.DataSource.Requete
{
	public class GetReferenceDeltaRequete: RechercheRequete
	{
		/// <summary>
		/// Code de la référence.
		/// </summary>
		public string ReferenceCode { get; set; }

		/// <summary>
		/// Subset.
		/// </summary>
		public string Subset { get; set; }

		/// <summary>
		/// Version courante.
		/// </summary>
		public int? CurrentVersion { get; set; }
	}
}
