/*
 * Writes and parses one XML element whose content is a required choice between an
 * ASAM-COMPU-SCALES and an ASAM-PROG-CODE child, followed by an optional ASAM-COMPU-DEFAULT-VALUE
 * child. ToXml writes the open tag, whichever choice object is set, the default value if present,
 * and the close tag, each ending in CR LF. FromXml reads the scanner's character buffer directly
 * through pointers. It matches fixed-length tag names at the cursor, hands each child's body to
 * that child type's FromXml, and then consumes the child's end tag itself. Children must appear in
 * that order, and anything else is left at the cursor for the caller.
 */
using System;
using System.Xml.Serialization;
using System.CodeDom;
using System.CodeDom.Compiler;
using XmlHelper;

namespace MELRELOR
{
    public class ASAM_COMPU_PHYS_TO_INTERNAL
    {
    
	  
        /// <summary>
        /// Holds either an ASAM_COMPU_SCALES or an ASAM_PROG_CODE; ToXml writes no choice element
        /// for null or any other type.
        /// </summary>
        protected object m_Choice;
        protected ASAM_COMPU_DEFAULT_VALUE m_ASAM_COMPU_DEFAULT_VALUE;
        public object Choice
        {
            get {return m_Choice;}
            set {m_Choice = value;}
        }
        public ASAM_COMPU_DEFAULT_VALUE ASAM_COMPU_DEFAULT_VALUE
        {
            get {return m_ASAM_COMPU_DEFAULT_VALUE;}
            set {m_ASAM_COMPU_DEFAULT_VALUE = value;}
        }
	        
		internal void ToXml(XmlStreamWriter sbXml, string sTag)
		{
// Class XML start			
			uint dwLen = 5u + (uint)sTag.Length;
			// 5 + tag length covers '<', the tag, '>' and CR LF with one to spare, and the same
			// count exactly fits '</', tag, '>' and CR LF in the closing block.
			sbXml.Ensure(dwLen);
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
// Choice list begin		
				ASAM_COMPU_SCALES v0 = m_Choice as ASAM_COMPU_SCALES;
				if (v0 != null)
				{
					v0.ToXml(sbXml, "ASAM-COMPU-SCALES");
				}
    			
				ASAM_PROG_CODE v1 = m_Choice as ASAM_PROG_CODE;
				if (v1 != null)
				{
					v1.ToXml(sbXml, "ASAM-PROG-CODE");
				}
// Choice list end
				if (m_ASAM_COMPU_DEFAULT_VALUE != null)
				{
					m_ASAM_COMPU_DEFAULT_VALUE.ToXml(sbXml, "ASAM-COMPU-DEFAULT-VALUE");
				}
			dwLen = 5u + (uint)sTag.Length;
			sbXml.Ensure(dwLen);
//Class end
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}

