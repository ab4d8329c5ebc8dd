/*
 * Accepts a dispensing place when no code is set on the filter, or when the place's code equals it
 * exactly.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Filtre
{
    public class FiltreLieuDispensation
    {
        public string Code { get; set; }

        public bool Filtrer(LieuDispensation lieuDispensation = null)
        {
            if (!string.IsNullOrEmpty(this.Code) && lieuDispensation.Code != this.Code) return false;

            return true;
        }
    }
}
