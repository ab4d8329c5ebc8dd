/*
 * Mixed-remuneration period whose start and end dates may each be absent.
 */
using System;

namespace DorleMex.Moneo.Validation.Commun.Model
{
    public class PeriodeMixte
    {
        public DateTime? DateDebut { get; set; }
        public DateTime? DateFin { get; set; }
    }
}
