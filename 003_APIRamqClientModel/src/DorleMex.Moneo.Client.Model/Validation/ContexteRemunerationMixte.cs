/*
 * Holds mixed-remuneration settings: two flags, two strings and a list of PeriodeMixte.
 * PeriodesMixtes starts empty and AddPeriodeMixte appends to it with no check for null or
 * duplicates. This class has no index or count member for the periods.
 */
using DorleMex.Moneo.Client.Model.Interface.Validation;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Validation
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A494339F-CCF9-41E9-B1AE-0156F6897CBE")]
    [ComVisible(true)]
    public class ContexteRemunerationMixte : IContexteRemunerationMixte
    {
        public bool EstProfessionnelMixte { get; set; }
        public string ProfessionnelGroupeHematologie { get; set; }
        public string CodeConditionMixte { get; set; }
        public bool ClientelePediatrique { get; set; }

        public List<PeriodeMixte> PeriodesMixtes { get; set; } = new List<PeriodeMixte>();
        
        public void AddPeriodeMixte(PeriodeMixte item)
        {
            PeriodesMixtes.Add(item);
        }
    }
}
