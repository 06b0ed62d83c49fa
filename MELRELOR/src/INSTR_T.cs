/*
 * Writes an INSTR_T instance as an XML element and reads one back from a scanner over a UTF-16
 * buffer. Both directions use one fixed child order: SHORT-NAME, LONG-NAME, DESC, ASAM-SDGS,
 * CHANGE-REQUEST, DATA-DEF-PROPS, ARRAY-PROPS, VISIBILITY, ADDR-INFO. ToXml reserves writer
 * capacity, appends the tag and ID directly, and hands each child to that child's own ToXml.
 * FromXml reads the required ID attribute, then matches each child name against the raw buffer at
 * the scanner's index. It calls the child type's FromXml and consumes the child's end tag itself
 * when that call reports one is due. The scanner's index, its tag stack and the out flag from each
 * FromXml are the state a parent and its children share.
 */
using System;
using System.Collections.Generic;
using Diagnostics = System.Diagnostics;
using DESC = MELRELOR.DESC;

namespace MELRELOR
{
	/// <remarks>Class generated from &lt;xsd:complexType=INSTR_T&gt;</remarks>
	public class INSTR_T : NON_INSTR_T
	{

		#region **************** construction, destruction ******************

		#endregion


		#region ***************** methods implementing XInfoSet ***************

