/*
 * Reads and writes three kinds of connection-related XML elements through a shared XmlStreamWriter
 * and XmlScanner, with one class per element kind. Each ToXml writes its opening tag, asks the
 * nested objects to write themselves under fixed child tag names, and then writes the closing tag.
 * Each FromXml starts just after the element name, reads attributes or the closing '>', and parses
 * children in a fixed order by comparing raw characters in the scanner buffer. It pushes each
 * expected child name on the scanner's tag stack while that child is read. The bScanEndTag out
 * value tells the caller whether it still has to consume the element's closing tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MELRELOR
{
	//##########################################################################

	//##########################################################################
	public class CONNECTION_POINT_REF_T : DDX_REF_T
	{
		/// <summary>
		/// Holds either a boxed byte written as BIT-POSITION or a List&lt;V_VF_T&gt; written as
		/// ARRAY-INDEX elements; any other value, including null, produces an element with no
		/// children.
		/// </summary>
		protected Object m_Choice;

		//########################
		public Object Choice
		{
			get { return m_Choice; }
			set { m_Choice = value; }
		} // property

		/// <summary>
		/// The opening tag is written inline and carries the inherited m_ID_REF as an attribute.
		/// sType is the type the caller expects for this tag, and xsi:type is written only when
		/// that type is not CONNECTION-POINT-REF_T.
		/// </summary>
		internal override void ToXml( XmlHelper.XmlStreamWriter sbXml, string sTag, string sType )
		{
			//fixed length part
			//use it to check for buffer capacity
			int nCapacity = 5 + sTag.Length 
							  + 10 //' ID-REF="'
							  + ( ( m_ID_REF != null ) ? ( m_ID_REF.Length * 2 * 4 ) : 0 ) 
							  + 22 //'" xsi:type="CONNECTION-POINT-REF_T"' 
							  + 12; //'>'+newline + newline

			// Reserves room before the InternalAppend calls. For example, with sTag
			// "CONNECTION-POINT" (16 chars) and a 5-char ID_REF, the reservation is
			// 5+16+10+5*2*4+22+12 = 105.
			sbXml.Ensure( ( uint ) nCapacity );

			sbXml.InternalAppend( '<' );
			sbXml.InternalAppend( sTag );
			// Omitting xsi:type when the expected type already matches keeps the output shorter,
			// and FromXml below does not read the attribute anyway.
			if( sType != "CONNECTION-POINT-REF_T" )
				sbXml.InternalAppend( " xsi:type=\"CONNECTION-POINT-REF_T\"" );
			sbXml.InternalAppend( " ID-REF=\"" );
			// The ID_REF goes through EncodeAppend rather than InternalAppend, so its text is
			// passed through the writer's encoding step instead of being copied raw.
			sbXml.EncodeAppend( m_ID_REF );
			sbXml.InternalAppend( '\"' );
			sbXml.InternalAppend( '>', '\r', '\n' );//OPEN



			byte bBitPosition;

			// A byte choice writes one BIT-POSITION element holding its numeric value, for example
			// the byte 3 becomes <BIT-POSITION>3</BIT-POSITION>.
			if( m_Choice is byte )
			{
				bBitPosition = ( byte ) m_Choice;
				sbXml.Append( "<BIT-POSITION>" );
				sbXml.Append( ( int ) bBitPosition );
				sbXml.Append( "</BIT-POSITION>\r\n" );

			} // if

			// A list choice writes one ARRAY-INDEX element per entry in list order, and null
			// entries are skipped without leaving a gap.
			List<V_VF_T> alArrayIndex = m_Choice as List<V_VF_T>;

			if( alArrayIndex != null )
			{
				foreach( V_VF_T vElement in alArrayIndex )
				{
					if( vElement != null )
						vElement.ToXml( sbXml, "ARRAY-INDEX" );
				} // foreach
			} // if



			//fixed part capacity

			nCapacity = 5 + sTag.Length;
			// Only the closing tag's size is reserved here because the child writers above use
			// their own append calls.
			sbXml.Ensure( ( uint ) nCapacity );

			sbXml.InternalAppend( '<', '/' );
			sbXml.InternalAppend( sTag );
			sbXml.InternalAppend( '>', '\r', '\n' );
		}
		//########################
		internal static unsafe CONNECTION_POINT_REF_T FromXml( XmlHelper.XmlScanner s, out bool bScanEndTag )
		{
			// Parses attributes until '>' or '/>'. ID-REF is required and may appear only once,
			// and any other attribute is skipped. After the attributes, at most one branch of the
			// choice is read.
			CONNECTION_POINT_REF_T instance = new CONNECTION_POINT_REF_T();
			bool bIDREF_Assigned = false;
			// Each pass looks at one attribute. The loop exits only on '>' or '/>', so input that
			// never reaches either one depends on the scanner's own end handling.
			while( true )
			{
				s.SkipWhitespace();
				s.Ensure( 7 ); // fixed part length
				s.m_sCurAttr = "ID-REF";
				// The first character is tested alone as a quick reject. The XOR terms are then
				// ORed together, and the result is zero only when all seven characters match
				// "ID-REF=".
				if( ( s.m_aw[s.m_dwIdx] == 'I')
					 && ( (s.m_aw[s.m_dwIdx]^(uint)'I')
					      | (s.m_aw[s.m_dwIdx+1]^(uint)'D')
					      | (s.m_aw[s.m_dwIdx+2]^(uint)'-')
					      | (s.m_aw[s.m_dwIdx+3]^(uint)'R')
					      | (s.m_aw[s.m_dwIdx+4]^(uint)'E')
					      | (s.m_aw[s.m_dwIdx+5]^(uint)'F')
					      | (s.m_aw[s.m_dwIdx+6]^(uint)'=') ) == 0 )
				{
					s.m_dwIdx += 7;
					// A second ID-REF in the same tag raises AttributeAlreadyDefined instead of
					// overwriting the first value.
					if( bIDREF_Assigned )
						throw new XmlHelper.XmlScanException( XmlHelper.Error.AttributeAlreadyDefined, "ID-REF" );
					instance.m_ID_REF = s.GetAttrString();
					bIDREF_Assigned = true;

				} // if attribute ID-REF

				else
				{
					// The index is not advanced here, so the code below can tell a plain '>' from
					// '/>'.
					if( s.m_aw[s.m_dwIdx] == '>' || (s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx+1] == '>'))
						break;

					// Unknown attributes are stepped over, so extra attributes do not stop
					// parsing.
					s.SkipAttribute(); // skip attribute, sometime attributes in the future will be added..

				} // else
			} // while
			
			// m_sCurAttr is set on every pass and cleared once the attributes are done, so it
			// names ID-REF only while attributes are being scanned.
			s.m_sCurAttr = null;

			//check missing attributes
			if (!bIDREF_Assigned)
				throw new XmlHelper.XmlScanException( XmlHelper.Error.MissingAttributeInClass, "CONNECTION-POINT-REF_T" );


			//check if empty element
			bScanEndTag = true;
			// A plain '>' means child content follows. Otherwise bCloseTag decides, and a false
			// result leaves the choice null and tells the caller there is no closing tag to read.
			if (s.m_aw[s.m_dwIdx]=='>')
				s.m_dwIdx++;
			else
				bScanEndTag = s.bCloseTag();

			s.SkipWhitespace();

			// Children are parsed only for a non-empty element. An empty element returns an
			// instance whose Choice is null, which this class accepts.
			if(bScanEndTag)
			{
				
				//choice-group
				{
					Object choice = null;
					//#xor-group-line#02#
					s.m_nTOS++;
					// Pushes the expected child name for the duration of this child. The matching
					// decrement below must stay paired with it, or later elements would see a
					// shifted stack.
					s.m_asTagStack[ s.m_nTOS ] = "BIT-POSITION";
					s.Ensure( 14 );
					// Matches "<BIT-POSITION" with the same XOR scheme, using indexes 1 to 12
					// against the 13-character name plus '<'. The bIsEndOfName(13) test is also
					// required before the tag is accepted.
					if( ( s.m_aw[s.m_dwIdx] == '<'
						  && s.m_aw[s.m_dwIdx+1] == 'B'
						  && (   (s.m_aw[s.m_dwIdx+1]^(uint)'B')
							   | (s.m_aw[s.m_dwIdx+2]^(uint)'I')
							   | (s.m_aw[s.m_dwIdx+3]^(uint)'T')
							   | (s.m_aw[s.m_dwIdx+4]^(uint)'-')
							   | (s.m_aw[s.m_dwIdx+5]^(uint)'P')
							   | (s.m_aw[s.m_dwIdx+6]^(uint)'O')
							   | (s.m_aw[s.m_dwIdx+7]^(uint)'S')
							   | (s.m_aw[s.m_dwIdx+8]^(uint)'I')
							   | (s.m_aw[s.m_dwIdx+9]^(uint)'T')
							   | (s.m_aw[s.m_dwIdx+10]^(uint)'I')
							   | (s.m_aw[s.m_dwIdx+11]^(uint)'O')
							   | (s.m_aw[s.m_dwIdx+12]^(uint)'N')) == 0u ) 
						&& s.bIsEndOfName( 13 ))
					{ // if tag found
						s.m_dwIdx += 13; //fixed part length of opening tag
						s.SkipAttributes();

						//#child-element#01#
						if( choice != null )
							throw new XmlHelper.XmlScanException( XmlHelper.Error.ChoiceMemberAlreadyAssigned, "BIT-POSITION" );

						// The value returned by GetUInt8 is boxed into choice. ToXml relies on the
						// `is byte` test to write it back.
						choice = s.GetUInt8( );
						s.Ensure( 15 );
						// If the expected "</BIT-POSITION" is not next, unknown content is skipped
						// first. The fixed 14-character advance that follows relies on the scanner
						// then sitting at that closing tag.
						if ((   (s.m_aw[s.m_dwIdx]^(uint)'<')
							  | (s.m_aw[s.m_dwIdx+1]^(uint)'/')
							  | (s.m_aw[s.m_dwIdx+2]^(uint)'B')
							  | (s.m_aw[s.m_dwIdx+3]^(uint)'I')
							  | (s.m_aw[s.m_dwIdx+4]^(uint)'T')
							  | (s.m_aw[s.m_dwIdx+5]^(uint)'-')
							  | (s.m_aw[s.m_dwIdx+6]^(uint)'P')
							  | (s.m_aw[s.m_dwIdx+7]^(uint)'O')
							  | (s.m_aw[s.m_dwIdx+8]^(uint)'S')
							  | (s.m_aw[s.m_dwIdx+9]^(uint)'I')
							  | (s.m_aw[s.m_dwIdx+10]^(uint)'T')
							  | (s.m_aw[s.m_dwIdx+11]^(uint)'I')
							  | (s.m_aw[s.m_dwIdx+12]^(uint)'O')
							  | (s.m_aw[s.m_dwIdx+13]^(uint)'N')) != 0u)

							s.SkipUnknownElements( "BIT-POSITION" );
						s.m_dwIdx += 14; //fixed part length of closing tag

						// A '>' directly after the name is consumed here. Anything else, such as
						// whitespace before '>', is left to CloseTag.
						if( s.m_aw[s.m_dwIdx] == '>' )
							s.m_dwIdx++;
						else
							s.CloseTag();

						s.SkipWhitespace();
					} // if element BIT-POSITION was found

					// Pops BIT-POSITION before looking for ARRAY-INDEX, so both branches use the
					// same stack slot.
					s.m_nTOS--;

					//#child-element#01#
					{
						List<V_VF_T> alChoiceValue = null;
						s.m_nTOS ++;
						s.m_asTagStack[ s.m_nTOS ] = "ARRAY-INDEX";
						// Collects consecutive ARRAY-INDEX elements and stops at the first element
						// with any other name. Zero matches leave alChoiceValue null.
						while( true )
						{
							s.Ensure( 13 );
							if( s.m_aw[s.m_dwIdx] == '<'
									&& s.m_aw[s.m_dwIdx + 1] == 'A'
									&& (   (s.m_aw[s.m_dwIdx+1]^(uint)'A')
										 | (s.m_aw[s.m_dwIdx+2]^(uint)'R')
										 | (s.m_aw[s.m_dwIdx+3]^(uint)'R')
										 | (s.m_aw[s.m_dwIdx+4]^(uint)'A')
										 | (s.m_aw[s.m_dwIdx+5]^(uint)'Y')
										 | (s.m_aw[s.m_dwIdx+6]^(uint)'-')
										 | (s.m_aw[s.m_dwIdx+7]^(uint)'I')
										 | (s.m_aw[s.m_dwIdx+8]^(uint)'N')
										 | (s.m_aw[s.m_dwIdx+9]^(uint)'D')
										 | (s.m_aw[s.m_dwIdx+10]^(uint)'E')
										 | (s.m_aw[s.m_dwIdx+11]^(uint)'X')) == 0u
									&& s.bIsEndOfName( 12 ))
							{ // if tag found
								// An ARRAY-INDEX after a BIT-POSITION raises
								// ChoiceMemberAlreadyAssigned, because choice is already set by
								// then. Attributes are not skipped here because V_VF_T.FromXml
								// reads from just after the name.
								s.m_dwIdx += 12; //fixed part length of opening tag
								

								//#child-element#01#
								if( choice != null )
									throw new XmlHelper.XmlScanException( XmlHelper.Error.ChoiceMemberAlreadyAssigned, "ARRAY-INDEX" );

								if( alChoiceValue == null )
									alChoiceValue = new List<V_VF_T>();
								
								bool bScanEndTagTemp;
								// Each parsed V_VF_T is appended in document order, and ToXml
								// writes the list back in that same order.
								alChoiceValue.Add( V_VF_T.FromXml( s, out bScanEndTagTemp ) );
								// A true result means the child had content, so its
								// "</ARRAY-INDEX" must be consumed here. A false result means the
								// child was empty and only whitespace remains to skip.
								if( bScanEndTagTemp )
								{
									s.Ensure( 14 );
									if ((   (s.m_aw[s.m_dwIdx]^(uint)'<')
										  | (s.m_aw[s.m_dwIdx+1]^(uint)'/')
										  | (s.m_aw[s.m_dwIdx+2]^(uint)'A')
										  | (s.m_aw[s.m_dwIdx+3]^(uint)'R')
										  | (s.m_aw[s.m_dwIdx+4]^(uint)'R')
										  | (s.m_aw[s.m_dwIdx+5]^(uint)'A')
										  | (s.m_aw[s.m_dwIdx+6]^(uint)'Y')
										  | (s.m_aw[s.m_dwIdx+7]^(uint)'-')
										  | (s.m_aw[s.m_dwIdx+8]^(uint)'I')
										  | (s.m_aw[s.m_dwIdx+9]^(uint)'N')
										  | (s.m_aw[s.m_dwIdx+10]^(uint)'D')
										  | (s.m_aw[s.m_dwIdx+11]^(uint)'E')
										  | (s.m_aw[s.m_dwIdx+12]^(uint)'X')) != 0u)

										s.SkipUnknownElements( "ARRAY-INDEX" );
									s.m_dwIdx += 13; //fixed part length of closing tag

									if( s.m_aw[s.m_dwIdx] == '>' )
										s.m_dwIdx++;
									else
										s.CloseTag();

									s.SkipWhitespace();
								}
								else
								{
									s.SkipWhitespace();
								}
								

							} // if in the right position for loop tag found
							else
								break;

						} // while more elements
						// The list is trimmed to its final count once reading is finished.
						if( alChoiceValue != null )
							alChoiceValue.TrimExcess();
						s.m_nTOS--;

						//assign local selection flag to instance field
						if( alChoiceValue != null )
							choice = alChoiceValue;
					} // choice
					
					
					// choice holds the byte, the list, or null when neither branch matched. In the
					// null case, the next element is left unread for the caller.
					instance.m_Choice = choice;
				}
				
				
			}
			return instance;
		} // method
	} // class


	//##########################################################################
	public class CONNECTION_SPECIFICATION_T
	{
		/// <summary>
		/// Holds exactly one of SIMPLE_CONNECTION_T, CALCULATING_CONNECTION_T or
		/// COMPLEX_CONNECTION_T after a successful non-empty parse.
		/// </summary>
		protected Object m_Choice;

		//########################
		public Object Choice
		{
			get { return m_Choice; }
			set { m_Choice = value; }
		} // property

		/// <summary>
		/// Writes the wrapper tags and delegates the content to whichever connection type Choice
		/// holds. The three `as` tests are independent, but an object matches only its own type.
		/// </summary>
		internal void ToXml( XmlHelper.XmlStreamWriter sbXml, string sTag )
		{
			//fixed length part
			//use it to check for buffer capacity
			int nCapacity = 5 + sTag.Length; //'<' + tag + '>'+newline

			sbXml.Ensure( ( uint ) nCapacity );

			sbXml.InternalAppend( '<' );
			sbXml.InternalAppend( sTag );
			sbXml.InternalAppend( '>', '\r', '\n' );//OPEN


			// Each branch writes its object under a fixed tag name (SIMPLE, CALCULATION or
			// COMPLEX), which must match the names FromXml looks for.
			SIMPLE_CONNECTION_T mSIMPLE = m_Choice as SIMPLE_CONNECTION_T;

			if( mSIMPLE != null )
				mSIMPLE.ToXml( sbXml, "SIMPLE" );

			CALCULATING_CONNECTION_T mCALCULATION = m_Choice as CALCULATING_CONNECTION_T;

			if( mCALCULATION != null )
				mCALCULATION.ToXml( sbXml, "CALCULATION" );

			COMPLEX_CONNECTION_T mCOMPLEX = m_Choice as COMPLEX_CONNECTION_T;

			if( mCOMPLEX != null )
				mCOMPLEX.ToXml( sbXml, "COMPLEX" );



			//fixed part capacity

			nCapacity = 5 + sTag.Length;
			sbXml.Ensure( ( uint ) nCapacity );

			sbXml.InternalAppend( '<', '/' );
			sbXml.InternalAppend( sTag );
			sbXml.InternalAppend( '>', '\r', '\n' );
		}
		//########################
		internal static unsafe CONNECTION_SPECIFICATION_T FromXml( XmlHelper.XmlScanner s, out bool bScanEndTag )
		{
			// Attributes are skipped without being read. The three alternatives are then tried in
			// a fixed order, SIMPLE, then CALCULATION, then COMPLEX, each at most once.
			CONNECTION_SPECIFICATION_T instance = new CONNECTION_SPECIFICATION_T();
			bScanEndTag = true;
			// For an empty element the choice stays null and the ChoiceNotOptionalInClass check
			// below is never reached.
			if (s.m_aw[s.m_dwIdx]=='>')
				s.m_dwIdx++;
			else
				bScanEndTag = s.bSkipAttributesAndCloseTag();

			s.SkipWhitespace();

			if(bScanEndTag)
			{
				
				//choice-group
				{
					Object choice = null;
					//#xor-group-line#02#
					s.m_nTOS++;
					s.m_asTagStack[ s.m_nTOS ] = "SIMPLE";
					s.Ensure( 8 );
					// This quick reject tests the third character ('I'), unlike the other classes,
					// before the full XOR comparison of "SIMPLE".
					if( ( s.m_aw[s.m_dwIdx] == '<'
						  && s.m_aw[s.m_dwIdx+2] == 'I'
						  && (   (s.m_aw[s.m_dwIdx+1]^(uint)'S')
							   | (s.m_aw[s.m_dwIdx+2]^(uint)'I')
							   | (s.m_aw[s.m_dwIdx+3]^(uint)'M')
							   | (s.m_aw[s.m_dwIdx+4]^(uint)'P')
							   | (s.m_aw[s.m_dwIdx+5]^(uint)'L')
							   | (s.m_aw[s.m_dwIdx+6]^(uint)'E')) == 0u ) 
						&& s.bIsEndOfName( 7 ))
					{ // if tag found
						s.m_dwIdx += 7; //fixed part length of opening tag

						//#child-element#01#
						if( choice != null )
							throw new XmlHelper.XmlScanException( XmlHelper.Error.ChoiceMemberAlreadyAssigned, "SIMPLE" );
						bool bScanEndTagTemp;
						// The nested parser reads from just after the name. Its out flag decides
						// whether "</SIMPLE" must then be consumed here.
						choice = SIMPLE_CONNECTION_T.FromXml( s, out bScanEndTagTemp );
						if( bScanEndTagTemp )
						{
							s.Ensure( 9 );
							if ((   (s.m_aw[s.m_dwIdx]^(uint)'<')
								  | (s.m_aw[s.m_dwIdx+1]^(uint)'/')
								  | (s.m_aw[s.m_dwIdx+2]^(uint)'S')
								  | (s.m_aw[s.m_dwIdx+3]^(uint)'I')
								  | (s.m_aw[s.m_dwIdx+4]^(uint)'M')
								  | (s.m_aw[s.m_dwIdx+5]^(uint)'P')
								  | (s.m_aw[s.m_dwIdx+6]^(uint)'L')
								  | (s.m_aw[s.m_dwIdx+7]^(uint)'E')) != 0u)

								s.SkipUnknownElements( "SIMPLE" );
							s.m_dwIdx += 8; //fixed part length of closing tag

							if( s.m_aw[s.m_dwIdx] == '>' )
								s.m_dwIdx++;
							else
								s.CloseTag();

							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
						

					} // if element SIMPLE was found

					s.m_nTOS --;

					// Each later alternative is checked even after an earlier one matched. A
					// second alternative appearing right after the first raises
					// ChoiceMemberAlreadyAssigned.
					s.m_nTOS++;
					s.m_asTagStack[ s.m_nTOS ] = "CALCULATION";
					s.Ensure( 13 );
					if( ( s.m_aw[s.m_dwIdx] == '<'
						  && s.m_aw[s.m_dwIdx+2] == 'A'
						  && (   (s.m_aw[s.m_dwIdx+1]^(uint)'C')
							   | (s.m_aw[s.m_dwIdx+2]^(uint)'A')
							   | (s.m_aw[s.m_dwIdx+3]^(uint)'L')
							   | (s.m_aw[s.m_dwIdx+4]^(uint)'C')
							   | (s.m_aw[s.m_dwIdx+5]^(uint)'U')
							   | (s.m_aw[s.m_dwIdx+6]^(uint)'L')
							   | (s.m_aw[s.m_dwIdx+7]^(uint)'A')
							   | (s.m_aw[s.m_dwIdx+8]^(uint)'T')
							   | (s.m_aw[s.m_dwIdx+9]^(uint)'I')
							   | (s.m_aw[s.m_dwIdx+10]^(uint)'O')
							   | (s.m_aw[s.m_dwIdx+11]^(uint)'N')) == 0u ) 
						&& s.bIsEndOfName( 12 ))
					{ // if tag found
						s.m_dwIdx += 12; //fixed part length of opening tag

						//#child-element#01#
						if( choice != null )
							throw new XmlHelper.XmlScanException( XmlHelper.Error.ChoiceMemberAlreadyAssigned, "CALCULATION" );
						bool bScanEndTagTemp;
						choice = CALCULATING_CONNECTION_T.FromXml( s, out bScanEndTagTemp );
						if( bScanEndTagTemp )
						{
							s.Ensure( 14 );
							if ((   (s.m_aw[s.m_dwIdx]^(uint)'<')
								  | (s.m_aw[s.m_dwIdx+1]^(uint)'/')
								  | (s.m_aw[s.m_dwIdx+2]^(uint)'C')
								  | (s.m_aw[s.m_dwIdx+3]^(uint)'A')
								  | (s.m_aw[s.m_dwIdx+4]^(uint)'L')
								  | (s.m_aw[s.m_dwIdx+5]^(uint)'C')
								  | (s.m_aw[s.m_dwIdx+6]^(uint)'U')
								  | (s.m_aw[s.m_dwIdx+7]^(uint)'L')
								  | (s.m_aw[s.m_dwIdx+8]^(uint)'A')
								  | (s.m_aw[s.m_dwIdx+9]^(uint)'T')
								  | (s.m_aw[s.m_dwIdx+10]^(uint)'I')
								  | (s.m_aw[s.m_dwIdx+11]^(uint)'O')
								  | (s.m_aw[s.m_dwIdx+12]^(uint)'N')) != 0u)

								s.SkipUnknownElements( "CALCULATION" );
							s.m_dwIdx += 13; //fixed part length of closing tag

							if( s.m_aw[s.m_dwIdx] == '>' )
								s.m_dwIdx++;
							else
								s.CloseTag();

							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
						

					} // if element CALCULATION was found

					s.m_nTOS --;

					s.m_nTOS++;
					s.m_asTagStack[ s.m_nTOS ] = "COMPLEX";
					s.Ensure( 9 );
					if( ( s.m_aw[s.m_dwIdx] == '<'
						  && s.m_aw[s.m_dwIdx+2] == 'O'
						  && (   (s.m_aw[s.m_dwIdx+1]^(uint)'C')
							   | (s.m_aw[s.m_dwIdx+2]^(uint)'O')
							   | (s.m_aw[s.m_dwIdx+3]^(uint)'M')
							   | (s.m_aw[s.m_dwIdx+4]^(uint)'P')
							   | (s.m_aw[s.m_dwIdx+5]^(uint)'L')
							   | (s.m_aw[s.m_dwIdx+6]^(uint)'E')
							   | (s.m_aw[s.m_dwIdx+7]^(uint)'X')) == 0u ) 
						&& s.bIsEndOfName( 8 ))
					{ // if tag found
						s.m_dwIdx += 8; //fixed part length of opening tag

						//#child-element#01#
						if( choice != null )
							throw new XmlHelper.XmlScanException( XmlHelper.Error.ChoiceMemberAlreadyAssigned, "COMPLEX" );
						bool bScanEndTagTemp;
						choice = COMPLEX_CONNECTION_T.FromXml( s, out bScanEndTagTemp );
						if( bScanEndTagTemp )
						{
							s.Ensure( 10 );
							if ((   (s.m_aw[s.m_dwIdx]^(uint)'<')
								  | (s.m_aw[s.m_dwIdx+1]^(uint)'/')
								  | (s.m_aw[s.m_dwIdx+2]^(uint)'C')
								  | (s.m_aw[s.m_dwIdx+3]^(uint)'O')
								  | (s.m_aw[s.m_dwIdx+4]^(uint)'M')
								  | (s.m_aw[s.m_dwIdx+5]^(uint)'P')
								  | (s.m_aw[s.m_dwIdx+6]^(uint)'L')
								  | (s.m_aw[s.m_dwIdx+7]^(uint)'E')
								  | (s.m_aw[s.m_dwIdx+8]^(uint)'X')) != 0u)

								s.SkipUnknownElements( "COMPLEX" );
							s.m_dwIdx += 9; //fixed part length of closing tag

							if( s.m_aw[s.m_dwIdx] == '>' )
								s.m_dwIdx++;
							else
								s.CloseTag();

							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
						

					} // if element COMPLEX was found

					s.m_nTOS--;
					// Raised when none of the three names follows, for example when the first
					// child is an unknown name or the element holds only whitespace.
					if( choice == null )
						throw new XmlHelper.XmlScanException( XmlHelper.Error.ChoiceNotOptionalInClass, "CONNECTION-SPECIFICATION_T" );
					instance.m_Choice = choice;
				}
				
				
			}
			return instance;
		} // method
	} // class


	//##########################################################################
	public class SIMPLE_CONNECTION_T
	{
		/// <summary>
		/// A three-label enum value. Reading maps text to it through EnumLabels, and writing maps
		/// it back through the same array.
		/// </summary>
		protected SIMPLE_CONNECTION_TRANSFORM_TYPE_T m_TRANSFORM_TYPE;

		//########################
		public SIMPLE_CONNECTION_TRANSFORM_TYPE_T TRANSFORM_TYPE
		{
			get { return m_TRANSFORM_TYPE; }
			set { m_TRANSFORM_TYPE = value; }
		} // property

		/// <summary>
		/// Unlike the other writers, the opening tag here is not followed by a newline, so
		/// TRANSFORM-TYPE sits on the same line.
		/// </summary>
		internal void ToXml( XmlHelper.XmlStreamWriter sbXml, string sTag )
		{
			//fixed length part
			//use it to check for buffer capacity
			int nCapacity = 5 + sTag.Length; //'<' + tag + '>'+newline

			sbXml.Ensure( ( uint ) nCapacity );

			sbXml.InternalAppend( '<' );
			sbXml.InternalAppend( sTag );
			sbXml.InternalAppend( '>' ); //OPEN

			sbXml.Append( "<TRANSFORM-TYPE>" );
			// Only values 0 to 2 index the label array. A value of 3 or more writes an empty
			// <TRANSFORM-TYPE></TRANSFORM-TYPE>.
			if((int)m_TRANSFORM_TYPE<3)
				sbXml.Append( EnumLabels.aSIMPLE_CONNECTION_TRANSFORM_TYPE_T[(int)m_TRANSFORM_TYPE]);
			sbXml.Append( "</TRANSFORM-TYPE>\r\n" );


			//fixed part capacity

			nCapacity = 5 + sTag.Length;
			sbXml.Ensure( ( uint ) nCapacity );

			sbXml.InternalAppend( '<', '/' );
			sbXml.InternalAppend( sTag );
			sbXml.InternalAppend( '>', '\r', '\n' );
		}
		//########################
		internal static unsafe SIMPLE_CONNECTION_T FromXml( XmlHelper.XmlScanner s, out bool bScanEndTag )
		{
			// The single TRANSFORM-TYPE child is mandatory. Any other first child raises
			// ElementNotOptional.
			SIMPLE_CONNECTION_T instance = new SIMPLE_CONNECTION_T();
			bScanEndTag = true;
			if (s.m_aw[s.m_dwIdx]=='>')
				s.m_dwIdx++;
			else
				bScanEndTag = s.bSkipAttributesAndCloseTag();

			s.SkipWhitespace();

			if(bScanEndTag)
			{
				s.m_nTOS++;
				s.m_asTagStack[ s.m_nTOS ] = "TRANSFORM-TYPE";
				s.Ensure( 16 );
				// Matches "<TRANSFORM-TYPE", 15 characters including '<', and needs 16 buffered
				// characters so the end-of-name test can look one past the name.
				if( s.m_aw[s.m_dwIdx] == '<'
						&& s.m_aw[s.m_dwIdx + 1] == 'T'
						&& (   (s.m_aw[s.m_dwIdx+1]^(uint)'T')
							 | (s.m_aw[s.m_dwIdx+2]^(uint)'R')
							 | (s.m_aw[s.m_dwIdx+3]^(uint)'A')
							 | (s.m_aw[s.m_dwIdx+4]^(uint)'N')
							 | (s.m_aw[s.m_dwIdx+5]^(uint)'S')
							 | (s.m_aw[s.m_dwIdx+6]^(uint)'F')
							 | (s.m_aw[s.m_dwIdx+7]^(uint)'O')
							 | (s.m_aw[s.m_dwIdx+8]^(uint)'R')
							 | (s.m_aw[s.m_dwIdx+9]^(uint)'M')
							 | (s.m_aw[s.m_dwIdx+10]^(uint)'-')
							 | (s.m_aw[s.m_dwIdx+11]^(uint)'T')
							 | (s.m_aw[s.m_dwIdx+12]^(uint)'Y')
							 | (s.m_aw[s.m_dwIdx+13]^(uint)'P')
							 | (s.m_aw[s.m_dwIdx+14]^(uint)'E')) == 0u
						 && s.bIsEndOfName( 15 ))
				{ // if tag found
					s.m_dwIdx += 15; //fixed part length of opening tag
					s.SkipAttributes();

					// The element text is converted to a label index by GetEnumValue and then cast
					// straight to the enum.
					instance.m_TRANSFORM_TYPE = (SIMPLE_CONNECTION_TRANSFORM_TYPE_T)s.GetEnumValue( EnumLabels.aSIMPLE_CONNECTION_TRANSFORM_TYPE_T );

					s.Ensure( 17 );
					if ((   (s.m_aw[s.m_dwIdx]^(uint)'<')
						  | (s.m_aw[s.m_dwIdx+1]^(uint)'/')
						  | (s.m_aw[s.m_dwIdx+2]^(uint)'T')
						  | (s.m_aw[s.m_dwIdx+3]^(uint)'R')
						  | (s.m_aw[s.m_dwIdx+4]^(uint)'A')
						  | (s.m_aw[s.m_dwIdx+5]^(uint)'N')
						  | (s.m_aw[s.m_dwIdx+6]^(uint)'S')
						  | (s.m_aw[s.m_dwIdx+7]^(uint)'F')
						  | (s.m_aw[s.m_dwIdx+8]^(uint)'O')
						  | (s.m_aw[s.m_dwIdx+9]^(uint)'R')
						  | (s.m_aw[s.m_dwIdx+10]^(uint)'M')
						  | (s.m_aw[s.m_dwIdx+11]^(uint)'-')
						  | (s.m_aw[s.m_dwIdx+12]^(uint)'T')
						  | (s.m_aw[s.m_dwIdx+13]^(uint)'Y')
						  | (s.m_aw[s.m_dwIdx+14]^(uint)'P')
						  | (s.m_aw[s.m_dwIdx+15]^(uint)'E')) != 0u)

						s.SkipUnknownElements( "TRANSFORM-TYPE" );
					s.m_dwIdx += 16; //fixed part length of closing tag

					if( s.m_aw[s.m_dwIdx] == '>' )
						s.m_dwIdx++;
					else
						s.CloseTag();

					s.SkipWhitespace();
				}
				else throw new XmlHelper.XmlScanException( XmlHelper.Error.ElementNotOptional, "TRANSFORM-TYPE" ); //#element-mandatory#01#

				// Pops TRANSFORM-TYPE. Content after it is left to the caller's closing-tag
				// handling.
				s.m_nTOS--;

				
				
			}
			return instance;
		} // method
	} // class


	//##########################################################################
	public class CALCULATING_CONNECTION_T
	{
		/// <summary>
		/// FACTOR and OFFSET are written only when non-null. FromXml, however, requires both of
		/// them, in that order.
		/// </summary>
		protected FACTOR_T m_FACTOR;
		protected V_VF_T m_OFFSET;

		//########################
		public FACTOR_T FACTOR
		{
			get { return m_FACTOR; }
			set { m_FACTOR = value; }
		} // property

		//########################
		public V_VF_T OFFSET
		{
			get { return m_OFFSET; }
			set { m_OFFSET = value; }
		} // property

		/// <summary>
		/// Delegates each member to its own ToXml under fixed names, FACTOR first and then OFFSET,
		/// matching the order FromXml expects.
		/// </summary>
		internal void ToXml( XmlHelper.XmlStreamWriter sbXml, string sTag )
		{
			//fixed length part
			//use it to check for buffer capacity
			int nCapacity = 5 + sTag.Length; //'<' + tag + '>'+newline

			sbXml.Ensure( ( uint ) nCapacity );

			sbXml.InternalAppend( '<' );
			sbXml.InternalAppend( sTag );
			sbXml.InternalAppend( '>', '\r', '\n' );//OPEN

			if( m_FACTOR != null )
				m_FACTOR.ToXml( sbXml, "FACTOR" );

			if( m_OFFSET != null )
				m_OFFSET.ToXml( sbXml, "OFFSET" );



			//fixed part capacity

			nCapacity = 5 + sTag.Length;
			sbXml.Ensure( ( uint ) nCapacity );

			sbXml.InternalAppend( '<', '/' );
			sbXml.InternalAppend( sTag );
			sbXml.InternalAppend( '>', '\r', '\n' );
		}
		//########################
		internal static unsafe CALCULATING_CONNECTION_T FromXml( XmlHelper.XmlScanner s, out bool bScanEndTag )
		{
			// Reads the FACTOR element and then the OFFSET element. A missing or out-of-order
			// child raises ElementNotOptional, naming the element that was expected.
			CALCULATING_CONNECTION_T instance = new CALCULATING_CONNECTION_T();
			bScanEndTag = true;
			if (s.m_aw[s.m_dwIdx]=='>')
				s.m_dwIdx++;
			else
				bScanEndTag = s.bSkipAttributesAndCloseTag();

			s.SkipWhitespace();

			if(bScanEndTag)
			{
				s.m_nTOS++;
				s.m_asTagStack[ s.m_nTOS ] = "FACTOR";
				s.Ensure( 8 );
				// Ensure(8) covers "<FACTOR" plus the one character that bIsEndOfName(7) inspects
				// after the name.
				if( s.m_aw[s.m_dwIdx] == '<'
						&& s.m_aw[s.m_dwIdx + 1] == 'F'
						&& (   (s.m_aw[s.m_dwIdx+1]^(uint)'F')
							 | (s.m_aw[s.m_dwIdx+2]^(uint)'A')
							 | (s.m_aw[s.m_dwIdx+3]^(uint)'C')
							 | (s.m_aw[s.m_dwIdx+4]^(uint)'T')
							 | (s.m_aw[s.m_dwIdx+5]^(uint)'O')
							 | (s.m_aw[s.m_dwIdx+6]^(uint)'R')) == 0u
						 && s.bIsEndOfName( 7 ))
				{ // if tag found
					s.m_dwIdx += 7; //fixed part length of opening tag
					

					//#child-element#01#
					bool bScanEndTagTemp;
					// FACTOR_T parses its own attributes and content, and its out flag decides
					// whether "</FACTOR" must be consumed here.
					instance.m_FACTOR = FACTOR_T.FromXml( s, out bScanEndTagTemp );
					if( bScanEndTagTemp )
					{
						s.Ensure( 9 );
						if ((   (s.m_aw[s.m_dwIdx]^(uint)'<')
							  | (s.m_aw[s.m_dwIdx+1]^(uint)'/')
							  | (s.m_aw[s.m_dwIdx+2]^(uint)'F')
							  | (s.m_aw[s.m_dwIdx+3]^(uint)'A')
							  | (s.m_aw[s.m_dwIdx+4]^(uint)'C')
							  | (s.m_aw[s.m_dwIdx+5]^(uint)'T')
							  | (s.m_aw[s.m_dwIdx+6]^(uint)'O')
							  | (s.m_aw[s.m_dwIdx+7]^(uint)'R')) != 0u)

							s.SkipUnknownElements( "FACTOR" );
						s.m_dwIdx += 8; //fixed part length of closing tag

						if( s.m_aw[s.m_dwIdx] == '>' )
							s.m_dwIdx++;
						else
							s.CloseTag();

						s.SkipWhitespace();
					}
					else
					{
						s.SkipWhitespace();
					}
					
				}
				else
					throw new XmlHelper.XmlScanException( XmlHelper.Error.ElementNotOptional, "FACTOR" );

				s.m_nTOS--;

				s.m_nTOS++;
				s.m_asTagStack[ s.m_nTOS ] = "OFFSET";
				s.Ensure( 8 );
				// OFFSET is tried only after FACTOR has been consumed, so an OFFSET placed first
				// fails the FACTOR check and raises ElementNotOptional for FACTOR.
				if( s.m_aw[s.m_dwIdx] == '<'
						&& s.m_aw[s.m_dwIdx + 1] == 'O'
						&& (   (s.m_aw[s.m_dwIdx+1]^(uint)'O')
							 | (s.m_aw[s.m_dwIdx+2]^(uint)'F')
							 | (s.m_aw[s.m_dwIdx+3]^(uint)'F')
							 | (s.m_aw[s.m_dwIdx+4]^(uint)'S')
							 | (s.m_aw[s.m_dwIdx+5]^(uint)'E')
							 | (s.m_aw[s.m_dwIdx+6]^(uint)'T')) == 0u
						 && s.bIsEndOfName( 7 ))
				{ // if tag found
					s.m_dwIdx += 7; //fixed part length of opening tag
					

					//#child-element#01#
					bool bScanEndTagTemp;
					instance.m_OFFSET = V_VF_T.FromXml( s, out bScanEndTagTemp );
					if( bScanEndTagTemp )
					{
						s.Ensure( 9 );
						if ((   (s.m_aw[s.m_dwIdx]^(uint)'<')
							  | (s.m_aw[s.m_dwIdx+1]^(uint)'/')
							  | (s.m_aw[s.m_dwIdx+2]^(uint)'O')
							  | (s.m_aw[s.m_dwIdx+3]^(uint)'F')
							  | (s.m_aw[s.m_dwIdx+4]^(uint)'F')
							  | (s.m_aw[s.m_dwIdx+5]^(uint)'S')
							  | (s.m_aw[s.m_dwIdx+6]^(uint)'E')
							  | (s.m_aw[s.m_dwIdx+7]^(uint)'T')) != 0u)

							s.SkipUnknownElements( "OFFSET" );
						s.m_dwIdx += 8; //fixed part length of closing tag

						if( s.m_aw[s.m_dwIdx] == '>' )
							s.m_dwIdx++;
						else
							s.CloseTag();

						s.SkipWhitespace();
					}
					else
					{
						s.SkipWhitespace();
					}
					
				}
				else
					throw new XmlHelper.XmlScanException( XmlHelper.Error.ElementNotOptional, "OFFSET" );

				// Pops OFFSET. The tag stack depth is now back to its value on entry.
				s.m_nTOS--;
				
				
			}
			return instance;
		} // method
	} // class




} // namespace
