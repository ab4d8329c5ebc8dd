/*
 * COM-visible contract for a tooth number: the integer number and its name.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("E4507D80-CAC4-4B0F-8D39-289618231514")]
    public interface INumeroDent
    {
        int Numero { get; set; }
        string Nom { get; set; }
    }
}
