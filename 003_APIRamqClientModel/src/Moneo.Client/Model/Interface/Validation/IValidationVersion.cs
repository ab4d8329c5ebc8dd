/*
 * Declares a COM-visible contract holding two settable integers, the current version and the next
 * version.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface.Validation
{
    [Guid("2B58F97B-4253-4A70-8183-0283E207ED56")]
    [ComVisible(true)]
    public interface IValidationVersion
    {
        int VersionCourante { get; set; }
        int ProchaineVersion { get; set; }
    }
}
