/*
 * Declares the COM-visible contract for an excluded validation: a number, a property, a
 * description, and a flag marking it as temporary.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface.Validation
{
    [Guid("D006FB5E-EF28-4410-A74B-3FAAC4DB5DC1")]
    [ComVisible(true)]
    public interface IValidationExclue
    {
        string Numero { get; set; }
        string Propriete { get; set; }
        string Description { get; set; }
        bool IsTemporaire { get; set; }
    }
}
