/*
 * COM-visible contract for a dental treatment reason: an integer code and its description.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("0A9AD031-18C4-43A1-86F2-24C597917B8E")]
    public interface IRaisonTraitementDentaire
    {
        int Code { get; set; }

        string Description { get; set; }
    }
}
