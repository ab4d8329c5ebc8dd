/*
 * Models a medical specialty as a code plus an agreement number (NumeroEntente), serialized with
 * Newtonsoft.Json. The code-taking constructor turns a few special codes into an agreement number
 * alone, so an empty Code means every specialty under that agreement. ValeurAffichee and Equals
 * both rely on that rule: the first shows agreement-wide text when the code is empty, the second
 * treats an empty code as matching any code under the same agreement. Key and Value expose the
 * code and description through the key/value interface.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Interface;
using DorleMex.Moneo.Commun.Model.Properties;

namespace DorleMex.Moneo.Commun.Model
{
    public class SpecialiteMedicale : IEquatable<SpecialiteMedicale>, IKeyValuePair<string, string>
    {
        public SpecialiteMedicale()
        {
            
        }

        /// <summary>
        /// For "00", "TS", "DN" and "MF" only NumeroEntente is set and Code stays null. Any other
        /// value, null included, gets agreement 2 and keeps its code. Example: new
        /// SpecialiteMedicale("28") gives NumeroEntente 2 and Code "28"; new
        /// SpecialiteMedicale("DN") gives NumeroEntente 4 and Code null.
        /// </summary>
        public SpecialiteMedicale(string code)
        {
            switch (code)
            {
                case CONST_CODE_OMNI:
                    NumeroEntente = CONST_NUMERO_ENTENTE_OMNIPRATICIEN;
                    break;
                // "TS" gets the same agreement as the default case but leaves Code null, so it
                // stands for all specialties rather than one.
                case CONST_CODE_TOUS:
                    NumeroEntente = CONST_NUMERO_ENTENTE_SPECIALISTE;
                    break;
                case CONST_CODE_DENTISTE:
                    NumeroEntente = CONST_NUMERO_ENTENTE_CHIRURGIEN_DENTISTE;
                    break;
                case CONST_CODE_MAXILLOFACIALE:
                    NumeroEntente = CONST_NUMERO_ENTENTE_CHIRURGIEN_BUCCAL;
                    break;
                default:
                    NumeroEntente = CONST_NUMERO_ENTENTE_SPECIALISTE;
                    Code = code;
                    break;
            }
        }

        /// <summary>
        /// Agreement numbers. Only 1 to 4 are produced by the constructor and have display text in
        /// ValeurAffichee; 5 and 6 are listed here only.
        /// </summary>
        public const int CONST_NUMERO_ENTENTE_OMNIPRATICIEN = 1;
        public const int CONST_NUMERO_ENTENTE_SPECIALISTE = 2;
        public const int CONST_NUMERO_ENTENTE_CHIRURGIEN_BUCCAL = 3;
        public const int CONST_NUMERO_ENTENTE_CHIRURGIEN_DENTISTE = 4;
        public const int CONST_NUMERO_ENTENTE_OPTOMETRISTE = 5;
        public const int CONST_NUMERO_ENTENTE_DENTUROLOGISTE = 6;

        /// <summary>
        /// Specialty codes are two characters, mostly digits; "DN", "MF" and "TS" are the letter
        /// codes that the constructor turns into an agreement with no code.
        /// </summary>
        public const string CONST_CODE_OMNI = "00";
        public const string CONST_CODE_ALLERGIE = "01";
        public const string CONST_CODE_ANESTHESIOLOGIE = "03";
        public const string CONST_CODE_BIOCHIMIEMEDICALE = "05";
        public const string CONST_CODE_CARIOLOGIE = "06";
        public const string CONST_CODE_CHIRURGIECARDIOVASCULAIREETTHORACIQUE = "32";
        public const string CONST_CODE_CHIRURGIEGENERALE = "07";
        public const string CONST_CODE_CHIRURGIEORTHOPEDIQUE = "08";
        public const string CONST_CODE_CHIRURGIEPLASTIQUE = "09";
        public const string CONST_CODE_CHIRURGIEVASCULAIRE = "55";
        public const string CONST_CODE_DERMATOLOGIE = "11";
        public const string CONST_CODE_ENDOCRINOLOGIE = "35";
        public const string CONST_CODE_GASTROENTEROLOGIE = "12";
        public const string CONST_CODE_DENTISTE = "DN";
        public const string CONST_CODE_ELECTROENCEPHALOGRAPHIE = "37";
        public const string CONST_CODE_GENETIQUEMEDICALE = "48";
        public const string CONST_CODE_GERIATRIE = "45";
        public const string CONST_CODE_HEMATOLOGIE = "15";
        public const string CONST_CODE_GYNECOLOGIE = "13";
        public const string CONST_CODE_OBSTETRIQUE_GYNECOLOGIE = "14";
        public const string CONST_CODE_OBSTETRIQUE = "23";
        public const string CONST_CODE_ONCOLOGIEMEDICALE = "46";
        public const string CONST_CODE_OPHTALMOLOGIE = "24";
        public const string CONST_CODE_MAXILLOFACIALE = "MF";
        public const string CONST_CODE_MEDECININTERNE = "18";
        public const string CONST_CODE_MEDECINENUCLEAIRE = "33";
        public const string CONST_CODE_MEDECINEURGENCE = "49";
        public const string CONST_CODE_NEPHROLOGIE = "34";
        public const string CONST_CODE_NEUROCHIRURGIE = "20";
        public const string CONST_CODE_NEUROLOGIE = "22";
        public const string CONST_CODE_NEUROPSYCHIATRIE = "21";
        public const string CONST_OTO_RHINO_LARYNGOLOGIE = "25";
        public const string CONST_CODE_PEDIATRIE = "27";
        public const string CONST_CODE_PNEUMOLOGIE = "17";
        public const string CONST_CODE_PHYSIATRE = "19";
        public const string CONST_CODE_PSYCHIATRIE = "28";
        public const string CONST_CODE_RADIOLOGIE = "29";
        public const string CONST_CODE_RADIOONCOLOGIE = "30";
        public const string CONST_CODE_RHUMATOLOGIE = "36";
        public const string CONST_CODE_SANTE_PUBLIQUE_MEDECINE_PREVENTIVE_MEDECINE_TRAVAIL = "38";
        public const string CONST_CODE_UROLOGIE = "31";
        public const string CONST_CODE_TOUS = "TS";
        public const string CONST_CODE_TOUS_DESCRIPTION = "Tous";

        /// <summary>
        /// Obtient ou définit le code de la spécialité médicale.
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Obtient ou définit la description de la specialité médicale.
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Obtient ou définit la chaîne affichée qui comprend soit le code et la description ou le numero d'entente si le code est vide.
        /// </summary>
        [JsonIgnore]
        public string ValeurAffichee
        {
            get
            {
                // With no code, the text is chosen from resources by NumeroEntente; a null
                // agreement or one such as 5 or 6 falls through to an empty string.
                if (String.IsNullOrEmpty(Code))
                {
                    switch (NumeroEntente)
                    {
                        case CONST_NUMERO_ENTENTE_OMNIPRATICIEN:
                            return Resource.SpecialiteMedicaleToutOmnipraticien;
                        case CONST_NUMERO_ENTENTE_SPECIALISTE:
                            return Resource.SpecialiteMedicaleToutSpecialiste;
                        case CONST_NUMERO_ENTENTE_CHIRURGIEN_BUCCAL:
                            return Resource.SpecialiteMedicaleToutChirurgienBuccal;
                        case CONST_NUMERO_ENTENTE_CHIRURGIEN_DENTISTE:
                            return Resource.SpecialiteMedicaleToutChirurgienDentiste;
                        default:
                            break;

                    }

                    return string.Empty;
                }
                else
                {
                    // Otherwise the text is "code - description", e.g. Code "28" and Description
                    // "Psychiatrie" give "28 - Psychiatrie"; a null Description leaves "28 - ".
                    return string.Format("{0} - {1}", this.Code, this.Description);
                }
            }
        }

        /// <summary>
        /// Obtient ou définit le code secondaire de la specialité médicale.
        /// </summary>
        [JsonProperty(PropertyName = "numeroEntente")]
        public int? NumeroEntente { get; set; }

        /// <summary>
        /// Obtient ou définit le rôle du professionnel selon la table des entantes.
        /// </summary>
        [JsonProperty(PropertyName = "roleProfessionnel")]
        public int? RoleProfessionnel { get; set; }

        /// <summary>
        /// Obtient ou définit la liste des diagnostics preferes.
        /// </summary>
        [JsonProperty(PropertyName = "diagnosticsPreferes")]
        public List<DiagnosticPrefere> DiagnosticsPreferes { get; set; }

        [JsonIgnore]
        public string Key => Code;

        [JsonIgnore]
        public string Value => Description;

        /// <summary>
        /// Equal when NumeroEntente matches (two nulls count as equal) and the codes match, with a
        /// null or empty code on either side matching any code. Example: {2, null} equals {2,
        /// "28"}, but {2, "28"} does not equal {2, "31"}, even though both equal {2, null}.
        /// </summary>
        public bool Equals(SpecialiteMedicale other)
        {
            return NumeroEntente == other.NumeroEntente
                && (string.IsNullOrEmpty(Code) || string.IsNullOrEmpty(other.Code) || Code == other.Code);
        }

        /// <summary>
        /// Returns an empty string for a null code and otherwise left-pads with '0' to two
        /// characters, so "5" becomes "05"; codes of two or more characters come back unchanged.
        /// </summary>
        public static string CodeToString(SpecialiteMedicale specialiteMedicale)
        {
            return specialiteMedicale.Code == null ? string.Empty : specialiteMedicale.Code.ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// True only under the specialist agreement (2) and only for codes "14", "23" or "13". A
        /// specialty built from "TS" has a null Code and so returns false.
        /// </summary>
        public bool EstObstetriqueOuGynecologie()
        {
            if (NumeroEntente != CONST_NUMERO_ENTENTE_SPECIALISTE)
            {
                return false;
            }

            return Code == CONST_CODE_OBSTETRIQUE_GYNECOLOGIE
                || Code == CONST_CODE_OBSTETRIQUE
                || Code == CONST_CODE_GYNECOLOGIE;
        }
    }
}
