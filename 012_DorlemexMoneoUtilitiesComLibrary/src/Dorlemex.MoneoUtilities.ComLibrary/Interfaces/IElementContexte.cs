/*
 * Exposes to COM a context element as an integer id and a description.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("38CAB6BD-421E-417C-8E7E-6FA86FF26E15")]
    [ComVisible(true)]
    public interface IElementContexte
    {
        int Id { get; set; }
        string Description { get; set; }
    }
}
