/*
 * Converts one SYSTEM_T element to and from XML text. ToXml writes the ID attribute, then the
 * child elements in a fixed order. FromXml scans that same layout from an XmlScanner buffer into a
 * new instance. Both methods use the same child order: SHORT-NAME, LONG-NAME, DESC, ASAM-SDGS,
 * MODEL, SW, DATA-DICTIONARY. A change to one method's order must be made in the other too. While
 * FromXml reads the children, it pushes one slot on the scanner's tag stack and pops it again at
 * the end.
 */
namespace MELRELOR
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Adds MODEL, SW and DATA_DICTIONARY to the members inherited from ENTITY_T. Each of the three
	/// is null when its element is absent.
	/// </summary>
	public class SYSTEM_T : ENTITY_T
	{
		protected MODEL m_MODEL;
		protected SW m_SW;
		protected DATA_DICTIONARY m_DATA_DICTIONARY;

        /// <summary>
        /// These accessors only pass the value through. Setting one of them to null makes ToXml
        /// leave that element out.
        /// </summary>
        public MODEL MODEL
        {
            get
            {
                return m_MODEL;
            }
            set
            {
                m_MODEL = value;
            }
        }

        public SW SW
        {
            get
            {
                return m_SW;
            }
            set
            {
                m_SW = value;
            }
        }

        public DATA_DICTIONARY DATA_DICTIONARY
        {
            get
            {
                return m_DATA_DICTIONARY;
            }
            set
            {
                m_DATA_DICTIONARY = value;
            }
        }

        /// <summary>
        /// Writes the start tag, each non-null child, and then the end tag, each followed by CR LF.
        /// sType is the type the caller expects, and it decides whether an xsi:type attribute is
        /// needed.
        /// </summary>
        internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, String sTag, String sType)
		{
			// Reserves room for the start tag: 5 + tag length + 6 + 8 per ID character + 8 + 12.
			// For example, tag SYSTEM and a three-character ID give 5+6+6+24+8+12 = 61. A null ID
			// counts as zero characters.
			uint dwLength = (uint) (5 + sTag.Length + 6 + (m_ID == null ? 0 : 8 * m_ID.Length) + 8 + 12);

			sbXml.Ensure(dwLength);

			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);

			// The xsi:type attribute is written only when the caller expected some other type.
			// This lets a reader find out the actual class.
			if (sType != "SYSTEM_T")
			{
				sbXml.InternalAppend(" xsi:type=\"SYSTEM_T\"");
			}

			sbXml.InternalAppend(" ID=\"");
			sbXml.EncodeAppend(m_ID);
			sbXml.InternalAppend('\"');

			sbXml.InternalAppend('>');
			sbXml.InternalAppend('\r');
			sbXml.InternalAppend('\n');

			// A null child or list produces no output. Inside the lists, null entries are skipped
			// one by one, so the list count can be larger than the number of elements written.
			if (m_SHORT_NAME != null) 
			{
				m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
			}

			if (m_LONG_NAME != null) 
			{
				int cItem;
				for (cItem = 0; cItem < m_LONG_NAME.Count; cItem++) 
				{
					LONG_NAME Item = m_LONG_NAME[cItem];
					if (Item != null) 
					{
						Item.ToXml(sbXml, "LONG-NAME");
					}
				}
			}

			if (m_DESC != null) 
			{
				int cItem;
				for (cItem = 0; cItem < m_DESC.Count; cItem++) 
				{
					DESC Item = m_DESC[cItem];
					if (Item != null) 
					{
						Item.ToXml(sbXml, "DESC");
					}
				}
			}

			if (m_ASAM_SDGS != null) 
			{
				m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
			}

			// MODEL, SW and DATA-DICTIONARY come after ASAM-SDGS because FromXml expects them in
			// exactly this order.
			if (m_MODEL != null) 
			{
				m_MODEL.ToXml(sbXml, "MODEL");
			}

			if (m_SW != null) 
			{
				m_SW.ToXml(sbXml, "SW");
			}

			if (m_DATA_DICTIONARY != null) 
			{
				m_DATA_DICTIONARY.ToXml(sbXml, "DATA-DICTIONARY");
			}

			// The end tag is 5 characters plus the tag name. For the tag SYSTEM that is '<', '/',
			// six characters, '>', CR and LF, which makes 11.
			sbXml.Ensure((uint) (5 + sTag.Length));

			sbXml.InternalAppend('<');
			sbXml.InternalAppend('/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>');
			sbXml.InternalAppend('\r');
			sbXml.InternalAppend('\n');
		}


		/// <summary>
		/// Reads attributes until the start tag ends, then reads the children in order. bScanEndTag
		/// reports whether an end tag follows. If it is false, no children are read, and the result
		/// holds only the ID.
		/// </summary>
		internal static unsafe SYSTEM_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			SYSTEM_T ret = new SYSTEM_T();

			bool bFoundID = false;

			// The uint reads compare two buffer elements at once, and the ushort reads compare
			// one. The loop ends only through the break or through an exception.
			for (;;) 
			{
				s.SkipWhitespace();

				s.Ensure(3);

				s.m_sCurAttr = "ID";

				// On a match the cursor skips the three matched characters, and GetAttrString
				// reads the value. A second ID throws AttributeAlreadyDefined.
				if ((*(uint*) &s.m_aw[s.m_dwIdx] == 0x440049u) && (*(ushort*) &s.m_aw[s.m_dwIdx + 2] == 0x3Du)) 
				{

					s.m_dwIdx += 3;

					if (true == bFoundID) 
					{
						throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
					}

					ret.m_ID = s.GetAttrString();

					bFoundID = true;
				}

				else 
				{
					// Stops at either of the two start-tag endings checked here. Any other
					// attribute is skipped, whatever its name.
					if ((*(ushort*) &s.m_aw[s.m_dwIdx] == 0x3Eu) || ((*(ushort*) &s.m_aw[s.m_dwIdx] == 0x2Fu) && (*(ushort*) &s.m_aw[s.m_dwIdx + 1] == 0x3Eu))) 
					{
						break;
					}

					// unknown attributes are skipped
					s.SkipAttribute();
				}
			}

			// required attribute missing
			s.m_sCurAttr = null;

			// ID is required, so a start tag without it throws MissingAttributeInClass.
			if (false == bFoundID) 
			{
				throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "SYSTEM_T");
			}

			bScanEndTag = true;

			// If the tag ends with the single character, it is consumed and children follow.
			// Otherwise bCloseTag decides whether an end tag still has to be scanned.
			if (*(ushort*) &s.m_aw[s.m_dwIdx] == 0x3Eu) 
			{
				s.m_dwIdx++;
			}
			else 
			{
				bScanEndTag = s.bCloseTag();
			}

			s.SkipWhitespace();

			if (bScanEndTag) 
			{
				// Pushes one slot, whose entry names the child currently expected. Each
				// decrement-then-increment pair below replaces that entry for the next child, and
				// the final decrement pops it.
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";

				s.Ensure(12);

				// The name is matched by comparing its characters and checking bIsEndOfName just
				// past it. After a match the cursor advances 11, which is '<' plus the ten
				// characters of SHORT-NAME.
				if ((*(ushort*) &s.m_aw[s.m_dwIdx] == 0x3Cu) && (*(ushort*) &s.m_aw[s.m_dwIdx + 3] == 0x4Fu) && (*(uint*) &s.m_aw[s.m_dwIdx + 1] == 0x480053u) && (*(uint*) &s.m_aw[s.m_dwIdx + 3] == 0x52004Fu) && (*(uint*) &s.m_aw[s.m_dwIdx + 5] == 0x2D0054u) && (*(uint*) &s.m_aw[s.m_dwIdx + 7] == 0x41004Eu) && (*(uint*) &s.m_aw[s.m_dwIdx + 9] == 0x45004Du) && s.bIsEndOfName(11)) 
				{

					s.m_dwIdx += 11;
					
					bool bScanEndTag2;

					ret.m_SHORT_NAME = SHORT_NAME.FromXml(s, out bScanEndTag2);
			
					// When the child has an end tag, it is compared here. If it does not match,
					// SkipUnknownElements runs before the cursor advances by 12, which is '</'
					// plus the name.
					if (bScanEndTag2) 
					{
						s.Ensure(13);

						if ((*(uint*) &s.m_aw[s.m_dwIdx] != 0x2F003Cu) || (*(uint*) &s.m_aw[s.m_dwIdx + 2] != 0x480053u) || (*(uint*) &s.m_aw[s.m_dwIdx + 4] != 0x52004Fu) || (*(uint*) &s.m_aw[s.m_dwIdx + 6] != 0x2D0054u) || (*(uint*) &s.m_aw[s.m_dwIdx + 8] != 0x41004Eu) || (*(uint*) &s.m_aw[s.m_dwIdx + 10] != 0x45004Du)) 
						{

							s.SkipUnknownElements("SHORT-NAME");
						}

						s.m_dwIdx += 12;

						// The closing character is consumed directly if present. Otherwise
						// CloseTag handles what follows the name.
						if (*(ushort*) &s.m_aw[s.m_dwIdx] == 0x3Eu) 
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

				else 
				{
					// Required, empty element can not be omitted
					throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
				}

				// A missing SHORT-NAME has already thrown ElementNotOptional, so every instance
				// read with children has a SHORT-NAME.
				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "LONG-NAME";

				// LONG-NAME may repeat. The loop reads entries until the next element is not a
				// LONG-NAME. It then moves on to DESC without consuming anything.
				for (;;) 
				{
					s.Ensure(11);

					// recognize <LONG-NAME...> and omit...
					if ((*(ushort*) &s.m_aw[s.m_dwIdx] != 0x3Cu) || (*(ushort*) &s.m_aw[s.m_dwIdx + 3] != 0x4Eu) || ((*(uint*) &s.m_aw[s.m_dwIdx + 1] != 0x4F004Cu) || (*(uint*) &s.m_aw[s.m_dwIdx + 3] != 0x47004Eu) || (*(uint*) &s.m_aw[s.m_dwIdx + 5] != 0x4E002Du) || (*(uint*) &s.m_aw[s.m_dwIdx + 7] != 0x4D0041u) || (*(ushort*) &s.m_aw[s.m_dwIdx + 9] != 0x45u)) || (s.bIsEndOfName(10) == false)) 
					{
						break;
					}
					
					s.m_dwIdx += 10;

					// The list is created only when the first entry is found, so zero entries
					// leave the field null. ToXml also treats null as no entries.
					if (ret.m_LONG_NAME == null) 
					{
						ret.m_LONG_NAME = new List<LONG_NAME>();
					}
					
					bool bScanEndTag2;

					ret.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanEndTag2));
					
					if (bScanEndTag2) 
					{
						s.Ensure(12);

						if ((*(uint*) &s.m_aw[s.m_dwIdx] != 0x2F003Cu) || (*(uint*) &s.m_aw[s.m_dwIdx + 2] != 0x4F004Cu) || (*(uint*) &s.m_aw[s.m_dwIdx + 4] != 0x47004Eu) || (*(uint*) &s.m_aw[s.m_dwIdx + 6] != 0x4E002Du) || (*(uint*) &s.m_aw[s.m_dwIdx + 8] != 0x4D0041u) || (*(ushort*) &s.m_aw[s.m_dwIdx + 10] != 0x45u)) 
						{

							s.SkipUnknownElements("LONG-NAME");
						}

						s.m_dwIdx += 11;

						if (*(ushort*) &s.m_aw[s.m_dwIdx] == 0x3Eu) 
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

				// Releases unused capacity after the last entry.
				if (ret.m_LONG_NAME != null)
				{
					ret.m_LONG_NAME.TrimExcess();
				}

				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "DESC";

				// DESC follows the same repeat pattern as LONG-NAME. The cursor advances 5 for the
				// start tag and 6 for the end tag.
				for (;;) 
				{
					s.Ensure(6);

					// recognize <DESC...> and omit...
					if ((*(ushort*) &s.m_aw[s.m_dwIdx] != 0x3Cu) || (*(ushort*) &s.m_aw[s.m_dwIdx + 3] != 0x53u) || ((*(uint*) &s.m_aw[s.m_dwIdx + 1] != 0x450044u) || (*(uint*) &s.m_aw[s.m_dwIdx + 3] != 0x430053u)) || (s.bIsEndOfName(5) == false)) 
					{
						break;
					}
					
					s.m_dwIdx += 5;

					if (ret.m_DESC == null) 
					{
						ret.m_DESC = new List<DESC>();
					}
					
					bool bScanEndTag2;

					ret.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanEndTag2));
					
					if (bScanEndTag2) 
					{
						s.Ensure(7);

						if ((*(uint*) &s.m_aw[s.m_dwIdx] != 0x2F003Cu) || (*(uint*) &s.m_aw[s.m_dwIdx + 2] != 0x450044u) || (*(uint*) &s.m_aw[s.m_dwIdx + 4] != 0x430053u)) 
						{

							s.SkipUnknownElements("DESC");
						}

						s.m_dwIdx += 6;

						if (*(ushort*) &s.m_aw[s.m_dwIdx] == 0x3Eu) 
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

				if (ret.m_DESC != null)
				{
					ret.m_DESC.TrimExcess();
				}

				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";

				s.Ensure(11);

				// ASAM-SDGS is optional. If it is absent, the field stays null and nothing is
				// consumed, so the MODEL check starts at the same position.
				if ((*(ushort*) &s.m_aw[s.m_dwIdx] == 0x3Cu) && (*(ushort*) &s.m_aw[s.m_dwIdx + 3] == 0x41u) && (*(uint*) &s.m_aw[s.m_dwIdx + 1] == 0x530041u) && (*(uint*) &s.m_aw[s.m_dwIdx + 3] == 0x4D0041u) && (*(uint*) &s.m_aw[s.m_dwIdx + 5] == 0x53002Du) && (*(uint*) &s.m_aw[s.m_dwIdx + 7] == 0x470044u) && (*(ushort*) &s.m_aw[s.m_dwIdx + 9] == 0x53u) && s.bIsEndOfName(10)) 
				{

					s.m_dwIdx += 10;
					
					bool bScanEndTag2;

					ret.m_ASAM_SDGS = ASAM_SDGS.FromXml(s, out bScanEndTag2);
			
					if (bScanEndTag2) 
					{
						s.Ensure(12);

						if ((*(uint*) &s.m_aw[s.m_dwIdx] != 0x2F003Cu) || (*(uint*) &s.m_aw[s.m_dwIdx + 2] != 0x530041u) || (*(uint*) &s.m_aw[s.m_dwIdx + 4] != 0x4D0041u) || (*(uint*) &s.m_aw[s.m_dwIdx + 6] != 0x53002Du) || (*(uint*) &s.m_aw[s.m_dwIdx + 8] != 0x470044u) || (*(ushort*) &s.m_aw[s.m_dwIdx + 10] != 0x53u)) 
						{

							s.SkipUnknownElements("ASAM-SDGS");
						}

						s.m_dwIdx += 11;

						if (*(ushort*) &s.m_aw[s.m_dwIdx] == 0x3Eu) 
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
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "MODEL";

				s.Ensure(7);

				// MODEL is optional, like the next two elements. Each is matched at most once, and
				// a second occurrence is not read by this method.
				if ((*(ushort*) &s.m_aw[s.m_dwIdx] == 0x3Cu) && (*(ushort*) &s.m_aw[s.m_dwIdx + 3] == 0x44u) && (*(uint*) &s.m_aw[s.m_dwIdx + 1] == 0x4F004Du) && (*(uint*) &s.m_aw[s.m_dwIdx + 3] == 0x450044u) && (*(ushort*) &s.m_aw[s.m_dwIdx + 5] == 0x4Cu) && s.bIsEndOfName(6)) 
				{

					s.m_dwIdx += 6;
					
					bool bScanEndTag2;

					ret.m_MODEL = MODEL.FromXml(s, out bScanEndTag2);
			
					if (bScanEndTag2) 
					{
						s.Ensure(8);

						if ((*(uint*) &s.m_aw[s.m_dwIdx] != 0x2F003Cu) || (*(uint*) &s.m_aw[s.m_dwIdx + 2] != 0x4F004Du) || (*(uint*) &s.m_aw[s.m_dwIdx + 4] != 0x450044u) || (*(ushort*) &s.m_aw[s.m_dwIdx + 6] != 0x4Cu)) 
						{

							s.SkipUnknownElements("MODEL");
						}

						s.m_dwIdx += 7;

						if (*(ushort*) &s.m_aw[s.m_dwIdx] == 0x3Eu) 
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
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "SW";

				s.Ensure(4);

				// The name is only two characters long. A single uint compare covers both, and
				// bIsEndOfName keeps longer names that start with those characters from matching.
				if ((*(ushort*) &s.m_aw[s.m_dwIdx] == 0x3Cu) && (*(uint*) &s.m_aw[s.m_dwIdx + 1] == 0x570053u) && s.bIsEndOfName(3)) 
				{

					s.m_dwIdx += 3;
					
					bool bScanEndTag2;

					ret.m_SW = SW.FromXml(s, out bScanEndTag2);
			
					if (bScanEndTag2) 
					{
						s.Ensure(5);

						if ((*(uint*) &s.m_aw[s.m_dwIdx] != 0x2F003Cu) || (*(uint*) &s.m_aw[s.m_dwIdx + 2] != 0x570053u)) 
						{

							s.SkipUnknownElements("SW");
						}

						s.m_dwIdx += 4;

						if (*(ushort*) &s.m_aw[s.m_dwIdx] == 0x3Eu) 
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
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "DATA-DICTIONARY";

				s.Ensure(17);

				// After a match the cursor advances 16, which is '<' plus the fifteen characters
				// of DATA-DICTIONARY. The end-tag advance is 17.
				if ((*(ushort*) &s.m_aw[s.m_dwIdx] == 0x3Cu) && (*(ushort*) &s.m_aw[s.m_dwIdx + 3] == 0x54u) && (*(uint*) &s.m_aw[s.m_dwIdx + 1] == 0x410044u) && (*(uint*) &s.m_aw[s.m_dwIdx + 3] == 0x410054u) && (*(uint*) &s.m_aw[s.m_dwIdx + 5] == 0x44002Du) && (*(uint*) &s.m_aw[s.m_dwIdx + 7] == 0x430049u) && (*(uint*) &s.m_aw[s.m_dwIdx + 9] == 0x490054u) && (*(uint*) &s.m_aw[s.m_dwIdx + 11] == 0x4E004Fu) && (*(uint*) &s.m_aw[s.m_dwIdx + 13] == 0x520041u) && (*(ushort*) &s.m_aw[s.m_dwIdx + 15] == 0x59u) && s.bIsEndOfName(16)) 
				{

					s.m_dwIdx += 16;
					
					bool bScanEndTag2;

					ret.m_DATA_DICTIONARY = DATA_DICTIONARY.FromXml(s, out bScanEndTag2);
			
					if (bScanEndTag2) 
					{
						s.Ensure(18);

						if ((*(uint*) &s.m_aw[s.m_dwIdx] != 0x2F003Cu) || (*(uint*) &s.m_aw[s.m_dwIdx + 2] != 0x410044u) || (*(uint*) &s.m_aw[s.m_dwIdx + 4] != 0x410054u) || (*(uint*) &s.m_aw[s.m_dwIdx + 6] != 0x44002Du) || (*(uint*) &s.m_aw[s.m_dwIdx + 8] != 0x430049u) || (*(uint*) &s.m_aw[s.m_dwIdx + 10] != 0x490054u) || (*(uint*) &s.m_aw[s.m_dwIdx + 12] != 0x4E004Fu) || (*(uint*) &s.m_aw[s.m_dwIdx + 14] != 0x520041u) || (*(ushort*) &s.m_aw[s.m_dwIdx + 16] != 0x59u)) 
						{

							s.SkipUnknownElements("DATA-DICTIONARY");
						}

						s.m_dwIdx += 17;

						if (*(ushort*) &s.m_aw[s.m_dwIdx] == 0x3Eu) 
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

				// Pops the slot pushed before SHORT-NAME, which leaves the tag stack as it was on
				// entry.
				s.m_nTOS--;
			}

			// The cursor now sits after the last recognized child, with whitespace skipped. The
			// caller is responsible for scanning this element's end tag.
			return ret;
		}
	}
}
