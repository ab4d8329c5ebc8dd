/*
 * COM-visible contract pairing an application name with its version string.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("E07B26B1-2F03-4603-B659-4EBAE49C2701")]
    public interface IVersionApplication
    {
        string Application { get; set; }

        string Version { get; set; }
    }
}
