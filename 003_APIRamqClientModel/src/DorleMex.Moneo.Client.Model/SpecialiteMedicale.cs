/*
 * Holds a medical specialty's code and description plus two optional integers, NumeroEntente and
 * RoleProfessionnel. Each integer has a Str twin that converts through ParseUtils, so setting
 * either form updates the one stored nullable value and reading either form reflects it.
 */
using DorleMex.Moneo.Client.Model.Interface;
using DorleMex.Moneo.Commun.Utils;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("169A10D4-0A0C-4BF5-A649-FB2224F678A9")]
    [ComVisible(true)]
    public class SpecialiteMedicale : ISpecialiteMedicale
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public int? NumeroEntente { get; set; }
        public string StrNumeroEntente { get { return ParseUtils.ToString(NumeroEntente); } set { NumeroEntente = ParseUtils.ToNullableInt(value); } }
        public int? RoleProfessionnel { get; set; }
        public string StrRoleProfessionnel { get { return ParseUtils.ToString(RoleProfessionnel); } set { RoleProfessionnel = ParseUtils.ToNullableInt(value); } }
    }
}
