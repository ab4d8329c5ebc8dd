/*
 * Converts database rows into model objects. Each Create method reads named columns from the
 * current record through ImportDataFactory.Get and returns a new instance, so the caller must
 * position the reader on a row before each call. The column names must match the names or aliases
 * of the query that produced the row. The patient, professional, profile, specialty and
 * invoice-service mappers read the columns produced by the matching RequeteSql queries.
 * CreateDictionary instead copies any row generically into a name-keyed dictionary, and the
 * private Get and GetBlob helpers read single scalar or blob columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Dynamic;
using System.IO;
using System.Linq;
using DorleMex.Moneo.Client.DataSource.Model;
using DorleMex.Moneo.Client.DataSource.Model.Contexte;
using DorleMex.Moneo.Client.DataSource.Model.Reference;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Utils.Securite;

namespace DorleMex.Moneo.Client.DataSource
{
	using Professionnel = DorleMex.Moneo.Client.DataSource.Model.Professionnel;
	using Patient = DorleMex.Moneo.Client.DataSource.Model.Patient;
	using Facture = DorleMex.Moneo.Client.DataSource.Model.Facture;
	/// <summary>
	/// Classe pour remplir les objets a partir des resultats retournes par la base de donnees
	/// </summary>
	internal static class ModelFiller
	{
		/// <summary>
		/// Returns the column value as text. DBNull becomes null, strings pass through, and short,
		/// int, long and DateTime are formatted with ToString. Any other runtime type, such as
		/// decimal, double or a byte array, raises InvalidDataException. The tests compare exact
		/// runtime types, so a type that is not listed is rejected rather than converted.
		/// </summary>
		private static string Get(IDataRecord reader, string fieldName)
		{
			var value = reader[fieldName];

			// The indexer gives DBNull.Value, not null, for an SQL NULL, so GetType can be called
			// safely and the DBNull test must come first.
			if (value.GetType() == typeof(DBNull))
			{
				return null;
			}
			else if (value.GetType() == typeof(string))
			{
				return (string)value;
			}
			else if (value.GetType() == typeof(short))
			{
				return ((short)value).ToString();
			}
			else if (value.GetType() == typeof(int))
			{
				return ((int)value).ToString();
			}
			else if (value.GetType() == typeof(long))
			{
				return ((long)value).ToString();
			}
			else if (value.GetType() == typeof(DateTime))
			{
				// DateTime.ToString uses the current culture, so the same date yields different
				// text on machines with different regional settings.
				return ((DateTime)value).ToString();
			}
			else
				throw new InvalidDataException("Data type not handled");
		}

		/// <summary>
		/// GetOrdinal turns the name into a column index, and it throws when no column has that
		/// name.
		/// </summary>
		private static byte[] GetBlob(DbDataReader reader, string fieldName)
		{
			return GetBlob(reader, reader.GetOrdinal(fieldName));
		}

		/// <summary>
		/// The bytes arrive through the out parameter of ImportDataFactory.ReadBlobDataToString.
		/// This overload forwards whatever array that call leaves there without checking it.
		/// </summary>
		private static byte[] GetBlob(DbDataReader reader, int fieldIndex)
		{
			byte[] resultat;
			ImportDataFactory.ReadBlobDataToString(reader, fieldIndex, out resultat);
			return resultat;
		}
        /// <summary>
        /// Copies every column of the current row into an ExpandoObject exposed as a string-keyed
        /// dictionary, so callers can read any query result without a dedicated mapper.
        /// </summary>
        internal static IDictionary<string, object> CreateDictionary(IDataRecord record)
        {
            // Names are read by ordinal from 0 to FieldCount - 1, so keys are added in the column
            // order of the query.
            var columns = Enumerable.Range(0, record.FieldCount).Select(record.GetName).ToList();
            IDictionary<string, object> expando = new ExpandoObject();
            foreach (var column in columns)
            {
                // Values are stored exactly as the indexer returns them, so SQL NULL stays
                // DBNull.Value. A repeated column name produces a single key, assigned once per
                // occurrence.
                expando[column] = record[column];
            }
            return expando;
        }
		/// <summary>
		/// Maps the four text columns Type, Source, Description and DescriptionAbrege of a
		/// validation-type row one to one.
		/// </summary>
		internal static TypeValidation CreateTypeValidation(IDataRecord record)
		{
			TypeValidation typeValidation = new TypeValidation()
			{
				Type = ImportDataFactory.Get<string>(record, "Type", null),
				Source = ImportDataFactory.Get<string>(record, "Source", null),
				Description = ImportDataFactory.Get<string>(record, "Description", null),
                DescriptionAbrege = ImportDataFactory.Get<string>(record, "DescriptionAbrege", null)
			};
			return typeValidation;
		}

        /// <summary>
        /// Builds one Facture per row of RequeteSql.SelectFacture, whose aliases these column names
        /// follow. That query starts from the service table, so each object is one service line
        /// with its invoice, patient and professional data repeated. Sexe arrives as 0, 1 or 2, and
        /// TypeCompte as 0 or 1. The date columns taken from optional invoice fields or
        /// outer-joined tables are read as DateTime?, while DateNaissance, Sexe, TypeCompte and
        /// IdService are read as non-nullable values.
        /// </summary>
        internal static Facture CreateFacture(IDataRecord reader)
        {
            Facture facture = new Facture()
            {
                IdService = ImportDataFactory.Get<int>(reader, "IdService"),
                DateInscription = ImportDataFactory.Get<DateTime?>(reader, "DateInscription"),
                Licence = ImportDataFactory.Get<string>(reader, "Licence"),
                TypeCompte = ImportDataFactory.Get<int>(reader, "TypeCompte"),
                NoCompte = ImportDataFactory.Get<string>(reader, "NoCompte"),
                NAM = ImportDataFactory.Get<string>(reader, "NAM"),
                Nom = ImportDataFactory.Get<string>(reader, "Nom"),
                Prenom = ImportDataFactory.Get<string>(reader, "Prenom"),
                DateNaissance = ImportDataFactory.Get<DateTime>(reader, "DateNaissance"),
                Sexe = ImportDataFactory.Get<int>(reader, "Sexe"),
                AdresseLigne1 = ImportDataFactory.Get<string>(reader, "AdresseLigne1"),
                AdresseLigne2 = ImportDataFactory.Get<string>(reader, "AdresseLigne2"),
                CodePostal = ImportDataFactory.Get<string>(reader, "CodePostal"),
                NAS = ImportDataFactory.Get<string>(reader, "NAS"),
                LicenceMedecinFamille = ImportDataFactory.Get<string>(reader, "LicenceMedecinFamille"),
                NomMedecinFamille = ImportDataFactory.Get<string>(reader, "NomMedecinFamille"),
                PrenomMedecinFamille = ImportDataFactory.Get<string>(reader, "PrenomMedecinFamille"),
                DatePriseEffetPriseCharge = ImportDataFactory.Get<DateTime?>(reader, "DatePriseEffetPriseCharge"),
                TypeInscriptionPriseCharge = ImportDataFactory.Get<string>(reader, "TypeInscriptionPriseCharge"),
                CodeLieuSuiviPriseCharge = ImportDataFactory.Get<string>(reader, "CodeLieuSuiviPriseCharge"),
                DescLieuSuiviPriseCharge = ImportDataFactory.Get<string>(reader, "DescLieuSuiviPriseCharge"),
                TypeLieuSuiviPriseCharge = ImportDataFactory.Get<string>(reader, "TypeLieuSuiviPriseCharge"),
                VulnerabiliteCode1 = ImportDataFactory.Get<string>(reader, "VulnerabiliteCode1"),
                VulnerabiliteDateDebut1 = ImportDataFactory.Get<DateTime?>(reader, "VulnerabiliteDateDebut1"),
                VulnerabiliteCode2 = ImportDataFactory.Get<string>(reader, "VulnerabiliteCode2"),
                VulnerabiliteDateDebut2 = ImportDataFactory.Get<DateTime?>(reader, "VulnerabiliteDateDebut2"),
                VulnerabiliteCode3 = ImportDataFactory.Get<string>(reader, "VulnerabiliteCode3"),
                VulnerabiliteDateDebut3 = ImportDataFactory.Get<DateTime?>(reader, "VulnerabiliteDateDebut3"),
                LicenceReferenceProfessionnel = ImportDataFactory.Get<string>(reader, "LicenceReferenceProfessionnel"),
                CodeDiagnostic = ImportDataFactory.Get<string>(reader, "CodeDiagnostic"),
                CodeLieuDispensation = ImportDataFactory.Get<string>(reader, "CodeLieuDispensation"),
                DescLieuDispensation = ImportDataFactory.Get<string>(reader, "DescLieuDispensation"),
                TypeLieuDispensation = ImportDataFactory.Get<string>(reader, "TypeLieuDispensation"),
                DateEntree = ImportDataFactory.Get<DateTime?>(reader, "DateEntree"),
                DateSortie = ImportDataFactory.Get<DateTime?>(reader, "DateSortie"),
                DateEvenementCsst = ImportDataFactory.Get<DateTime?>(reader, "DateEvenementCsst"),
                DateService = ImportDataFactory.Get<DateTime?>(reader, "DateService"),
                CodeFacturation = ImportDataFactory.Get<string>(reader, "CodeFacturation"),
                ValeurElementMesurable = ImportDataFactory.Get<short>(reader, "ValeurElementMesurable"),
                RoleProfessionnel = ImportDataFactory.Get<string>(reader, "RoleProfessionnel"),
                NumeroAttestation = ImportDataFactory.Get<string>(reader, "NumeroAttestation"),
                NumeroDemande = ImportDataFactory.Get<string>(reader, "NumeroDemande")
            };

          
            return facture;
        }
        /// <summary>
        /// Reads the referring professional from three upper-case columns into a Personne, with the
        /// licence stored in Numero.
        /// </summary>
        internal static Personne CreateReferentServiceSyra(IDataRecord reader)
        {
            Personne personne = new Personne()
            {
                Numero = ImportDataFactory.Get<string>(reader, "LICENCEREFERENCEPROFESSIONNEL"),
                Nom = ImportDataFactory.Get<string>(reader, "NOMREFERENCEPROFESSIONNEL"),
                Prenom = ImportDataFactory.Get<string>(reader, "PRENOMREFERENCEPROFESSIONNEL")
            };
            
            return personne;
        }

        /// <summary>
        /// Reads a row of RequeteSql.SelectPatient. NAISSANCE is read as DateTime?. ID_TRAITANT
        /// goes to LicenceProfessionnel, the same column CreateProfessionnel stores as Licence,
        /// which links a patient to a professional.
        /// </summary>
        internal static Patient CreatePatient(IDataRecord reader)
        {
            Patient patient = new Patient()
            {
                Id = ImportDataFactory.Get<int>(reader, "ID_PATIENT"),
                Nam = ImportDataFactory.Get<string>(reader, "NAM"),
                Prenom = ImportDataFactory.Get<string>(reader, "PRENOM"),
                Nom = ImportDataFactory.Get<string>(reader, "NOM"),
                DateNaissance = ImportDataFactory.Get<DateTime?>(reader, "NAISSANCE"),
                Sexe = ImportDataFactory.Get<string>(reader, "SEXE"),
                Adresse = ImportDataFactory.Get<string>(reader, "ADRESSE"),
                Ville = ImportDataFactory.Get<string>(reader, "VILLE"),
                CodePostal = ImportDataFactory.Get<string>(reader, "POSTAL"),
                Email = ImportDataFactory.Get<string>(reader, "EMAIL"),
                LicenceProfessionnel = ImportDataFactory.Get<string>(reader, "ID_TRAITANT")
            };

            return patient;
        }

        //Information sur le professionnel 
        internal static Professionnel CreateProfessionnel(IDataRecord reader)
        {
            // Reads a row of RequeteSql.SelectProfessionel. CodeSpecialite and Specialite come
            // from that query's inner join on CODESPEC, so a professional without a matching
            // specialty row never reaches this mapper through it.
            Professionnel professionnel = new Professionnel()
            {
                Licence = ImportDataFactory.Get<string>(reader, "ID_TRAITANT"),
                Prenom = ImportDataFactory.Get<string>(reader, "PRENOM"),
                Nom = ImportDataFactory.Get<string>(reader, "NOM"),
                Adresse = ImportDataFactory.Get<string>(reader, "ADRESSE"),
                Ville = ImportDataFactory.Get<string>(reader, "VILLE"),
                Province = ImportDataFactory.Get<string>(reader, "PROVINCE"),
                CodePostal = ImportDataFactory.Get<string>(reader, "POSTAL"),
                Telephone = ImportDataFactory.Get<string>(reader, "TELEPHONE"),
                CodeSpecialite = ImportDataFactory.Get<string>(reader, "ID_CODESPEC"),
                Specialite = ImportDataFactory.Get<string>(reader, "DESCRIPTION")
            };

            return professionnel;
        }

        internal static Profil CreateProfil(IDataRecord reader)
        {
            // Reads a row of RequeteSql.SelectProfil. IsGmf is false only when GMF is exactly "N";
            // null, empty, "O" or a lowercase "n" all give true. NB_FACTURE is the count of recent
            // invoices and is 0 for a professional who has none.
            Profil profil = new Profil()
            {
                Id = ImportDataFactory.Get<int>(reader, "ID_RAMTRAITANT"),
                Licence = ImportDataFactory.Get<string>(reader, "ID_TRAITANT"),
                Nom = ImportDataFactory.Get<string>(reader, "NOM"),
                Prenom = ImportDataFactory.Get<string>(reader, "PRENOM"),
                Groupe = ImportDataFactory.Get<string>(reader, "GROUPE"),
                IsGmf = ImportDataFactory.Get<string>(reader, "GMF") == "N" ? false : true,
                NbFacture = ImportDataFactory.Get<int>(reader, "NB_FACTURE")
            };

            return profil;
        }


        /// <summary>
        /// Reads the two columns that SelectSpecialite returns; the same names also appear in
        /// SelectProfessionel rows.
        /// </summary>
        internal static SpecialiteMedicale CreateSpecialite(IDataRecord reader)
        {
            SpecialiteMedicale specialite = new SpecialiteMedicale()
            {
                Code = ImportDataFactory.Get<string>(reader, "ID_CODESPEC"),
                Description = ImportDataFactory.Get<string>(reader, "DESCRIPTION"),
            };

            return specialite;
        }

        /// <summary>
        /// Copies three address lines and the postal code; POSTAL is the column name shared with
        /// patient and professional rows.
        /// </summary>
        internal static Adresse CreateAdresseFacSyra(IDataRecord reader)
        {
            Adresse adresse = new Adresse()
            {
                Ligne1 = ImportDataFactory.Get<string>(reader, "ADRESSELIGNE1"),
                Ligne2 = ImportDataFactory.Get<string>(reader, "ADRESSELIGNE2"),
                Ligne3 = ImportDataFactory.Get<string>(reader, "ADRESSELIGNE3"),
                CodePostal = ImportDataFactory.Get<string>(reader, "POSTAL")
            };

            return adresse;
        }

        /// <summary>
        /// Reads the parent's NAM, last name, first name and birth date; the birth date is read as
        /// a nullable DateTime.
        /// </summary>
        internal static Parent CreateParentFacSyra(IDataRecord reader)
        {
            Parent parent = new Parent()
            {
                NamParent = ImportDataFactory.Get<string>(reader, "NAMPARENT"),
                NomParent = ImportDataFactory.Get<string>(reader, "NOMPARENT"),
                PrenomParent = ImportDataFactory.Get<string>(reader, "PRENOMPARENT"),
                NaissanceParent = ImportDataFactory.Get<DateTime?>(reader, "NAISSANCEPARENT")
            }; 

            return parent;
        }

        /// <summary>
        /// The credential fields are set after construction, so this relies on
        /// ContexteAgentNotification creating a non-null Credential itself. Password is reached
        /// through a cast to CredentialBase, which throws InvalidCastException if Credential is
        /// another implementation.
        /// </summary>
        internal static ContexteAgentNotification CreateContexteAgentNotification(IDataRecord reader)
        {
            ContexteAgentNotification dbC = new ContexteAgentNotification()
            {
                Id = ImportDataFactory.Get<string>(reader, "Id")
            };
            dbC.Credential.IdAgence = ImportDataFactory.Get<string>(reader, "IdAgence");
            ((CredentialBase)dbC.Credential).Password = ImportDataFactory.Get<string>(reader, "Password");

            return dbC;
        }

        /// <summary>
        /// NOVERSION is read as a nullable int, while ORDRE is read as a plain int.
        /// </summary>
        internal static ReferenceSource CreateReferenceSource(IDataRecord reader)
        {
            var rs = new ReferenceSource
            {
                Code = ImportDataFactory.Get<string>(reader, "CODE"),
                Subset = ImportDataFactory.Get<string>(reader, "SUBSET"),
                Version = ImportDataFactory.Get<int?>(reader, "NOVERSION"),
                Ordre = ImportDataFactory.Get<int>(reader, "ORDRE"),
            };
            return rs;
        }
    }
}
