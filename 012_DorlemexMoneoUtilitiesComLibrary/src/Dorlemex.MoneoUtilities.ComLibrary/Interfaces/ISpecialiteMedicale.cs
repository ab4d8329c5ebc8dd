/*
 * Carries an int Id, a string Code and a Description, so an entry can be matched on either the Id
 * or the Code.
 */
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("BCEDAA36-18BE-4DAA-9042-9218B13BABE2")]
    [ComVisible(true)]
    public interface ISpecialiteMedicale
    {
        int Id { get; set; }
        string Code { get; set; }
        string Description { get; set; }
    }
}
