/*
 * Builds, checks and decodes a 12-character code: three surname letters, one first-name letter, a
 * two-digit year, a month whose tens digit is raised by 5 for women, a day, then two trailing
 * digits, the last checked by a weighted sum. ValiderNam matches the layout and rebuilds a
 * 15-character string with a guessed century. It scores that string with EvaluerSiecle, trying
 * other centuries until the trailing digit agrees, which yields the birth date. AjusterNam
 * searches for trailing digits that pass ValiderNam, and FakeNam feeds it drafts. InfoPatient and
 * the Valider* helpers compare parts of a valid code with patient data.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DorleMex.Moneo.Commun.Model.Enumeration;

namespace DorleMex.Moneo.Commun.Model.Utils
{
    public static class NamUtils
    {
        #region Declaration

        private static readonly Random Rand = new Random();

        /// <summary>
        /// Keys are exactly the three values ExtraireGenre can return, so lookups with its result
        /// never miss.
        /// </summary>
        private static readonly IDictionary<string, string> _sexeDictionnary = new Dictionary<string, string>
        {
            {"M", SexeEnumeration.masculin.ToString()},
            {"F", SexeEnumeration.feminin.ToString()},
            {"", SexeEnumeration.inconnu.ToString()}
        };

        #endregion

        #region Nam

        /// <summary>
        /// PadLeft never truncates: 3 gives "03", 123 stays "123".
        /// </summary>
        public static string PadLeft(int number, int length = 2)
        {
            return number.ToString().PadLeft(length, '0');
        }

        /// <summary>
        /// Reads the month tens digit: 5 or 6 for women, 0 or 1 for men, any other character gives
        /// the empty key. A code shorter than 7 characters throws.
        /// </summary>
        public static string ExtraireGenre(string nam)
        {
            return nam[6] == '5' || nam[6] == '6' ? "F"
                : nam[6] == '0' || nam[6] == '1' ? "M" : String.Empty;
        }

        /// <summary>
        /// Sums the weighted table value of every character but the last, then keeps the units
        /// digit. Characters outside A-Z and 0-9 add nothing. With the 15-character string from
        /// ValiderNam, only the first 14 characters are scored, one per weight, so its final check
        /// digit is left out.
        /// </summary>
        public static int EvaluerSiecle(string nam)
        {
            decimal value = 0;
            short[] position = new short[]
                            {   193, 194, 195, 196, 197, 198, 199, 200, 201,
                                209, 210, 211, 212, 213, 214, 215, 216, 217,
                                226, 227, 228, 229, 230, 231, 232, 233,
                                240, 241, 242, 243, 244, 245, 246, 247, 248, 249 };
            int[] poids = { 1, 3, 7, 9, 1, 7, 1, 3, 4, 5, 7, 6, 9, 1 };
            char[] lettres = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789".ToCharArray();
            char[] tnam = nam.ToCharArray();
            for (int i = 0; i < tnam.Length - 1; i++)
            {
                for (int j = 0; j < lettres.Length; j++)
                {
                    if (tnam[i] == lettres[j])
                        value += position[j] * poids[i];
                }
            }

            // The cast happens before the modulo, so the result is 0 to 9.
            return (int) value%10;
        }

        /// <summary>
        /// Apostrophes and hyphens are removed and short surnames are padded with X, so "Li"
        /// becomes "LIX". A woman born in March gets month "53".
        /// </summary>
        public static string FakeNam(string nom, string prenom, DateTime dateNaissance, SexeEnumeration genre)
        {
            nom = nom.Replace("'", "").Replace("-", "");
            if (nom.Length < 3)
            {
                nom = nom.PadRight(3, 'X');
            }
            string annee = dateNaissance.Year.ToString().Substring(2, 2);
            string mois = genre == SexeEnumeration.feminin ? PadLeft(dateNaissance.Month + 50) : PadLeft(dateNaissance.Month);
            string jour = PadLeft(dateNaissance.Day);
            // AjusterNam keeps only the first 10 characters and computes the last two digits
            // itself. It returns empty if no pair validates.
            return AjusterNam(nom.Substring(0, 3).ToUpper() + prenom.Substring(0, 1).ToUpper() + annee + mois + jour + Rand.Next(0, 99));
        }

        /// <summary>
        /// Replaces the four name letters of an existing code, then recomputes the trailing digits
        /// for the new letters.
        /// </summary>
        public static string AjusterNam(string nom, string prenom, string nam)
        {
            nom = nom.Replace("'", "").Replace("-", "");
            if (nom.Length < 3)
            {
                nom = nom.PadRight(3, 'X');
            }
            return AjusterNam(nom.Substring(0, 3) + prenom.Substring(0, 1) + nam.Substring(4));
        }

        /// <summary>
        /// Throws ArgumentException for a code that fails ValiderNam. Nom and Prenom are taken from
        /// the code as passed, in its original case.
        /// </summary>
        public static Patient InfoPatient(string nam)
        {
            DateTime? dateNaissance;
            if (!ValiderNam(nam, out dateNaissance))
                throw new ArgumentException("nam non valide: " + nam);

            return new Patient
            {
                Nam = nam,
                DateNaissance = dateNaissance,
                Sexe = _sexeDictionnary[ExtraireGenre(nam)],
                Nom = nam.Substring(0, 3),
                Prenom = nam.Substring(3, 1)
            };
        }

        public static bool ValiderNam(string nam, out DateTime? dateNaissance)
        {
            dateNaissance = null;

            // Only the local copy is uppercased, so lowercase input can still validate.
            nam = nam.ToUpper();

            // Four letters, year, month tens in 0, 1, 5 or 6, month units, day tens 0 to 3, day
            // units, a digit 1 to 9, then the check digit.
            var r = new Regex(@"^[A-Z]{4}\d{2}[0156]\d[0-3]\d[1-9]\d$");
            if (!r.IsMatch(nam))
            {
                return false;
            }

            string sexe = ExtraireGenre(nam);

            int genre;

            // Turns the month tens digit back into 0 or 1 for women, so 5 becomes 0.
            genre = sexe == "M"
                ? Int16.Parse(nam[6].ToString())
                : Int16.Parse(nam[6].ToString()) - 5;

            // Layout: letters at 0-3, century at 4-5 (starting as "19"), year at 6-7, M/F at 8,
            // real month at 9-10, day at 11-12, then the last two code digits.
            string natureIdentite = nam.Substring(0, 4);
            natureIdentite += "19";
            natureIdentite += nam.Substring(4, 2);
            natureIdentite += sexe;
            natureIdentite += genre.ToString();
            natureIdentite += nam.Substring(7, 5);

            int siecleNam;
            int.TryParse(nam[11].ToString(), out siecleNam);
            if (EvaluerSiecle(natureIdentite) != siecleNam)
            {
                // Second try with century 18. A third try with 20 is made only for years below 70;
                // otherwise the code is rejected.
                natureIdentite = natureIdentite.Remove(5, 1);
                natureIdentite = natureIdentite.Insert(5, "8");
                if (EvaluerSiecle(natureIdentite) != siecleNam)
                {
                    int dt = 0;
                    if (Int32.TryParse(natureIdentite.Substring(6, 2), out dt) && dt < 70)
                    {
                        natureIdentite = natureIdentite.Remove(4, 2);
                        natureIdentite = natureIdentite.Insert(4, "20");
                        if (EvaluerSiecle(natureIdentite) != siecleNam)
                            return false;
                    }
                    else return false;
                }
            }

            DateTime dt2;
            // Parses, for example, "1985-03-12". Impossible dates such as February 30 fail here
            // even when the check digit matched.
            if (!DateTime.TryParse(natureIdentite.Substring(4, 4) + "-" + natureIdentite.Substring(9, 2) + "-" +
                                   natureIdentite.Substring(11, 2), out dt2)
                )
            {
                return false;
            }
            dateNaissance = dt2;
            return true;
        }

        /// <summary>
        /// Tries the last two digits 10, 11 … 19, 20 … 99 in order and returns the first code that
        /// validates. After all 90 fail, it returns an empty string. The input needs at least 10
        /// characters.
        /// </summary>
        public static string AjusterNam(string nam)
        {
            int annee = 1;
            int genre = 0;
            bool continu = false;
            string nam2 = "";
            do
            {
                // The first digit starts at 1 because the regex rejects 0 there.
                nam2 = nam.Substring(0, 10) + annee.ToString() + genre.ToString();
                DateTime? dt;
                if (ValiderNam(nam2, out dt))
                {
                    continu = true;
                }
                else genre++;
                if (genre == 10)
                {
                    annee++;
                    genre = 0;
                }
                if (annee == 10)
                {
                    nam2 = string.Empty;
                    continu = true;
                }
            } while (!continu);
            return nam2;
        }

        /// <summary>
        /// Throws for an invalid code. The parsed date has no time part, so a dateNaissance with a
        /// time never matches.
        /// </summary>
        public static bool ValiderDateNaissance(string nam, DateTime dateNaissance)
        {
            Patient patient = InfoPatient(nam);
            return patient.DateNaissance == dateNaissance;
        }

        public static bool ValiderNom(string nam, string nom)
        {

            // Only uppercase forms are rewritten, so "SAINT-PIERRE" gives "STPIERRE" and then
            // "STP".
            nom = nom.Replace("SAINT-", "ST");
            nom = nom.Replace("SAINTE-", "ST");
            nom = nom.Replace("ST-", "ST");
            nom = nom.Replace("STE-", "ST");
            string temp = nom;
            nom = string.Empty;
            // Char.IsLetter also keeps accented letters. The final comparison is case-sensitive.
            foreach (var c in temp) if (Char.IsLetter(c)) nom += c.ToString();
            if (nom.Length < 3)
            {
                nom = nom.PadRight(3, 'X');
            }

            nom = nom.Substring(0, 3);
            return nom == nam.Substring(0, 3);
        }

        /// <summary>
        /// An empty first name stays "" and so never equals the one-character slice.
        /// </summary>
        public static bool ValiderPrenom(string nam, string prenom)
        {
            if (prenom.Length > 0)
            {
                prenom = prenom.Substring(0, 1);
            }
            return prenom == nam.Substring(3, 1);
        }

        /// <summary>
        /// Compares against the enum name, so an unrecognised month digit matches only the inconnu
        /// name.
        /// </summary>
        public static bool ValiderSexe(string nam, string sexe)
        {
            string genre = ExtraireGenre(nam);
            return sexe == _sexeDictionnary[genre];
        }
        #endregion
    }
}
