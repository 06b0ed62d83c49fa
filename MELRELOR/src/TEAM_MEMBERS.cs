/*
 * Serializes and parses a wrapper element that holds a list of TEAM_MEMBER children, delegating
 * each child to TEAM_MEMBER's own ToXml and FromXml. ToXml writes the wrapper tags around the
 * non-null members. FromXml reads consecutive matching children from a shared XmlScanner whose
 * buffer index and tag stack it advances in place. FromXml requires at least one child whenever
 * the wrapper has a body.
 */
using System.Collections.Generic;

namespace MELRELOR
{
  public class TEAM_MEMBERS
  {
    /// <summary>
    /// Null and empty are written the same way by ToXml, while FromXml leaves it either null
    /// (self-closed wrapper) or holding at least one entry.
    /// </summary>
    protected List<TEAM_MEMBER> m_TEAM_MEMBER;
    public List<TEAM_MEMBER> TEAM_MEMBER
    {
      get { return m_TEAM_MEMBER; }
      set
      {
        m_TEAM_MEMBER = value;
      }
    }

    #region XmlHelper.ToXml

    /// <summary>
    /// Writes the opening tag, each non-null member in list order, then the closing tag, each tag
    /// on its own line. A null or empty list gives a self-closed element, a list of nulls an empty
    /// one.
    /// </summary>
    internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
    {
      if (m_TEAM_MEMBER == null || m_TEAM_MEMBER.Count == 0)
      {
        // Reserves 5 + tag length characters: '<', the tag and "/>\r\n". A 12-character tag needs
        // 17.
        sbXml.Ensure((uint)(5 + sTag.Length));
        sbXml.InternalAppend('<');
        sbXml.InternalAppend(sTag);
        sbXml.InternalAppend('/','>','\r','\n');
        return;
      }
      sbXml.Ensure((uint)(5 + sTag.Length));
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>','\r','\n');

      if (m_TEAM_MEMBER != null)
      {
        foreach (TEAM_MEMBER x_TEAM_MEMBER in m_TEAM_MEMBER)
        {
          if (x_TEAM_MEMBER != null)
            x_TEAM_MEMBER.ToXml(sbXml, "TEAM-MEMBER");
        }
      }

      sbXml.Ensure((uint)(5 + sTag.Length));
      sbXml.InternalAppend('<', '/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>','\r','\n');
    }

    #endregion XmlHelper.ToXml

    #region XmlHelper.FromXml

    /// <summary>
    /// Expects the scanner just past the wrapper's element name. The out flag tells the caller
    /// whether a closing tag still has to be consumed.
    /// </summary>
    unsafe internal static TEAM_MEMBERS FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
    {
      TEAM_MEMBERS x_TEAM_MEMBERS_Obj = new TEAM_MEMBERS();

      #region x_TEAM_MEMBERS_Obj

      bScanEndTag = true;
      // A bare '>' ends the start tag here. Otherwise the scanner skips attributes and reports
      // whether a body follows.
      if (s.m_aw[s.m_dwIdx] == '>')
        s.m_dwIdx++;
      else
        bScanEndTag = s.bSkipAttributesAndCloseTag();
      s.SkipWhitespace();

      if (bScanEndTag)
      {
        // Pushes the expected child name for the duration of the loop. The matching pop happens
        // before returning.
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "TEAM-MEMBER";

        for (; ; )
        {
          // The test reads up to offset 12, so 13 characters must be buffered.
          s.Ensure(13);
          // Reads two UTF-16 characters per uint and subtracts fixed values; the OR is zero only
          // if every chunk matches. bIsEndOfName then rejects longer names sharing the prefix.
          if (
            s.m_aw[s.m_dwIdx] == '<'
            && s.m_aw[s.m_dwIdx+1] == 'T'
            && ( *(uint*)(s.m_aw+s.m_dwIdx+1)-0x450054U
            | *(uint*)(s.m_aw+s.m_dwIdx+3)-0x4D0041U
            | *(uint*)(s.m_aw+s.m_dwIdx+5)-0x4D002DU
            | *(uint*)(s.m_aw+s.m_dwIdx+7)-0x4D0045U
            | *(uint*)(s.m_aw+s.m_dwIdx+9)-0x450042U
            | s.m_aw[s.m_dwIdx+11]-'R') == 0
            && s.bIsEndOfName(12))
          {
            #region TEAM-MEMBER

            s.m_dwIdx+=12;

            if (x_TEAM_MEMBERS_Obj.m_TEAM_MEMBER == null)
              x_TEAM_MEMBERS_Obj.m_TEAM_MEMBER = new List<TEAM_MEMBER>();

            bool bScanElementEndTag_x_TEAM_MEMBER;
            // The child parser reads its own attributes and content. It reports whether its
            // closing tag remains.
            x_TEAM_MEMBERS_Obj.m_TEAM_MEMBER.Add(MELRELOR.TEAM_MEMBER.FromXml(s, out bScanElementEndTag_x_TEAM_MEMBER));
            if (bScanElementEndTag_x_TEAM_MEMBER)
            {
              s.Ensure(14);
              // A mismatch in the closing tag sends the scanner to skip unknown elements before
              // advancing 13 characters.
              if ((*(uint*)(s.m_aw+s.m_dwIdx)-0x2F003CU
              | *(uint*)(s.m_aw+s.m_dwIdx+2)-0x450054U
              | *(uint*)(s.m_aw+s.m_dwIdx+4)-0x4D0041U
              | *(uint*)(s.m_aw+s.m_dwIdx+6)-0x4D002DU
              | *(uint*)(s.m_aw+s.m_dwIdx+8)-0x4D0045U
              | *(uint*)(s.m_aw+s.m_dwIdx+10)-0x450042U
              | s.m_aw[s.m_dwIdx+12]-'R') != 0)
                s.SkipUnknownElements("TEAM-MEMBER");
              s.m_dwIdx+=13;
              if (s.m_aw[s.m_dwIdx] == '>')
                s.m_dwIdx++;
              else
                s.CloseTag();
              s.SkipWhitespace();
            }
            else
              s.SkipWhitespace();

            #endregion TEAM-MEMBER
          }
          else
            break;
        }

        // A wrapper with a body but no matching child is rejected. Otherwise capacity is trimmed
        // to the final count.
        if (x_TEAM_MEMBERS_Obj.m_TEAM_MEMBER == null)
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "TEAM-MEMBER");
        else
          x_TEAM_MEMBERS_Obj.m_TEAM_MEMBER.TrimExcess();

        s.m_nTOS--;
      }
      
      #endregion x_TEAM_MEMBERS_Obj

      return x_TEAM_MEMBERS_Obj;
    }

    #endregion XmlHelper.FromXml
  }
}
