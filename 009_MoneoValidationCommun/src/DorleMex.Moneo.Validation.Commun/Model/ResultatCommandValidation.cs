/*
 * Turns a finished validation context, or a thrown exception, into a command result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorleMex.Moneo.Commun.Controleur.Resultat;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Regles;

namespace DorleMex.Moneo.Validation.Commun.Model
{
    public class ResultatCommandValidation : ResultatCommand
    {
        private IList<RegleEnfreinteValidation> _reglesEnfreintes;

        public ResultatCommandValidation( ContexteValidation contexte )
        {
            // A null contexte.Portee throws here.
            NiveauHistoriqueRequis = contexte.Portee.NiveauHistoriqueRequis;
            NiveauHistoriqueSuperieurEstRequis = false;
            // Snapshots only the RegleEnfreinteValidation entries. Broken rules of other types are
            // left out of the exposed list.
            _reglesEnfreintes
                = contexte.ReglesEnfreintes.OfType<RegleEnfreinteValidation>().ToList();

            // Enum comparison by underlying value. An insufficient history level forces failure
            // and sets the flag, whatever rules were recorded.
            if( contexte.NiveauHistorique < contexte.Portee.NiveauHistoriqueRequis )
            {
                NiveauHistoriqueSuperieurEstRequis = true;
                Succes = false;
            }
            else
            {
                // This counts every broken rule, including those filtered out above. Succes can
                // therefore be false while ReglesEnfreintes is empty.
                Succes = !(contexte.ReglesEnfreintes.Any());
            }
        }

        /// <summary>
        /// _reglesEnfreintes stays null here, so ReglesEnfreintes returns null for exception
        /// results.
        /// </summary>
        public ResultatCommandValidation( Exception exception )
        {
            Exception = exception;
            Succes = false;
        }

        public IList<RegleEnfreinteValidation> ReglesEnfreintes
        {
            get { return _reglesEnfreintes; }
        }

        public bool NiveauHistoriqueSuperieurEstRequis { get; set; }

        public NiveauHistoriqueEnumeration NiveauHistoriqueRequis { get; set; }
    }
}
