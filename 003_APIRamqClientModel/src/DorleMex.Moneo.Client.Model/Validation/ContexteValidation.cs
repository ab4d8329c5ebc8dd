/*
 * Gathers the inputs for a validation run: the claim, the history level, the language, the
 * flat-rate flag, the scope, registration and mixed-remuneration contexts, past claims, holidays
 * and a Validation list, along with a GestionnaireRegle. Callers fill it through setters and Add
 * methods, and Initialiser resets the per-run parts so the same object can be reused for another
 * claim.
 */
using DorleMex.Moneo.Client.Model.Interface.Validation;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Regles;
using DorleMex.Moneo.Commun.Utils;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace DorleMex.Moneo.Client.Model.Validation
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("38C11BA0-E848-41E3-9749-1A76EF74E9C2")]
    [ComVisible(true)]
    public class ContexteValidation : IContexteValidation
    {
        public Facture Facture { get; set; }
        public NiveauHistoriqueEnumeration NiveauHistorique { get; set; }
        /// <summary>
        /// When parsing fails, Enum.TryParse leaves its out value at the enum's zero value. An
        /// unrecognised string therefore sets NiveauHistorique to that value silently instead of
        /// throwing.
        /// </summary>
        public string StrNiveauHistorique { get { return NiveauHistorique.ToString(); } set { Enum.TryParse(value, out NiveauHistoriqueEnumeration niveauHistorique); NiveauHistorique = niveauHistorique; } }

        public string Langue { get; set; }
        public bool EstForfait { get; set; }

        public ValidationPortee Portee { get; set; } = new ValidationPortee();
        public ContexteInscription ContexteInscription { get; set; } = new ContexteInscription();
        public ContexteRemunerationMixte ContexteRemunerationMixte { get; set; } = new ContexteRemunerationMixte();
        public List<Facture> HistoriqueFacture { get; set; } = new List<Facture>();
        public List<DateTime> JoursFeries { get; set; } = new List<DateTime>();
        public List<Validation> Validations { get; set; } = new List<Validation>();

        protected GestionnaireRegle _gestionnaireRegle = new GestionnaireRegle();

        public void AddHistoriqueFacture(Facture item)
        {
            HistoriqueFacture.Add(item);
        }
        public void AddJourFerie(string item)
        {
            // When the conversion yields null, the date is skipped with no error, so JoursFeries
            // can hold fewer entries than there were calls.
            DateTime? parsedDate = DateUtils.ToNullableDateTime(item);
            if( parsedDate != null )
            {
                JoursFeries.Add((DateTime)parsedDate);
            }
        }
        /// <summary>
        /// This clears the claim, the history, the excluded validations, the rule manager state and
        /// Validations. JoursFeries, Langue, EstForfait, NiveauHistorique and the two sub-contexts
        /// keep their values from one call to the next.
        /// </summary>
        public void Initialiser()
        {
            Facture = null;
            HistoriqueFacture.Clear();
            Portee.ValidationsExclues.Clear();
            _gestionnaireRegle.Reinitialiser();
            Validations.Clear();
        }
    }
}
