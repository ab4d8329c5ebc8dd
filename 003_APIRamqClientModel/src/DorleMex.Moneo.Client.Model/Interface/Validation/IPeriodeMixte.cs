/*
 * COM-visible contract for a period whose start and end are plain read-write strings.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface.Validation
{
    [Guid("CCB65382-9B3A-4E1D-B788-AE2066975829")]
    [ComVisible(true)]
    public interface IPeriodeMixte
    {
        string StrDateDebut { get; set; }
        string StrDateFin { get; set; }
    }
}
