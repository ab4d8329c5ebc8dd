/*
 * COM-visible contract for a category of dental treatment sites: type, code, description and an
 * indexed list of SiteTraitementDentaire items.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("A19B6171-D834-45CC-A9C8-0F7DC6B6F583")]
    public interface ITypeSiteTraitementDentaire
    {
        int TypeSite { get; set; }
        int Code { get; set; }
        string Description { get; set; }

        void AddSite(SiteTraitementDentaire item);
        SiteTraitementDentaire GetSiteByIndex(Int32 index);
        int SitesCount { get; }
    }
}
