/*
 * Exposes to COM one activity line of a mixed billing: a reference number and the minutes worked,
 * both held as strings, plus the activity and dispensing-sector objects.
 */
using System;
using System.Runtime.InteropServices;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;


namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("744E71BE-7809-498D-94D3-048F72ABBEC4")]
    [ComVisible(true)]
    public interface IActiviteLigneMixteClient
    {
        string StrNumeroReference { get; set; }
        string StrNombreMinuteTravaillee { get; set; }
        ActiviteVacationClient Activite { get; set; }
        SecteurDispensationVacationClient SecteurDispensation { get; set; }
    }
}
