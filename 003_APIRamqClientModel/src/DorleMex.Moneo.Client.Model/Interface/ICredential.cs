/*
 * COM-visible contract that pairs two credential objects, one MoneoCredential and one
 * DorlemexCredential, as read-write properties.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("ADC1CB9A-4B83-426C-B266-63FF3059B4EA")]
    public interface ICredential
    {
        MoneoCredential MoneoCredential { get; set; }

        DorlemexCredential DorlemexCredential { get; set; }
    }
}
