/*
 * Carries one explanatory message: an integer code, its text and an optional line number.
 * StrNumeroLigne reads and writes that same NumeroLigne through ParseUtils, so callers that pass
 * only strings still set the one stored nullable value.
 */
using DorleMex.Moneo.Client.Model.Interface;
using DorleMex.Moneo.Commun.Utils;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("193CA2C9-61F2-4E20-9697-A1CADBB2EDEB")]
    [ComVisible(true)]
    public class MessageExplicatif : IMessageExplicatif
    {
        public int Code { get; set; }
        public string Texte { get; set; }
        public int? NumeroLigne { get; set; }
        public string StrNumeroLigne { get { return ParseUtils.ToString(NumeroLigne); } set { NumeroLigne = ParseUtils.ToNullableInt(value); } }
    }
}
