using System.ComponentModel;

namespace DorleMex.Moneo.Validation.Commun.Model.Enumeration
{
	/// <summary>
	/// Enumération de la propriété ayant causé la violation d'une règle d'affaires.
	/// </summary>
	public enum ValidationProprieteEnumeration
	{
		/// <summary>
		/// Date d'entrée de la facture.
		/// </summary>
		[Description("Facture.DateEntree")]
		FactureDateEntree,
		/// <summary>
		/// Période comprise entre la date d'entrée et la date de sortie de la facture.
		/// </summary>
		[Description("Facture.DateSortie +Facture.DateEntree")]
		FactureDateEntreeDateSortie,
		/// <summary>
		/// Date de l'événemnt CSST de la facture.
		/// </summary>
		[Description("Facture.DateEvenementCsst")]
		FactureDateEvenementCsst,
		/// <summary>
		/// Date du début des menstruations de la facture.
		/// </summary>
		[Description("Facture.DateDebutMenstruation")]
		FactureDateDebutMenstruation,
		/// <summary>
		/// Date de sortie de la facture.
		/// </summary>
		[Description("Facture.DateSortie")]
		FactureDateSortie,
		/// <summary>
		/// Période comprise entre la date de sortie et la date d'entrée de la facture.
		/// </summary>
		[Description("Facture.DateSortie +Facture.DateEntree")]
		FactureDateSortieDateEntree,
		/// <summary>
		/// Diagnostics de la facture.
		/// </summary>
		[Description("Facture.Diagnostics")]
		FactureDiagnostics,
		/// <summary>
		/// Est-ce que la facture contient uniquement des services de forfait erronés lors de la facturation à l'hôpital par médecin traitant.
		/// </summary>
		[Description("Facture.EstForfait")]
		FactureEstForfait,
		/// <summary>
		/// Indice de masse corporelle de la facture.
		/// </summary>
		[Description("Facture.IndiceMasseCorporelle")]
		FactureIndiceMasseCorporelle,
		/// <summary>
		/// Code du lieu de dispensation de la facture.
		/// </summary>
		[Description("Facture.LieuDispensation.Code")]
		FactureLieuDispensationCode,
		/// <summary>
		/// Code du secteur d'activité du lieu de dispensation de la facture.
		/// </summary>
		[Description("Facture.LieuDispensation.SecteurActivite.Code")]
		FactureLieuDispensationSecteurActiviteCode,
		/// <summary>
		/// Lignes de la facture.
		/// </summary>
		[Description("Facture.LignesFacture")]
		FactureLignesFacture,
		/// <summary>
		/// Numéro d'autorisation de la facture.
		/// </summary>
		[Description("Facture.NumeroAutorisation")]
		FactureNumeroAutorisation,
		/// <summary>
		/// Ligne1 de l'adresse du patient de la facture.
		/// </summary>
		[Description("Facture.Patient.Adresse.Ligne1")]
		FacturePatientAdresseLigne1,
		/// <summary>
		/// Code postal de l'adresse du patient de la facture.
		/// </summary>
		[Description("Facture.Patient.Adresse.CodePostal")]
		FacturePatientAdresseCodePostal,
		/// <summary>
		/// Date de naissance du patient de la facture.
		/// </summary>
		[Description("Facture.Patient.DateNaissance")]
		FacturePatientDateNaissance,
		/// <summary>
		/// NAM du patient de la facture.
		/// </summary>
		[Description("Facture.Patient.Nam")]
		FacturePatientNam,
		/// <summary>
		/// Nom du patient de la facture.
		/// </summary>
		[Description("Facture.Patient.Nom")]
		FacturePatientNom,
		/// <summary>
		/// Prénom du patient de la facture.
		/// </summary>
		[Description("Facture.Patient.Prenom")]
		FacturePatientPrenom,
		/// <summary>
		/// Sexe du patient de la facture.
		/// </summary>
		[Description("Facture.Patient.Sexe")]
		FacturePatientSexe,
		/// <summary>
		/// Patients supplementaires de la facture.
		/// </summary>
		[Description("Facture.PatientsSupplementaires")]
		FacturePatientsSupplementaires,
		/// <summary>
		/// NAM parent du patient de la facture.
		/// </summary>
		[Description("Facture.Patient.Parent.Nam")]
		FacturePatientParentNam,
		/// <summary>
		/// Nom parent du patient de la facture.
		/// </summary>
		[Description("Facture.Patient.Parent.Nom")]
		FacturePatientParentNom,
		/// <summary>
		/// Prénom parent du patient de la facture.
		/// </summary>
		[Description("Facture.Patient.Parent.Prenom")]
		FacturePatientParentPrenom,
		/// <summary>
		/// Sexe parent du patient de la facture.
		/// </summary>
		[Description("Facture.Patient.Parent.Sexe")]
		FacturePatientParentSexe,
		/// <summary>
		/// Date de naissance parent du patient de la facture.
		/// </summary>
		[Description("Facture.Patient.Parent.DateNaissance")]
		FacturePatientParentDateNaissance,
		/// <summary>
		/// Personnes autre que le patient de la facture.
		/// </summary>
		[Description("Facture.PersonnesAutreQuePatient")]
		FacturePersonnesAutreQuePatient,
		/// <summary>
		/// Numéro de license du professionnel de la facture.
		/// </summary>
		[Description("Facture.Professionnel.Licence")]
		FactureProfessionnelLicence,
		/// <summary>
		/// Situation du patient de la facture.
		/// </summary>
		[Description("Facture.SituationPatient")]
		FactureSituationPatient,

