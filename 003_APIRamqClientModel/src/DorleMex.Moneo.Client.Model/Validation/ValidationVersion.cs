/*
 * Plain data class implementing IValidationVersion: the current and next validation version
 * numbers and whether Moneo validation is active, exposed to COM through that interface only.
 */
using System.Runtime.InteropServices;
using DorleMex.Moneo.Client.Model.Interface.Validation;

namespace DorleMex.Moneo.Client.Model.Validation
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E046CBBF-16AC-44B4-8652-363216B69309")]
    public class ValidationVersion : IValidationVersion
    {
        /// <inheritdoc />
        public int VersionCourante { get; set; }

        /// <inheritdoc />
        public int ProchaineVersion { get; set; }

        /// <inheritdoc />
        public bool IsValidationMoneoActive { get; set; }
    }
}
