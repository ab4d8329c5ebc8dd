/*
 * Declares a val_msg_expl entry class for XmlSerializer, member for member the same as the one in
 * the ChirurgienBuccal namespace and under the same XML namespace. The entry holds a short code, a
 * text, two sbyte values and a dated span, with typ_fact and the end date made optional through
 * Specified flags.
 */
namespace DorleMex.Commun.Ramq.Referentiel.MessageExplicatif.ChirurgienDentiste
{
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public partial class msg_explVal_msg_expl {
        
        /// <summary>
        /// short: text outside -32768 to 32767 fails the read.
        /// </summary>
        private short cod_msg_explField;
        
        private string txt_msg_explField;

        private sbyte catg_msg_explField;
        
        /// <summary>
        /// Optional sbyte, written only while typ_factSpecified is true; for example, typ_fact = 3
        /// with the flag false is not emitted at all.
        /// </summary>
        private sbyte typ_factField;
        
        /// <summary>
        /// Set on read only when typ_fact is present; the serializer never writes this flag as XML,
        /// because its property is XmlIgnore'd.
        /// </summary>
        private bool typ_factFieldSpecified;

        /// <summary>
        /// Required date, always written in yyyy-MM-dd form; it holds DateTime.MinValue if missing
        /// on read.
        /// </summary>
        private System.DateTime dd_txt_msg_explField;

        private System.DateTime df_txt_msg_explField;
        
        /// <summary>
        /// Controls the optional end date the same way: df_txt_msg_expl is emitted only while this
        /// is true, and a read without it leaves this false and the date at MinValue.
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
