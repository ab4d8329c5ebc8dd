/*
 * Named particularity with an optional start and end date. Each date has a text view that
 * DateUtils.ToDateString formats on read and DateUtils.ToNullableDateTime parses on write into the
 * same field.
 */
using DorleMex.Moneo.Client.Model.Interface;
using DorleMex.Moneo.Commun.Utils;
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("3A37928A-2AED-40AE-89E0-83CB4FCD5435")]
    [ComVisible(true)]   
    [ClassInterface(ClassInterfaceType.None)]
    public class Particularite : IParticularite
    {
        public string Nom { get; set; }
        public DateTime? DateDebut { get; set; }
        public string StrDateDebut
        {
            get => DateUtils.ToDateString(DateDebut);
            set => DateDebut = DateUtils.ToNullableDateTime(value);
        }
        public DateTime? DateFin { get; set; }
        public string StrDateFin
        {
            get => DateUtils.ToDateString(DateFin);
            set => DateFin = DateUtils.ToNullableDateTime(value);
        }
    }
    #endregion
}
