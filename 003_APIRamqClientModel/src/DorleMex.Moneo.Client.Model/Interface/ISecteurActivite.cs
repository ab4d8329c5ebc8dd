/*
 * COM-visible contract for an activity sector: a string code and its description.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("7816CACA-D2A4-4687-9E67-C1CA4B56A80A")]
    public interface ISecteurActivite
    {
        string Code { get; set; }

        string Description { get; set; }
    }
}
