/*
 * Carries the external id and the new entity for an update call; the constructor rejects a null
 * for either.
 */
using System;

namespace DorleMex.Moneo.Commun.Controleur.Contexte
{
    public class ContexteModifier
    {
        public ContexteModifier(string idExterne, object entite)
        {
            IdExterne = idExterne ?? throw new ArgumentNullException("idExterne");
            Entite = entite ?? throw new ArgumentNullException("entite");
        }

        public string IdExterne { get; set; }
        public object Entite { get; set; }
    }
}
