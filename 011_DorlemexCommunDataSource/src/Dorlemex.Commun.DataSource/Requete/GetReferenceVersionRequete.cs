namespace Dorlemex.Commun.DataSource.Requete
{
	public class GetReferenceVersionRequete: RequeteBase
	{
		/// <summary>
		/// Code Référence.
		/// </summary>
		public string ReferenceCode { get; set; }

		/// <summary>
		/// Subset.
		/// </summary>
		public string Subset { get; set; }
	}
}
