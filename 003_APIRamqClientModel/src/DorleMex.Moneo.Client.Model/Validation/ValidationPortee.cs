/*
 * Result of validating one invoice line's service: required history level, line client id,
 * coverage outcome, a no-stop flag and the excluded validations. Enum values are mirrored as
 * strings for COM callers through ToString, and StrCouverture can also be set. ValidationsExclues
 * starts as an empty list, so AddValidationExclue works on a fresh instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DorleMex.Moneo.Client.Model.Interface.Validation;
using DorleMex.Moneo.Commun.Model.Enumeration;

namespace DorleMex.Moneo.Client.Model.Validation
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8447527C-E831-478D-B121-335756A5CEDC")]
    public class ValidationPortee : IValidationPortee
    {
        /// <inheritdoc />
        public NiveauHistoriqueEnumeration NiveauHistoriqueRequis { get; set; }

        /// <inheritdoc />
        public string StrNiveauHistoriqueRequis => NiveauHistoriqueRequis.ToString();

        /// <inheritdoc />
        public string IdClientFactureLigne { get; set; }

        /// <inheritdoc />
        public ValidationCouvertureEnumeration Couverture { get; set; }

        /// <inheritdoc />
        public string StrCouverture { get => Couverture.ToString();
            set
            {
                // TryParse is case-sensitive and its return value is ignored. A null or unknown
                // name therefore leaves outEnumCouverture at the enum's zero value, and that value
                // is stored in Couverture.
                Enum.TryParse(value, out ValidationCouvertureEnumeration outEnumCouverture);
                Couverture = outEnumCouverture;
            }
        }

        /// <inheritdoc />
        public bool SansArret { get; set; }

        /// <inheritdoc />
        public List<ValidationExclue> ValidationsExclues { get; set; } = new List<ValidationExclue>();

        /// <inheritdoc />
        public void AddValidationExclue(ValidationExclue item) => ValidationsExclues.Add(item);
    }
}
