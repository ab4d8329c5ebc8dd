/*
 * Carries the required external id and optional untyped options for a read call; a null id throws
 * at construction.
 */
using System;

namespace DorleMex.Moneo.Commun.Controleur.Contexte
{
    public class ContexteLire
    {
        public ContexteLire(string idExterne, object options = null)
        {
            IdExterne = idExterne ?? throw new ArgumentNullException("idExterne");
            Options = options;
        }

        public string IdExterne { get; set; }
        public object Options { get; set; }
    }
}
