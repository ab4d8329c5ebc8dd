/*
 * COM-visible contract for a combination of tooth surfaces: code, description, a declared surface
 * count and an indexed list of SurfaceDent items.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("50813F91-387F-4087-B61F-209469020B08")]
    public interface ICombinaisonSurfaceDent
    {
        string Code { get; set; }

        string Description { get; set; }

        Int32 NombreSurface { get; set; }

        void AddSurface(SurfaceDent item);
        SurfaceDent GetSurfaceByIndex(Int32 index);
        /// <summary>
        /// NombreSurface is a separate settable value, and nothing in this contract ties it to
        /// SurfacesCount.
        /// </summary>
        int SurfacesCount { get; }
    }
}
