/*
 * Builds and checks twelve-character NAM values: four letters from the names, two year digits, a
 * month pair with 50 added for females, a day pair and two trailing digits. ValiderNam checks the
 * layout with a regular expression and rebuilds a reference string with a four-digit year and the
 * sex letter. It then compares the last NAM digit with the weighted sum mod 10 that EvaluerSiecle
 * computes. AjusterNam keeps the first ten characters and searches for the two trailing digits
 * until ValiderNam accepts. FakeNam and the three-argument AjusterNam assemble those ten
 * characters before delegating to it.
 */
using System;

namespace DorleMex.Moneo.Client.DataSource.Utils
{
    public static class RAMQ
    {
        /// <summary>
        /// Shared generator for the two digits that FakeNam appends.
        /// </summary>
        private static readonly Random Rand = new Random();
        #region methode prive de AjusterNam

        /// <summary>
        /// Pour formatter les valeurs 0,1 ..9  en 00, 01 ..09
        /// </summary>
        /// <param name="number"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string PadLeft(int number, int length = 2)
        {
            // For example, 7 gives "07" and 53 stays "53"; a number already longer than length,
            // such as 123, is returned unchanged.
            return number.ToString().PadLeft(length, '0');
        }
        public static char ExtraireGenre(string nam)
        {
            // Reads the first month digit at index 6: 5 or 6 (month plus 50) means female, and any
            // other character means male. The string needs at least seven characters.
            return nam[6] == '5' || nam[6] == '6' ? 'F' : 'M';
        }

        #endregion
        #region methodes prives pour ValiderNam et AjusterNam
        /// <summary>
        /// Computes the check value of the reference string built by ValiderNam. Each character
        /// found in keys contributes the valeur entry at the same index, multiplied by a weight
        /// chosen by its position, and the total mod 10 is returned. The loop stops before the last
        /// character, so the check digit at the end of that string never enters its own sum.
        /// </summary>
        public static int EvaluerSiecle(string nam)
        {
            decimal d = 0; //valeur décimale de l'expression
            // Has 36 entries, one per character of keys, so the index j serves both arrays.
            short[] valeur =
            {
                193,194,195,196,197,198,199,200,201,209,210,211,212,213,214,215,216,217,226,227,228,229,230,231,232,233,
                240,241,242,243,244,245,246,247,248,249
            };
            char[] keys =
              ("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789").ToCharArray();
            char[] num = nam.ToCharArray();

            // Positions beyond 13 have no case and add nothing. Characters missing from keys, such
            // as lowercase letters, also add nothing, which is why ValiderNam upper-cases first.
            for (int i = 0; i < num.Length - 1; i++)
            {
                for (int j = 0; j < keys.Length; j++)
                {
                    if (num[i] == keys[j])
                    {
                        switch (i)
                        {
                            case 0:
                            case 4:
                            case 6:
                            case 13:
                                d = d + (decimal)valeur[j];
                                break;
                            case 1:
                            case 7:
                                d = d + (decimal)(valeur[j] * 3);
                                break;
                            case 2:
                            case 5:
                            case 10:
                                d = d + (decimal)(valeur[j] * 7);
                                break;
                            case 3:
                            case 12:
                                d = d + (decimal)(valeur[j] * 9);
                                break;
                            case 8:
                                d = d + (decimal)(valeur[j] * 4);
                                break;
                            case 9:
                                d = d + (decimal)(valeur[j] * 5);
                                break;
                            case 11:
                                d = d + (decimal)(valeur[j] * 6);
                                break;

                        } //fin switch
                    } //fin si
                } //fin prochain j
            } //fin prochain i
            // d only ever receives integer products, so the cast loses nothing; for example, a
            // total of 4127 gives 7.
            int valeurReference = ((int)d) % 10;
            // Debug.WriteLine calls run only in builds that define DEBUG.
            System.Diagnostics.Debug.WriteLine(valeurReference);
            return valeurReference;
        }
        #endregion

        /// <summary>
        /// Crée un NAM compatible avec les devis.
        /// </summary>
        /// <param name="nom"></param>
        /// <param name="prenom"></param>
        /// <param name="dateNaissance"></param>
        /// <param name="genre">M ou F</param>
        /// <returns></returns>
        public static string FakeNam(string nom, string prenom, DateTime dateNaissance, char genre)
        {
            // Short last names are padded with X, so "Li" becomes "LIX". The first name needs at
            // least one character, or Substring throws.
            if (nom.Length < 3) { nom = nom.PadRight(3, 'X'); }
            string anneeNaissance = dateNaissance.Year.ToString().Substring(2, 2);
            // Female births add 50 to the month, so March gives "53" for F and "03" for any other
            // genre value.
            string moisNaissance = genre == 'F' ? PadLeft(dateNaissance.Month + 50) : PadLeft(dateNaissance.Month);
            string jourNaissance = PadLeft(dateNaissance.Day);
            // The random value (0 to 98) follows the first ten characters. AjusterNam keeps only
            // those ten, so the tail is replaced by computed digits.
            return AjusterNam(
                nom.Substring(0, 3).ToUpper() +
                prenom.Substring(0, 1).ToUpper() +
                anneeNaissance +
                moisNaissance +
                jourNaissance +
                Rand.Next(0, 99).ToString());
        }

