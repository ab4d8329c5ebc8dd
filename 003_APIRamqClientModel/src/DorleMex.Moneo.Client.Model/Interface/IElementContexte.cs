/*
 * COM-visible contract for a context element identified only by an integer code.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("74849A66-83D0-4137-A3AE-FA15C88D7A81")]
    public interface IElementContexte
    {
        int Code { get; set; }
    }
}
