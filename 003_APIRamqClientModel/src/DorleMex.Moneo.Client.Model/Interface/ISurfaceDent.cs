/*
 * COM-visible contract for a single tooth surface identified by a string code.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("2C4E4C4E-3181-4B4E-8516-7CB224F02BFE")]
    public interface ISurfaceDent
    {
        string Code { get; set; }
    }
}
