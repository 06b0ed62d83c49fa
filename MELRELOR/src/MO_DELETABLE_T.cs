/*
 * Writes and reads, as XML, an entity that adds an optional IS-DELETED flag to the fields it
 * inherits from MO_SIMPLE_ENTITY_T. ToXml writes the start tag with DDID, DDVID, UUID and ID
 * attributes, then the SHORT-NAME, LONG-NAME, DESC and IS-DELETED children, then the end tag.
 * FromXml does the reverse on an XmlScanner positioned just after the element name. It reads
 * attributes up to '>' or '/>', then reads the children in that same fixed order. Through
 * bScanEndTag it tells the caller whether a closing tag is still to be consumed. Each Specified
 * flag records whether its value-type field was set, so unset values are left out of the output.
 */
using XmlHelper;

namespace MELRELOR {
	public class MO_DELETABLE_T : MO_SIMPLE_ENTITY_T {

		protected bool m_IS_DELETED;
		/// <summary>
		/// Set by the IS_DELETED setter and by FromXml. ToXml writes IS-DELETED only while this is
		/// true, which keeps "false" distinct from "absent".
		/// </summary>
		protected bool m_IS_DELETEDSpecified;

		public bool IS_DELETED {
			get { return m_IS_DELETED; }
			set { m_IS_DELETED=value; m_IS_DELETEDSpecified=true; }
		}

		/// <summary>
		/// Clearing this alone drops IS-DELETED from the output without changing IS_DELETED.
		/// </summary>
		public bool IS_DELETEDSpecified {
			get { return m_IS_DELETEDSpecified; }
			set { m_IS_DELETEDSpecified=value; }
		}

		internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType) {

			// Estimates the size of the start tag so that one Ensure covers the whole run of
			// InternalAppend calls. UUID and ID are counted at 8 per character, leaving room for
			// EncodeAppend to expand characters.
			int nLen = 5+sTag.Length+8+30+9+30+8+(m_UUID!=null ? m_UUID.Length*8 : 0)+6+(m_ID!=null ? m_ID.Length*8 : 0)+14+12;
			sbXml.Ensure((uint)nLen);

			sbXml.InternalAppend('<'); sbXml.InternalAppend(sTag);
			// xsi:type is added only when the caller expected another declared type, so a reader
			// can tell that this derived type was stored there.
			if (sType!="MO_DELETABLE_T") sbXml.InternalAppend(" xsi:type=\"MO_DELETABLE_T\"");
			if (m_DDIDSpecified) {sbXml.InternalAppend(" DDID=\""); sbXml.InternalAppend(m_DDID); sbXml.InternalAppend('\"');}
			if (m_DDVIDSpecified) {sbXml.InternalAppend(" DDVID=\""); sbXml.InternalAppend(m_DDVID); sbXml.InternalAppend('\"');}
			if (m_UUID!=null) {sbXml.InternalAppend(" UUID=\""); sbXml.EncodeAppend(m_UUID); sbXml.InternalAppend('\"');}
			// ID is written without a check, matching FromXml, which rejects an element that lacks
			// it.
			sbXml.InternalAppend(" ID=\""); sbXml.EncodeAppend(m_ID); sbXml.InternalAppend('\"');
			sbXml.InternalAppend('>', '\r', '\n');

			if (m_SHORT_NAME!=null) m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
			if (m_LONG_NAME!=null) foreach (var m_LONG_NAME_e in m_LONG_NAME) if (m_LONG_NAME_e!=null) m_LONG_NAME_e.ToXml(sbXml, "LONG-NAME");
			if (m_DESC!=null) foreach (var m_DESC_e in m_DESC) if (m_DESC_e!=null) m_DESC_e.ToXml(sbXml, "DESC");
			// The flag is written as the literal text true or false.
			if (m_IS_DELETEDSpecified) { sbXml.Append("<IS-DELETED>"); if (m_IS_DELETED) {sbXml.Append("true");} else {sbXml.Append("false");} sbXml.Append("</IS-DELETED>\r\n"); }
			// The child ToXml calls and Append size their own output, so space is reserved again
			// here. For a tag of length n that is n+5: '<', '/', '>' and CRLF.
			sbXml.Ensure(5+(uint)sTag.Length);
			sbXml.InternalAppend('<'); sbXml.InternalAppend('/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');

		} // ToXml

