using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// This class is serialized under the contract name ScenarioFactureCreation, not the class
    /// name, so renaming the class leaves the wire format as is. The line, diagnostic and context
    /// lists have no setters; fill them through the Add* methods and reset them with ClearLists.
    /// </summary>
    [Guid("5CACD380-FC3B-4330-842B-DC912C54ED38")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ScenarioFactureCreation")]
    public class FactureCreation : ComLibrary.Interfaces.IFactureCreation
    {
        /// <summary>
        /// These lists start empty and are never reassigned. The array properties copy them on each
        /// read.
        /// </summary>
        private List<LigneFactureSaisie> _lignesFacture = new List<LigneFactureSaisie>();
        private List<string> _diagnostics = new List<string>();
        private List<int> _elementsContexte = new List<int>();
        /// <summary>
        /// This resets only the three lists and the two person references. Every scalar property
        /// keeps its value, so reusing the object for another invoice also needs those set again.
        /// </summary>
        public void ClearLists()
        {
            _lignesFacture.Clear();
            _diagnostics.Clear();
            _elementsContexte.Clear();
            PersonneAutreQuePatient = null;
            this.Patient = null;
        }

        /// <summary>
        /// Identifiant de la facture au niveau de la RAMQ
        /// </summary>
        [DataMember(Name = "numeroFactureRamq", IsRequired = false)]
        public long NumeroFactureRamq { get; set; }

        /// <summary>
        /// Immatriculation de la ressource
        /// </summary>
        [DataMember(Name = "licenceProfessionnel", IsRequired = true)]
        public string LicenceProfessionnel { get; set; }

        //Distingue l'exercice d'un contexte professionnel.
        //Permet de réaliser la facturation pour le compte d'un tiers payant autorisé par le client de l'API.
        //Référence: Interface - Enum TypeCompteProfessionnel_e, NumeroCompteAdministratif_e, NumeroAutorisation_e, IdentificationReseau_e
        //Libre, Hopitalier, PV, 
        [DataMember(Name = "typeCompteProfessionnel", IsRequired = true)]
        public string TypeCompteProfessionnel { get; set; }

        /// <summary>
        /// Numéro de compte administratif 
        ///  Fonction GET de la property StrNumeroCompteAdministratif
        /// </summary>
        public string StrNumeroCompteAdministratif
        {
            // This is a text view over NumeroCompteAdministratif with no DataMember; only the
            // nullable int is serialized.
            get
            {
                if (NumeroCompteAdministratif.HasValue) return NumeroCompteAdministratif.Value.ToString();
                else return string.Empty;
            }
            //Fonction SET de la property StrNumeroCompteAdministratif
            set
            {
                int d;
                // Text that int.TryParse rejects, including an empty string or a number beyond int
                // range, sets null instead of throwing. " 7 " is accepted as 7.
                if (int.TryParse(value, out d))
                {
                    NumeroCompteAdministratif = d;
                }
                else
                {
                    NumeroCompteAdministratif = null;
                }
            }
        }

        /// <summary>
        /// Détails sur le lieu de dispensation. Voir l'annexe LieuDispensation_e (Charpente de la facture) pour plus de détails.
        /// </summary>
        [DataMember(Name = "idLieuDispensation", IsRequired = true)]
        public string IdLieuDispensation { get; set; }

        /// <summary>
        /// Détails sur le secteur d'activité. Voir l'annexe SecteurActivite_e pour plus de détails.
        /// Cette caractéristique peut être en lecture seule pour certaines combinaisons de contexte professionnel, lieu de dispensation et secteur d'activité.
        /// Cette caractéristique peut être absente pour certaines combinaisons de contexte professionnel, lieu de dispensation et secteur d'activité.
        /// </summary>
        [DataMember(Name = "idSecteurActivite", IsRequired = false)]
        public string IdSecteurActivite { get; set; }

        /// <summary>
        /// Les valeurs acceptées sont de A à Z seulement.
        /// Il est à noter que la lettre 'O' est toujours refusée. En type texte ne pas forcer de format en type entier.
        /// Emplacement est obligatoire pour certaine pratique.
        /// </summary>
        /// <value>une lettre minuscule ou majuscule de A et Z.</value>
        [DataMember(Name = "emplacement", IsRequired = false)]
        public string Emplacement { get; set; }

        /// <summary>
        /// La date de l’accident correspondant au dossier CSST à utiliser pour cette facture.
        /// S’il s’agit d’une première évaluation (pas encore de dossier CSST) ou du dossier 0, utilisez '1800-01-01'. Format : AAAA-MM-JJ.
        /// Requis seulement pour les factures RDU 1 (SE-AM).
        /// </summary>
        [DataMember(Name = "dateEvenementCsst", IsRequired = false)]
        public string DateEvenementCsst { get; set; }

        /// <summary>
        /// Date du début de la période de dispensation
        /// Format : AAAA-MM-JJ.
        /// </summary>
        [DataMember(Name = "dateEntree", IsRequired = false)]
        public string DateEntree { get; set; }

        /// <summary>
        /// Date de fin période de dispensation.
        /// Format : AAAA-MM-JJ.
        /// </summary>
        [DataMember(Name = "dateSortie", IsRequired = false)]
        public string DateSortie { get; set; }

        /// <summary>
        ///     Date du début de l'intervention.
        ///     Format : AAAA-MM-JJ.
        /// </summary>
        [DataMember(Name = "dateDebutIntervention", IsRequired = false)]
        public string DateDebutIntervention { get; set; }

        /// <summary>
        ///     Heure du début de l'intervention.
        ///     Format : HH:MM.
        /// </summary>
        [DataMember(Name = "heureDebutIntervention", IsRequired = false)]
        public string HeureDebutIntervention { get; set; }

        /// <summary>
        /// Information associée à la personne pour qui le service a été rendu.
        /// </summary>
        [DataMember(Name = "patient", IsRequired = false)]
        public Patient Patient { get; set; }

        /// <summary>
        /// Cette caractéristique apporte une clarification lorsque le code du patient est un code préfixe 99999 ou 77777 compte tenu que son numéro d’assurance maladie n’est pas valide.
        /// Permet d’identifier cet individu.
        /// Obligatoire s’il y a lieu.
        /// </summary>
        [DataMember(Name = "personneAutreQuePatient", IsRequired = false)]
        public PersonneAutreQuePatientDetail PersonneAutreQuePatient { get; set; }

        /// <summary>
        /// Référer à l'annexe SituationDemandeur_e (Contexte) pour plus de détails
        /// </summary>
        [DataMember(Name = "situationPatient", IsRequired = false)]
        //Interface - Enum SituationDemandeur_e
        public string SituationPatient { get; set; }

        /// <summary>
        /// Lignes de la facture
        /// </summary>
        [DataMember(Name = "lignesFacture", IsRequired = true)]
        public LigneFactureSaisie[] LignesFacture
        {
            get
            {
                // This is null when no line was added. The returned array is a copy, so editing it
                // does not change the stored lines.
                if (_lignesFacture.Count > 0) return _lignesFacture.ToArray();
                else return null;
            }
        }

        /// <summary>
        /// Lines are appended as given, with no null or duplicate check. The order of calls is the
        /// order of the serialized lines.
        /// </summary>
        public void AddLigneFacture(LigneFactureSaisie item)
        {
            _lignesFacture.Add(item);
        }

        /// <summary>
        /// Diagnostic(s) étiologique(s) pouvant étayer la facture
        /// </summary>
        [DataMember(Name = "diagnostics", IsRequired = false)]
        public string[] Diagnostics
        {
            get
            {
                // This is null when no diagnostic was added, and follows the same copy rule as
                // LignesFacture.
                if (_diagnostics.Count > 0) return _diagnostics.ToArray();
                else return null;
            }
        }

        /// <summary>
        /// Strings are stored as given, including null or empty ones.
        /// </summary>
        public void AddDiagnostic(string item)
        {
            _diagnostics.Add(item);
        }

        /// <summary>
        /// Éléments propres au patient pouvant étayer la facture
        /// </summary>
        [DataMember(Name = "elementsContexte", IsRequired = false)]
        public int[] ElementsContexte
        {
            get
            {
                // This is null when empty. The ints are copied, so the returned array is
                // independent of the list.
                if (_elementsContexte.Count > 0) return _elementsContexte.ToArray();
                else return null;
            }
        }

        public void AddElementContexte(int item)
        {
            _elementsContexte.Add(item);
        }

        /// <summary>
        /// This reads as 0 when absent from the data or never set.
        /// </summary>
        [DataMember(Name = "idStatutRecevabilite", IsRequired = false)]
        public int IdStatutRecevabilite { get; set; }

        [DataMember(Name = "typeDemande", IsRequired = false)]
        public string TypeDemande { get; set; }

        // Les caractéristiques suivantes permettent d’obtenir divers renseignements sur l’organisme ou la personne pour laquelle le service professionnel a été rendu.
        // Le "payeur" labo X DV
        // seulement si le tiers payeur est différent d’un praticien
        [DataMember(Name = "numeroCompteAdministratif", IsRequired = false)]
        public int? NumeroCompteAdministratif { get; set; }

        // seulement si le tiers payeur est différent d’un praticien
        [DataMember(Name = "numeroAutorisation", IsRequired = false)]
        public string NumeroAutorisation { get; set; }
    }
}
