/*
 * Describes a professional's mixed remuneration, and derives whether practice is conditional from
 * the condition code.
 */
using System.Collections.Generic;

namespace DorleMex.Moneo.Validation.Commun.Model
{
    public class ContexteRemunerationMixte
    {
        public ContexteRemunerationMixte()
        {
            // The period list starts empty, so it is never null unless a caller assigns null.
            PeriodesMixtes = new List<PeriodeMixte>();
        }

        public bool EstProfessionnelMixte { get; set; }
        public string ProfessionnelGroupeHematologie { get; set; }

        /// <summary>
        /// It is true only when CodeConditionMixte is neither null nor empty.
        /// </summary>
        public bool EstPratiqueConditionnel {
            get { return !string.IsNullOrEmpty( CodeConditionMixte ); }
        }

        public string CodeConditionMixte { get; set; }
        public bool ClientelePediatrique { get; set; }

        public List<PeriodeMixte> PeriodesMixtes { get; set; }
    }
}
