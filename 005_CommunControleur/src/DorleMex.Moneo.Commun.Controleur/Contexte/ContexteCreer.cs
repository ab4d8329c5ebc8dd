/*
 * Carries the entity for a create call; a null entity is rejected at construction.
 */
using System;

namespace DorleMex.Moneo.Commun.Controleur.Contexte
{
    public class ContexteCreer
    {
        public ContexteCreer(object entite)
        {
            Entite = entite ?? throw new ArgumentNullException("Entite");
        }

        public object Entite { get; set; }
    }
}
