/*
 * Posts TypeRaisonTraitementDentaire and RaisonTraitementDentaire arrays together in one request.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostTypeRaisonsTraitementDentaireRequete
    {
        public TypeRaisonTraitementDentaire[] typesRaisonTraitementDentaire { get; set; }
        public RaisonTraitementDentaire[] raisonsTraitementDentaire { get; set; }
    }
}
