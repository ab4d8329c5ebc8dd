/*
 * COM-visible contract for a workstation: an integer id, a name and an application instance
 * string.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("C2D2C499-699A-4B59-98F8-BCA38CFC0719")]
    public interface IStation
    {
        int Id { get; set; }

        string Nom { get; set; }

        string ApplicationInstance { get; set; }
    }
}
