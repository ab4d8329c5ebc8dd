/*
 * Describes code patterns in which each uppercase 'X' is a wildcard position and every other
 * character must match. Appliquer overlays a candidate code on the pattern. The three static
 * methods build fresh lists from the constants: 12 place masks for cabinets, 2 for CLSC places and
 * 24 licence masks. Place masks have five characters and licence masks six, and Appliquer only
 * compares equal lengths, so a place mask never matches a licence number. IsExclus is carried for
 * JSON, but the static builders leave it false.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorleMex.Moneo.Commun.Model.Validation
{
    /// <summary>
    /// La classe <see cref="Masque"/> représente un masque.
    /// </summary>
    public class Masque
    {
        #region Constantes

        // Masque de lieu : CLSC
        public const string CONST_MASQUE_LIEU_CLSC = "9XXX2";
        public const string CONST_MASQUE_LIEU_POINT_DE_SERVICE_CLSC = "8XXX5";

        // Masque de lieu : Clinique médicale ou dentaire
        public const string CONST_MASQUE_LIEU_CLINIQUE_MEDICALE_OU_DENTAIRE = "51XX2";

        // Masque de lieu : Clinique auxiliaire/satellite/spécialités en cabinet
        public const string CONST_MASQUE_LIEU_CLINIQUE_OPTOMETRIQUE_EXCEPTION = "52XXX";
        public const string CONST_MASQUE_LIEU_CLINIQUE_OPTOMETRIQUE = "53XXX";

        // Masque de lieu : GMF ou Clinique réseau
        public const string CONST_MASQUE_LIEU_GMF_OU_CLINIQUE_RESEAU = "54XXX";
        public const string CONST_MASQUE_LIEU_GMF_OU_CLINIQUE_RESEAU_OU_CLINIQUE_MEDICALE_1 = "55XXX";
        public const string CONST_MASQUE_LIEU_GMF_OU_CLINIQUE_RESEAU_OU_CLINIQUE_MEDICALE_2 = "57XXX";

        // Masque de lieu : Lettre d'entente 57
        public const string CONST_MASQUE_LIEU_LETTRE_ENTENTE_57 = "56XXX";

        // Masque de lieu : Localité
        public const string CONST_MASQUE_LIEU_LOCALITE = "6XXXX";

        // Masque de lieu : Radiologie
        public const string CONST_MASQUE_LIEU_RADIOLOGIE_GENERALE = "31XXX";
        public const string CONST_MASQUE_LIEU_RADIOLOGIE_SPECIFIQUE = "32XXX";
        public const string CONST_MASQUE_LIEU_RADIOLOGIE_OMNIPRATICIEN = "33XXX";

        // Masque de lieu : Physiothérapie et microchirurgie
        public const string CONST_MASQUE_LIEU_CLINIQUE_PHYSIOTHERAPIE_OU_CABINET_PHYSIATRIE = "34XXX";

        // Masque de lieu : Hôpital de jour pour personnes autonomes ou clinique de jour polyvalente
        public const string CONST_MASQUE_LIEU_CLINIQUE_EXTERNE = "0XXX1";
        
        // Masque de lieu : UMF
        public const string CONST_MASQUE_LIEU_UNITE_MEDECINE_FAMILIALE = "4XXX1";

        // Masques de licences
        public const string CONST_MASQUE_LICENCE_MEDECIN = "1XXXXX";
        public const string CONST_MASQUE_LICENCE_DENTISTE = "2XXXXX";
        public const string CONST_MASQUE_LICENCE_OPTOMETRISTE = "3XXXXX";
        public const string CONST_MASQUE_LICENCE_PHARMACIEN = "4XXXXX";
        /// <summary>
        /// This is a narrower case of "4XXXXX": any code it accepts, such as 480123, is also
        /// accepted by the pharmacist mask, so one code can match both.
        /// </summary>
        public const string CONST_MASQUE_LICENCE_PHARMACIEN_HORS_QUEBEC = "480XXX";
        public const string CONST_MASQUE_LICENCE_RESIDENT = "5XXXXX";
        public const string CONST_MASQUE_LICENCE_MEDECIN_HORS_QUEBEC = "6XXXXX";
        public const string CONST_MASQUE_LICENCE_DENTISTE_HORS_QUEBEC = "7XXXXX";
        /// <summary>
        /// The same overlap applies here: a code like 741234 matches both this mask and "7XXXXX".
        /// </summary>
        public const string CONST_MASQUE_LICENCE_DENTUROLOGISTE = "74XXXX";
        public const string CONST_MASQUE_LICENCE_OPTOMETRISTE_HORS_QUEBEC_1 = "80XXXX";
        public const string CONST_MASQUE_LICENCE_OPTOMETRISTE_HORS_QUEBEC_2 = "88XXXX";
        public const string CONST_MASQUE_LICENCE_OPTOMETRISTE_HORS_QUEBEC_3 = "89XXXX";
        public const string CONST_MASQUE_LICENCE_INFIRMIERE_PRATICIENNE_SPECIALISEE = "81XXXX";
        public const string CONST_MASQUE_LICENCE_INFIRMIERE_BACHELIERE_1 = "82XXXX";
        public const string CONST_MASQUE_LICENCE_INFIRMIERE_BACHELIERE_2 = "83XXXX";
        public const string CONST_MASQUE_LICENCE_INFIRMIERE_BACHELIERE_3 = "84XXXX";
        public const string CONST_MASQUE_LICENCE_INFIRMIERE_BACHELIERE_4 = "85XXXX";
        public const string CONST_MASQUE_LICENCE_INFIRMIERE_BACHELIERE_5 = "86XXXX";
        public const string CONST_MASQUE_LICENCE_INFIRMIERE_BACHELIERE_6 = "87XXXX";
        public const string CONST_MASQUE_LICENCE_AUDIOPROTHESISTE = "91XXXX";
        public const string CONST_MASQUE_LICENCE_OCULARISTE = "92XXXX";
        public const string CONST_MASQUE_LICENCE_SAGE_FEMME = "93XXXX";
        public const string CONST_MASQUE_LICENCE_PODIATRE = "94XXXX";
        public const string CONST_MASQUE_LICENCE_AUDIOLOGISTE = "95XXXX";
        #endregion

        #region Constructeurs


        #endregion

        #region Propriétés

        /// <summary>
        /// Serialized as isExclus; nothing in this class reads it, and the static builders leave it
        /// at false.
        /// </summary>
        [JsonProperty(PropertyName = "isExclus")]
        public bool IsExclus { get; set; }

        /// <summary>
        /// In the pattern, only uppercase 'X' is a wildcard; any other character, including
        /// lowercase 'x', is literal. It must be non-null before Appliquer is called.
        /// </summary>
        [JsonProperty(PropertyName = "valeur")]
        public string Valeur { get; set; }

        #endregion

        #region Méthodes
        
        /// <summary>
        /// Returns s with every position where Valeur has 'X' replaced by 'X', so the result equals
        /// Valeur exactly when s matches every literal character. Example: with Valeur "9XXX2", s
        /// "91232" gives "9XXX2" (a match) and "81232" gives "8XXX2" (no match).
        /// </summary>
        public string Appliquer(string s)
        {

            string r = string.Empty;

            // A length mismatch skips the loop and returns an empty string, which never equals a
            // non-empty mask. A null Valeur or null s throws at this length check.
            if (this.Valeur.Length == s.Length)
            {
                for (int i = 0; i < this.Valeur.Length; i++)
                {
                    if (this.Valeur[i] == 'X')
                    {
                        r += "X";
                    }
                    else
                    {
                        // Literal positions copy the candidate's character rather than the mask's,
                        // so comparing the result with Valeur reveals any mismatch.
                        r += s[i].ToString();
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// Builds a new list on each call, so a caller can change it without affecting later calls.
        /// The order follows the declaration order of the constants.
        /// </summary>
        public static List<Masque> MasquesLieuCabinet()
        {
            List<Masque> r = new List<Masque>();

            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LIEU_CLINIQUE_MEDICALE_OU_DENTAIRE });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LIEU_CLINIQUE_OPTOMETRIQUE_EXCEPTION });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LIEU_CLINIQUE_OPTOMETRIQUE });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LIEU_GMF_OU_CLINIQUE_RESEAU });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LIEU_GMF_OU_CLINIQUE_RESEAU_OU_CLINIQUE_MEDICALE_1 });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LIEU_GMF_OU_CLINIQUE_RESEAU_OU_CLINIQUE_MEDICALE_2 });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LIEU_LETTRE_ENTENTE_57 });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LIEU_LOCALITE });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LIEU_RADIOLOGIE_GENERALE });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LIEU_RADIOLOGIE_SPECIFIQUE });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LIEU_RADIOLOGIE_OMNIPRATICIEN });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LIEU_CLINIQUE_PHYSIOTHERAPIE_OU_CABINET_PHYSIATRIE });

            return r;
        }

        /// <summary>
        /// Holds only the two CLSC masks, and both end in a fixed digit. For example, "91232" fits
        /// the first mask, but "91235" fits neither.
        /// </summary>
        public static List<Masque> MasquesLieuClsc()
        {
            List<Masque> r = new List<Masque>();

            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LIEU_CLSC });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LIEU_POINT_DE_SERVICE_CLSC });

            return r;
        }

        /// <summary>
        /// The broad single-digit prefixes come before the narrower two-digit masks that overlap
        /// them. So a loop that stops at the first match reports "4XXXXX" for a value like 480123.
        /// </summary>
        public static List<Masque> MasquesLicence()
        {
            List<Masque> r = new List<Masque>();

            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_MEDECIN });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_DENTISTE });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_OPTOMETRISTE });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_PHARMACIEN });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_PHARMACIEN_HORS_QUEBEC });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_RESIDENT });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_MEDECIN_HORS_QUEBEC });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_DENTISTE_HORS_QUEBEC });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_DENTUROLOGISTE });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_OPTOMETRISTE_HORS_QUEBEC_1 });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_OPTOMETRISTE_HORS_QUEBEC_2 });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_OPTOMETRISTE_HORS_QUEBEC_3 });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_INFIRMIERE_PRATICIENNE_SPECIALISEE});
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_INFIRMIERE_BACHELIERE_1 });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_INFIRMIERE_BACHELIERE_2 });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_INFIRMIERE_BACHELIERE_3 });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_INFIRMIERE_BACHELIERE_4 });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_INFIRMIERE_BACHELIERE_5 });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_INFIRMIERE_BACHELIERE_6 });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_AUDIOPROTHESISTE });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_OCULARISTE });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_SAGE_FEMME });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_PODIATRE });
            r.Add(new Masque { Valeur = Masque.CONST_MASQUE_LICENCE_AUDIOLOGISTE });

            return r;
        }

        #endregion
    }
}
