/*
 * COM-visible contract for a bilingual message with French and English text strings.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("065E90F4-C2AD-456A-8313-3EC940AD9EC6")]
    public interface IMessageDetail
    {
        string Fr { get; set; }
        string En { get; set; }
    }
}
