/*
 * Writes a unit definition as XML and scans it back. ToXml writes the optional DDID, DDVID and
 * UUID attributes and the required ID, then the optional children SHORT-NAME, STA, CBY, CTM,
 * DDSNAME and FROM-EXTERNAL-SOURCE in that order. FromXml accepts attributes in any order but
 * tries the children only in that fixed order, each at most once, so a written unit reads back.
 * STA and CBY are polymorphic references: ToXml delegates to the referenced object's own ToXml,
 * and FromXml chooses the concrete class from the scanned type before delegating.
 */
using System;
using XmlHelper;

namespace MELRELOR
{
	public class MO_UNIT_T : MO_ROOT_T
	{
		protected String m_SHORT_NAME;
		/// <summary>
		/// Declared as DDX_REF_T, but it may hold any subtype FromXml dispatches to, such as
		/// MO_ENUM_TYPE_REF_T.
		/// </summary>
		protected DDX_REF_T m_STA;
		protected DDX_REF_T m_CBY;
		protected String m_CTM;
		protected String m_DDSNAME;
		protected bool m_FROM_EXTERNAL_SOURCE;
		/// <summary>
		/// Decides whether FROM-EXTERNAL-SOURCE is written at all. It is set by the value setter
		/// and by FromXml, so an unspecified false differs from an explicit false.
		/// </summary>
		protected bool m_FROM_EXTERNAL_SOURCESpecified;

		/// <summary> 
		/// <para>Allows a user-defined short name.</para>
		/// </summary> 
		public string SHORT_NAME
		{
			get { return m_SHORT_NAME; }
			set { m_SHORT_NAME = value; }
		}

		/// <summary> 
		/// <para>(STA = "Stored At".) Reference to the model element this object is stored at.</para>
		/// </summary> 
		public DDX_REF_T STA
		{
			get { return m_STA; }
			set { m_STA = value; }
		}

		/// <summary> 
		/// <para>(CBY = "Created By".) Reference to the model object of the creator.</para>
		/// </summary> 
		public DDX_REF_T CBY
		{
			get { return m_CBY; }
			set { m_CBY = value; }
		}

		/// <summary> 
		/// <para>(CTM = "Created Time"). The date and time the model object was created.</para>
		/// </summary> 
		public string CTM
		{
			get { return m_CTM; }
			set { m_CTM = value; }
		}

		/// <summary> 
		/// <para>Defines the short file name used by the Device Description Statement to identify a foreign model.</para>
		/// </summary> 
		public string DDSNAME
		{
			get { return m_DDSNAME; }
			set { m_DDSNAME = value; }
		}

		/// <summary> 
		/// <para>A value of ‘true’ specifies that this unit definition was obtained from an external source and applications may not persist changes to the definition. A value of ‘false’ specifies that this unit definition was created in this model and the applications may persist any changes.</para>
		/// </summary> 
		public bool FROM_EXTERNAL_SOURCE
		{
			get { return m_FROM_EXTERNAL_SOURCE; }
			// Assigning any value, even false, marks it as specified so that ToXml emits the
			// element.
			set 
			{
				m_FROM_EXTERNAL_SOURCE = value;
				m_FROM_EXTERNAL_SOURCESpecified = true;
			}
		}

		/// <remarks/>
		public bool FROM_EXTERNAL_SOURCESpecified
		{
			get { return m_FROM_EXTERNAL_SOURCESpecified; }
			// Clearing this suppresses the element in ToXml but keeps the stored value.
			set { m_FROM_EXTERNAL_SOURCESpecified = value; }
		}


