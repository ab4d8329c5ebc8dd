/*
 * Carries the external id for a delete call; a null id throws at construction.
 */
using System;

namespace DorleMex.Moneo.Commun.Controleur.Contexte
{
    public class ContexteSupprimer
    {
        public ContexteSupprimer(string idExterne)
        {
            IdExterne = idExterne ?? throw new ArgumentNullException("idExterne");
        }

        public string IdExterne { get; set; }
    }
}
