/*
 * Turns a validation property member into the path text that names the invoice field behind a rule
 * violation, and gives a regular expression that recognises that text again. Value builds paths,
 * filling in the identifier of the invoice line and, for one member, of the other professional.
 * RegExPattern returns escaped patterns whose parenthesised groups capture those identifiers back
 * out of a produced path. Both methods are pure switches over the enumeration with no shared
 * state, and both fall back to an empty string for a member that has no case.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;

namespace DorleMex.Moneo.Validation.Commun.Model
{
	/// <summary>
	/// Extension pour <see cref="ValidationProprieteEnumeration"/>.
	/// </summary>
	public static class ValidationPropriete
	{
		#region Fonctions

		/// <summary>
		/// Renvoie la valeur de la propriété de validation.
		/// </summary>
		/// <param name="propriete">Propriété de validation.</param>
		/// <param name="factureLigne">Ligne de facture ayant causé la violation de règle d'affaires.</param>
		/// <param name="autreProfessionnel">Auter professionnel ayant causé la violation de règle d'affaires.</param>
		/// <returns>Valeur de la propriété de validation.</returns>
		public static string Value(
			this ValidationProprieteEnumeration propriete,
			FactureLigne factureLigne = null,
			ProfessionnelReference autreProfessionnel = null)
		{
			// Both prefixes start empty so that the switch below can format them even when no line
			// or professional is given; a line-level member then yields a path with no prefix,
			// e.g. ".DateService" instead of a full line path.
			var factureLigneValue = string.Empty;
			var autreProfessionnelValue = string.Empty;

			// The professional prefix is only built inside this block, so passing a professional
			// without a line leaves it empty.
			if (factureLigne != null)
			{
				// The prefix identifies the line by its IdClient; with IdClient "L1" it reads
				// "Facture.LignesFacture[IdClient=L1]", and every line-level case below appends
				// its own field path to it.
				factureLigneValue = string.Format("Facture.LignesFacture[IdClient={0}]", factureLigne.IdClient);

				// The professional path repeats the line prefix and adds its own IdClient, e.g.
				// line "L1" and professional "P7" give
				// "Facture.LignesFacture[IdClient=L1].AutresProfessionnels[IdClient=P7]".
				if (autreProfessionnel != null)
					autreProfessionnelValue = string.Format("Facture.LignesFacture[IdClient={0}].AutresProfessionnels[IdClient={1}]", factureLigne.IdClient, autreProfessionnel.IdClient);
			}

			// Invoice-level members return fixed paths and ignore both optional arguments;
			// line-level members are formatted from the prefixes computed above.
			switch (propriete)
			{
				case ValidationProprieteEnumeration.FactureDateEntree: return "Facture.DateEntree";
				case ValidationProprieteEnumeration.FactureDateEvenementCsst: return "Facture.DateEvenementCsst";
				case ValidationProprieteEnumeration.FactureDateDebutMenstruation: return "Facture.DateDebutMenstruation";
				case ValidationProprieteEnumeration.FactureDateSortie: return "Facture.DateSortie";
				// A space followed by "+" joins two paths into one property, marking a violation
				// that involves both fields together.
				case ValidationProprieteEnumeration.FactureDateEntreeDateSortie: return "Facture.DateSortie +Facture.DateEntree";
				case ValidationProprieteEnumeration.FactureDiagnostics: return "Facture.Diagnostics";
				case ValidationProprieteEnumeration.FactureIndiceMasseCorporelle: return "Facture.IndiceMasseCorporelle";
                case ValidationProprieteEnumeration.FactureLieuDispensationCode: return "Facture.LieuDispensation.Code";
				case ValidationProprieteEnumeration.FactureLieuDispensationSecteurActiviteCode: return "Facture.LieuDispensation.SecteurActivite.Code";
				case ValidationProprieteEnumeration.FactureLignesFacture: return "Facture.LignesFacture";
				case ValidationProprieteEnumeration.FactureNumeroAutorisation: return "Facture.NumeroAutorisation";
				case ValidationProprieteEnumeration.FacturePatientAdresseLigne1: return "Facture.Patient.Adresse.Ligne1";
				case ValidationProprieteEnumeration.FacturePatientAdresseCodePostal: return "Facture.Patient.Adresse.CodePostal";
				case ValidationProprieteEnumeration.FacturePatientDateNaissance: return "Facture.Patient.DateNaissance";
				case ValidationProprieteEnumeration.FacturePatientNam: return "Facture.Patient.Nam";
				case ValidationProprieteEnumeration.FacturePatientNom: return "Facture.Patient.Nom";
				case ValidationProprieteEnumeration.FacturePatientPrenom: return "Facture.Patient.Prenom";
				case ValidationProprieteEnumeration.FacturePatientSexe: return "Facture.Patient.Sexe";
				case ValidationProprieteEnumeration.FacturePatientParentNam: return "Facture.Patient.Parent.Nam";
				case ValidationProprieteEnumeration.FacturePatientParentNom: return "Facture.Patient.Parent.Nom";
				case ValidationProprieteEnumeration.FacturePatientParentPrenom: return "Facture.Patient.Parent.Prenom";
				case ValidationProprieteEnumeration.FacturePatientParentDateNaissance: return "Facture.Patient.Parent.DateNaissance";
				case ValidationProprieteEnumeration.FacturePatientParentSexe: return "Facture.Patient.Parent.Sexe";
				case ValidationProprieteEnumeration.FacturePatientsSupplementaires: return "Facture.PatientsSupplementaires";
				case ValidationProprieteEnumeration.FacturePersonnesAutreQuePatient: return "Facture.PersonnesAutreQuePatient";
				case ValidationProprieteEnumeration.FactureProfessionnelLicence: return "Facture.Professionnel.Licence";
				case ValidationProprieteEnumeration.FactureSituationPatient: return "Facture.SituationPatient";
				// This is the only case that uses the professional prefix; with line "L1" and no
				// professional it gives ".DateDemande
				// +Facture.LignesFacture[IdClient=L1].DateService", since the first prefix stays
				// empty.
				case ValidationProprieteEnumeration.LigneFactureAutreProfessionnelDateDemandeDateService: return string.Format("{0}.DateDemande +{1}.DateService", autreProfessionnelValue, factureLigneValue);
				case ValidationProprieteEnumeration.LigneFactureCodeFacturationCode: return string.Format("{0}.CodeFacturation.Code", factureLigneValue);
				case ValidationProprieteEnumeration.LigneFactureDateFinService: return string.Format("{0}.DateFinService", factureLigneValue);
				// The line prefix is placed twice through the repeated {0}, giving
				// "Facture.LignesFacture[IdClient=L1].DateFinService
				// +Facture.LignesFacture[IdClient=L1].DateService" for line "L1".
				case ValidationProprieteEnumeration.LigneFactureDateFinServiceDateService: return string.Format("{0}.DateFinService +{0}.DateService", factureLigneValue);
				case ValidationProprieteEnumeration.LigneFactureDateRealisationExamenDateService: return string.Format("{0}.DateRealisationExamen +{0}.DateService", factureLigneValue);
				case ValidationProprieteEnumeration.LigneFactureDateReceptionAppelDateService: return string.Format("{0}.DateReceptionAppel +{0}.DateService", factureLigneValue);
				case ValidationProprieteEnumeration.LigneFactureDateService: return string.Format("{0}.DateService", factureLigneValue);
				// Here only the first half is line-specific; the second half is a fixed
				// invoice-level path.
				case ValidationProprieteEnumeration.LigneFactureDateServiceDateEntree: return string.Format("{0}.DateService +Facture.DateEntree", factureLigneValue);
				case ValidationProprieteEnumeration.LigneFactureDateServiceDateEvenementCsst: return string.Format("{0}.DateService +Facture.DateEvenementCsst", factureLigneValue);
				case ValidationProprieteEnumeration.LigneFactureDateServiceDateNaissance: return string.Format("{0}.DateService +Facture.Patient.DateNaissance", factureLigneValue);
				case ValidationProprieteEnumeration.LigneFactureDateServiceDateSortie: return string.Format("{0}.DateService +Facture.DateSortie", factureLigneValue);
				// The second half is a plain keyword rather than a field path, naming the kind of
				// day the service date was checked against; the next two cases follow the same
				// form.
				case ValidationProprieteEnumeration.LigneFactureDateServiceFeriee: return string.Format("{0}.DateService +Feriee", factureLigneValue);
				case ValidationProprieteEnumeration.LigneFactureDateServiceFinDeSemaine: return string.Format("{0}.DateService +FinDeSemaine", factureLigneValue);
				case ValidationProprieteEnumeration.LigneFactureDateServiceJourOuvrable: return string.Format("{0}.DateService +JourOuvrable", factureLigneValue);
				case ValidationProprieteEnumeration.LigneFactureElementsContextes: return string.Format("{0}.ElementsContextes", factureLigneValue);
				case ValidationProprieteEnumeration.LigneFactureHeureDebutService: return string.Format("{0}.HeureDebutService", factureLigneValue);
				case ValidationProprieteEnumeration.LigneFactureHeureFinService: return string.Format("{0}.HeureFinService", factureLigneValue);
				case ValidationProprieteEnumeration.LigneFactureLieuReferenceCode: return string.Format("{0}.LieuReference.Code", factureLigneValue);
				case ValidationProprieteEnumeration.LigneFactureLieuReferenceSecteurActiviteCode: return string.Format("{0}.LieuReference.SecteurActivite.Code", factureLigneValue);
				case ValidationProprieteEnumeration.LigneFactureMontantPercu: return string.Format("{0}.MontantPercu", factureLigneValue);
				case ValidationProprieteEnumeration.LigneFactureReferenceProfessionnel: return string.Format("{0}.ReferenceProfessionnel", factureLigneValue);
				case ValidationProprieteEnumeration.LigneFactureReferenceProfessionnelDateDemandeDateService: return string.Format("{0}.ReferenceProfessionnel.DateDemande +{0}.DateService", factureLigneValue);
				case ValidationProprieteEnumeration.LigneFactureReferenceProfessionnelLicence: return string.Format("{0}.ReferenceProfessionnel.Licence", factureLigneValue);
				case ValidationProprieteEnumeration.LigneFactureRole: return string.Format("{0}.Role", factureLigneValue);
				// "==" followed by a fixed value marks a condition on TypeLieuReference rather
				// than the field itself, so each reference place type has its own member and path.
				case ValidationProprieteEnumeration.LigneFactureTypeLieuReference_lieuoriginedeconsultationadistance: return string.Format("{0}.TypeLieuReference==lieuoriginedeconsultationadistance", factureLigneValue);
				case ValidationProprieteEnumeration.LigneFactureTypeLieuReference_lieutransfertpatient: return string.Format("{0}.TypeLieuReference==lieutransfertpatient", factureLigneValue);
				case ValidationProprieteEnumeration.LigneFactureTypeLieuReference_universiteaffiliee: return string.Format("{0}.TypeLieuReference==universiteaffiliee", factureLigneValue);
				// An enumeration member with no case here, or a value outside the enumeration,
				// yields an empty string rather than an exception, so callers get no path for it.
				default: return string.Empty;
			}
		}

		/// <summary>
		/// Renvoie la valeur du pattern d'expression régulière de la propriété de validation.
		/// </summary>
		/// <param name="propriete">Propriété.</param>
		/// <returns>Valeur du pattern d'expression régulière de la propriété.</returns>
		public static string RegExPattern(ValidationProprieteEnumeration propriete)
		{
			// Unlike Value, this is a plain static method rather than an extension, and it takes
			// no line or professional because the identifiers are matched by the pattern, not
			// inserted.
			switch (propriete)
			{
				// Dots are escaped so they match a literal "." rather than any character; the
				// patterns carry no ^ or $ anchors, so a match may occur anywhere in the tested
				// text.
				case ValidationProprieteEnumeration.FactureDateEntree: return @"Facture\.DateEntree";
				case ValidationProprieteEnumeration.FactureDateEvenementCsst: return @"Facture\.DateEvenementCsst";
				case ValidationProprieteEnumeration.FactureDateDebutMenstruation: return @"Facture\.DateDebutMenstruation";
				case ValidationProprieteEnumeration.FactureDateSortie: return @"Facture\.DateSortie";
				case ValidationProprieteEnumeration.FactureDateSortieDateEntree: return @"Facture\.DateSortie \+Facture\.DateEntree";
				case ValidationProprieteEnumeration.FactureDiagnostics: return @"Facture\.Diagnostics";
				case ValidationProprieteEnumeration.FactureIndiceMasseCorporelle: return @"Facture\.IndiceMasseCorporelle";
                case ValidationProprieteEnumeration.FactureLieuDispensationCode: return @"Facture\.LieuDispensation\.Code";
				case ValidationProprieteEnumeration.FactureLieuDispensationSecteurActiviteCode: return @"Facture\.LieuDispensation\.SecteurActivite\.Code";
				case ValidationProprieteEnumeration.FactureLignesFacture: return @"Facture\.LignesFacture";
				case ValidationProprieteEnumeration.FactureNumeroAutorisation: return @"Facture\.NumeroAutorisation";
				case ValidationProprieteEnumeration.FacturePatientAdresseLigne1: return @"Facture\.Patient\.Adresse\.Ligne1";
				case ValidationProprieteEnumeration.FacturePatientAdresseCodePostal: return @"Facture\.Patient\.Adresse\.CodePostal";
				case ValidationProprieteEnumeration.FacturePatientDateNaissance: return @"Facture\.Patient.\DateNaissance";
				case ValidationProprieteEnumeration.FacturePatientNam: return @"Facture\.Patient\.Nam";
				case ValidationProprieteEnumeration.FacturePatientNom: return @"Facture\.Patient\.Nom";
				case ValidationProprieteEnumeration.FacturePatientPrenom: return @"Facture\.Patient\.Prenom";
				case ValidationProprieteEnumeration.FacturePatientSexe: return @"Facture\.Patient\.Sexe";
				case ValidationProprieteEnumeration.FacturePatientParentNam: return @"Facture\.Patient\.Parent\.Nam";
				case ValidationProprieteEnumeration.FacturePatientParentNom: return @"Facture\.Patient\.Parent\.Nom";
				case ValidationProprieteEnumeration.FacturePatientParentPrenom: return @"Facture\.Patient\.Parent\.Prenom";
				case ValidationProprieteEnumeration.FacturePatientParentDateNaissance: return @"Facture\.Patient\.Parent\.DateNaissance";
				case ValidationProprieteEnumeration.FacturePatientParentSexe: return @"Facture\.Patient\.Parent\.Sexe";
				case ValidationProprieteEnumeration.FacturePatientsSupplementaires: return @"Facture\.PatientsSupplementaires";
				case ValidationProprieteEnumeration.FacturePersonnesAutreQuePatient: return @"Facture\.PersonnesAutreQuePatient";
				case ValidationProprieteEnumeration.FactureProfessionnelLicence: return @"Facture\.Professionnel\.Licence";
				case ValidationProprieteEnumeration.FactureSituationPatient: return @"Facture.SituationPatient";
				// Group 1 captures the line IdClient and group 2 the other professional IdClient;
				// the line identifier in the second half is matched with .{36} but not captured,
				// so it is not checked to equal group 1.
				case ValidationProprieteEnumeration.LigneFactureAutreProfessionnelDateDemandeDateService: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.AutresProfessionnels\[IdClient=(.{36})\]\.DateDemande \+Facture\.LignesFacture\[IdClient=.{36}\]\.DateService";
				// (.{36}) captures exactly 36 characters of any kind as the line IdClient, so a
				// path whose identifier has any other length does not match; with a 36-character
				// identifier the text Value builds for this member is matched.
				case ValidationProprieteEnumeration.LigneFactureCodeFacturationCode: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.CodeFacturation\.Code";
				case ValidationProprieteEnumeration.LigneFactureDateFinService: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.DateFinService";
				// Only the first occurrence of the line identifier is captured, so group 1 is the
				// single identifier a caller reads back even though the path names the line twice.
				case ValidationProprieteEnumeration.LigneFactureDateFinServiceDateService: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.DateFinService \+Facture\.LignesFacture\[IdClient=.{36}\]\.DateService";
				case ValidationProprieteEnumeration.LigneFactureDateRealisationExamenDateService: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.DateRealisationExamen \+Facture\.LignesFacture\[IdClient=.{36}\]\.DateService";
				case ValidationProprieteEnumeration.LigneFactureDateReceptionAppelDateService: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.DateReceptionAppel \+Facture\.LignesFacture\[IdClient=.{36}\]\.DateService";
				case ValidationProprieteEnumeration.LigneFactureDateService: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.DateService";
				// The second half is a fixed invoice-level path, matching the text Value formats
				// for the same member.
				case ValidationProprieteEnumeration.LigneFactureDateServiceDateEntree: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.DateService \+Facture\.DateEntree";
				case ValidationProprieteEnumeration.LigneFactureDateServiceDateEvenementCsst: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.DateService \+Facture\.DateEvenementCsst";
				case ValidationProprieteEnumeration.LigneFactureDateServiceDateNaissance: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.DateService \+Facture\.Patient\.DateNaissance";
				case ValidationProprieteEnumeration.LigneFactureDateServiceDateSortie: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.DateService \+Facture\.DateSortie";
				// "\+" escapes the plus sign, which would otherwise mean "one or more" of the
				// preceding space.
				case ValidationProprieteEnumeration.LigneFactureDateServiceFeriee: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.DateService \+Feriee";
				case ValidationProprieteEnumeration.LigneFactureDateServiceFinDeSemaine: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.DateService \+FinDeSemaine";
				case ValidationProprieteEnumeration.LigneFactureDateServiceJourOuvrable: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.DateService \+JourOuvrable";
				case ValidationProprieteEnumeration.LigneFactureElementsContextes: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.ElementsContextes";
				case ValidationProprieteEnumeration.LigneFactureHeureDebutService: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.HeureDebutService";
				case ValidationProprieteEnumeration.LigneFactureHeureFinService: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.HeureFinService";
				case ValidationProprieteEnumeration.LigneFactureLieuReferenceCode: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.LieuReference\.Code";
				case ValidationProprieteEnumeration.LigneFactureLieuReferenceSecteurActiviteCode: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.LieuReference\.SecteurActivite\.Code";
				case ValidationProprieteEnumeration.LigneFactureMontantPercu: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.MontantPercu";
				case ValidationProprieteEnumeration.LigneFactureReferenceProfessionnel: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.ReferenceProfessionnel";
				case ValidationProprieteEnumeration.LigneFactureReferenceProfessionnelDateDemandeDateService: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.ReferenceProfessionnel.DateDemande \+Facture\.LignesFacture\[IdClient=.{36}\]\.DateService";
				case ValidationProprieteEnumeration.LigneFactureReferenceProfessionnelLicence: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.ReferenceProfessionnel\.Licence";
				case ValidationProprieteEnumeration.LigneFactureRole: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.Role";
				// The "==" and the lowercase value are matched literally, so the casing must agree
				// with the text Value writes.
				case ValidationProprieteEnumeration.LigneFactureTypeLieuReference_lieuoriginedeconsultationadistance: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.TypeLieuReference==lieuoriginedeconsultationadistance";
				case ValidationProprieteEnumeration.LigneFactureTypeLieuReference_lieutransfertpatient: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.TypeLieuReference==lieutransfertpatient";
				case ValidationProprieteEnumeration.LigneFactureTypeLieuReference_universiteaffiliee: return @"Facture\.LignesFacture\[IdClient=(.{36})\]\.TypeLieuReference==universiteaffiliee";
				// As in Value, members without a case give an empty string, a pattern that matches
				// any input.
				default: return string.Empty;
			}
		}

		#endregion
	}
}
