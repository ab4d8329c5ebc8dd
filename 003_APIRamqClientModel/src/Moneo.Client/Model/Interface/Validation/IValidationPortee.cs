/*
 * Declares a COM-visible contract with a read-only StrNiveauHistoriqueRequis, settable string and
 * flag properties, and a method for adding excluded validations.
 */
using System;
using System.Runtime.InteropServices;
using DorleMex.Moneo.Client.Model.Validation;

namespace DorleMex.Moneo.Client.Model.Interface.Validation
{
    [Guid("4D09D1FE-DC17-4231-A1F9-43F875B1A6F0")]
    [ComVisible(true)]
    public interface IValidationPortee
    {
        string StrNiveauHistoriqueRequis { get; }
        string IdClientFactureLigne { get; set; }
        string StrCouverture { get; set; }
        bool SansArret { get; set; }
        /// <summary>
        /// Takes the concrete ValidationExclue class rather than the IValidationExclue interface.
        /// </summary>
        void AddValidationExclue(ValidationExclue item);
    }
}