		/// <summary>
		/// Période comprise entre la date de demande de l'autre professionnel et la date de service de la ligne de la facture.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].AutresProfessionnels[IdClient={1}].DateDemande +Facture.LignesFacture[IdClient={0}].DateService")]
		LigneFactureAutreProfessionnelDateDemandeDateService,
		/// <summary>
		/// Code de facturation de la ligne de la facture.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].CodeFacturation.Code")]
		LigneFactureCodeFacturationCode,
		/// <summary>
		/// Date de fin de service de la ligne de la facture.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].DateFinService")]
		LigneFactureDateFinService,
		/// <summary>
		/// Période comprise entre la date de fin de service et la date du service de la ligne de la facture.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].DateFinService +Facture.LignesFacture[IdClient={0}].DateService")]
		LigneFactureDateFinServiceDateService,
		/// <summary>
		/// Période comprise entre la date de réalisation de l'examen et la date du service de la ligne de la facture.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].DateRealisationExamen +Facture.LignesFacture[IdClient={0}].DateService")]
		LigneFactureDateRealisationExamenDateService,
		/// <summary>
		/// Période comprise entre la date de réception de l'appel et la date du service de la ligne de la facture.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].DateReceptionAppel +Facture.LignesFacture[IdClient={0}].DateService")]
		LigneFactureDateReceptionAppelDateService,
		/// <summary>
		/// Date du service de la ligne de la facture.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].DateService")]
		LigneFactureDateService,
		/// <summary>
		/// Période comprise entre la date de service et la date d'entrée de la ligne de la facture.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].DateService +Facture.DateEntree")]
		LigneFactureDateServiceDateEntree,
		/// <summary>
		/// Période comprise entre la date de service et l'événement CSST de la ligne de la facture.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].DateService +Facture.DateEvenementCsst")]
		LigneFactureDateServiceDateEvenementCsst,
		/// <summary>
		/// Période comprise entre la date de service et la date de naissance du patient de la ligne de la facture.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].DateService +Facture.Patient.DateNaissance")]
		LigneFactureDateServiceDateNaissance,
		/// <summary>
		/// Période comprise entre la date de service et la date de sortie de la ligne de la facture.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].DateService +Facture.DateSortie")]
		LigneFactureDateServiceDateSortie,
		/// <summary>
		/// Est-ce que la date de service de la ligne de la facture est une fériée.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].DateService +Feriee")]
		LigneFactureDateServiceFeriee,
		/// <summary>
		/// Est-ce que la date de service de la ligne de la facture est un jour de la fin de semaine.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].DateService +FinDeSemaine")]
		LigneFactureDateServiceFinDeSemaine,
		/// <summary>
		/// Est-ce que la date de service de la ligne de la facture est un jour ouvrable.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].DateService +JourOuvrable")]
		LigneFactureDateServiceJourOuvrable,
		/// <summary>
		/// Éléments contextes de la ligne de la facture.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].ElementsContextes")]
		LigneFactureElementsContextes,
		/// <summary>
		/// Heure de début du service de la ligne de la facture.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].HeureDebutService")]
		LigneFactureHeureDebutService,
		/// <summary>
		/// Heure de fin du service de la ligne de la facture.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].HeureFinService")]
		LigneFactureHeureFinService,
		/// <summary>
		/// Code du lieu de référence de la ligne de la facture.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].LieuReference.Code")]
		LigneFactureLieuReferenceCode,
		/// <summary>
		/// Code du secteur d'activité du lieu de référence de la ligne de la facture.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].LieuReference.SecteurActivite.Code")]
		LigneFactureLieuReferenceSecteurActiviteCode,
		/// <summary>
		/// Montant perçu de la ligne de la facture.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].MontantPercu")]
		LigneFactureMontantPercu,
		/// <summary>
		/// Référence professionnel de la ligne de la facture.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].ReferenceProfessionnel")]
		LigneFactureReferenceProfessionnel,
		/// <summary>
		/// Période comprise entre la date de demande de la ligne de la facture et la date du service de la ligne de la facture.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].ReferenceProfessionnel.DateDemande +Facture.LignesFacture[IdClient={0}].DateService")]
		LigneFactureReferenceProfessionnelDateDemandeDateService,
		/// <summary>
		/// Licence du professionnel de la ligne de la facture.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].ReferenceProfessionnel.Licence")]
		LigneFactureReferenceProfessionnelLicence,
		/// <summary>
		/// Rôle de la ligne de la facture.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].Role")]
		LigneFactureRole,
		/// <summary>
		/// Type de lieu référence de la ligne de la facture est 'Lieu d'origine de la consultation à distance'.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].TypeLieuReference==lieuoriginedeconsultationadistance")]
		LigneFactureTypeLieuReference_lieuoriginedeconsultationadistance,
		/// <summary>
		/// Type de lieu référence de la ligne de la facture est 'Lieu de transfert'.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].TypeLieuReference==lieutransfertpatient")]
		LigneFactureTypeLieuReference_lieutransfertpatient,
		/// <summary>
		/// Type de lieu référence de la ligne de la facture est 'Université affiliée'.
		/// </summary>
		[Description("Facture.LignesFacture[IdClient={0}].TypeLieuReference==universiteaffiliee")]
		LigneFactureTypeLieuReference_universiteaffiliee
	}
}