		internal static unsafe MO_DELETABLE_T FromXml(XmlScanner s, out bool bScanEndTag) {
			ref var aws = ref s.m_aw;
			ref var atts=ref s.m_asTagStack;

			MO_DELETABLE_T res=new MO_DELETABLE_T();
			// Bit 2 marks DDID, 4 DDVID, 8 UUID and 1<<6 ID. A bit already set means a duplicate
			// attribute, which throws.
			uint bmAttrPresent=0;
			const uint fmID=1u<<6;
			const uint fmRequired=fmID;


			for (;;) {
				s.SkipWhitespace();
				// Six characters cover the longest name tested, "DDVID=".
				s.Ensure(6);
				// m_sCurAttr names the attribute being tried and is reset to null once the loop
				// ends.
				s.m_sCurAttr="DDID";
				// Each uint read compares two UTF-16 characters at once, the first in the low 16
				// bits. For example, "DD" must equal 'D' + ('D'<<16). A single trailing character
				// such as '=' is compared as a ushort.
				if (aws[s.m_dwIdx]=='D'
				 && *(uint*)((sbyte*)aws+((s.m_dwIdx)<<1))==((uint)'D')+((((uint)'D')<<16)&0x00ff0000)
				 && *(uint*)((sbyte*)aws+((s.m_dwIdx+2u)<<1))==((uint)'I')+((((uint)'D')<<16)&0x00ff0000)
				 && *(ushort*)((sbyte*)aws+((s.m_dwIdx+4u)<<1))=='=') {
					s.m_dwIdx+=5; // DDID=
					if ((bmAttrPresent&2u)!=0)
						throw new XmlScanException(Error.AttributeAlreadyDefined, "DDID");
					res.m_DDID=s.GetAttrUInt64();
					res.m_DDIDSpecified=true;
					bmAttrPresent|=2u;
					continue;
				}
				s.m_sCurAttr="DDVID";
				// Both DDID and DDVID start with "DD"; the characters at offset 2 ("ID" or "VI")
				// tell them apart.
				if (aws[s.m_dwIdx]=='D'
				 && *(uint*)((sbyte*)aws+((s.m_dwIdx)<<1))==((uint)'D')+((((uint)'D')<<16)&0x00ff0000)
				 && *(uint*)((sbyte*)aws+((s.m_dwIdx+2u)<<1))==((uint)'V')+((((uint)'I')<<16)&0x00ff0000)
				 && *(uint*)((sbyte*)aws+((s.m_dwIdx+4u)<<1))==((uint)'D')+((((uint)'=')<<16)&0x00ff0000))
				{
					s.m_dwIdx+=6; // DDVID=
					if ((bmAttrPresent&4u)!=0)
						throw new XmlScanException(Error.AttributeAlreadyDefined, "DDVID");
					res.m_DDVID=s.GetAttrUInt64();
					res.m_DDVIDSpecified=true;
					bmAttrPresent|=4u;
					continue;
				}
				s.m_sCurAttr="UUID";
				if (aws[s.m_dwIdx]=='U'
				 && *(uint*)((sbyte*)aws+((s.m_dwIdx)<<1))==((uint)'U')+((((uint)'U')<<16)&0x00ff0000)
				 && *(uint*)((sbyte*)aws+((s.m_dwIdx+2u)<<1))==((uint)'I')+((((uint)'D')<<16)&0x00ff0000)
				 && *(ushort*)((sbyte*)aws+((s.m_dwIdx+4u)<<1))=='=') {
					s.m_dwIdx+=5;  // UUID=
					if ((bmAttrPresent&8u)!=0)
						throw new XmlScanException(Error.AttributeAlreadyDefined, "UUID");
					res.m_UUID=s.GetAttrString();
					bmAttrPresent|=8u;
					continue;
				}
				s.m_sCurAttr="ID";
				// "ID=" is tested last and needs only three characters.
				if (*(uint*)((sbyte*)aws+((s.m_dwIdx)<<1))==((uint)'I')+((((uint)'D')<<16)&0x00ff0000)
				 && *(ushort*)((sbyte*)aws+((s.m_dwIdx+2u)<<1))=='='){
					s.m_dwIdx+=3;  // ID=
					if ((bmAttrPresent&fmID)!=0)
						throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
					res.m_ID=s.GetAttrString();
					bmAttrPresent|=fmID;
					continue;
				}
				// check for end of tag or end of empty element:
				if (aws[s.m_dwIdx]=='>' || (aws[s.m_dwIdx]=='/' && aws[s.m_dwIdx+1]=='>')) break;
				s.SkipAttribute();
			}// for (loop over attributes)
			s.m_sCurAttr=null;
			// ID is the only required attribute.
			if ((bmAttrPresent&fmRequired)!=fmRequired) throw new XmlScanException(Error.MissingAttributeInClass, "MO_DELETABLE_T");

			// If the tag ended with '/>', bCloseTag gives false and the element has no children or
			// end tag.
			bScanEndTag=true; // default for simple tag
			if (aws[s.m_dwIdx]=='>') s.m_dwIdx++;
			else bScanEndTag=s.bCloseTag();
			s.SkipWhitespace();

			if (!bScanEndTag)
				return res; // empty element like <FOO/>

			// visit children:

			const uint lenSHORT_NAME=11u;
			const uint lenLONG_NAME=10u;
			const uint lenDESC=5u;
			const uint lenIS_DELETED=11u;

			// Loop over all direct child elements that are allowed:
			s.m_nTOS++; atts[s.m_nTOS]="SHORT-NAME";
			// The name of the child being sought was pushed onto the scanner's tag stack just
			// above. It is popped after each child block, so the stack depth is unchanged when
			// FromXml returns.
			s.Ensure(lenSHORT_NAME+1);
			// "<SHORT-NAME" is 11 characters, the '<' plus five two-character pairs, and
			// SHORT-NAME must appear exactly once. If it is missing, ElementNotOptional is thrown.
			if (aws[s.m_dwIdx]=='<'
			 && *(uint*)((sbyte*)aws+((s.m_dwIdx+1u)<<1))==((uint)'S')+((((uint)'H')<<16)&0x00ff0000)
			 && *(uint*)((sbyte*)aws+((s.m_dwIdx+3u)<<1))==((uint)'O')+((((uint)'R')<<16)&0x00ff0000)
			 && *(uint*)((sbyte*)aws+((s.m_dwIdx+5u)<<1))==((uint)'T')+((((uint)'-')<<16)&0x00ff0000)
			 && *(uint*)((sbyte*)aws+((s.m_dwIdx+7u)<<1))==((uint)'N')+((((uint)'A')<<16)&0x00ff0000)
			 && *(uint*)((sbyte*)aws+((s.m_dwIdx+9u)<<1))==((uint)'M')+((((uint)'E')<<16)&0x00ff0000)
			 && s.bIsEndOfName(lenSHORT_NAME)) {
				s.m_dwIdx+=lenSHORT_NAME;
				res.m_SHORT_NAME=MELRELOR.SHORT_NAME.FromXml(s, out var bScanEndTagSHORT_NAME);
				if (bScanEndTagSHORT_NAME) {
					// "</SHORT-NAME" is 12 characters. One more is made available for the '>' or
					// whatever CloseTag handles.
					s.Ensure(12+1);
					// If the end tag is not found at once, SkipUnknownElements is called to skip
					// to the SHORT-NAME end tag before the index moves past it.
					if (*(uint*)((sbyte*)aws+((s.m_dwIdx)<<1))!=((uint)'<')+((((uint)'/')<<16)&0x00ff0000)
					 || *(uint*)((sbyte*)aws+((s.m_dwIdx+2u)<<1))!=((uint)'S')+((((uint)'H')<<16)&0x00ff0000)
					 || *(uint*)((sbyte*)aws+((s.m_dwIdx+4u)<<1))!=((uint)'O')+((((uint)'R')<<16)&0x00ff0000)
					 || *(uint*)((sbyte*)aws+((s.m_dwIdx+6u)<<1))!=((uint)'T')+((((uint)'-')<<16)&0x00ff0000)
					 || *(uint*)((sbyte*)aws+((s.m_dwIdx+8u)<<1))!=((uint)'N')+((((uint)'A')<<16)&0x00ff0000)
					 || *(uint*)((sbyte*)aws+((s.m_dwIdx+10u)<<1))!=((uint)'M')+((((uint)'E')<<16)&0x00ff0000))
						s.SkipUnknownElements("SHORT-NAME");
					s.m_dwIdx+=12; // </SHORT-NAME
					if (aws[s.m_dwIdx]=='>') s.m_dwIdx++;
					else s.CloseTag();
					s.SkipWhitespace();
				} else s.SkipWhitespace();
			} else throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
			s.m_nTOS--;

			s.m_nTOS++; atts[s.m_nTOS]="LONG-NAME";
			for (;;) {
				s.Ensure(lenLONG_NAME+1);
				// LONG-NAME may repeat zero or more times. The loop stops at the first position
				// that does not start "<LONG-NAME". Ten characters is an odd count after the '<',
				// so the final 'E' is compared as a ushort.
				if (aws[s.m_dwIdx]!='<'
				 || *(uint*)((sbyte*)aws+((s.m_dwIdx+1u)<<1))!=((uint)'L')+((((uint)'O')<<16)&0x00ff0000)
				 || *(uint*)((sbyte*)aws+((s.m_dwIdx+3u)<<1))!=((uint)'N')+((((uint)'G')<<16)&0x00ff0000)
				 || *(uint*)((sbyte*)aws+((s.m_dwIdx+5u)<<1))!=((uint)'-')+((((uint)'N')<<16)&0x00ff0000)
				 || *(uint*)((sbyte*)aws+((s.m_dwIdx+7u)<<1))!=((uint)'A')+((((uint)'M')<<16)&0x00ff0000)
				 || *(ushort*)((sbyte*)aws+((s.m_dwIdx+9u)<<1))!='E'
				 || !s.bIsEndOfName(lenLONG_NAME))
					break;
				s.m_dwIdx+=lenLONG_NAME;
				// The list is created only when the first LONG-NAME is read, so it stays null when
				// there are none.
				res.m_LONG_NAME=res.m_LONG_NAME??new System.Collections.Generic.List<LONG_NAME>();
				res.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out var bScanEndTagLONG_NAME));
				if (bScanEndTagLONG_NAME) {
					s.Ensure(11+1);
					if (*(uint*)((sbyte*)aws+((s.m_dwIdx)<<1))!=((uint)'<')+((((uint)'/')<<16)&0x00ff0000)
					 || *(uint*)((sbyte*)aws+((s.m_dwIdx+2u)<<1))!=((uint)'L')+((((uint)'O')<<16)&0x00ff0000)
					 || *(uint*)((sbyte*)aws+((s.m_dwIdx+4u)<<1))!=((uint)'N')+((((uint)'G')<<16)&0x00ff0000)
					 || *(uint*)((sbyte*)aws+((s.m_dwIdx+6u)<<1))!=((uint)'-')+((((uint)'N')<<16)&0x00ff0000)
					 || *(uint*)((sbyte*)aws+((s.m_dwIdx+8u)<<1))!=((uint)'A')+((((uint)'M')<<16)&0x00ff0000)
					 || *(ushort*)((sbyte*)aws+((s.m_dwIdx+10u)<<1))!='E')
						s.SkipUnknownElements("LONG-NAME");
					s.m_dwIdx+=11; // </LONG-NAME
					if (aws[s.m_dwIdx]=='>') s.m_dwIdx++;
					else s.CloseTag();
					s.SkipWhitespace();
				} else s.SkipWhitespace();
			} // for(loop)
			// TrimExcess shrinks the list's capacity to its final count.
			if (res.m_LONG_NAME!=null) res.m_LONG_NAME.TrimExcess();
			s.m_nTOS--;

			s.m_nTOS++; atts[s.m_nTOS]="DESC";
			// DESC repeats like LONG-NAME: zero or more, with the list created on first use.
			for (;;) {
				s.Ensure(lenDESC+1);
				if (aws[s.m_dwIdx]!='<'
				 || *(uint*)((sbyte*)aws+((s.m_dwIdx+1u)<<1))!=((uint)'D')+((((uint)'E')<<16)&0x00ff0000)
				 || *(uint*)((sbyte*)aws+((s.m_dwIdx+3u)<<1))!=((uint)'S')+((((uint)'C')<<16)&0x00ff0000)
				 || !s.bIsEndOfName(lenDESC))
					break;
				s.m_dwIdx+=lenDESC;
				res.m_DESC=res.m_DESC??new System.Collections.Generic.List<DESC>();
				res.m_DESC.Add(MELRELOR.DESC.FromXml(s, out var bScanEndTagDESC));
				if (bScanEndTagDESC) {
					s.Ensure(6+1);
					if (*(uint*)((sbyte*)aws+((s.m_dwIdx)<<1))!=((uint)'<')+((((uint)'/')<<16)&0x00ff0000)
					 || *(uint*)((sbyte*)aws+((s.m_dwIdx+2u)<<1))!=((uint)'D')+((((uint)'E')<<16)&0x00ff0000)
					 || *(uint*)((sbyte*)aws+((s.m_dwIdx+4u)<<1))!=((uint)'S')+((((uint)'C')<<16)&0x00ff0000))
						s.SkipUnknownElements("DESC");
					s.m_dwIdx+=6; // </DESC
					if (aws[s.m_dwIdx]=='>') s.m_dwIdx++;
					else s.CloseTag();
					s.SkipWhitespace();
				} else s.SkipWhitespace();
			} // for(loop)
			if (res.m_DESC!=null) res.m_DESC.TrimExcess();
			s.m_nTOS--;

			s.m_nTOS++; atts[s.m_nTOS]="IS-DELETED";
			s.Ensure(lenIS_DELETED+1);
			// IS-DELETED is optional. If it is absent, the flag and its Specified field stay
			// false.
			if (aws[s.m_dwIdx]=='<'
			 && *(uint*)((sbyte*)aws+((s.m_dwIdx+1u)<<1))==((uint)'I')+((((uint)'S')<<16)&0x00ff0000)
			 && *(uint*)((sbyte*)aws+((s.m_dwIdx+3u)<<1))==((uint)'-')+((((uint)'D')<<16)&0x00ff0000)
			 && *(uint*)((sbyte*)aws+((s.m_dwIdx+5u)<<1))==((uint)'E')+((((uint)'L')<<16)&0x00ff0000)
			 && *(uint*)((sbyte*)aws+((s.m_dwIdx+7u)<<1))==((uint)'E')+((((uint)'T')<<16)&0x00ff0000)
			 && *(uint*)((sbyte*)aws+((s.m_dwIdx+9u)<<1))==((uint)'E')+((((uint)'D')<<16)&0x00ff0000)
			 && s.bIsEndOfName(lenIS_DELETED)) {
				s.m_dwIdx+=lenIS_DELETED;
				// Any attributes on IS-DELETED are skipped, and GetBoolean then reads its text
				// content.
				s.SkipAttributes();
				res.m_IS_DELETED=s.GetBoolean();
				res.m_IS_DELETEDSpecified=true;
				s.Ensure(12+1);
				if (*(uint*)((sbyte*)aws+((s.m_dwIdx)<<1))!=((uint)'<')+((((uint)'/')<<16)&0x00ff0000)
				 || *(uint*)((sbyte*)aws+((s.m_dwIdx+2u)<<1))!=((uint)'I')+((((uint)'S')<<16)&0x00ff0000)
				 || *(uint*)((sbyte*)aws+((s.m_dwIdx+4u)<<1))!=((uint)'-')+((((uint)'D')<<16)&0x00ff0000)
				 || *(uint*)((sbyte*)aws+((s.m_dwIdx+6u)<<1))!=((uint)'E')+((((uint)'L')<<16)&0x00ff0000)
				 || *(uint*)((sbyte*)aws+((s.m_dwIdx+8u)<<1))!=((uint)'E')+((((uint)'T')<<16)&0x00ff0000)
				 || *(uint*)((sbyte*)aws+((s.m_dwIdx+10u)<<1))!=((uint)'E')+((((uint)'D')<<16)&0x00ff0000))
					s.SkipUnknownElements("IS-DELETED");
				s.m_dwIdx+=12; // </IS-DELETED
				if (aws[s.m_dwIdx]=='>') s.m_dwIdx++;
				else s.CloseTag();
				s.SkipWhitespace();
			} // else ignore unknown element
			s.m_nTOS--;

			// Children not matched in the order SHORT-NAME, LONG-NAME, DESC, IS-DELETED stay
			// unread at the scanner position for the caller.
			return res;
		}

	} // class MO_DELETABLE_T
} // namespace MELRELOR
