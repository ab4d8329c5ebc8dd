/*
 * Describes the place of service used by the mixed and hourly-rate invoice contracts, through
 * code, place type and description strings.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [ComVisible(true)]
    [Guid("CA233A87-8779-49F9-938C-FE19389717DB")]
    public interface ILieuDispensationVacationClient
    {
        string Code { get; set; }
        string TypeLieu { get; set; }
        string Description { get; set; }
    }
}
