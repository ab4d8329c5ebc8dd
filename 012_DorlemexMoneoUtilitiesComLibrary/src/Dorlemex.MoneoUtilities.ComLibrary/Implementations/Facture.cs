using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("0B8B479B-7E29-412A-A99C-019942A17718")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "Facture")]
    public class Facture : ComLibrary.Interfaces.IFacture
    {
        /// <summary>
        ///     Identifiant unique interne de la facture
        /// </summary>
        [DataMember(Name = "id", IsRequired = false)]
        public int Id { get; set; }

        /// <summary>
        ///     Permet l'exécution d'actions après la phase de recevabilité. 
        ///     Cette caractéristique est valide dans un contexte d'interface temps réel seulement.
        /// </summary>
        [DataMember(Name = "idRevision", IsRequired = false)]
        public int IdRevision { get; set; }

        /// <summary>
        ///     Identifiant de la facture au niveau de la RAMQ
        /// </summary>
        [DataMember(Name = "numeroFactureRamq", IsRequired = false)]
        public long NumeroFactureRamq { get; set; }

        /// <summary>
        ///     Code de la source utilisée pour la facture :
        ///     1	SAISIE INTERACTIVE (Ecran)
        ///     2	SAISIE PAR LOT (Batch par import ou saisie)
        ///     3	GENERATEUR PHARMACOLOGIQUE
        /// </summary>
        [DataMember(Name = "source", IsRequired = false)]
        //Interface - Enum SourceFacture_e
        public int Source { get; set; }

        /// <summary>
        ///     Identification de l'organisme ou de l'individu responsable de la facturation.
        ///     Voir à l'annexe TypeCompteProfessionnel_e (Charpente de la facture) pour plus de détails concernant ce type.
        ///     Prendre note que ce champ sera en lecture seule si aucun code RAMQ n'est associé à la facture.
        /// </summary>
        [DataMember(Name = "typeCompteProfessionnel", IsRequired = false)]
        //Interface - enum TypeCompteProfessionnel_e
        public TypeCompteProfessionnel TypeCompteProfessionnel { get; set; }

        /// <summary>
        ///     Numéro de compte administratif 
        ///     Fonction GET de la property StrNumeroCompteAdministratif
        /// </summary>
        public string StrNumeroCompteAdministratif
        {
            get
            {
                if (NumeroCompteAdministratif.HasValue) return NumeroCompteAdministratif.Value.ToString();
                else return string.Empty;
            }
            //Fonction SET de la property StrNumeroCompteAdministratif
            set
            {
                int d;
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
        ///     Détails sur le lieu de dispensation. Voir l'annexe LieuDispensation_e pour plus de détails
        /// </summary>
        [DataMember(Name = "lieuDispensation", IsRequired = false)]
        public LieuDispensation LieuDispensation { get; set; }

        /// <summary>
        ///     Détails sur le secteur d'activité. Voir l'annexe SecteurActivite_e pour plus de détails.
        ///     Cette caractéristique peut être en lecture seule pour certaines combinaisons de contexte professionnel, lieu de dispensation et secteur d'activité.
        ///     Cette caractéristique peut être absente pour certaines combinaisons de contexte professionnel, lieu de dispensation et secteur d'activité.
        /// </summary>
        [DataMember(Name = "secteurActivite", IsRequired = false)]
        public SecteurActivite SecteurActivite { get; set; }

        /// <summary>
        ///     Les valeurs acceptées sont de A à Z seulement.
        ///     Il est à noter que la lettre 'O' est toujours refusée. En type texte ne pas forcer de format en type entier.
        ///     Emplacement est obligatoire pour certaine pratique.</summary>
        /// <value>une lettre minuscule ou majuscule de A et Z.</value>
        [DataMember(Name = "emplacement", IsRequired = false)]
        public string Emplacement { get; set; }

        /// <summary>
        ///     La date de l’accident correspondant au dossier CSST à utiliser pour cette facture.
        ///     S’il s’agit d’une première évaluation (pas encore de dossier CSST) ou du dossier 0, utilisez '1800-01-01'. Format : AAAA-MM-JJ.
        ///     Requis seulement pour les factures RDU 1 (SE-AM).
        /// </summary>
        [DataMember(Name = "dateEvenementCsst", IsRequired = false)]
        public string DateEvenementCsst { get; set; }

        /// <summary>
        ///     Date du début de la période de dispensation
        ///     Format : AAAA-MM-JJ.
        /// </summary>
        [DataMember(Name = "dateEntree", IsRequired = false)]
        public string DateEntree { get; set; }

        /// <summary>
        ///     Date de fin période de dispensation.
        ///     Format : AAAA-MM-JJ.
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
        ///     Date du premier jour des dernières menstruations de la patiente (requis seulement pour l'acte GYN057)
        ///     Format : AAAA-MM-JJ.
        /// </summary>
        [DataMember(Name = "dateDebutMenstruation", IsRequired = false)]
        public string DateDebutMenstruation { get; set; }

        /// <summary>
        ///     Date estimée de l’accouchement de la patiente (requis seulement pour l'acte GYN057)
        ///     Format : AAAA-MM-JJ.
        /// </summary>
        [DataMember(Name = "datePrevueAccouchement", IsRequired = false)]
        public string DatePrevueAccouchement { get; set; }

        /// <summary>
        ///     Date du début du présent quart de travail.
        ///     Format : AAAA-MM-JJ.
        /// </summary>
        [DataMember(Name = "dateDebutQuart", IsRequired = false)]
        public string DateDebutQuart { get; set; }

        /// <summary>
        ///     Heure du début du présent quart de travail.
        ///     Format : HH:MM.
        /// </summary>
        [DataMember(Name = "heureDebutQuart", IsRequired = false)]
        public string HeureDebutQuart { get; set; }

        /// <summary>
        ///     Fonction GET de la property StrIndiceMasseCorporelle
        /// </summary>
        public string StrIndiceMasseCorporelle
        {
            get
            {
                if (IndiceMasseCorporelle.HasValue) return IndiceMasseCorporelle.Value.ToString(CultureInfo.InvariantCulture);
                else return string.Empty;
            }
            //Fonction SET de la property StrIndiceMasseCorporelle
            set
            {
                decimal d;
                if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                {
                    IndiceMasseCorporelle = d;
                }
                else
                {
                    IndiceMasseCorporelle = null;
                }
            }
        }

        /// <summary>
        ///     Information associée à la personne pour qui le service a été rendu.
        /// </summary>
        [DataMember(Name = "patient", IsRequired = false)]
        public PatientDetail Patient { get; set; }

        /// <summary>
        ///     Cette caractéristique apporte une clarification lorsque le code du patient est un code préfixe 99999 ou 77777 compte tenu que son numéro d’assurance maladie n’est pas valide.
        ///     Permet d’identifier cet individu.
        ///     Obligatoire s’il y a lieu.
        /// </summary>
        [DataMember(Name = "personneAutreQuePatient", IsRequired = false)]
        public PersonneAutreQuePatientDetail PersonneAutreQuePatient { get; set; }

        /// <summary>
        ///     Référer à l'annexe SituationDemandeur_e (Contexte) pour plus de détails
        /// </summary>
        [DataMember(Name = "situationPatient", IsRequired = false)]
        //Interface - Enum SituationDemandeur_e
        public string SituationPatient { get; set; }

        /// <summary>
        ///     Lignes de la facture
        /// </summary>
        [DataMember(Name = "lignesFacture", IsRequired = false)]
        public LigneFacture[] LignesFacture { get; set; }

        /// <summary>
        ///     Diagnostic(s) étiologique(s) pouvant étayer la facture
        /// </summary>
        [DataMember(Name = "diagnostics", IsRequired = false)]
        public Diagnostic[] Diagnostics { get; set; }

        /// <summary>
        ///     Éléments propres au patient pouvant étayer la facture
        /// </summary>
        [DataMember(Name = "elementsContexte", IsRequired = false)]
        public ElementContexte[] ElementsContexte { get; set; }

        /// <summary>
        ///     Voir l'annexe StatutRecevabiliteFacture_e (Résultat d'analyse) pour plus de détails.
        /// </summary>
        [DataMember(Name = "statutRecevabilite", IsRequired = false)]
        //Interface - Enum StatutRecevabiliteFacture_e
        public StatutRecevabiliteFacture StatutRecevabilite { get; set; }

        /// <summary>
        ///     Montant de tarification total maximal plus les frais supplémentaires chargés.
        ///     Format monétaire avec max 2 décimales, '-' pour montant négatif.
        /// </summary>
        public string StrMontantTotalPreliminaire
        {
            get
            {
                if (MontantTotalPreliminaire.HasValue) return MontantTotalPreliminaire.Value.ToString(CultureInfo.InvariantCulture);
                else return string.Empty;
            }
            //Fonction SET de la property StrMontantTotalPreliminaire
            set
            {
                decimal d;
                if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                {
                    MontantTotalPreliminaire = d;
                }
                else
                {
                    MontantTotalPreliminaire = null;
                }
            }
        }

        /// <summary>
        ///     Le montant payé sur cette facture
        ///     - Toujours fourni en valeur positive sauf cas spécial de l’initiative “ReferencementIMC”
        ///     - Contexte temps réel seulement et en paiement seulement (Pas à l’évaluation)
        /// </summary>
        /// <remarks>
        ///     Pour aller chercher le montant brut minimum à prélever au patient, voir le calcul dans l’énoncé du problème.
        /// </remarks>
        public string StrMontantTotalPaye
        {
            get
            {
                if (MontantTotalPaye.HasValue) return MontantTotalPaye.Value.ToString(CultureInfo.InvariantCulture);
                else return string.Empty;
            }
            //Fonction SET de la property StrMontantTotalPaye
            set
            {
                decimal d;
                if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                {
                    MontantTotalPaye = d;
                }
                else
                {
                    MontantTotalPaye = null;
                }
            }
        }

        /// <summary>
        ///     Les messages explicatifs
        /// </summary>
        [DataMember(Name = "messagesExplicatifs", IsRequired = false)]
        // Voir l'interface MessageExplicatif
        public MessageExplicatif[] MessagesExplicatifs { get; set; }

        //Distingue l'exercice d'un contexte professionnel.
        //Permet de réaliser la facturation pour le compte d'un tiers payant autorisé par le client de l'API.
        //Référence: Interface - Enum TypeCompteProfessionnel_e, NumeroCompteAdministratif_e, NumeroAutorisation_e, IdentificationReseau_e
        //Libre, Hopitalier, PV, 
        /// <summary>
        /// Numéro de compte administratif 
        /// </summary>
        [DataMember(Name = "numeroCompteAdministratif", IsRequired = false)]
        public int? NumeroCompteAdministratif { get; set; }

        /// <summary>
        /// Numéro d'autorisation 
        /// </summary>
        [DataMember(Name = "numeroAutorisation", IsRequired = false)]
        public string NumeroAutorisation { get; set; }

        /// <summary>
        /// Montant de tarification total maximal plus les frais supplémentaires chargés. Format monétaire avec max 2 décimales, '-' pour montant négatif
        /// Champs obligatoire seulement pour le calcul des soutiens financiers (initiativeType = 3).
        /// </summary>
        [DataMember(Name = "montantTotalPreliminaire", IsRequired = false)]
        public decimal? MontantTotalPreliminaire { get; set; }


        /// <summary>
        /// Le montant payé sur cette facture
        /// - Toujours fourni en valeur positive sauf cas spécial de l’initiative “ReferencementIMC”
        /// - Contexte temps réel seulement et en paiement seulement (Pas à l’évaluation)
        /// Pour aller cher le montant brut minimum à prélever au patient, voir le calcul dans l’énoncé du problème.
        /// </summary>
        [DataMember(Name = "montantTotalPaye", IsRequired = false)]
        public decimal? MontantTotalPaye { get; set; }

        /// <summary>
        /// Code ACT089 : Valeur de l'indice de masse corporelle (IMC) du patient.
        /// Format 'xx.x' où x est un caractère numérique.
        /// </summary>
        [DataMember(Name = "indiceMasseCorporelle", IsRequired = false)]
        public decimal? IndiceMasseCorporelle { get; set; }

    }
}
