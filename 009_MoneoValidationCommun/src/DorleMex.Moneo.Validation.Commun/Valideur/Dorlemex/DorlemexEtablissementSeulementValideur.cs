/*
 * Adds no checks of its own: it inherits all logic from RamqEtablissementSeulementValideur and
 * changes only the validation type key.
 */
using DorleMex.Moneo.Validation.Commun.Valideur.Ramq;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexEtablissementSeulementValideur : RamqEtablissementSeulementValideur
    {
        #region Methodes

        protected override string ValidationType { get { return "dorlemexEtablissementSeulement"; } }
        #endregion Methodes
    }
}
