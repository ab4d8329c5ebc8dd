using System;
using System.Xml.Serialization;

namespace DorleMex.Commun.Ramq.Referentiel.Diagnostics {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ramq-gouv-qc-ca:RFP", IsNullable=false)]
    public class cod_diagn_mdcal {

        private string cod_fich_ext_aide_saisField;

        private string no_versi_fichField;

        private System.DateTime dat_extrField;

        private cod_diagn_mdcalVal_cod_diagn_mdcal[] val_cod_diagn_mdcalField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string cod_fich_ext_aide_sais {
            get {
                return this.cod_fich_ext_aide_saisField;
            }
            set {
                this.cod_fich_ext_aide_saisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string no_versi_fich {
            get {
                return this.no_versi_fichField;
            }
            set {
                this.no_versi_fichField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dat_extr {
            get {
                return this.dat_extrField;
            }
            set {
                this.dat_extrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("val_cod_diagn_mdcal")]
        public cod_diagn_mdcalVal_cod_diagn_mdcal[] val_cod_diagn_mdcal {
            get {
                return this.val_cod_diagn_mdcalField;
            }
            set {
                this.val_cod_diagn_mdcalField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public class cod_diagn_mdcalVal_cod_diagn_mdcal {
        
        private string cod_diagn_mdcalField;

        private int no_seq_sys_claField;

        private string des_long_diagn_mdcalField;

        private string des_abr_diagn_mdcalField;

        private System.DateTime dd_effec_diagn_mdcalField;

        private System.DateTime df_effec_diagn_mdcalField;

        private bool df_effec_diagn_mdcalFieldSpecified;

        public string cod_diagn_mdcal {
            get {
                return this.cod_diagn_mdcalField;
            }
            set {
                this.cod_diagn_mdcalField = value;
            }
        }
        
        public int no_seq_sys_cla {
            get {
                return this.no_seq_sys_claField;
            }
            set {
                this.no_seq_sys_claField = value;
            }
        }
        
        public string des_long_diagn_mdcal {
            get {
                return this.des_long_diagn_mdcalField;
            }
            set {
                this.des_long_diagn_mdcalField = value;
            }
        }
        
        public string des_abr_diagn_mdcal {
            get {
                return this.des_abr_diagn_mdcalField;
            }
            set {
                this.des_abr_diagn_mdcalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dd_effec_diagn_mdcal {
            get {
                return this.dd_effec_diagn_mdcalField;
            }
            set {
                this.dd_effec_diagn_mdcalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime df_effec_diagn_mdcal {
            get {
                return this.df_effec_diagn_mdcalField;
            }
            set {
                this.df_effec_diagn_mdcalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool df_effec_diagn_mdcalSpecified {
            get {
                return this.df_effec_diagn_mdcalFieldSpecified;
            }
            set {
                this.df_effec_diagn_mdcalFieldSpecified = value;
            }
        }
    }
}
