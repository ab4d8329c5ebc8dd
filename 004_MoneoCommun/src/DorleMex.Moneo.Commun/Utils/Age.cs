using System;

namespace DorleMex.Moneo.Commun.Utils
{
    public class Age
    {
        public int EnAnnees { get; set; }
        public int EnMois { get; set; }
        public int EnJours { get; set; }
        public int EnSemaines { get; set; }
    }

    /// <summary>
    /// Classe regroupant les fonctions utilitaires a l'age.
    /// </summary>
    public static class AgeUtils
    {
        /// <summary>
        /// Calcule les mois, semaines et années d'une  date relativement a une date de référence.
        /// </summary>
        /// <param name="dateNaissance">Date du début pour laquelle le calcul sera effectué</param>
        /// <param name="dateReference">Date servant de référence pour le calcul, par exemple la date du jour</param>
        /// <returns>L'âge correspondant à la période entre la date de naissance et la date de référence.</returns>
        public static Age CalculerAge(DateTime dateNaissance, DateTime dateReference)
        {
            Age age = new Age();

            // Calcul des mois
            int _nbrDays = dateReference.Day - dateNaissance.Day;
            int _nbrMonths = dateReference.Month - dateNaissance.Month;
            int _nbrYears = dateReference.Year - dateNaissance.Year;
            // A day of the month not yet reached in the reference month means the last month is
            // incomplete, so it is not counted.
            if (_nbrDays < 0)
            {
                _nbrMonths--;
            }
            // Example: born on 15 March, reference on 10 March a year later: days -5, months 0 - 1
            // = -1, years 1, so EnMois is 11.
            age.EnMois = _nbrMonths + (_nbrYears * 12);

            // Calcul des années
            if (_nbrMonths < 0)
            {
                _nbrYears--;
            }

            TimeSpan _ts = dateReference - dateNaissance;

            age.EnAnnees = _nbrYears;
            // TimeSpan.Days counts whole days only, and a reference earlier than the birth date
            // gives negative values.
            age.EnJours = _ts.Days;
            age.EnSemaines = _ts.Days / 7;

            return age;
        }
    }
}