		/// <summary>
		/// For sTag "UNIT", a 36-character UUID and a 5-character ID, the estimate is
		/// 5+4+8+30+9+30+8+288+6+40+9+12 = 449. The child elements are written with Append rather
		/// than InternalAppend and are not counted in it.
		/// </summary>
		internal unsafe override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
		{
			// Estimate XML output length.
			int nCapacity =
				5 + sTag.Length
				+ 8 // " xsi:type"
				+ 30 // _chDDIDAttrib
				+ 9 // _chContentStart
				+ 30 // _chDDVIDAttrib
				+ 8 // _chContentStart
				+ (m_UUID != null ? m_UUID.Length*8 : 0)  // " UUID"
				+ 6 // 2 characters plus 4 quotes
				+ (m_ID != null ? m_ID.Length*8 : 0)  // " ID"
				+ 9 // _chContentStart
				+ 12; // "</FROM-EXTERNAL-SOURCE>"

			sbXml.Ensure((uint)nCapacity);

			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);

			if (sType!="MO_UNIT_T")
			{
				sbXml.InternalAppend(" xsi:type=\"MO_UNIT_T\"");
			}


			// DDID and DDVID come from the base type. They are written as numbers without
			// encoding, and only when their Specified flags are set. UUID is written whenever it
			// is non-null.
			if (m_DDIDSpecified)
			{
				sbXml.InternalAppend(" DDID=\"");
				sbXml.InternalAppend(m_DDID);
				sbXml.InternalAppend('"');
			}

			if (m_DDVIDSpecified)
			{
				sbXml.InternalAppend(" DDVID=\"");
				sbXml.InternalAppend(m_DDVID);
				sbXml.InternalAppend('"');
			}

			if (m_UUID != null)
			{
				sbXml.InternalAppend(" UUID=\"");
				sbXml.EncodeAppend(m_UUID);
				sbXml.InternalAppend('"');
			}

			// ID is written unconditionally, which matches FromXml rejecting a unit without it.
			sbXml.InternalAppend(" ID=\"");
			sbXml.EncodeAppend(m_ID);
			sbXml.InternalAppend('"');

			// Unlike MO_ENUM_TYPE_REF_T, the start tag is followed by a line break, so each child
			// begins on its own line.
			sbXml.InternalAppend('>', '\r', '\n');

			if (m_SHORT_NAME != null)
			{
				sbXml.Append("<SHORT-NAME>");
				sbXml.EncodeAppend(m_SHORT_NAME);
				sbXml.Append("</SHORT-NAME>\r\n");
			}

			// Passing the declared type "DDX_REF_T" lets a subtype such as MO_ENUM_TYPE_REF_T add
			// its xsi:type attribute. FromXml then uses that attribute through GetXmlType to pick
			// the class.
			if (m_STA != null) m_STA.ToXml(sbXml, "STA", "DDX_REF_T");

			if (m_CBY != null) m_CBY.ToXml(sbXml, "CBY", "DDX_REF_T");

			if (m_CTM != null)
			{
				sbXml.Append("<CTM>");
				sbXml.EncodeAppend(m_CTM);
				sbXml.Append("</CTM>\r\n");
			}

			if (m_DDSNAME != null)
			{
				sbXml.Append("<DDSNAME>");
				sbXml.EncodeAppend(m_DDSNAME);
				sbXml.Append("</DDSNAME>\r\n");
			}

			// Only the Specified flag decides whether this is output. The value is written as the
			// literal text true or false.
			if (m_FROM_EXTERNAL_SOURCESpecified)
			{
				sbXml.Append("<FROM-EXTERNAL-SOURCE>");
				if (m_FROM_EXTERNAL_SOURCE)
					sbXml.Append("true");
				else
					sbXml.Append("false");
				sbXml.Append("</FROM-EXTERNAL-SOURCE>\r\n");
			}

			sbXml.Ensure((uint)(5 + sTag.Length));

			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}


		#region Scanning

