/*
 * Defines a COM-visible contract holding mixed-remuneration settings that takes period entries one
 * at a time.
 */
using System;
using System.Runtime.InteropServices;
using DorleMex.Moneo.Client.Model.Validation;

namespace DorleMex.Moneo.Client.Model.Interface.Validation
{
    [Guid("BED70B0D-501E-4A7B-A36E-C721A03ACBFD")]
    [ComVisible(true)]
    public interface IContexteRemunerationMixte
    {
        bool EstProfessionnelMixte { get; set; }
        string ProfessionnelGroupeHematologie { get; set; }
        string CodeConditionMixte { get; set; }
        bool ClientelePediatrique { get; set; }
        /// <summary>
        /// Periods are append-only here, since nothing in this contract reads or removes them.
        /// </summary>
        void AddPeriodeMixte(PeriodeMixte item);
    }
}
