/*
 * Plain data class implementing IValidationExclue for an excluded validation. It holds the number,
 * property, description and whether the exclusion is temporary, and it reaches COM through the
 * interface only.
 */
using System;
using System.Runtime.InteropServices;
using DorleMex.Moneo.Client.Model.Interface.Validation;

namespace DorleMex.Moneo.Client.Model.Validation
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E58B448E-6EB2-478D-8CA1-C43DDE2DB784")]
    public class ValidationExclue : IValidationExclue
    {
        /// <inheritdoc />
        public string Numero { get; set; }
        /// <inheritdoc />
        public string Propriete { get; set; }
        /// <inheritdoc />
        public string Description { get; set; }
        /// <inheritdoc />
        public bool IsTemporaire { get; set; }
    }
}
