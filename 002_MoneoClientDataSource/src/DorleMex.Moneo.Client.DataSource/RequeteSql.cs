/*
 * Holds the fixed SQL text used to load professionals, profiles, patients, specialties and invoice
 * services. Each property returns a complete SELECT whose column names or aliases are the ones the
 * matching ModelFiller mapper reads. Renaming a column in one place therefore requires the same
 * change in the other. None of the queries takes parameters or has a WHERE clause. Each string
 * starts and ends with a space.
 */
using System.Linq;

namespace DorleMex.Moneo.Client.DataSource
{
    static class RequeteSql
    {

        /// <summary>
        /// Sql qui retourne les informations sur le professionel.
        /// </summary>
        public static string SelectProfessionel
        {
            get
            {
                // The inner join leaves out any TRAITANT row whose ID_CODESPEC has no CODESPEC
                // match.
                return @" select T.ID_TRAITANT, T.NOM, T.PRENOM, T.ADRESSE, T.VILLE, T.PROVINCE, T.POSTAL, T.TELEPHONE, CS.ID_CODESPEC, CS.DESCRIPTION 
                                from TRAITANT T
                                  inner join CODESPEC CS ON CS.ID_CODESPEC = T.ID_CODESPEC ";
            }
        }
        /// <summary>
        /// Retourne les profils des professionnels avec la sequence des nombres de facture en fonction du mois.
        /// </summary>
        public static string SelectProfil
        {
            get
            {
                // The invoice date filter sits in the LEFT JOIN condition rather than in a WHERE
                // clause. Professionals with no recent invoice therefore still appear, with
                // NB_FACTURE 0, because COUNT(F.ID_FACTURE) skips the nulls. Every selected R
                // column is also in GROUP BY, which gives one row per RAMTRAITANT, sorted by
                // ID_TRAITANT.
                return @" SELECT R.ID_RAMTRAITANT,
                                                       R.ID_TRAITANT,
                                                       R.NOM,
                                                       R.PRENOM,
                                                       R.GROUPE,
                                                       R.GMF,
                                                       COUNT(F.ID_FACTURE) NB_FACTURE
                                                FROM RAMTRAITANT R
                                                LEFT JOIN facture F ON F.id_ramtraitant = R.id_ramtraitant AND F.dateinscription BETWEEN current_timestamp - 90 AND current_timestamp
                                                GROUP BY R.ID_RAMTRAITANT,
                                                       R.ID_TRAITANT,
                                                       R.NOM,
                                                       R.PRENOM,
                                                       R.GROUPE,
                                                       R.GMF
                                                ORDER BY R.ID_TRAITANT ";
            }
        }
        /// <summary>
        /// Liste des informations sur les patients
        /// </summary>
        public static string SelectPatient
        {
            get
            {
                // Returns every patient with no filter; ID_TRAITANT is the professional link that
                // CreatePatient keeps.
                return @" select ID_PATIENT, NAM, PRENOM, NOM, NAISSANCE, SEXE, ADRESSE, VILLE, POSTAL, EMAIL, ID_TRAITANT  from patient P ";
            }
        }
        /// <summary>
        /// Retourne la liste des spécialités
        /// </summary>
        public static string SelectSpecialite
        {
            get
            {
                // Lists all specialty codes with their descriptions, unfiltered and unsorted.
                return @" select S.ID_CODESPEC, S.DESCRIPTION
                                from CODESPEC S ";
            }
        }
        /// <summary>
        /// Retourne les informations de la Facture avec les Services rattachés avec les dénormalisations en SYRA.
        /// </summary>
        public static string SelectFacture
        {
            // The FROM clause starts at service and inner-joins facture, patient and ramtraitant,
            // so each row is one service, and a service missing any of those rows is dropped. The
            // remaining tables are outer-joined. A patient with several patsupplement or patimf
            // rows, or a service with several servacte rows, yields one row per combination.
            get
            {
                // Licence and LicenceMedecinFamille keep the first six characters of id_traitant,
                // and CodeDiagnostic keeps four. TypeCompte is 1 when groupe is non-empty. Nom and
                // Prenom are both NULL unless prenom has more than one character. Sexe gives 1 for
                // M, 2 for F, else 0, and TypeInscriptionPriseCharge turns O into 0 and N into 1.
                // Both TypeLieu columns are NULL for an empty establishment code, 1 when it starts
                // with 6 and 0 otherwise. RoleProfessionnel falls back to 1 when no servacte row
                // matches.
                return @" select
                                SUBSTRING(rt.id_traitant FROM 1 FOR 6) as Licence,
                                CASE WHEN COALESCE(rt.groupe, '') <> '' THEN 1 ELSE 0 END AS TypeCompte,
                                rt.groupe as NoCompte,
                                f.nam as Nam,
                                CASE WHEN strlen(COALESCE(f.prenom, '')) > 1 THEN f.nom END as Nom,
                                CASE WHEN strlen(COALESCE(f.prenom, '')) > 1 THEN f.prenom END as Prenom,
                                f.naissance as DateNaissance,
                                CASE f.sexe WHEN 'M' THEN 1 WHEN 'F' THEN 2 ELSE 0 END AS Sexe,
                                p.adresse as AdresseLigne1,
                                p.ville as AdresseLigne2,
                                p.postal as CodePostal,
                                ps.nas as Nas,
                                SUBSTRING(pi.id_traitant FROM 1 FOR 6) as LicenceMedecinFamille,
                                r.nom as NomMedecinFamille,
                                r.prenom as PrenomMedecinFamille,
                                pi.dategmf as DatePriseEffetPriseCharge,
                                CASE COALESCE(pi.gmf, '') WHEN 'O' THEN '0' WHEN 'N' THEN '1' ELSE NULL  END as TypeInscriptionPriseCharge,
                                pi.id_etablis as CodeLieuSuiviPriseCharge,
                                pie.nom as DescLieuSuiviPriseCharge,
                                CASE WHEN COALESCE(pi.id_etablis, '') = '' THEN NULL ELSE CASE WHEN pi.id_etablis STARTING '6' THEN '1' ELSE '0' END END as TypeLieuSuiviPriseCharge,
                                pi.id_adm as VulnerabiliteCode1,
                                pi.dateeffective as VulnerabiliteDateDebut1,
                                pi.id_adm_secondaire1 as VulnerabiliteCode2,
                                pi.dateeffective_secondaire1 as VulnerabiliteDateDebut2,
                                pi.id_adm_secondaire2 as VulnerabiliteCode3,
                                pi.dateeffective_secondaire2 as VulnerabiliteDateDebut3,
                                f.id_referant as LicenceReferenceProfessionnel,
                                SUBSTRING(f.id_codediag FROM 1 FOR 4) as CodeDiagnostic,
                                f.id_etablis as CodeLieuDispensation,
                                fe.nom as DescLieuDispensation,
                                CASE WHEN COALESCE(f.id_etablis, '') = '' THEN NULL ELSE CASE WHEN f.id_etablis STARTING '6' THEN '1' ELSE '0' END END as TypeLieuDispensation,
                                f.entree as DateEntree,
                                f.sortie as DateSortie,
                                f.accident as DateEvenementCsst,
                                s.dateserv as DateService,
                                s.id_acte as CodeFacturation,
                                s.unite as ValeurElementMesurable,
                                COALESCE(sa.servrole, '1') as RoleProfessionnel,
                                s.id_service as IdService,
                                f.dateinscription as DateInscription,
                                f.attestation as NumeroAttestation,
                                f.nce as NumeroDemande
                                from service s
                                    join facture f on s.id_facture = f.id_facture
                                    join patient p on p.id_patient = f.id_patient
                                    LEFT JOIN patsupplement ps ON ps.id_patient = f.id_patient
                                    LEFT JOIN patimf pi ON pi.id_patient = f.id_patient
                                    join ramtraitant rt on rt.id_ramtraitant = f.id_ramtraitant
                                    left join servacte sa on sa.id_service = s.id_service
                                    LEFT JOIN referant r ON r.id_referant = pi.id_traitant
                                    LEFT JOIN etablis pie ON pie.id_etablis = pi.id_etablis
                                    LEFT JOIN etablis fe ON fe.id_etablis = f.id_etablis ";
            }
        }

    }
}
