/*
 * Groups dental treatment sites under an integer type, a code and a description. Sites starts
 * empty. Callers append with AddSite and read back by position with GetSiteByIndex and SitesCount,
 * which take and return only an int or an element so a COM client can walk the list.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("02019BC8-F50E-4B02-AD46-B0FA82BB7CD7")]
    [ComVisible(true)]
    public class TypeSiteTraitementDentaire : ITypeSiteTraitementDentaire
    {
        public int TypeSite { get; set; }
        public int Code { get; set; }
        public string Description { get; set; }
        public List<SiteTraitementDentaire> Sites { get; set; } = new List<SiteTraitementDentaire>();

        public void AddSite(SiteTraitementDentaire item)
        {
            Sites.Add(item);
        }
        public SiteTraitementDentaire GetSiteByIndex(int index)
        {
            // An index outside the list, or a null list, returns the default instead of throwing.
            return Sites?.ElementAtOrDefault(index);
        }
        public int SitesCount {
            get
            {
                return Sites?.Count ?? 0;
            }
        }
    }
}
