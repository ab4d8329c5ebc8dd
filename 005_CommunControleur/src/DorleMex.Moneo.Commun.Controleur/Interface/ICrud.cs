/*
 * Create, read, update and delete contract, each operation receiving its own context object.
 */
using DorleMex.Moneo.Commun.Controleur.Contexte;

namespace DorleMex.Moneo.Commun.Controleur.Interface
{
    public interface ICrud
    {
        object Creer(ContexteCreer contexte);
        object Lire(ContexteLire contexte);
        object Modifier(ContexteModifier contexte);
        void Supprimer(ContexteSupprimer contexte);
    }
}
