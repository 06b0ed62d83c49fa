/*
 * Parses and writes a configuration record made of a name string and three nested sections, always
 * in the order ConfigName, AdditionalMemorySegments, ChecksumExclusionRanges, AddressMappings.
 * ToXml emits the members that are not null in that order and passes each nested section its tag
 * name. FromXml walks the same sequence with an XmlScanner: it pushes each element name on the
 * scanner's tag stack, matches the start tag, and hands the body to the section's own FromXml. It
 * then steps over the end tag and pops the name. A missing member, or one out of order, throws
 * ElementNotOptional, so every returned object has all four members set.
 */
using System;
using System.Text;

using XmlHelper;

namespace ZenteLor
{
	public class MemConfig
	{
		protected string m_ConfigName;
		protected ZenteLor.AdditionalMemorySegments m_AdditionalMemorySegments;
		protected ZenteLor.ChecksumExclusionRanges m_ChecksumExclusionRanges;
		protected ZenteLor.AddressMappings m_AddressMappings;
		///<summary>ref required
		///</summary>
		public string ConfigName
		{
			get { return m_ConfigName; }
			set { m_ConfigName = value; }
		}
		///<summary>ref required
		///</summary>
		public ZenteLor.AdditionalMemorySegments AdditionalMemorySegments
		{
			get { return m_AdditionalMemorySegments; }
			set { m_AdditionalMemorySegments = value; }
		}
		///<summary>ref required
		///</summary>
		public ZenteLor.ChecksumExclusionRanges ChecksumExclusionRanges
		{
			get { return m_ChecksumExclusionRanges; }
			set { m_ChecksumExclusionRanges = value; }
		}
		///<summary>ref required
		///</summary>
		public ZenteLor.AddressMappings AddressMappings
		{
			get { return m_AddressMappings; }
			set { m_AddressMappings = value; }
		}
		/// <summary>
		/// The write order must match the order FromXml expects, because the reader accepts members
		/// only in that sequence.
		/// </summary>
		internal void ToXml(XmlStreamWriter sbXml, string sTag)
		{
			uint dwNeeded = 5 + (uint)sTag.Length;
			sbXml.Ensure(dwNeeded); sbXml.InternalAppend('<'); sbXml.InternalAppend(sTag); sbXml.InternalAppend('>','\r','\n');
			if (this.m_ConfigName!=null)
			{
				sbXml.Append("<ConfigName>");
				sbXml.EncodeAppend(this.m_ConfigName);
				sbXml.Append("</ConfigName>\r\n");
			}
			if (this.m_AdditionalMemorySegments!=null)
			{
				this.m_AdditionalMemorySegments.ToXml(sbXml, "AdditionalMemorySegments");
			}
			if (this.m_ChecksumExclusionRanges!=null)
			{
				this.m_ChecksumExclusionRanges.ToXml(sbXml, "ChecksumExclusionRanges");
			}
			if (this.m_AddressMappings!=null)
			{
				this.m_AddressMappings.ToXml(sbXml, "AddressMappings");
			}
			dwNeeded = 5 + (uint)sTag.Length;
			sbXml.Ensure(dwNeeded); sbXml.InternalAppend('<','/'); sbXml.InternalAppend(sTag); sbXml.InternalAppend('>','\r','\n');
		}
		/// <summary>
		/// Like the other FromXml methods, this is entered with the cursor just past the start
		/// tag's name. On return, bScanEndTag tells the caller whether to scan this element's end
		/// tag.
		/// </summary>
		internal static unsafe MemConfig FromXml(XmlScanner s, out bool bScanEndTag)
		{
			MemConfig o=new MemConfig();
			bScanEndTag=true;
			if (s.m_aw[s.m_dwIdx]=='>')
			{
				s.m_dwIdx++;
			}
			else
			{
				bScanEndTag=s.bSkipAttributesAndCloseTag();
			}
			s.SkipWhitespace();
			// required binary or of Ref Choice
			s.m_nTOS++;
			s.m_asTagStack[s.m_nTOS]="ConfigName";
			s.Ensure(12);
			// The name test ORs the differences of overlapping 32-bit reads, and each read spans
			// two characters, so any single mismatch leaves a non-zero result. Reads at offsets 1
			// through 9 cover characters 1 to 10, and bIsEndOfName(11) then checks that the name
			// stops there. Ensure(12) makes characters 0 to 11 readable before any of this.
			if ((s.m_aw[s.m_dwIdx+0]=='<')&&
			    (s.m_aw[s.m_dwIdx+4]=='f')&&
			    (((*(UInt32*)(s.m_aw+s.m_dwIdx+1)-7274563)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+3)-6684782)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+5)-6750313)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+7)-6357070)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+9)-6619245))==0)&&
			    (s.bIsEndOfName(11)))
			{
				s.m_dwIdx+=11;
				s.SkipAttributes();
				// A simple text element, so its content is read directly and no nested FromXml is
				// called.
				o.m_ConfigName=s.GetString();
				s.Ensure(13);
				// This uses the same OR-of-differences test on the end tag. On a mismatch,
				// SkipUnknownElements runs, and the cursor then moves 12 characters in either
				// case.
				if (((*(UInt32*)(s.m_aw+s.m_dwIdx+0)-3080252)|
				     (*(UInt32*)(s.m_aw+s.m_dwIdx+2)-7274563)|
				     (*(UInt32*)(s.m_aw+s.m_dwIdx+4)-6684782)|
				     (*(UInt32*)(s.m_aw+s.m_dwIdx+6)-6750313)|
				     (*(UInt32*)(s.m_aw+s.m_dwIdx+8)-6357070)|
				     (*(UInt32*)(s.m_aw+s.m_dwIdx+10)-6619245))!=0)
				{
					s.SkipUnknownElements("ConfigName");
				}
				s.m_dwIdx+=12;
				if (s.m_aw[s.m_dwIdx]=='>')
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
				// ConfigName is required, so any other first child, or none, is rejected here.
				throw( new XmlScanException(Error.ElementNotOptional, "ConfigName"));
			}
			s.m_nTOS--;
			// required binary or of Ref Choice
			s.m_nTOS++;
			s.m_asTagStack[s.m_nTOS]="AdditionalMemorySegments";
			s.Ensure(26);
			// Reads at offsets 1 through 23 cover characters 1 to 24, which span the whole
			// 24-character name, and bIsEndOfName(25) confirms it ends there.
			if ((s.m_aw[s.m_dwIdx+0]=='<')&&
			    (s.m_aw[s.m_dwIdx+4]=='i')&&
			    (((*(UInt32*)(s.m_aw+s.m_dwIdx+1)-6553665)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+3)-6881380)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+5)-6881396)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+7)-7209071)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+9)-7077985)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+11)-6619213)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+13)-7274605)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+15)-7929970)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+17)-6619219)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+19)-7143527)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+21)-7209061)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+23)-7536756))==0)&&
			    (s.bIsEndOfName(25)))
			{
				s.m_dwIdx+=25;
				bool bScanCloseTag;
				// The nested parser consumes the section's attributes and body. The end tag is
				// matched here only when it reports that the end tag still needs scanning.
				o.m_AdditionalMemorySegments=ZenteLor.AdditionalMemorySegments.FromXml(s, out bScanCloseTag);
				if (bScanCloseTag)
				{
					s.Ensure(27);
					if (((*(UInt32*)(s.m_aw+s.m_dwIdx+0)-3080252)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+2)-6553665)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+4)-6881380)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+6)-6881396)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+8)-7209071)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+10)-7077985)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+12)-6619213)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+14)-7274605)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+16)-7929970)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+18)-6619219)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+20)-7143527)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+22)-7209061)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+24)-7536756))!=0)
					{
						s.SkipUnknownElements("AdditionalMemorySegments");
					}
					s.m_dwIdx+=26;
					if (s.m_aw[s.m_dwIdx]=='>')
					{
						s.m_dwIdx++;
					}
					else
					{
						s.CloseTag();
					}
					s.SkipWhitespace();
				}
			}
			else
			{
				throw( new XmlScanException(Error.ElementNotOptional, "AdditionalMemorySegments"));
			}
			s.m_nTOS--;
			// required binary or of Ref Choice
			s.m_nTOS++;
			s.m_asTagStack[s.m_nTOS]="ChecksumExclusionRanges";
			s.Ensure(25);
			// The name has an odd length, so after the overlapping reads the last character, at
			// offset 23, is compared on its own and joins the same OR.
			if ((s.m_aw[s.m_dwIdx+0]=='<')&&
			    (s.m_aw[s.m_dwIdx+4]=='c')&&
			    (((*(UInt32*)(s.m_aw+s.m_dwIdx+1)-6815811)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+3)-6488165)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+5)-7536747)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+7)-7143541)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+9)-7864389)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+11)-7077987)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+13)-7536757)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+15)-7274601)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+17)-5374062)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+19)-7209057)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+21)-6619239)|
			      (s.m_aw[s.m_dwIdx+23]-115))==0)&&
			    (s.bIsEndOfName(24)))
			{
				s.m_dwIdx+=24;
				bool bScanCloseTag;
				// Like AdditionalMemorySegments, the nested reader decides through bScanCloseTag
				// whether the end-tag check below runs.
				o.m_ChecksumExclusionRanges=ZenteLor.ChecksumExclusionRanges.FromXml(s, out bScanCloseTag);
				if (bScanCloseTag)
				{
					s.Ensure(26);
					if (((*(UInt32*)(s.m_aw+s.m_dwIdx+0)-3080252)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+2)-6815811)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+4)-6488165)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+6)-7536747)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+8)-7143541)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+10)-7864389)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+12)-7077987)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+14)-7536757)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+16)-7274601)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+18)-5374062)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+20)-7209057)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+22)-6619239)|
					     (s.m_aw[s.m_dwIdx+24]-115))!=0)
					{
						s.SkipUnknownElements("ChecksumExclusionRanges");
					}
					s.m_dwIdx+=25;
					if (s.m_aw[s.m_dwIdx]=='>')
					{
						s.m_dwIdx++;
					}
					else
					{
						s.CloseTag();
					}
					s.SkipWhitespace();
				}
			}
			else
			{
				throw( new XmlScanException(Error.ElementNotOptional, "ChecksumExclusionRanges"));
			}
			s.m_nTOS--;
			// required binary or of Ref Choice
			s.m_nTOS++;
			s.m_asTagStack[s.m_nTOS]="AddressMappings";
			s.Ensure(17);
			// As with ChecksumExclusionRanges, the 15-character name ends with a single-character
			// compare at offset 15, and bIsEndOfName(16) closes the match.
			if ((s.m_aw[s.m_dwIdx+0]=='<')&&
			    (s.m_aw[s.m_dwIdx+4]=='r')&&
			    (((*(UInt32*)(s.m_aw+s.m_dwIdx+1)-6553665)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+3)-7471204)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+5)-7536741)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+7)-5046387)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+9)-7340129)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+11)-6881392)|
			      (*(UInt32*)(s.m_aw+s.m_dwIdx+13)-6750318)|
			      (s.m_aw[s.m_dwIdx+15]-115))==0)&&
			    (s.bIsEndOfName(16)))
			{
				s.m_dwIdx+=16;
				bool bScanCloseTag;
				o.m_AddressMappings=ZenteLor.AddressMappings.FromXml(s, out bScanCloseTag);
				if (bScanCloseTag)
				{
					s.Ensure(18);
					if (((*(UInt32*)(s.m_aw+s.m_dwIdx+0)-3080252)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+2)-6553665)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+4)-7471204)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+6)-7536741)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+8)-5046387)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+10)-7340129)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+12)-6881392)|
					     (*(UInt32*)(s.m_aw+s.m_dwIdx+14)-6750318)|
					     (s.m_aw[s.m_dwIdx+16]-115))!=0)
					{
						s.SkipUnknownElements("AddressMappings");
					}
					s.m_dwIdx+=17;
					if (s.m_aw[s.m_dwIdx]=='>')
					{
						s.m_dwIdx++;
					}
					else
					{
						s.CloseTag();
					}
					s.SkipWhitespace();
				}
			}
			else
			{
				throw( new XmlScanException(Error.ElementNotOptional, "AddressMappings"));
			}
			// Each push in this method is paired with a pop, so the tag stack is back at its entry
			// depth before the object is returned.
			s.m_nTOS--;
			return o;
		}
	}
}
