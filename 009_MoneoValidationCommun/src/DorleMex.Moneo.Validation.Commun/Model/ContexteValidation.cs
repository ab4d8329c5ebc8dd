/*
 * Carries the inputs and the accumulated outcome of one validation run: the invoice, its history,
 * the scope, the language and the reference lists. Rules that are found broken collect in an
 * internal GestionnaireRegle and are read back through ReglesEnfreintes. ResultatCommandValidation
 * later reads this object to decide success.
 */
using System;
using System.Collections.Generic;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Regles;
using DorleMex.Moneo.Commun.Model.Validation;
using ElementContexte = DorleMex.Moneo.Commun.Model.ElementContexte;

namespace DorleMex.Moneo.Validation.Commun.Model
{
    public class ContexteValidation
    {
        /// <summary>
        /// Created in the constructor. ReglesEnfreintes reads directly from it, so rules recorded
        /// by this manager appear there.
        /// </summary>
        protected GestionnaireRegle _gestionnaireRegle;
        public ContexteValidation()
        {
            // Starts at nonApplicable until a caller sets it. ResultatCommandValidation compares
            // it against Portee.NiveauHistoriqueRequis.
            NiveauHistorique = NiveauHistoriqueEnumeration.nonApplicable;
            HistoriqueFacture=new List<Facture>();
            _gestionnaireRegle = new GestionnaireRegle();
            Validations = new List<Moneo.Commun.Model.Validation.Validation>();
            JoursFeries=new List<DateTime>();
        }

        public Facture Facture { get; set; }
        public List<Facture> HistoriqueFacture { get; set; }
        public NiveauHistoriqueEnumeration NiveauHistorique { get; set; }
        /// <summary>
        /// This is not initialised. It must be assigned before a ResultatCommandValidation is built
        /// from this context, because that constructor dereferences it.
        /// </summary>
        public ValidationPortee Portee { get; set; }
        public string Langue { get; set; }

        public List<Moneo.Commun.Model.Validation.Validation> Validations { get; set; }
        /// <summary>
        /// This has no setter and returns the manager's list on every read, rather than a copy
        /// taken here.
        /// </summary>
        public IList<RegleEnfreinte> ReglesEnfreintes{ get{return _gestionnaireRegle.ReglesEnfreintes;}}
        /// <summary>
        /// Like Facture and the other lists that are not created in the constructor, this stays
        /// null unless it is assigned.
        /// </summary>
        public List<CodeFacturationVulnerabilite> CodesFacturationVulnerabilite { get; set; }
        public ContexteRemunerationMixte ContexteRemunerationMixte { get; set; }
        public List<DateTime> JoursFeries { get; set; }
        public ContexteInscription ContexteInscription { get; set; }
        public List<GroupeCodeFacturation> GroupesCodeFacturation { get; set; }
        public List<ElementContexte> ElementsContextesACopier { get; set; }
        public bool EstForfait { get; set; }
    }
}