		/// <summary>
		/// Emits the opening tag with its ID attribute, each non-null child in schema order, then
		/// the closing tag. sType is the type the caller's schema declares for sTag. Null fields,
		/// null list entries and empty lists write nothing.
		/// </summary>
		internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
		{
			// Capacity reserved for the opening tag, allowing eight units per ID character. For
			// example, tag "INSTR" and ID "A1" give 5+5+6+16+7+12 = 51.
			int nLen = 5 + sTag.Length + 6 + (null==m_ID ? 0 : 8*m_ID.Length) + 7 + "<VISIBILITY>".Length;
			sbXml.Ensure((uint)nLen);
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			// The xsi:type attribute is added only when the declared type differs from INSTR_T, so
			// a reader expecting another type can recognise this one.
			if (sType != "INSTR_T") { sbXml.InternalAppend(" xsi:type=\"INSTR_T\""); }
			sbXml.InternalAppend(" ID=\"");
			sbXml.EncodeAppend(m_ID);
			sbXml.InternalAppend('\"');
			// Every start and end tag written here is followed by CR LF.
			sbXml.InternalAppend('>', '\r', '\n');
			if (null!=m_SHORT_NAME)
			{ m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME"); }

			if (null!=m_LONG_NAME)
			{
				// Null entries are skipped, so the number of LONG-NAME elements written can be
				// smaller than the list count.
				foreach (LONG_NAME o in m_LONG_NAME)
				{ if (null!=o) o.ToXml(sbXml, "LONG-NAME"); }
			}

			if (null!=m_DESC)
			{
				foreach (DESC o in m_DESC)
				{ if (null!=o) o.ToXml(sbXml, "DESC"); }
			}

			if (null!=m_ASAM_SDGS)
			{ m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS"); }

			// Each entry is given DDX_REF_T as its declared type, which is the role sType plays
			// for this method.
			if (null!=m_CHANGE_REQUEST)
			{
				foreach (DDX_REF_T o in m_CHANGE_REQUEST)
				{ if (null!=o) o.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T"); }
			}

			if (null!=m_DATA_DEF_PROPS)
			{ m_DATA_DEF_PROPS.ToXml(sbXml, "DATA-DEF-PROPS"); }

			if (null!=m_ARRAY_PROPS)
			{ m_ARRAY_PROPS.ToXml(sbXml, "ARRAY-PROPS"); }

			// The flag decides presence, because m_VISIBILITY holds a value even when the element
			// was never read or set.
			if (m_VISIBILITYSpecified)
			{
				sbXml.Append("<VISIBILITY>");
				// A value of 3 or above has no label, so an empty VISIBILITY element
				// is written instead of indexing past the label table.
				if ((int)m_VISIBILITY < 3)
				{ sbXml.Append(EnumLabels.aVISIBILITY_T[(int)m_VISIBILITY]); }
				sbXml.Append("</VISIBILITY>\r\n");
			}

			if (null!=m_ADDR_INFO)
			{ m_ADDR_INFO.ToXml(sbXml, "ADDR-INFO"); }

			// Five extra units cover '<', '/', '>', CR and LF around the tag name.
			sbXml.Ensure((uint)(5+sTag.Length));
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}

		/// <summary>
		/// Expects the scanner just past "&lt;" and the element name, with attributes still unread.
		/// bScanEndTag tells the caller whether a separate end tag follows and must be consumed; it
		/// is false for a self-closed element.
		/// </summary>
		internal static unsafe INSTR_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			INSTR_T that = new INSTR_T();

			bool b_ID = false;

			// Runs once per attribute until '>' or "/>" is reached; only ID is kept and the rest
			// are skipped.
			for (;;)
			{
				s.SkipWhitespace();
				s.Ensure(3);

				s.m_sCurAttr = "ID";
				// Each UInt32 read compares two UTF-16 units at once, with the first character in
				// the low half. Requiring '=' right after "ID" keeps names such as "IDX" from
				// matching, though "ID =" with a space is not recognised here either.
				if (*(UInt32*) (s.m_aw + s.m_dwIdx) == 0x00440049/*ID*/ && *(UInt16*) (s.m_aw + s.m_dwIdx + 2) == 0x3D/*=*/)
				{
					s.m_dwIdx += 3;
					// A second ID attribute on the same element is rejected rather than
					// overwriting the first.
					if (b_ID)
					{ throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined,"ID"); }
					that.m_ID = s.GetAttrString();
					b_ID = true;
				}
				else if (*(UInt16*) (s.m_aw + s.m_dwIdx) == 0x3E/*>*/ ||
					*(UInt16*) (s.m_aw + s.m_dwIdx) == 0x2F/*/*/ && *(UInt16*) (s.m_aw + s.m_dwIdx + 1) == 0x3E/*>*/)
				{ break;}
				else
				{ s.SkipAttribute(); }
			}
			s.m_sCurAttr = null;

			// The check runs only after all attributes are scanned, so ID may appear in any
			// position among them.
			if (!b_ID)
			{throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "INSTR_T");}
			bScanEndTag = true;

			// For '>' the content follows and an end tag is owed. Otherwise bCloseTag decides, and
			// a false result means no children and no end tag.
			if (*(UInt16*) (s.m_aw + s.m_dwIdx) == 0x3E/*>*/)
			{s.m_dwIdx += 1;}
			else
			{bScanEndTag = s.bCloseTag();}
			s.SkipWhitespace();

			// When false, no child is read, so the instance carries only m_ID and the
			// required-element checks below are skipped.
			if (bScanEndTag)
			{
				// Each child pushes its name before it is read and pops it after, so the stack
				// names the element currently being parsed.
				++s.m_nTOS;
				s.m_asTagStack[s.m_nTOS] = "SHORT-NAME" /*@Trc aER-WRP:INSTR_T.SHORT-NAME@*/;
				s.Ensure(12);
				// A cheap test of '<' and the third character comes first. The OR of differences
				// from overlapping reads is zero only if every pair matches, covering the ten
				// letters of SHORT-NAME. bIsEndOfName(11) rejects longer names, and Ensure(12)
				// guarantees that "<", the name and one more character are buffered.
				if (*(UInt16*) (s.m_aw+s.m_dwIdx) == 0x3C/*<*/ && *(UInt16*) (s.m_aw+s.m_dwIdx+2) == 0x48/*H*/
					&& ((*(UInt32*) (s.m_aw+s.m_dwIdx+1) - 0x480053/*SH*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+3) - 0x52004F/*OR*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+5) - 0x2D0054/*T-*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+7) - 0x41004E/*NA*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+9) - 0x45004D/*ME*/))==0
					&& s.bIsEndOfName(11))
				{
					s.m_dwIdx += 11;
					bool bSHORT_NAME;
					// The out flag reports whether SHORT-NAME's own end tag is still owed, the
					// same contract bScanEndTag has for this method.
					that.m_SHORT_NAME = SHORT_NAME.FromXml(s, out bSHORT_NAME);

					if (bSHORT_NAME)
					{
						s.Ensure(13);
						// This compares "</SHORT-NAME", which is twelve characters. If anything
						// else sits here, unread content of the child is skipped first.
						if (((*(UInt32*) (s.m_aw+s.m_dwIdx) - 0x2F003C/*</*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+2) - 0x480053/*SH*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+4) - 0x52004F/*OR*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+6) - 0x2D0054/*T-*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+8) - 0x41004E/*NA*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+10) - 0x45004D/*ME*/)) != 0)
						{ s.SkipUnknownElements("SHORT-NAME" /*@Trc aER-WRP:INSTR_T.SHORT-NAME@*/); }

						// Steps over "</" and the ten-letter name; the closing '>' is handled
						// next.
						s.m_dwIdx += 12;
						// A '>' right after the name is consumed directly; anything else is left
						// to CloseTag.
						if (*(UInt16*) (s.m_aw + s.m_dwIdx) == 0x3E/*>*/)
						{ s.m_dwIdx += 1; }
						else
						{ s.CloseTag(); }
						s.SkipWhitespace();
					}
					else
					{ s.SkipWhitespace(); }
				}
				else
				{throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME"/*@Trc aER-WRP:INSTR_T.SHORT-NAME@*/);}
				
				// The stack is popped on both the present and the absent paths, keeping pushes and
				// pops balanced; a missing SHORT-NAME has already thrown.
				--s.m_nTOS;

				++s.m_nTOS;
				s.m_asTagStack[s.m_nTOS] = "LONG-NAME" /*@Trc aER-WRP:INSTR_T.LONG-NAME@*/;
				// Repeats while the next element is LONG-NAME; the first other element ends the
				// list and is left for the next section.
				while (true)
				{
					s.Ensure(11);
					// LONG-NAME has nine letters, so the last one is compared on its own as a
					// UInt16 after four UInt32 reads.
					if (!(*(UInt16*) (s.m_aw+s.m_dwIdx) == 0x3C/*<*/ && *(UInt16*) (s.m_aw+s.m_dwIdx+2) == 0x4F/*O*/
						&& ((int)((*(UInt32*) (s.m_aw+s.m_dwIdx+1) - 0x4F004C/*LO*/)
						| (*(UInt32*) (s.m_aw+s.m_dwIdx+3) - 0x47004E/*NG*/)
						| (*(UInt32*) (s.m_aw+s.m_dwIdx+5) - 0x4E002D/*-N*/)
						| (*(UInt32*) (s.m_aw+s.m_dwIdx+7) - 0x4D0041/*AM*/))
						| (*(UInt16*) (s.m_aw+s.m_dwIdx+9) - 0x45/*E*/))==0
						&& s.bIsEndOfName(10)))
					{ break;}

					s.m_dwIdx += 10;
					if (that.m_LONG_NAME == null)
					{ that.m_LONG_NAME = new List<LONG_NAME>(); }

					bool b;
					// The list is created on first use, so it remains null when no LONG-NAME is
					// present.
					that.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out b));

					if (b)
					{
						s.Ensure(12);
						if (((int)((*(UInt32*) (s.m_aw+s.m_dwIdx) - 0x2F003C/*</*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+2) - 0x4F004C/*LO*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+4) - 0x47004E/*NG*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+6) - 0x4E002D/*-N*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+8) - 0x4D0041/*AM*/))
							| (*(UInt16*) (s.m_aw+s.m_dwIdx+10) - 0x45/*E*/)) != 0)
						{ s.SkipUnknownElements("LONG-NAME" /*@Trc aER-WRP:INSTR_T.LONG-NAME@*/); }

						s.m_dwIdx += 11;
						if (*(UInt16*) (s.m_aw + s.m_dwIdx) == 0x3E/*>*/)
						{ s.m_dwIdx += 1; }
						else
						{ s.CloseTag(); }
						s.SkipWhitespace();
					}
					else
					{ s.SkipWhitespace(); }
				}
				// Drops spare capacity once the list is complete.
				if (that.m_LONG_NAME != null)
				{that.m_LONG_NAME.TrimExcess();}
				
				--s.m_nTOS;

				++s.m_nTOS;
				s.m_asTagStack[s.m_nTOS] = "DESC" /*@Trc aER-WRP:INSTR_T.DESC@*/;
				while (true)
				{
					// Four letters plus '<' and one character for the end-of-name test.
					s.Ensure(6);
					if (!(*(UInt16*) (s.m_aw+s.m_dwIdx) == 0x3C/*<*/ && *(UInt16*) (s.m_aw+s.m_dwIdx+2) == 0x45/*E*/
						&& ((*(UInt32*) (s.m_aw+s.m_dwIdx+1) - 0x450044/*DE*/)
						| (*(UInt32*) (s.m_aw+s.m_dwIdx+3) - 0x430053/*SC*/))==0
						&& s.bIsEndOfName(5)))
					{ break;}

					s.m_dwIdx += 5;
					if (that.m_DESC == null)
					{ that.m_DESC = new List<DESC>(); }

					bool b;
					that.m_DESC.Add(MELRELOR.DESC.FromXml(s, out b));

					if (b)
					{
						s.Ensure(7);
						if (((*(UInt32*) (s.m_aw+s.m_dwIdx) - 0x2F003C/*</*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+2) - 0x450044/*DE*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+4) - 0x430053/*SC*/)) != 0)
						{ s.SkipUnknownElements("DESC" /*@Trc aER-WRP:INSTR_T.DESC@*/); }

						s.m_dwIdx += 6;
						if (*(UInt16*) (s.m_aw + s.m_dwIdx) == 0x3E/*>*/)
						{ s.m_dwIdx += 1; }
						else
						{ s.CloseTag(); }
						s.SkipWhitespace();
					}
					else
					{ s.SkipWhitespace(); }
				}
				if (that.m_DESC != null)
				{that.m_DESC.TrimExcess();}
				
				--s.m_nTOS;

				++s.m_nTOS;
				s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS" /*@Trc aER-WRP:INSTR_T.ASAM-SDGS@*/;
				s.Ensure(11);
				// ASAM-SDGS is optional, so when it is absent nothing is consumed and no error is
				// raised.
				if (*(UInt16*) (s.m_aw+s.m_dwIdx) == 0x3C/*<*/ && *(UInt16*) (s.m_aw+s.m_dwIdx+2) == 0x53/*S*/
					&& ((int)((*(UInt32*) (s.m_aw+s.m_dwIdx+1) - 0x530041/*AS*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+3) - 0x4D0041/*AM*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+5) - 0x53002D/*-S*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+7) - 0x470044/*DG*/))
					| (*(UInt16*) (s.m_aw+s.m_dwIdx+9) - 0x53/*S*/))==0
					&& s.bIsEndOfName(10))
				{
					s.m_dwIdx += 10;
					bool bASAM_SDGS;
					that.m_ASAM_SDGS = ASAM_SDGS.FromXml(s, out bASAM_SDGS);

					if (bASAM_SDGS)
					{
						s.Ensure(12);
						if (((int)((*(UInt32*) (s.m_aw+s.m_dwIdx) - 0x2F003C/*</*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+2) - 0x530041/*AS*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+4) - 0x4D0041/*AM*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+6) - 0x53002D/*-S*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+8) - 0x470044/*DG*/))
							| (*(UInt16*) (s.m_aw+s.m_dwIdx+10) - 0x53/*S*/)) != 0)
						{ s.SkipUnknownElements("ASAM-SDGS" /*@Trc aER-WRP:INSTR_T.ASAM-SDGS@*/); }

						s.m_dwIdx += 11;
						if (*(UInt16*) (s.m_aw + s.m_dwIdx) == 0x3E/*>*/)
						{ s.m_dwIdx += 1; }
						else
						{ s.CloseTag(); }
						s.SkipWhitespace();
					}
					else
					{ s.SkipWhitespace(); }
				}
				
				--s.m_nTOS;

				++s.m_nTOS;
				s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST" /*@Trc aER-WRP:INSTR_T.CHANGE-REQUEST@*/;
				// Repeats like LONG-NAME, but each entry may be one of several types chosen by its
				// xsi:type.
				while (true)
				{
					s.Ensure(16);
					if (!(*(UInt16*) (s.m_aw+s.m_dwIdx) == 0x3C/*<*/ && *(UInt16*) (s.m_aw+s.m_dwIdx+2) == 0x48/*H*/
						&& ((*(UInt32*) (s.m_aw+s.m_dwIdx+1) - 0x480043/*CH*/)
						| (*(UInt32*) (s.m_aw+s.m_dwIdx+3) - 0x4E0041/*AN*/)
						| (*(UInt32*) (s.m_aw+s.m_dwIdx+5) - 0x450047/*GE*/)
						| (*(UInt32*) (s.m_aw+s.m_dwIdx+7) - 0x52002D/*-R*/)
						| (*(UInt32*) (s.m_aw+s.m_dwIdx+9) - 0x510045/*EQ*/)
						| (*(UInt32*) (s.m_aw+s.m_dwIdx+11) - 0x450055/*UE*/)
						| (*(UInt32*) (s.m_aw+s.m_dwIdx+13) - 0x540053/*ST*/))==0
						&& s.bIsEndOfName(15)))
					{ break;}

					s.m_dwIdx += 15;
					if (that.m_CHANGE_REQUEST == null)
					{ that.m_CHANGE_REQUEST = new List<DDX_REF_T>(); }

					// b starts true, so if sType matches none of the names below, no entry is
					// added and the end-tag handling still runs.
					bool b = true;
					// Returns the element's type name, with DDX_REF_T as the fallback named here
					// and aTypesDDX_REF_T as the candidate list.
					string sType = s.GetXmlType("DDX_REF_T"/*@Trc aER-WRP:INSTR_T.CHANGE-REQUEST@*/
						, TypeArrays.aTypesDDX_REF_T);
					// Each type string selects the matching class's FromXml; the strings use
					// hyphens while the class names use underscores.
					if (sType == "DDX_REF_T"		/*e @Trc aER-WRP:INSTR_T.CHANGE-REQUEST@*/	/*e @NoTrc aER-WRP:INSTR_T.CHANGE-REQUEST@*/
						) { that.m_CHANGE_REQUEST.Add(MELRELOR.DDX_REF_T.FromXml(s, out b)); }
					else if (sType == "MO_CT_T"		/*e @Trc aER-WRP:INSTR_T.CHANGE-REQUEST@*/	/*e @NoTrc aER-WRP:INSTR_T.CHANGE-REQUEST@*/
						) { that.m_CHANGE_REQUEST.Add(MELRELOR.MO_CT_T.FromXml(s, out b)); }
					else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T"
							/*e @Trc aER-WRP:INSTR_T.CHANGE-REQUEST@*/	/*e @NoTrc aER-WRP:INSTR_T.CHANGE-REQUEST@*/
						) { that.m_CHANGE_REQUEST.Add(MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out b)); }
					else if (sType == "MO_ACTION-MEMBER-T"
							/*e @Trc aER-WRP:INSTR_T.CHANGE-REQUEST@*/	/*e @NoTrc aER-WRP:INSTR_T.CHANGE-REQUEST@*/
						) { that.m_CHANGE_REQUEST.Add(MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out b)); }
					else if (sType == "MO_CNT-ELEM-REF_T"
							/*e @Trc aER-WRP:INSTR_T.CHANGE-REQUEST@*/	/*e @NoTrc aER-WRP:INSTR_T.CHANGE-REQUEST@*/
						) { that.m_CHANGE_REQUEST.Add(MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out b)); }
					else if (sType == "MO_IF-ELEM-REF_T"
							/*e @Trc aER-WRP:INSTR_T.CHANGE-REQUEST@*/	/*e @NoTrc aER-WRP:INSTR_T.CHANGE-REQUEST@*/
						) { that.m_CHANGE_REQUEST.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out b)); }
					else if (sType == "MO_CIP-CONFIGURATION_T"
							/*e @Trc aER-WRP:INSTR_T.CHANGE-REQUEST@*/	/*e @NoTrc aER-WRP:INSTR_T.CHANGE-REQUEST@*/
						) { that.m_CHANGE_REQUEST.Add(MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out b)); }
					else if (sType == "MO_CONFIGURATION-BASE-VALUE_T"
							/*e @Trc aER-WRP:INSTR_T.CHANGE-REQUEST@*/	/*e @NoTrc aER-WRP:INSTR_T.CHANGE-REQUEST@*/
						) { that.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out b)); }
					else if (sType == "MO_CONFIGURATION-VALUE_T"
							/*e @Trc aER-WRP:INSTR_T.CHANGE-REQUEST@*/	/*e @NoTrc aER-WRP:INSTR_T.CHANGE-REQUEST@*/
						) { that.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONFIGURATION_VALUE_T.FromXml(s, out b)); }
					else if (sType == "MO_CONTAINER-SPECIFIC-VALUE_T"
							/*e @Trc aER-WRP:INSTR_T.CHANGE-REQUEST@*/	/*e @NoTrc aER-WRP:INSTR_T.CHANGE-REQUEST@*/
						) { that.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out b)); }
					else if (sType == "MO_DATA-VARIANT-CONFIG_T"
							/*e @Trc aER-WRP:INSTR_T.CHANGE-REQUEST@*/	/*e @NoTrc aER-WRP:INSTR_T.CHANGE-REQUEST@*/
						) { that.m_CHANGE_REQUEST.Add(MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out b)); }
					else if (sType == "MO_DATA-VARIANT_T"
							/*e @Trc aER-WRP:INSTR_T.CHANGE-REQUEST@*/	/*e @NoTrc aER-WRP:INSTR_T.CHANGE-REQUEST@*/
						) { that.m_CHANGE_REQUEST.Add(MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out b)); }
					else if (sType == "MO_CRITERION-VALUE_T"
							/*e @Trc aER-WRP:INSTR_T.CHANGE-REQUEST@*/	/*e @NoTrc aER-WRP:INSTR_T.CHANGE-REQUEST@*/
						) { that.m_CHANGE_REQUEST.Add(MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out b)); }
					else if (sType == "MO_ENUM-TYPE-REF_T"
							/*e @Trc aER-WRP:INSTR_T.CHANGE-REQUEST@*/	/*e @NoTrc aER-WRP:INSTR_T.CHANGE-REQUEST@*/
						) { that.m_CHANGE_REQUEST.Add(MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out b)); }
					else if (sType == "CONNECTION-POINT-REF_T"
							/*e @Trc aER-WRP:INSTR_T.CHANGE-REQUEST@*/	/*e @NoTrc aER-WRP:INSTR_T.CHANGE-REQUEST@*/
						) { that.m_CHANGE_REQUEST.Add(MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out b)); }
					else if (sType == "RASTER-SETUP_T"
							/*e @Trc aER-WRP:INSTR_T.CHANGE-REQUEST@*/	/*e @NoTrc aER-WRP:INSTR_T.CHANGE-REQUEST@*/
						) { that.m_CHANGE_REQUEST.Add(MELRELOR.RASTER_SETUP_T.FromXml(s, out b)); }

					// As for the other children, the end tag is consumed here only when the
					// entry's FromXml says one is owed.
					if (b)
					{
						s.Ensure(17);
						if (((*(UInt32*) (s.m_aw+s.m_dwIdx) - 0x2F003C/*</*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+2) - 0x480043/*CH*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+4) - 0x4E0041/*AN*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+6) - 0x450047/*GE*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+8) - 0x52002D/*-R*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+10) - 0x510045/*EQ*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+12) - 0x450055/*UE*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+14) - 0x540053/*ST*/)) != 0)
						{ s.SkipUnknownElements("CHANGE-REQUEST" /*@Trc aER-WRP:INSTR_T.CHANGE-REQUEST@*/); }

						s.m_dwIdx += 16;
						if (*(UInt16*) (s.m_aw + s.m_dwIdx) == 0x3E/*>*/)
						{ s.m_dwIdx += 1; }
						else
						{ s.CloseTag(); }
						s.SkipWhitespace();
					}
					else
					{ s.SkipWhitespace(); }
				}
				if (that.m_CHANGE_REQUEST != null)
				{that.m_CHANGE_REQUEST.TrimExcess();}
				
				--s.m_nTOS;

				++s.m_nTOS;
				s.m_asTagStack[s.m_nTOS] = "DATA-DEF-PROPS" /*@Trc aER-WRP:INSTR_T.DATA-DEF-PROPS@*/;
				s.Ensure(16);
				// DATA-DEF-PROPS is required; the else branch throws when it is absent.
				if (*(UInt16*) (s.m_aw+s.m_dwIdx) == 0x3C/*<*/ && *(UInt16*) (s.m_aw+s.m_dwIdx+2) == 0x41/*A*/
					&& ((*(UInt32*) (s.m_aw+s.m_dwIdx+1) - 0x410044/*DA*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+3) - 0x410054/*TA*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+5) - 0x44002D/*-D*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+7) - 0x460045/*EF*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+9) - 0x50002D/*-P*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+11) - 0x4F0052/*RO*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+13) - 0x530050/*PS*/))==0
					&& s.bIsEndOfName(15))
				{
					s.m_dwIdx += 15;
					bool bDATA_DEF_PROPS;
					that.m_DATA_DEF_PROPS = DATA_DEF_PROPS_T.FromXml(s, out bDATA_DEF_PROPS);

					if (bDATA_DEF_PROPS)
					{
						s.Ensure(17);
						if (((*(UInt32*) (s.m_aw+s.m_dwIdx) - 0x2F003C/*</*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+2) - 0x410044/*DA*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+4) - 0x410054/*TA*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+6) - 0x44002D/*-D*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+8) - 0x460045/*EF*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+10) - 0x50002D/*-P*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+12) - 0x4F0052/*RO*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+14) - 0x530050/*PS*/)) != 0)
						{ s.SkipUnknownElements("DATA-DEF-PROPS" /*@Trc aER-WRP:INSTR_T.DATA-DEF-PROPS@*/); }

						s.m_dwIdx += 16;
						if (*(UInt16*) (s.m_aw + s.m_dwIdx) == 0x3E/*>*/)
						{ s.m_dwIdx += 1; }
						else
						{ s.CloseTag(); }
						s.SkipWhitespace();
					}
					else
					{ s.SkipWhitespace(); }
				}
				else
				{throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "DATA-DEF-PROPS"/*@Trc aER-WRP:INSTR_T.DATA-DEF-PROPS@*/);}
				
				--s.m_nTOS;

				++s.m_nTOS;
				s.m_asTagStack[s.m_nTOS] = "ARRAY-PROPS" /*@Trc aER-WRP:INSTR_T.ARRAY-PROPS@*/;
				s.Ensure(13);
				// ARRAY-PROPS is optional, so a missing element leaves m_ARRAY_PROPS unchanged.
				if (*(UInt16*) (s.m_aw+s.m_dwIdx) == 0x3C/*<*/ && *(UInt16*) (s.m_aw+s.m_dwIdx+2) == 0x52/*R*/
					&& ((int)((*(UInt32*) (s.m_aw+s.m_dwIdx+1) - 0x520041/*AR*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+3) - 0x410052/*RA*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+5) - 0x2D0059/*Y-*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+7) - 0x520050/*PR*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+9) - 0x50004F/*OP*/))
					| (*(UInt16*) (s.m_aw+s.m_dwIdx+11) - 0x53/*S*/))==0
					&& s.bIsEndOfName(12))
				{
					s.m_dwIdx += 12;
					bool bARRAY_PROPS;
					that.m_ARRAY_PROPS = ARRAY_PROPS_T.FromXml(s, out bARRAY_PROPS);

					if (bARRAY_PROPS)
					{
						s.Ensure(14);
						if (((int)((*(UInt32*) (s.m_aw+s.m_dwIdx) - 0x2F003C/*</*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+2) - 0x520041/*AR*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+4) - 0x410052/*RA*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+6) - 0x2D0059/*Y-*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+8) - 0x520050/*PR*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+10) - 0x50004F/*OP*/))
							| (*(UInt16*) (s.m_aw+s.m_dwIdx+12) - 0x53/*S*/)) != 0)
						{ s.SkipUnknownElements("ARRAY-PROPS" /*@Trc aER-WRP:INSTR_T.ARRAY-PROPS@*/); }

						s.m_dwIdx += 13;
						if (*(UInt16*) (s.m_aw + s.m_dwIdx) == 0x3E/*>*/)
						{ s.m_dwIdx += 1; }
						else
						{ s.CloseTag(); }
						s.SkipWhitespace();
					}
					else
					{ s.SkipWhitespace(); }
				}
				
				--s.m_nTOS;

				++s.m_nTOS;
				s.m_asTagStack[s.m_nTOS] = "VISIBILITY" /*@Trc aER-WRP:INSTR_T.VISIBILITY@*/;
				s.Ensure(12);
				// Because each child is looked for once and in this order, a VISIBILITY placed
				// before ARRAY-PROPS or DATA-DEF-PROPS is not consumed by this method.
				if (*(UInt16*) (s.m_aw+s.m_dwIdx) == 0x3C/*<*/ && *(UInt16*) (s.m_aw+s.m_dwIdx+2) == 0x49/*I*/
					&& ((*(UInt32*) (s.m_aw+s.m_dwIdx+1) - 0x490056/*VI*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+3) - 0x490053/*SI*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+5) - 0x490042/*BI*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+7) - 0x49004C/*LI*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+9) - 0x590054/*TY*/))==0
					&& s.bIsEndOfName(11))
				{
					s.m_dwIdx += 11;
					// Attributes on VISIBILITY are ignored; only its text is mapped to an enum
					// through the same label table ToXml uses.
					s.SkipAttributes();
					that.m_VISIBILITY = (VISIBILITY_T) s.GetEnumValue(EnumLabels.aVISIBILITY_T);
					that.m_VISIBILITYSpecified = true;

					// VISIBILITY has no out flag, so its end tag is always expected here.
					s.Ensure(13);
					if (((*(UInt32*) (s.m_aw+s.m_dwIdx) - 0x2F003C/*</*/)
						| (*(UInt32*) (s.m_aw+s.m_dwIdx+2) - 0x490056/*VI*/)
						| (*(UInt32*) (s.m_aw+s.m_dwIdx+4) - 0x490053/*SI*/)
						| (*(UInt32*) (s.m_aw+s.m_dwIdx+6) - 0x490042/*BI*/)
						| (*(UInt32*) (s.m_aw+s.m_dwIdx+8) - 0x49004C/*LI*/)
						| (*(UInt32*) (s.m_aw+s.m_dwIdx+10) - 0x590054/*TY*/)) != 0)
					{ s.SkipUnknownElements("VISIBILITY" /*@Trc aER-WRP:INSTR_T.VISIBILITY@*/); }

					s.m_dwIdx += 12;
					if (*(UInt16*) (s.m_aw + s.m_dwIdx) == 0x3E/*>*/)
					{ s.m_dwIdx += 1; }
					else
					{ s.CloseTag(); }
					s.SkipWhitespace();
				}
				
				--s.m_nTOS;

				++s.m_nTOS;
				s.m_asTagStack[s.m_nTOS] = "ADDR-INFO" /*@Trc aER-WRP:INSTR_T.ADDR-INFO@*/;
				s.Ensure(11);
				// ADDR-INFO is the last child; anything after it is left for the caller to handle.
				if (*(UInt16*) (s.m_aw+s.m_dwIdx) == 0x3C/*<*/ && *(UInt16*) (s.m_aw+s.m_dwIdx+2) == 0x44/*D*/
					&& ((int)((*(UInt32*) (s.m_aw+s.m_dwIdx+1) - 0x440041/*AD*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+3) - 0x520044/*DR*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+5) - 0x49002D/*-I*/)
					| (*(UInt32*) (s.m_aw+s.m_dwIdx+7) - 0x46004E/*NF*/))
					| (*(UInt16*) (s.m_aw+s.m_dwIdx+9) - 0x4F/*O*/))==0
					&& s.bIsEndOfName(10))
				{
					s.m_dwIdx += 10;
					bool bADDR_INFO;
					that.m_ADDR_INFO = ADDR_INFO_T.FromXml(s, out bADDR_INFO);

					if (bADDR_INFO)
					{
						s.Ensure(12);
						if (((int)((*(UInt32*) (s.m_aw+s.m_dwIdx) - 0x2F003C/*</*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+2) - 0x440041/*AD*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+4) - 0x520044/*DR*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+6) - 0x49002D/*-I*/)
							| (*(UInt32*) (s.m_aw+s.m_dwIdx+8) - 0x46004E/*NF*/))
							| (*(UInt16*) (s.m_aw+s.m_dwIdx+10) - 0x4F/*O*/)) != 0)
						{ s.SkipUnknownElements("ADDR-INFO" /*@Trc aER-WRP:INSTR_T.ADDR-INFO@*/); }

						s.m_dwIdx += 11;
						if (*(UInt16*) (s.m_aw + s.m_dwIdx) == 0x3E/*>*/)
						{ s.m_dwIdx += 1; }
						else
						{ s.CloseTag(); }
						s.SkipWhitespace();
					}
					else
					{ s.SkipWhitespace(); }
				}
				
				// After this final pop the tag stack depth matches what it was on entry.
				--s.m_nTOS;
			}

			// Missing optional fields stay at their defaults, and the VISIBILITY flag stays false
			// unless its element was read.
			return that;
		}

		#endregion
	}
}