		// Compares the characters at the current scan position plus dwOffset with sText.
		private static unsafe bool bMatchAt(XmlScanner s, uint dwOffset, string sText)
		{
			// Reads sText.Length characters without a bounds check, so each caller first calls
			// s.Ensure for at least offset plus that many characters.
			char* p = s.m_aw + s.m_dwIdx + dwOffset;
			for (int i = 0; i < sText.Length; i++)
			{
				if (p[i] != sText[i])
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Entered with the cursor just after the element name of the opening tag. bScanEndTag
		/// tells the caller whether a closing tag follows that it must consume, the same way this
		/// method uses bScan0, bScan1 and bScan2 below.
		/// </summary>
		internal static unsafe ASAM_COMPU_PHYS_TO_INTERNAL FromXml(XmlScanner s, out bool bScanEndTag)
		{
// Class begin
            ASAM_COMPU_PHYS_TO_INTERNAL oInstance = new ASAM_COMPU_PHYS_TO_INTERNAL();

            bScanEndTag = true;
            if(*(s.m_aw + s.m_dwIdx) == '>')
            {
                s.m_dwIdx++;
            }
            else
            {
                // A false result means no content follows, so the body is skipped and an instance
                // with a null Choice is returned without the required-choice check.
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            }
            s.SkipWhitespace();
            if(bScanEndTag) 
            {
                Object oChoice = null;
                // Each candidate's name is pushed on the scanner's tag stack for the attempt and
                // popped afterwards, whether or not it matched.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-COMPU-SCALES";
                // 19 = '<' + the 17-character name + the character that bIsEndOfName inspects at
                // offset 18, which rejects longer names that merely begin with ASAM-COMPU-SCALES.
                s.Ensure(19);
                if(*(s.m_aw + s.m_dwIdx) == '<' 
                  && bMatchAt(s, 1u, "ASAM-COMPU-SCALES") && s.bIsEndOfName(18u))
                {
                    // Leaves the cursor on the character after the name, where the child's FromXml
                    // expects to start.
                    s.m_dwIdx += 18u;
                    if(oChoice != null)
                    {
                        throw new XmlScanException(Error.ChoiceMemberAlreadyAssigned, "ASAM-COMPU-SCALES");
                    }
                    bool bScan0;
                    oChoice = ASAM_COMPU_SCALES.FromXml(s, out bScan0);
                    if(bScan0)
                    {
                        // 20 covers the 19-character '</ASAM-COMPU-SCALES' plus the next character
                        // tested for '>'.
                        s.Ensure(20);
                        if(!bMatchAt(s, 0u, "</ASAM-COMPU-SCALES"))
                        {
                            // The fixed advance of 19 below relies on the cursor then sitting at
                            // this end tag.
                            s.SkipUnknownElements("ASAM-COMPU-SCALES");
                        }
                        s.m_dwIdx += 19u;
                        if(*(s.m_aw + s.m_dwIdx) == '>')
                        {
                            s.m_dwIdx++;
                        }
                        else
                        {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else 
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS--;
                // Reuses the slot just popped for the next candidate.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-PROG-CODE";
                // 16 = '<' + 14-character name + one character for bIsEndOfName(15).
                s.Ensure(16);
                if(*(s.m_aw + s.m_dwIdx) == '<' 
                  && bMatchAt(s, 1u, "ASAM-PROG-CODE") && s.bIsEndOfName(15u))
                {
                    s.m_dwIdx += 15u;
                    // Non-null only if ASAM-COMPU-SCALES was just read, so scales followed by
                    // prog-code throws; prog-code before scales leaves the scales unread here.
                    if(oChoice != null)
                    {
                        throw new XmlScanException(Error.ChoiceMemberAlreadyAssigned, "ASAM-PROG-CODE");
                    }
                    bool bScan1;
                    oChoice = ASAM_PROG_CODE.FromXml(s, out bScan1);
                    if(bScan1)
                    {
                        s.Ensure(17);
                        if(!bMatchAt(s, 0u, "</ASAM-PROG-CODE"))
                        {
                            s.SkipUnknownElements("ASAM-PROG-CODE");
                        }
                        s.m_dwIdx += 16u;
                        if(*(s.m_aw + s.m_dwIdx) == '>')
                        {
                            s.m_dwIdx++;
                        }
                        else
                        {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else 
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS--;
                // Reached when neither candidate matched, for example when the content starts with
                // ASAM-COMPU-DEFAULT-VALUE or an unknown element.
                if(oChoice == null)
                {
                    throw new XmlScanException(Error.ChoiceNotOptionalInClass, "ASAM-COMPU-PHYS-TO-INTERNAL");
                }
                oInstance.m_Choice = oChoice;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-COMPU-DEFAULT-VALUE";
                // 26 = '<' + 24-character name + the following character; the end-tag check uses
                // 27 for the 26-character closing name plus '>'.
                s.Ensure(26);
                if(*(s.m_aw + s.m_dwIdx) == '<' 
                  && bMatchAt(s, 1u, "ASAM-COMPU-DEFAULT-VALUE") && s.bIsEndOfName(25u))
                {
                    s.m_dwIdx += 25u;
                    bool bScan2;
                    oInstance.m_ASAM_COMPU_DEFAULT_VALUE = MELRELOR.ASAM_COMPU_DEFAULT_VALUE.FromXml(s, out bScan2);
                    if(bScan2)
                    {
                        s.Ensure(27);
                        if(!bMatchAt(s, 0u, "</ASAM-COMPU-DEFAULT-VALUE"))
                        {
                            s.SkipUnknownElements("ASAM-COMPU-DEFAULT-VALUE");
                        }
                        s.m_dwIdx += 26u;
                        if(*(s.m_aw + s.m_dwIdx) == '>')
                        {
                            s.m_dwIdx++;
                        }
                        else
                        {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else 
                    {
                        s.SkipWhitespace();
                    }
                }
                // Whatever is left at the cursor, including this element's end tag, is for the
                // caller to consume.
                s.m_nTOS--;
            }
            return oInstance;
		}
    }
}