		/// <summary>
		/// Called after the element name has been consumed. Returns the new unit and reports
		/// through bScanEndTag whether content follows the start tag.
		/// </summary>
		internal unsafe static MO_UNIT_T FromXml(XmlScanner s, out bool bScanEndTag)
		{
			MO_UNIT_T _inst = new MO_UNIT_T();

			bool bDDID = false;
			bool bDDVID = false;
			bool bUUID = false;
			bool bID = false;

			// ==================================================================
			for(;;)
			{
				// Each pass skips whitespace and tests the known attribute names, with m_sCurAttr
				// naming the one being tested. The loop ends at '>' or "/>", and anything
				// unrecognized is passed to SkipAttribute.
				s.SkipWhitespace();
				// Six characters is the length of "DDVID=", the longest name tested. The DDID,
				// UUID and ID tests read no further than that.
				s.Ensure ( 6 ) ;            // "DDVID="
				s.m_sCurAttr = "DDID";
				// DDID is tested before DDVID. Both start with "DD", but "DDVID=" has 'V' where
				// DDID needs 'I', so it fails this test and matches the next one.
				if(s.m_aw[s.m_dwIdx] == 'D' 
					&& (( 
					((*(UInt32*)(s.m_aw+s.m_dwIdx)) ^ (((UInt32) 'D'<<16) ^ ((UInt32) 'D')))
					| ((*(UInt32*)(s.m_aw+s.m_dwIdx+2)) ^ (((UInt32) 'D'<<16) ^ ((UInt32) 'I')))
					| ((UInt32) s.m_aw[s.m_dwIdx+4] ^ ((UInt32) '='))
					) == 0U))
				{
					s.m_dwIdx += 5;
					// 5 = "DDID=".Length

					if (bDDID)
						throw new XmlScanException(Error.AttributeAlreadyDefined, "DDID");
					// The value is parsed as an unsigned 64-bit number and the Specified flag is
					// set, so a scanned DDID is written back by ToXml; DDVID works the same way.
					_inst.m_DDID = s.GetAttrUInt64();
					_inst.m_DDIDSpecified = true;
					bDDID = true;
				}
				else
				{
					s.m_sCurAttr = "DDVID";
					if(s.m_aw[s.m_dwIdx] == 'D' 
						&& (( 
						((*(UInt32*)(s.m_aw+s.m_dwIdx)) ^ (((UInt32) 'D'<<16) ^ ((UInt32) 'D')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+2)) ^ (((UInt32) 'I'<<16) ^ ((UInt32) 'V')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+4)) ^ (((UInt32) '='<<16) ^ ((UInt32) 'D')))
						) == 0U))
					{
						s.m_dwIdx += 6;
						// 6 = "DDVID=".Length

						if (bDDVID)
							throw new XmlScanException(Error.AttributeAlreadyDefined, "DDVID");
						_inst.m_DDVID = s.GetAttrUInt64();
						_inst.m_DDVIDSpecified = true;
						bDDVID = true;
					}
					else
					{
						s.m_sCurAttr = "UUID";
						if(s.m_aw[s.m_dwIdx] == 'U' 
							&& (( 
							((*(UInt32*)(s.m_aw+s.m_dwIdx)) ^ (((UInt32) 'U'<<16) ^ ((UInt32) 'U')))
							| ((*(UInt32*)(s.m_aw+s.m_dwIdx+2)) ^ (((UInt32) 'D'<<16) ^ ((UInt32) 'I')))
							| ((UInt32) s.m_aw[s.m_dwIdx+4] ^ ((UInt32) '='))
							) == 0U))
						{
							s.m_dwIdx += 5;
							// 5 = "UUID=".Length

							if (bUUID)
								throw new XmlScanException(Error.AttributeAlreadyDefined, "UUID");
							_inst.m_UUID = s.GetAttrString();
							bUUID = true;
						}
						else
						{
							s.m_sCurAttr = "ID";
							// The first two characters are compared as one UInt32 against "ID",
							// with 'I' in the low half, and the third must be '='. As with every
							// attribute here, a repeat throws AttributeAlreadyDefined.
							if((*(UInt32*)(s.m_aw+s.m_dwIdx)) == (((UInt32) 'D'<<16) ^ ((UInt32) 'I'))
								&& s.m_aw[s.m_dwIdx+2] == '=')
							{
								s.m_dwIdx += 3;
								// 3 = "ID=".Length

								if (bID)
									throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
								_inst.m_ID = s.GetAttrString();
								bID = true;
							}
							else if (s.m_aw[s.m_dwIdx] == '>' 
								|| (s.m_aw[s.m_dwIdx] == '/' 
								&& s.m_aw[s.m_dwIdx+1] == '>'))
								break;
							else
								s.SkipAttribute();
						}
					}
				}
			}
			// Only ID is required. DDID, DDVID and UUID may all be absent.
			s.m_sCurAttr = null;
			// ==================================================================

			// Check that the required attributes were found.

			if (!(bID))
				throw new XmlScanException(Error.MissingAttributeInClass, "MO_UNIT_T");

			// Scan the end of the tag.
			bScanEndTag = true;
			// A '>' means content follows. Otherwise the result of bCloseTag decides, and false
			// skips every child block below.
			if ( s.m_aw[ s.m_dwIdx ] == (Char)( '>' ) )
				s.m_dwIdx ++;
			else 
				bScanEndTag = s.bCloseTag();

			s.SkipWhitespace();

			if (bScanEndTag)
			{
				// Each optional child pushes its name on the tag stack, tries to match, and pops
				// the name again whether or not it matched. A missing child consumes nothing, so
				// the next block tests the same position.
				s.m_nTOS ++;
				// ==================================================================
				s.m_asTagStack [ s.m_nTOS ] = "SHORT-NAME";
				s.Ensure ( 12 ) ;            // "<SHORT-NAME"
				// The name is compared in UInt32 pairs starting from the second character.
				// bIsEndOfName(11) rejects longer names that begin with "<SHORT-NAME".
				if(s.m_aw[s.m_dwIdx] == '<' 
					&& s.m_aw[s.m_dwIdx+1] == 'S' 
					&& ((
					((*(UInt32*)(s.m_aw+s.m_dwIdx+1)) ^ (((UInt32)'H'<<16) ^ ((UInt32)'S')))
					| ((*(UInt32*)(s.m_aw+s.m_dwIdx+3)) ^ (((UInt32)'R'<<16) ^ ((UInt32)'O')))
					| ((*(UInt32*)(s.m_aw+s.m_dwIdx+5)) ^ (((UInt32)'-'<<16) ^ ((UInt32)'T')))
					| ((*(UInt32*)(s.m_aw+s.m_dwIdx+7)) ^ (((UInt32)'A'<<16) ^ ((UInt32)'N')))
					| ((*(UInt32*)(s.m_aw+s.m_dwIdx+9)) ^ (((UInt32)'E'<<16) ^ ((UInt32)'M')))
					) == 0U) 

					&& s.bIsEndOfName(11)
					)
				{
					s.m_dwIdx += 11;  // 11 chars of "<SHORT-NAME" consumed.
					s.SkipAttributes();

					_inst.m_SHORT_NAME = s.GetString();

					// Thirteen characters cover "</SHORT-NAME" plus the character tested for '>'.
					// If the closing name is not found here, SkipUnknownElements is called with
					// the element name before the index moves past the 12 closing characters.
					s.Ensure(13);
					if ((  
						((*(UInt32*)(s.m_aw+s.m_dwIdx)) ^ (((UInt32)'/'<<16) ^ ((UInt32)'<')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+2)) ^ (((UInt32)'H'<<16) ^ ((UInt32) 'S')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+4)) ^ (((UInt32)'R'<<16) ^ ((UInt32)'O')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+6)) ^ (((UInt32)'-'<<16) ^ ((UInt32)'T')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+8)) ^ (((UInt32)'A'<<16) ^ ((UInt32)'N')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+10)) ^ (((UInt32)'E'<<16) ^ ((UInt32)'M')))
						) != 0U)
					{
						s.SkipUnknownElements("SHORT-NAME");
					}
					s.m_dwIdx += 12;    // 12 chars of "</SHORT-NAME" consumed.

					if (s.m_aw[s.m_dwIdx] == '>' )
						s.m_dwIdx ++;
					else
						s.CloseTag();

					s.SkipWhitespace();
				}

				s.m_nTOS --;
				// ==================================================================
				s.m_nTOS ++;
				// ==================================================================
				s.m_asTagStack [ s.m_nTOS ] = "STA";
				s.Ensure ( 5 ) ;            // "<STA"
				if(s.m_aw[s.m_dwIdx] == '<' 
					&& s.m_aw[s.m_dwIdx+1] == 'S' 
					&& ((  
					((*(UInt32*)(s.m_aw+s.m_dwIdx+1)) ^ (((UInt32)'T'<<16) ^ ((UInt32)'S')))
					| ((UInt32)s.m_aw[s.m_dwIdx+3] ^ ((UInt32)'A'))
					) == 0U)

					&& s.bIsEndOfName(4)
					)
				{
					s.m_dwIdx += 4;
					// 4 chars of "<STA" consumed.

					Boolean sRead = true;
					// GetXmlType receives the declared base type and its array of allowed
					// subtypes, and returns a type name that selects which FromXml to call.
					String sAlternative = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					// A name matching no branch leaves m_STA null and sRead true, so the closing
					// tag is still looked for.
					if (sAlternative == "DDX_REF_T")
					{
						_inst.m_STA = DDX_REF_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "MO_CT_T")
					{
						_inst.m_STA = MO_CT_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
						_inst.m_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "MO_ACTION-MEMBER-T")
					{
						_inst.m_STA = MO_ACTION_MEMBER_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "MO_CNT-ELEM-REF_T")
					{
						_inst.m_STA = MO_CNT_ELEM_REF_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "MO_CIP-CONFIGURATION_T")
					{
						_inst.m_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "MO_CONFIGURATION-BASE-VALUE_T")
					{
						_inst.m_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "MO_DATA-VARIANT-CONFIG_T")
					{
						_inst.m_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "MO_DATA-VARIANT_T")
					{
						_inst.m_STA = MO_DATA_VARIANT_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "MO_CRITERION-VALUE_T")
					{
						_inst.m_STA = MO_CRITERION_VALUE_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "MO_ENUM-TYPE-REF_T")
					{
						_inst.m_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "CONNECTION-POINT-REF_T")
					{
						_inst.m_STA = CONNECTION_POINT_REF_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "RASTER-SETUP_T")
					{
						_inst.m_STA = RASTER_SETUP_T.FromXml(s, out sRead);
					}

					// When the delegated FromXml sets sRead to false, no closing "</STA" is
					// scanned and only whitespace is skipped.
					if (sRead)
					{
						s.Ensure(6);	// Closing "</STA" and at least one more character.
						if ((
							((*(UInt32*)(s.m_aw+s.m_dwIdx)) ^ (((UInt32)'/'<<16) ^ (UInt32)'<'))
							| ((*(UInt32*)(s.m_aw+s.m_dwIdx+2)) ^ (((UInt32)'T'<<16) ^ (UInt32)'S'))
							| ((UInt32)s.m_aw[s.m_dwIdx+4] ^ (UInt32)'A')
							) != 0U)
						{
							s.SkipUnknownElements("STA");
							// Unknown element, discard it and its contents.
						}
						s.m_dwIdx += 5;	// 5 characters of "</STA" consumed.

						if (s.m_aw[s.m_dwIdx] == '>' )
							s.m_dwIdx ++;
						else
							s.CloseTag();

						s.SkipWhitespace();
					}
					else
						s.SkipWhitespace();
				}

				s.m_nTOS --;
				// ==================================================================
				s.m_nTOS ++;
				// ==================================================================
				s.m_asTagStack [ s.m_nTOS ] = "CBY";
				s.Ensure ( 5 ) ;            // "<CBY"
				if(s.m_aw[s.m_dwIdx] == '<' 
					&& s.m_aw[s.m_dwIdx+1] == 'C' 
					&& ((  
					((*(UInt32*)(s.m_aw+s.m_dwIdx+1)) ^ (((UInt32)'B'<<16) ^ ((UInt32)'C')))
					| ((UInt32)s.m_aw[s.m_dwIdx+3] ^ ((UInt32)'Y'))
					) == 0U)

					&& s.bIsEndOfName(4)
					)
				{
					s.m_dwIdx += 4;
					// 4 chars of "<CBY" consumed.

					Boolean sRead = true;
					// CBY is read exactly like STA, with the same allowed subtypes and the same
					// closing-tag handling.
					String sAlternative = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if (sAlternative == "DDX_REF_T")
					{
						_inst.m_CBY = DDX_REF_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "MO_CT_T")
					{
						_inst.m_CBY = MO_CT_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
						_inst.m_CBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "MO_ACTION-MEMBER-T")
					{
						_inst.m_CBY = MO_ACTION_MEMBER_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "MO_CNT-ELEM-REF_T")
					{
						_inst.m_CBY = MO_CNT_ELEM_REF_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "MO_CIP-CONFIGURATION_T")
					{
						_inst.m_CBY = MO_CIP_CONFIGURATION_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "MO_CONFIGURATION-BASE-VALUE_T")
					{
						_inst.m_CBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "MO_DATA-VARIANT-CONFIG_T")
					{
						_inst.m_CBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "MO_DATA-VARIANT_T")
					{
						_inst.m_CBY = MO_DATA_VARIANT_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "MO_CRITERION-VALUE_T")
					{
						_inst.m_CBY = MO_CRITERION_VALUE_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "MO_ENUM-TYPE-REF_T")
					{
						_inst.m_CBY = MO_ENUM_TYPE_REF_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "CONNECTION-POINT-REF_T")
					{
						_inst.m_CBY = CONNECTION_POINT_REF_T.FromXml(s, out sRead);
					}
					else if (sAlternative == "RASTER-SETUP_T")
					{
						_inst.m_CBY = RASTER_SETUP_T.FromXml(s, out sRead);
					}

					if (sRead)
					{
						s.Ensure(6);	// Closing "</CBY" and at least one more character.
						if ((
							((*(UInt32*)(s.m_aw+s.m_dwIdx)) ^ (((UInt32)'/'<<16) ^ (UInt32)'<'))
							| ((*(UInt32*)(s.m_aw+s.m_dwIdx+2)) ^ (((UInt32)'B'<<16) ^ (UInt32)'C'))
							| ((UInt32)s.m_aw[s.m_dwIdx+4] ^ (UInt32)'Y')
							) != 0U)
						{
							s.SkipUnknownElements("CBY");
							// Unknown element, discard it and its contents.
						}
						s.m_dwIdx += 5;	// 5 characters of "</CBY" consumed.

						if (s.m_aw[s.m_dwIdx] == '>' )
							s.m_dwIdx ++;
						else
							s.CloseTag();

						s.SkipWhitespace();
					}
					else
						s.SkipWhitespace();
				}

				s.m_nTOS --;
				// ==================================================================
				s.m_nTOS ++;
				// ==================================================================
				s.m_asTagStack [ s.m_nTOS ] = "CTM";
				s.Ensure ( 5 ) ;            // "<CTM"
				if(s.m_aw[s.m_dwIdx] == '<' 
					&& s.m_aw[s.m_dwIdx+1] == 'C' 
					&& ((  
					((*(UInt32*)(s.m_aw+s.m_dwIdx+1)) ^ (((UInt32)'T'<<16) ^ ((UInt32)'C')))
					| ((UInt32)s.m_aw[s.m_dwIdx+3] ^ ((UInt32)'M'))
					) == 0U)

					&& s.bIsEndOfName(4)
					)
				{
					s.m_dwIdx += 4;
					// 4 chars of "<CTM" consumed.

					s.SkipAttributes();

					// CTM is read with GetString and kept as a plain string.
					_inst.m_CTM = s.GetString();

					// Six characters cover "</CTM" and the character after it that is tested for
					// '>'.
					s.Ensure(6);
					if ((  
						((*(UInt32*)(s.m_aw+s.m_dwIdx)) ^ (((UInt32)'/'<<16) ^ ((UInt32)'<')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+2)) ^ (((UInt32)'T'<<16) ^ ((UInt32) 'C')))
						| ((UInt32)s.m_aw[s.m_dwIdx+4] ^ ((UInt32)'M'))
						) != 0U)
					{
						s.SkipUnknownElements("CTM");
					}
					s.m_dwIdx += 5;    // 5 chars of "</CTM" consumed.

					if (s.m_aw[s.m_dwIdx] == '>' )
						s.m_dwIdx ++;
					else
						s.CloseTag();

					s.SkipWhitespace();
				}

				s.m_nTOS --;
				// ==================================================================
				s.m_nTOS ++;
				// ==================================================================
				s.m_asTagStack [ s.m_nTOS ] = "DDSNAME";
				s.Ensure ( 9 ) ;            // "<DDSNAME"
				if(s.m_aw[s.m_dwIdx] == '<' 
					&& s.m_aw[s.m_dwIdx+1] == 'D' 
					&& ((
					((*(UInt32*)(s.m_aw+s.m_dwIdx+1)) ^ (((UInt32)'D'<<16) ^ ((UInt32)'D')))
					| ((*(UInt32*)(s.m_aw+s.m_dwIdx+3)) ^ (((UInt32)'N'<<16) ^ ((UInt32)'S')))
					| ((*(UInt32*)(s.m_aw+s.m_dwIdx+5)) ^ (((UInt32)'M'<<16) ^ ((UInt32)'A')))
					| ((UInt32)s.m_aw[s.m_dwIdx+7] ^ ((UInt32)'E'))
					) == 0U) 

					&& s.bIsEndOfName(8)
					)
				{
					s.m_dwIdx += 8;  // 8 chars of "<DDSNAME" consumed.
					s.SkipAttributes();

					_inst.m_DDSNAME = s.GetString();

					// Ten characters cover "</DDSNAME" and the character after it that is tested
					// for '>'.
					s.Ensure(10);
					if ((  
						((*(UInt32*)(s.m_aw+s.m_dwIdx)) ^ (((UInt32)'/'<<16) ^ ((UInt32)'<')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+2)) ^ (((UInt32)'D'<<16) ^ ((UInt32) 'D')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+4)) ^ (((UInt32)'N'<<16) ^ ((UInt32)'S')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+6)) ^ (((UInt32)'M'<<16) ^ ((UInt32)'A')))
						| ((UInt32)s.m_aw[s.m_dwIdx+8] ^ ((UInt32)'E'))
						) != 0U)
					{
						s.SkipUnknownElements("DDSNAME");
					}
					s.m_dwIdx += 9;    // 9 chars of "</DDSNAME" consumed.

					if (s.m_aw[s.m_dwIdx] == '>' )
						s.m_dwIdx ++;
					else
						s.CloseTag();

					s.SkipWhitespace();
				}

				s.m_nTOS --;
				// ==================================================================
				s.m_nTOS ++;
				// ==================================================================
				s.m_asTagStack [ s.m_nTOS ] = "FROM-EXTERNAL-SOURCE";
				s.Ensure ( 22 ) ;            // "<FROM-EXTERNAL-SOURCE"
				if(s.m_aw[s.m_dwIdx] == '<' 
					&& s.m_aw[s.m_dwIdx+1] == 'F' 
					&& ((
					((*(UInt32*)(s.m_aw+s.m_dwIdx+1)) ^ (((UInt32)'R'<<16) ^ ((UInt32)'F')))
					| ((*(UInt32*)(s.m_aw+s.m_dwIdx+3)) ^ (((UInt32)'M'<<16) ^ ((UInt32)'O')))
					| ((*(UInt32*)(s.m_aw+s.m_dwIdx+5)) ^ (((UInt32)'E'<<16) ^ ((UInt32)'-')))
					| ((*(UInt32*)(s.m_aw+s.m_dwIdx+7)) ^ (((UInt32)'T'<<16) ^ ((UInt32)'X')))
					| ((*(UInt32*)(s.m_aw+s.m_dwIdx+9)) ^ (((UInt32)'R'<<16) ^ ((UInt32)'E')))
					| ((*(UInt32*)(s.m_aw+s.m_dwIdx+11)) ^ (((UInt32)'A'<<16) ^ ((UInt32)'N')))
					| ((*(UInt32*)(s.m_aw+s.m_dwIdx+13)) ^ (((UInt32)'-'<<16) ^ ((UInt32)'L')))
					| ((*(UInt32*)(s.m_aw+s.m_dwIdx+15)) ^ (((UInt32)'O'<<16) ^ ((UInt32)'S')))
					| ((*(UInt32*)(s.m_aw+s.m_dwIdx+17)) ^ (((UInt32)'R'<<16) ^ ((UInt32)'U')))
					| ((*(UInt32*)(s.m_aw+s.m_dwIdx+19)) ^ (((UInt32)'E'<<16) ^ ((UInt32)'C')))
					) == 0U) 

					&& s.bIsEndOfName(21)
					)
				{
					s.m_dwIdx += 21;  // 21 chars of "<FROM-EXTERNAL-SOURCE" consumed.
					s.SkipAttributes();

					// GetBoolean supplies the value and the Specified flag is set, so even a
					// scanned false is written back by ToXml.
					_inst.m_FROM_EXTERNAL_SOURCE = s.GetBoolean();
					_inst.m_FROM_EXTERNAL_SOURCESpecified = true;

					s.Ensure(23);
					if ((  
						((*(UInt32*)(s.m_aw+s.m_dwIdx)) ^ (((UInt32)'/'<<16) ^ ((UInt32)'<')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+2)) ^ (((UInt32)'R'<<16) ^ ((UInt32) 'F')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+4)) ^ (((UInt32)'M'<<16) ^ ((UInt32)'O')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+6)) ^ (((UInt32)'E'<<16) ^ ((UInt32)'-')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+8)) ^ (((UInt32)'T'<<16) ^ ((UInt32)'X')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+10)) ^ (((UInt32)'R'<<16) ^ ((UInt32) 'E')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+12)) ^ (((UInt32)'A'<<16) ^ ((UInt32)'N')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+14)) ^ (((UInt32)'-'<<16) ^ ((UInt32)'L')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+16)) ^ (((UInt32)'O'<<16) ^ ((UInt32)'S')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+18)) ^ (((UInt32)'R'<<16) ^ ((UInt32)'U')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+20)) ^ (((UInt32)'E'<<16) ^ ((UInt32)'C')))
						) != 0U)
					{
						s.SkipUnknownElements("FROM-EXTERNAL-SOURCE");
					}
					// The 22 characters of the closing name are consumed. Ensure(23) above left
					// room for the next character that is tested against '>'.
					s.m_dwIdx += 22;    // 22 chars of "</FROM-EXTERNAL-SOURCE" consumed.

					if (s.m_aw[s.m_dwIdx] == '>' )
						s.m_dwIdx ++;
					else
						s.CloseTag();

					s.SkipWhitespace();
				}

				// After the last child the tag stack is back to its starting depth. Children that
				// are out of this order, or that come after FROM-EXTERNAL-SOURCE, are not consumed
				// here.
				s.m_nTOS --;
				// ==================================================================
			}

			// As the STA and CBY blocks show for their own references, the caller scans the unit's
			// closing tag when bScanEndTag is true.
			return _inst;
		}


		#endregion	// Scanning

	} // class MO_UNIT_T
} // namespace MELRELOR
