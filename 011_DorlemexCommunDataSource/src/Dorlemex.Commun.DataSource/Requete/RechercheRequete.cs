namespace Dorlemex.Commun.DataSource.Requete
{
	public class RechercheRequete: RequeteBase
	{
		public RechercheRequete()
		{
			StartIndex = 0;
			MaxItems = 100;
		}

		/// <summary>
		/// Index de départ (commence à 0).
		/// </summary>
		public int StartIndex { get; set; }

		/// <summary>
		/// Nombre maximal d'éléments dans le résultat.
		/// </summary>
		public int MaxItems { get; set; }
	}
}
