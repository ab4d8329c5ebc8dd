/*
 * Describes one permitted function for COM callers: a numeric Id, the function name, an agency
 * identifier, a rule type and an external function identifier.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [ComVisible(true)]
    [Guid("D098EF00-7160-4F0B-9186-49934976BB8B")]
    public interface IFonctionPermise
    {
        int Id { get; set; }
        string Fonction { get; set; }
        string IdAgence { get; set; }
        string TypeRegle { get; set; }
        string IdExterneFonction { get; set; }
    }
}
