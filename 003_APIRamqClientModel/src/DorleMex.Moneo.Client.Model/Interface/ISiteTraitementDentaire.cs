/*
 * COM-visible contract for a dental treatment site with both an integer Id and a separate integer
 * Code, plus a description.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("1FE8EFAD-90F2-4689-A702-A3678305FD3D")]
    public interface ISiteTraitementDentaire
    {
        int Id { get; set; }

        int Code { get; set; }

        string Description { get; set; }
    }
}
