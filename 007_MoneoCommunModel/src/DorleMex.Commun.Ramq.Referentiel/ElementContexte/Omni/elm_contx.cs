/*
 * Maps a root elm_contx XML element and its nested records onto classes that XmlSerializer reads
 * and writes through their attributes; the classes hold data only, with plain field-backed
 * properties and no logic. The root holds header values and a flat run of val_elm_contx entries.
 * Each entry carries dated values and a wrapped list of util_elm_contx records, and each record
 * holds a liste_cod_fact object. Every type is anonymous in the schema and sits in one shared XML
 * namespace, so each class stands only for the element that contains it. Optional end dates rely
 * on paired Specified flags, which must be kept in step with the dates they govern.
 */
namespace DorleMex.Commun.Ramq.Referentiel.ElementContexte.Omni
{
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ramq-gouv-qc-ca:RFP", IsNullable=false)]
    public partial class elm_contx {
        
        /// <summary>
        /// Typed xs:integer in the schema but held as a string, so the serializer hands the digits
        /// over as text and no C# integer range limits them; any numeric use needs an explicit
        /// parse.
        /// </summary>
        private string cod_fich_ext_aide_saisField;
        
        /// <summary>
        /// Same integer-as-string mapping; parse before comparing, since as strings "9" orders
        /// after "10".
        /// </summary>
        private string no_versi_fichField;

        /// <summary>
        /// With DataType date the serializer writes only the yyyy-MM-dd part, so a time of day set
        /// here is lost on output and values read back carry a midnight time.
        /// </summary>
        private System.DateTime dat_extrField;

        /// <summary>
        /// An sbyte holds -128 to 127, so element text such as 200 makes deserialization fail
        /// instead of wrapping; with no Specified flag the value is always written, and it stays 0
        /// if the element is absent.
        /// </summary>
        private sbyte no_entenField;

        /// <summary>
        /// The element-named array is flattened: each val_elm_contx child of the root becomes one
        /// item in document order, with no wrapper element, and a newly built instance starts with
        /// null here.
        /// </summary>
        private elm_contxVal_elm_contx[] val_elm_contxField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string cod_fich_ext_aide_sais {
            get {
                return this.cod_fich_ext_aide_saisField;
            }
            set {
                this.cod_fich_ext_aide_saisField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string no_versi_fich {
            get {
                return this.no_versi_fichField;
            }
            set {
                this.no_versi_fichField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dat_extr {
            get {
                return this.dat_extrField;
            }
            set {
                this.dat_extrField = value;
            }
        }
        
        /// <remarks/>
        public sbyte no_enten {
            get {
                return this.no_entenField;
            }
            set {
                this.no_entenField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("val_elm_contx")]
        public elm_contxVal_elm_contx[] val_elm_contx {
            get {
                return this.val_elm_contxField;
            }
            set {
                this.val_elm_contxField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public partial class elm_contxVal_elm_contx {
        
        /// <summary>
        /// A short, so text outside -32768 to 32767 fails the read; like every value-typed member
        /// without a Specified flag, it is always written.
        /// </summary>
        private short cod_elm_contxField;
        
        private string txt_elm_contxField;

        private string cod_nivField;

        /// <summary>
        /// Required date: if the element is missing on read, the value stays DateTime.MinValue,
        /// which is then written back as 0001-01-01.
        /// </summary>
        private System.DateTime dd_effec_elm_contxField;

        /// <summary>
        /// Optional date: the serializer writes it only while df_effec_elm_contxSpecified is true,
        /// and it sets that flag only when the element is present, so assigning a date without
        /// setting the flag drops it from output.
        /// </summary>
        private System.DateTime df_effec_elm_contxField;
        
        private bool df_effec_elm_contxFieldSpecified;
        
        /// <summary>
        /// Written as a liste_util_elm_contx wrapper holding one util_elm_contx element per item;
        /// IsNullable false means null slots in the array are skipped on write rather than emitted
        /// as nil elements.
        /// </summary>
        private elm_contxVal_elm_contxUtil_elm_contx[] liste_util_elm_contxField;
        
        /// <remarks/>
        public short cod_elm_contx {
            get {
                return this.cod_elm_contxField;
            }
            set {
                this.cod_elm_contxField = value;
            }
        }
        
        /// <remarks/>
        public string txt_elm_contx {
            get {
                return this.txt_elm_contxField;
            }
            set {
                this.txt_elm_contxField = value;
            }
        }
        
        /// <remarks/>
        public string cod_niv {
            get {
                return this.cod_nivField;
            }
            set {
                this.cod_nivField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dd_effec_elm_contx {
            get {
                return this.dd_effec_elm_contxField;
            }
            set {
                this.dd_effec_elm_contxField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime df_effec_elm_contx {
            get {
                return this.df_effec_elm_contxField;
            }
            set {
                this.df_effec_elm_contxField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool df_effec_elm_contxSpecified {
            get {
                return this.df_effec_elm_contxFieldSpecified;
            }
            set {
                this.df_effec_elm_contxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlArrayItemAttribute("util_elm_contx", IsNullable=false)]
        public elm_contxVal_elm_contxUtil_elm_contx[] liste_util_elm_contx {
            get {
                return this.liste_util_elm_contxField;
            }
            set {
                this.liste_util_elm_contxField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public partial class elm_contxVal_elm_contxUtil_elm_contx {
        
        /// <summary>
        /// Required sbyte, always written; it is 0 if absent on read, and text outside -128 to 127
        /// fails the read.
        /// </summary>
        private sbyte typ_factField;
        
        private System.DateTime dd_util_elm_contxField;

        private System.DateTime df_util_elm_contxField;
        
        /// <summary>
        /// Flag for df_util_elm_contx, under the same rule as the entry's own end date: written
        /// only when true, set only when present.
        /// </summary>
        private bool df_util_elm_contxFieldSpecified;
        
        private string cod_fact_lie_elm_contxField;
        
        /// <summary>
        /// A single nested object rather than an array; a null here leaves the liste_cod_fact
        /// element out of the output.
        /// </summary>
        private elm_contxVal_elm_contxUtil_elm_contxListe_cod_fact liste_cod_factField;
        
        /// <remarks/>
        public sbyte typ_fact {
            get {
                return this.typ_factField;
            }
            set {
                this.typ_factField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dd_util_elm_contx {
            get {
                return this.dd_util_elm_contxField;
            }
            set {
                this.dd_util_elm_contxField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime df_util_elm_contx {
            get {
                return this.df_util_elm_contxField;
            }
            set {
                this.df_util_elm_contxField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool df_util_elm_contxSpecified {
            get {
                return this.df_util_elm_contxFieldSpecified;
            }
            set {
                this.df_util_elm_contxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string cod_fact_lie_elm_contx {
            get {
                return this.cod_fact_lie_elm_contxField;
            }
            set {
                this.cod_fact_lie_elm_contxField = value;
            }
        }
        
        /// <remarks/>
        public elm_contxVal_elm_contxUtil_elm_contxListe_cod_fact liste_cod_fact {
            get {
                return this.liste_cod_factField;
            }
            set {
                this.liste_cod_factField = value;
            }
        }
    }
}
