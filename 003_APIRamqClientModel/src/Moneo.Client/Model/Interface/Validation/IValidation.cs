/*
 * Declares the COM-visible contract for one validation, exposing a number, a description and a
 * type as settable strings.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface.Validation
{
    [Guid("50FE60C3-BF96-4849-A622-1F9B9E2DDFDD")]
    [ComVisible(true)]
    public interface IValidation
    {
        string Numero { get; set; }
        string Description { get; set; }
        string Type { get; set; }
    }
}
