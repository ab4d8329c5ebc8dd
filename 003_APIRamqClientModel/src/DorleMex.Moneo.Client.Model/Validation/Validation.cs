/*
 * Plain data class implementing IValidation: the number, description and rule type of one
 * validation, exposed to COM only through that interface.
 */
using System;
using System.Runtime.InteropServices;
using DorleMex.Moneo.Client.Model.Interface.Validation;

namespace DorleMex.Moneo.Client.Model.Validation
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C1110FBD-CE50-4020-B1EE-FCB054DE93B2")]
    public class Validation : IValidation
    {
        /// <inheritdoc />
        public string Numero { get; set; }
        /// <inheritdoc />
        public string Description { get; set; }
        /// <inheritdoc />
        public string Type { get; set; }
    }
}