        /// <summary>
        /// méthode permettant de recevoir un NAM valide à l'aide d'un nom, prénom et du NAM.
        /// </summary>
        /// <param name="nom"></param>
        /// <param name="prenom"></param>
        /// <param name="nam"></param>
        /// <returns></returns>
        public static string AjusterNam(string nom, string prenom, string nam)
        {
            // Replaces the four leading letters of an existing NAM with letters taken from the
            // names. It keeps everything from index 4 on and then recomputes the two trailing
            // digits, so nam needs at least ten characters.
            if (nom.Length < 3) { nom = nom.PadRight(3, 'X'); }
            return AjusterNam(
                nom.Substring(0, 3).ToUpper() + prenom.Substring(0, 1).ToUpper() + nam.Substring(4)
            );
        }

        /// <summary>
        /// Permet de valider la concordance des valeurs contenues dans un NAM.
        /// </summary>
        /// <param name="nam"></param>
        /// <returns></returns>
        public static bool ValiderNam(string nam)
        {
            // Upper-casing lets lowercase input pass the pattern and be found in the keys alphabet
            // of EvaluerSiecle.
            nam = nam.ToUpper();

            // Requires exactly 12 characters: four letters, two year digits, a month whose first
            // digit is 0, 1, 5 or 6, a day starting with 0 to 3, a digit from 1 to 9 and a final
            // check digit.
            System.Text.RegularExpressions.Regex r =
                new System.Text.RegularExpressions.Regex("^[A-Z]{4}\\d{2}[0156]\\d[0-3]\\d[1-9]\\d$");

            int anneeEnCours = DateTime.Now.Year;
            short anneeEnCours2Chiffres = short.Parse(anneeEnCours.ToString().Substring(2, 2));
            short anneeDebutSiecle2Chiffres = short.Parse(anneeEnCours.ToString().Substring(0, 2));
            string premiereLettreNom;
            string premiereLettreAutre;
            string anneeNaissance;
            short anneeNaissanceShort;
            string moisNaissance;
            string jourNaissance;
            int chiffreReference;
            char genre;
            int genreDigit;

            if (!r.IsMatch(nam))
            {
                return false;
            }

            // Put NAM's parts in variables
            premiereLettreNom = nam[0].ToString() + nam[1].ToString() + nam[2].ToString();
            premiereLettreAutre = nam[3].ToString();

            anneeNaissanceShort = short.Parse(nam[4].ToString() + nam[5].ToString());

            // A two-digit year greater than the current year's last two digits goes into the
            // previous century. With current digits 24, year digits 85 get the century digits
            // minus one, while 10 keeps the current century digits.
            if ((anneeEnCours2Chiffres < anneeNaissanceShort))
            {
                anneeNaissance = (anneeDebutSiecle2Chiffres - 1).ToString().PadLeft(2, '0') + anneeNaissanceShort.ToString().PadLeft(2, '0');
            }
            else
            {
                anneeNaissance = anneeDebutSiecle2Chiffres.ToString().PadLeft(2, '0') + anneeNaissanceShort.ToString().PadLeft(2, '0');
            }

            moisNaissance = nam[7].ToString() + nam[8].ToString();

            jourNaissance = nam[9].ToString() + nam[10].ToString();

            chiffreReference = int.Parse(nam[11].ToString());

            genre = ExtraireGenre(nam);
            // A female month digit is 5 or 6, so subtracting 5 brings it back to 0 or 1, like a
            // male one.
            genreDigit = genre == 'M' ? short.Parse(nam[6].ToString()) : short.Parse(nam[6].ToString()) - 5; 
            // Male is 0|1, female is ||6

            System.Diagnostics.Debug.WriteLine("genreReference");
            System.Diagnostics.Debug.WriteLine(genreDigit);

            // Concatenating parts into $namreference
            string namreference = premiereLettreNom;
            namreference += premiereLettreAutre;
            namreference += anneeNaissance;
            // The finished string has 15 characters: four letters, four year digits, the sex
            // letter, the adjusted month digit, NAM characters 7 to 10, and the check digit.
            // Positions 0 to 13 are the ones EvaluerSiecle weighs.
            namreference += genre.ToString();
            namreference += genreDigit.ToString();
            namreference += moisNaissance;
            namreference += jourNaissance;
            namreference += chiffreReference.ToString();
            System.Diagnostics.Debug.WriteLine("ValiderNam");
            System.Diagnostics.Debug.WriteLine(namreference);
            // True only when the weighted sum mod 10 equals the last NAM digit.
            return EvaluerSiecle(namreference) == chiffreReference;
        }
        /// <summary>
        /// Ajuste le NAM en attribuant les clé pass cette fonction.
        /// </summary>
        /// <param name="nam"></param>
        /// <returns></returns>
        public static string AjusterNam(string nam)
        {
            int counterOne = 1; // this is the second key (11th position)
            int counterTwo = 0; // this is the third key (12th position)
            bool validated = false;
            string namComputed = "";
            // Tries the trailing pairs from 10 to 99 in order; counterOne starts at 1 because the
            // pattern forbids 0 at position 10. The check digit lies outside the weighted sum, so
            // the pass with counterOne 1 finds a match whenever the first ten characters fit the
            // pattern. Otherwise all 90 attempts fail and the empty string is returned.
            do
            {
                // concatenation de la date
                namComputed = nam.Substring(0, 10) + counterOne.ToString() + counterTwo.ToString();
                if (ValiderNam(namComputed))
                {
                    validated = true;
                }
                else
                {
                    counterTwo++;
                }
                // After pair 19 fails, counterTwo reaches 10, so the next attempt is pair 20.
                if (counterTwo == 10)
                {
                    counterOne++;
                    counterTwo = 0;
                }
                if (counterOne == 10)
                {
                    namComputed = "";
                    validated = true;
                } // in order to avoid infinite loop, break out if counterOne is to 10 and counterTwo are 0
            } while (validated == false);
            System.Diagnostics.Debug.WriteLine(namComputed);
            return namComputed;
        }
    }
}
