namespace MELRELOR {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ADDR_INFO_T {
        
        protected DDX_REF_T m_MEM_SEG_REF = null;
        
        protected ulong m_BASE_ADDR;
        
        protected bool m_BASE_ADDRSpecified;
        
        protected byte m_BIT_OFFSET = 0;
        
        protected bool m_BIT_OFFSETSpecified;
        
        protected ulong m_BYTE_OFFSET = 0;
        
        protected bool m_BYTE_OFFSETSpecified;
        
        protected byte m_BIT_SIZE = 0;
        
        protected bool m_BIT_SIZESpecified;
        
        protected ulong m_BYTE_SIZE = 0;
        
        protected bool m_BYTE_SIZESpecified;
        
        protected ulong m_ADDR_SYMBOL_LINK;
        
        protected bool m_ADDR_SYMBOL_LINKSpecified;
        
        public DDX_REF_T MEM_SEG_REF {
            get {
                return this.m_MEM_SEG_REF;
            }
            set {
                this.m_MEM_SEG_REF = value;
            }
        }
        
        public ulong BASE_ADDR {
            get {
                return this.m_BASE_ADDR;
            }
            set {
                this.m_BASE_ADDR = value;
                m_BASE_ADDRSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BASE_ADDRSpecified {
            get {
                return this.m_BASE_ADDRSpecified;
            }
            set {
                this.m_BASE_ADDRSpecified = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(((byte)(0)))]
        public byte BIT_OFFSET {
            get {
                return this.m_BIT_OFFSET;
            }
            set {
                this.m_BIT_OFFSET = value;
                m_BIT_OFFSETSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BIT_OFFSETSpecified {
            get {
                return this.m_BIT_OFFSETSpecified;
            }
            set {
                this.m_BIT_OFFSETSpecified = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(((long)(0)))]
        public ulong BYTE_OFFSET {
            get {
                return this.m_BYTE_OFFSET;
            }
            set {
                this.m_BYTE_OFFSET = value;
                m_BYTE_OFFSETSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BYTE_OFFSETSpecified {
            get {
                return this.m_BYTE_OFFSETSpecified;
            }
            set {
                this.m_BYTE_OFFSETSpecified = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(((byte)(0)))]
        public byte BIT_SIZE {
            get {
                return this.m_BIT_SIZE;
            }
            set {
                this.m_BIT_SIZE = value;
                m_BIT_SIZESpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BIT_SIZESpecified {
            get {
                return this.m_BIT_SIZESpecified;
            }
            set {
                this.m_BIT_SIZESpecified = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(((long)(0)))]
        public ulong BYTE_SIZE {
            get {
                return this.m_BYTE_SIZE;
            }
            set {
                this.m_BYTE_SIZE = value;
                m_BYTE_SIZESpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BYTE_SIZESpecified {
            get {
                return this.m_BYTE_SIZESpecified;
            }
            set {
                this.m_BYTE_SIZESpecified = value;
            }
        }
        
        public ulong ADDR_SYMBOL_LINK {
            get {
                return this.m_ADDR_SYMBOL_LINK;
            }
            set {
                this.m_ADDR_SYMBOL_LINK = value;
                m_ADDR_SYMBOL_LINKSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ADDR_SYMBOL_LINKSpecified {
            get {
                return this.m_ADDR_SYMBOL_LINKSpecified;
            }
            set {
                this.m_ADDR_SYMBOL_LINKSpecified = value;
            }
        }
    }
}
