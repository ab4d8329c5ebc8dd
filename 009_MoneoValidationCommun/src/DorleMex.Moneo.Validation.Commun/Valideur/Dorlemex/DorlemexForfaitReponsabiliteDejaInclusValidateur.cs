/*
 * Adds no checks of its own: it overrides only the description and message resources and the
 * validation type key of DorlemexCodeFacturationConflictuelValideur, and inherits all of its
 * logic.
 */
using DorleMex.Moneo.Validation.Commun.Properties;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexForfaitReponsabiliteDejaInclusValidateur : DorlemexCodeFacturationConflictuelValideur
    {
        protected override string ResourceDescription => Resources.DorlemexForfaitReponsabiliteDejaInclusValidateurDescription;

        protected override string ResourceMessage => Resources.DorlemexForfaitReponsabiliteDejaInclusValidateurMessage;

        protected override string ValidationType => "dorlemexForfaitReponsabiliteDejaInclus";
    }
}
