/*
 * Maps a root msg_expl XML element onto classes that XmlSerializer reads and writes through their
 * attributes: a header of file-level values followed by a flat run of val_msg_expl entries. Each
 * entry holds a short code, a text, two sbyte values and a dated span. typ_fact and the end date
 * are optional through Specified flags, which the serializer consults on write and sets on read.
 */
namespace DorleMex.Commun.Ramq.Referentiel.MessageExplicatif.ChirurgienBuccal
{
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ramq-gouv-qc-ca:RFP", IsNullable=false)]
    public partial class msg_expl {
        
        /// <summary>
        /// Schema integer kept as a string; no C# integer width bounds its digits.
        /// </summary>
        private string cod_fich_ext_aide_saisField;
        
        private string no_versi_fichField;

        /// <summary>
        /// Date-only: written as yyyy-MM-dd, and read back with a midnight time.
        /// </summary>
        private System.DateTime dat_extrField;

        /// <summary>
        /// sbyte: text outside -128 to 127 fails the read; always written, and 0 when absent.
        /// </summary>
        private sbyte no_entenField;

        /// <summary>
        /// Flattened: each val_msg_expl child of the root becomes one item, in document order, with
        /// no wrapper.
        /// </summary>
        private msg_explVal_msg_expl[] val_msg_explField;
        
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
        [global::System.Xml.Serialization.XmlElementAttribute("val_msg_expl")]
        public msg_explVal_msg_expl[] val_msg_expl {
            get {
                return this.val_msg_explField;
            }
            set {
                this.val_msg_explField = value;
            }
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public partial class msg_explVal_msg_expl {
        
        /// <summary>
        /// short range is -32768 to 32767; always written.
        /// </summary>
        private short cod_msg_explField;
        
        private string txt_msg_explField;

        /// <summary>
        /// Required sbyte, always written, unlike typ_fact just below, which has a Specified flag.
        /// </summary>
        private sbyte catg_msg_explField;
        
        private sbyte typ_factField;
        
        /// <summary>
        /// Decides whether typ_fact is written and records whether it was read. An entry read
        /// without typ_fact leaves typ_fact at 0 and this false, so check the flag, not the value,
        /// to tell a missing typ_fact from a real 0.
        /// </summary>
        private bool typ_factFieldSpecified;

        /// <summary>
        /// Required start date, always written; it holds DateTime.MinValue if missing on read.
        /// </summary>
        private System.DateTime dd_txt_msg_explField;

        private System.DateTime df_txt_msg_explField;
        
        /// <summary>
        /// Same pairing for the optional end date: df_txt_msg_expl goes out only while this is
        /// true, so setting the date alone does not emit it.
        /// </summary>
        private bool df_txt_msg_explFieldSpecified;
        
        /// <remarks/>
        public short cod_msg_expl {
            get {
                return this.cod_msg_explField;
            }
            set {
                this.cod_msg_explField = value;
            }
        }
        
        /// <remarks/>
        public string txt_msg_expl {
            get {
                return this.txt_msg_explField;
            }
            set {
                this.txt_msg_explField = value;
            }
        }
        
        /// <remarks/>
        public sbyte catg_msg_expl {
            get {
                return this.catg_msg_explField;
            }
            set {
                this.catg_msg_explField = value;
            }
        }
        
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
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typ_factSpecified {
            get {
                return this.typ_factFieldSpecified;
            }
            set {
                this.typ_factFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dd_txt_msg_expl {
            get {
                return this.dd_txt_msg_explField;
            }
            set {
                this.dd_txt_msg_explField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime df_txt_msg_expl {
            get {
                return this.df_txt_msg_explField;
            }
            set {
                this.df_txt_msg_explField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool df_txt_msg_explSpecified {
            get {
                return this.df_txt_msg_explFieldSpecified;
            }
            set {
                this.df_txt_msg_explFieldSpecified = value;
            }
        }
    }
}
