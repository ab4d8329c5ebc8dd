/*
 * Exposes to COM one activity line of an hourly-rate billing. Its members match
 * IActiviteLigneMixteClient one for one, including the string-typed reference number and minutes.
 */
using System;
using System.Runtime.InteropServices;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;


namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("55F86DA6-BB0C-4C1F-B78A-2477D4C90A6C")]
    [ComVisible(true)]
    public interface IActiviteLigneTarifHoraireClient
    {
        string StrNumeroReference { get; set; }
        string StrNombreMinuteTravaillee { get; set; }
        ActiviteVacationClient Activite { get; set; }
        SecteurDispensationVacationClient SecteurDispensation { get; set; }
    }
}
