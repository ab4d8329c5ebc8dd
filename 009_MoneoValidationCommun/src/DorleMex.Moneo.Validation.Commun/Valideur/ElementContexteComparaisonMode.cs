namespace DorleMex.Moneo.Validation.Commun.Valideur
{
	/// <summary>
	/// Enumération du mode de comparaison des éléments contextes.
	/// </summary>
	public enum ElementContexteComparaisonMode
	{
		/// <summary>
		/// Du service vers les règles
		/// </summary>
		LigneFactureVsElementContexteRegle,
		/// <summary>
		/// Des règles vers le service.
		/// </summary>
		ElementContexteRegleVsLigneFacture
	}
}
