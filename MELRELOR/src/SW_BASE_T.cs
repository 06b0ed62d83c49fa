using System;
using System.Collections.Generic;
//----------------------------------------------------------------------------
// C# deserializer classes for DDX_LOW-LEVEL.
//
//                               A U T O S A R
//
// THIS IS A GENERATED FILE! DO NOT EDIT IT!                     
// Any changes you do will be discarded by the next code generation.
//---------------------------------------------------------------------------- 

using XmlHelper;

#pragma warning disable 1591

namespace MELRELOR
{
  public class SW_BASE_T : SW_ENTITY_T
  {
    protected string m_DECL_FILE;

    protected List<DDX_REF_T> m_DECL_SRCSEC;

    protected List<DDX_REF_T> m_DEF_SRCSEC;

    protected DDX_REF_T m_ACCESS_FREQ;

    protected DDX_REF_T m_REP_MODEL;

    protected List<DDX_REF_T> m_VAR_CRITERION;

    protected SW_SYMBOL_LINK_T m_SYMBOL_LINK;

    protected string m_MC_NAME;

    public string DECL_FILE
    {
      get { return m_DECL_FILE; }
      set { m_DECL_FILE = value; }
    }

    public List<DDX_REF_T> DECL_SRCSEC
    {
      get { return m_DECL_SRCSEC; }
      set { m_DECL_SRCSEC = value; }
    }

    public List<DDX_REF_T> DEF_SRCSEC
    {
      get { return m_DEF_SRCSEC; }
      set { m_DEF_SRCSEC = value; }
    }

    public DDX_REF_T ACCESS_FREQ
    {
      get { return m_ACCESS_FREQ; }
      set { m_ACCESS_FREQ = value; }
    }

    public DDX_REF_T REP_MODEL
    {
      get { return m_REP_MODEL; }
      set { m_REP_MODEL = value; }
    }

    public List<DDX_REF_T> VAR_CRITERION
    {
      get { return m_VAR_CRITERION; }
      set { m_VAR_CRITERION = value; }
    }

    public SW_SYMBOL_LINK_T SYMBOL_LINK
    {
      get { return m_SYMBOL_LINK; }
      set { m_SYMBOL_LINK = value; }
    }

    public string MC_NAME
    {
      get { return m_MC_NAME; }
      set { m_MC_NAME = value; }
    }

    internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
    {
      uint dwReserve = (uint)(5 +
                              sTag.Length +
                              (6 + // End of element.
                               ((m_ID != null) ? m_ID.Length * 8 : 0)) +
                              9 +
                              12);

      sbXml.Ensure(dwReserve);

      sbXml.InternalAppend('<');

      sbXml.InternalAppend(sTag);
      if (sType != "SW_BASE_T")
        sbXml.InternalAppend(" xsi:type=\"SW_BASE_T\"");

      sbXml.InternalAppend(" ID=\"");
      sbXml.EncodeAppend(m_ID);
      sbXml.InternalAppend('"');

      sbXml.InternalAppend('>', '\r', '\n');

      if (m_SHORT_NAME != null)
        m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");

      if (m_LONG_NAME != null)
      {
        foreach (LONG_NAME val in m_LONG_NAME)
        {
          if (val != null)
            val.ToXml(sbXml, "LONG-NAME");
        }
      }

      if (m_DESC != null)
      {
        foreach (DESC val in m_DESC)
        {
          if (val != null)
            val.ToXml(sbXml, "DESC");
        }
      }

      if (m_ASAM_SDGS != null)
        m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");

      if (m_CONF_UNIT != null)
      {
        sbXml.Append("<CONF-UNIT>");
        sbXml.EncodeAppend(m_CONF_UNIT);
        sbXml.Append("</CONF-UNIT>\r\n");
      }

      if (m_DECL_FILE != null)
      {
        sbXml.Append("<DECL-FILE>");
        sbXml.EncodeAppend(m_DECL_FILE);
        sbXml.Append("</DECL-FILE>\r\n");
      }

      if (m_DECL_SRCSEC != null)
      {
        foreach (DDX_REF_T val in m_DECL_SRCSEC)
        {
          if (val != null)
            val.ToXml(sbXml, "DECL-SRCSEC", "DDX_REF_T");
        }
      }

      if (m_DEF_SRCSEC != null)
      {
        foreach (DDX_REF_T val in m_DEF_SRCSEC)
        {
          if (val != null)
            val.ToXml(sbXml, "DEF-SRCSEC", "DDX_REF_T");
        }
      }

      if (m_ACCESS_FREQ != null)
        m_ACCESS_FREQ.ToXml(sbXml, "ACCESS-FREQ", "DDX_REF_T");

      if (m_REP_MODEL != null)
        m_REP_MODEL.ToXml(sbXml, "REP-MODEL", "DDX_REF_T");

      if (m_VAR_CRITERION != null)
      {
        foreach (DDX_REF_T val in m_VAR_CRITERION)
        {
          if (val != null)
            val.ToXml(sbXml, "VAR-CRITERION", "DDX_REF_T");
        }
      }

      if (m_SYMBOL_LINK != null)
        m_SYMBOL_LINK.ToXml(sbXml, "SYMBOL-LINK");

      if (m_MC_NAME != null)
      {
        sbXml.Append("<MC-NAME>");
        sbXml.EncodeAppend(m_MC_NAME);
        sbXml.Append("</MC-NAME>\r\n");
      }

      sbXml.Ensure((uint)(5 + sTag.Length));

      sbXml.InternalAppend('<', '/');

      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
    }

    internal static unsafe SW_BASE_T FromXml(XmlScanner s, out bool bScanEndTag)
    {
      SW_BASE_T item = new SW_BASE_T();

      bool bID = false;

      // First scan attributes....
      for (;;)
      {
        s.SkipWhitespace();

        s.Ensure(3);

        s.m_sCurAttr = "ID";
        if (s.m_aw[s.m_dwIdx] == (ushort)'I' &&
            s.m_aw[s.m_dwIdx + 1] == (ushort)'D' &&
            s.m_aw[s.m_dwIdx + 2] == (ushort)'=')
        {
          s.m_dwIdx += 3;

          if (bID)
            throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");

          item.m_ID = s.GetAttrString();

          bID = true;
          continue;
        } 
        
        if (s.m_aw[s.m_dwIdx] == (ushort)'>' ||    // <TAG x...x>
            (s.m_aw[s.m_dwIdx] == (ushort)'/' &&   // <TAG x...x/>
             s.m_aw[s.m_dwIdx + 1] == (ushort)'>'))
        {
          break;
        }

        s.SkipAttribute();
      }

      s.m_sCurAttr = null;

      if (!bID)
        throw new XmlScanException(Error.MissingAttributeInClass, "SW_BASE_T");// Class name.  

      bScanEndTag = true;  // Caller must check EndTag.
      if (s.m_aw[s.m_dwIdx] == (ushort)'>')
        s.m_dwIdx++;
      else  // It's a closed tag: <TAG x...x/> edge case.
      {
        bScanEndTag = s.bCloseTag();
      }

      s.SkipWhitespace();

      if (bScanEndTag)
      {
         s.m_nTOS++;
         s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
        s.Ensure(12); // <SHORT-NAME>
        if (s.m_aw[s.m_dwIdx] == (ushort)'<' &&
            s.m_aw[s.m_dwIdx + 3] == (ushort)'O' &&
            ((s.m_aw[s.m_dwIdx + 1] - 'S') |
             (s.m_aw[s.m_dwIdx + 2] - 'H') |
             (s.m_aw[s.m_dwIdx + 3] - 'O') |
             (s.m_aw[s.m_dwIdx + 4] - 'R') |
             (s.m_aw[s.m_dwIdx + 5] - 'T') |
             (s.m_aw[s.m_dwIdx + 6] - '-') |
             (s.m_aw[s.m_dwIdx + 7] - 'N') |
             (s.m_aw[s.m_dwIdx + 8] - 'A') |
             (s.m_aw[s.m_dwIdx + 9] - 'M') |
             (s.m_aw[s.m_dwIdx + 10] - 'E')) == 0 &&
            s.bIsEndOfName(11))
         {
           s.m_dwIdx += 11;
          bool bScanEndTagLocal;
          item.m_SHORT_NAME = SHORT_NAME.FromXml(s, out bScanEndTagLocal);
          if (bScanEndTagLocal)
          {
            s.Ensure(13); // </SHORT-NAME> or tag-with-attributes.
            if (
                   ((s.m_aw[s.m_dwIdx] - (ushort)'<') |
                   (s.m_aw[s.m_dwIdx + 1] - '/') |
                   (s.m_aw[s.m_dwIdx + 2] - 'S') |
                   (s.m_aw[s.m_dwIdx + 3] - 'H') |
                   (s.m_aw[s.m_dwIdx + 4] - 'O') |
                   (s.m_aw[s.m_dwIdx + 5] - 'R') |
                   (s.m_aw[s.m_dwIdx + 6] - 'T') |
                   (s.m_aw[s.m_dwIdx + 7] - '-') |
                   (s.m_aw[s.m_dwIdx + 8] - 'N') |
                   (s.m_aw[s.m_dwIdx + 9] - 'A') |
                   (s.m_aw[s.m_dwIdx + 10] - 'M') |
                   (s.m_aw[s.m_dwIdx + 11] - 'E')) != 0)
            {
              s.SkipUnknownElements("SHORT-NAME");
            }

            s.m_dwIdx += 12;
            if (s.m_aw[s.m_dwIdx] == (ushort)'>')
              s.m_dwIdx++;
            else
              s.CloseTag();

            s.SkipWhitespace();
          }
          else
            s.SkipWhitespace();
         }
         else
         {   
            throw new XmlScanException(
              Error.ElementNotOptional,  // Element missing.
              "SHORT-NAME");
        }

         s.m_nTOS--;
         s.m_nTOS++;
         s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
        for (;;)
        {
          s.Ensure(11); // <LONG-NAME>
          if (s.m_aw[s.m_dwIdx] == (ushort)'<' &&
              s.m_aw[s.m_dwIdx + 3] == (ushort)'N' &&
              ((s.m_aw[s.m_dwIdx + 1] - 'L') |
               (s.m_aw[s.m_dwIdx + 2] - 'O') |
               (s.m_aw[s.m_dwIdx + 3] - 'N') |
               (s.m_aw[s.m_dwIdx + 4] - 'G') |
               (s.m_aw[s.m_dwIdx + 5] - '-') |
               (s.m_aw[s.m_dwIdx + 6] - 'N') |
               (s.m_aw[s.m_dwIdx + 7] - 'A') |
               (s.m_aw[s.m_dwIdx + 8] - 'M') |
               (s.m_aw[s.m_dwIdx + 9] - 'E')) == 0 && s.bIsEndOfName(10))
          {
            s.m_dwIdx += 10;
            if (item.m_LONG_NAME == null)
              item.m_LONG_NAME = new List<LONG_NAME>();

            bool bScanEndTagLocal;
            item.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanEndTagLocal));
            if (bScanEndTagLocal)
            {
              s.Ensure(12); // </LONG-NAME> or tag-with-attributes.
              if (
                  ((s.m_aw[s.m_dwIdx] - (ushort)'<') |
                  (s.m_aw[s.m_dwIdx + 1] - '/') |
                  (s.m_aw[s.m_dwIdx + 2] - 'L') |
                  (s.m_aw[s.m_dwIdx + 3] - 'O') |
                  (s.m_aw[s.m_dwIdx + 4] - 'N') |
                  (s.m_aw[s.m_dwIdx + 5] - 'G') |
                  (s.m_aw[s.m_dwIdx + 6] - '-') |
                  (s.m_aw[s.m_dwIdx + 7] - 'N') |
                  (s.m_aw[s.m_dwIdx + 8] - 'A') |
                  (s.m_aw[s.m_dwIdx + 9] - 'M') |
                  (s.m_aw[s.m_dwIdx + 10] - 'E')) != 0)
              {
                s.SkipUnknownElements("LONG-NAME");
              }

              s.m_dwIdx += 11;
              if (s.m_aw[s.m_dwIdx] == (ushort)'>')
                s.m_dwIdx++;
              else
                s.CloseTag();

              s.SkipWhitespace();
            }
            else
              s.SkipWhitespace();
            continue;
          } 

          break;
        }

        if (item.m_LONG_NAME != null)
          item.m_LONG_NAME.TrimExcess();

         s.m_nTOS--;
         s.m_nTOS++;
         s.m_asTagStack[s.m_nTOS] = "DESC";
        for (;;)
        {
          s.Ensure(6); // <DESC>
          if (s.m_aw[s.m_dwIdx] == (ushort)'<' &&
              s.m_aw[s.m_dwIdx + 3] == (ushort)'S' &&
              ((s.m_aw[s.m_dwIdx + 1] - 'D') |
               (s.m_aw[s.m_dwIdx + 2] - 'E') |
               (s.m_aw[s.m_dwIdx + 3] - 'S') |
               (s.m_aw[s.m_dwIdx + 4] - 'C')) == 0 && s.bIsEndOfName(5))
          {
            s.m_dwIdx += 5;
            if (item.m_DESC == null)
              item.m_DESC = new List<DESC>();

            bool bScanEndTagLocal;
            item.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanEndTagLocal));
            if (bScanEndTagLocal)
            {
              s.Ensure(7); // </DESC> or tag-with-attributes.
              if (
                  ((s.m_aw[s.m_dwIdx] - (ushort)'<') |
                  (s.m_aw[s.m_dwIdx + 1] - '/') |
                  (s.m_aw[s.m_dwIdx + 2] - 'D') |
                  (s.m_aw[s.m_dwIdx + 3] - 'E') |
                  (s.m_aw[s.m_dwIdx + 4] - 'S') |
                  (s.m_aw[s.m_dwIdx + 5] - 'C')) != 0)
              {
                s.SkipUnknownElements("DESC");
              }

              s.m_dwIdx += 6;
              if (s.m_aw[s.m_dwIdx] == (ushort)'>')
                s.m_dwIdx++;
              else
                s.CloseTag();

              s.SkipWhitespace();
            }
            else
              s.SkipWhitespace();
            continue;
          } 

          break;
        }

        if (item.m_DESC != null)
          item.m_DESC.TrimExcess();

         s.m_nTOS--;
         s.m_nTOS++;
         s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
        s.Ensure(11); // <ASAM-SDGS>
        if (s.m_aw[s.m_dwIdx] == (ushort)'<' &&
            s.m_aw[s.m_dwIdx + 3] == (ushort)'A' &&
            ((s.m_aw[s.m_dwIdx + 1] - 'A') |
             (s.m_aw[s.m_dwIdx + 2] - 'S') |
             (s.m_aw[s.m_dwIdx + 3] - 'A') |
             (s.m_aw[s.m_dwIdx + 4] - 'M') |
             (s.m_aw[s.m_dwIdx + 5] - '-') |
             (s.m_aw[s.m_dwIdx + 6] - 'S') |
             (s.m_aw[s.m_dwIdx + 7] - 'D') |
             (s.m_aw[s.m_dwIdx + 8] - 'G') |
             (s.m_aw[s.m_dwIdx + 9] - 'S')) == 0 && s.bIsEndOfName(10))
        {
          s.m_dwIdx += 10;
          bool bScanEndTagLocal;
          item.m_ASAM_SDGS = ASAM_SDGS.FromXml(s, out bScanEndTagLocal);
          if (bScanEndTagLocal)
          {
            s.Ensure(12); // </ASAM-SDGS> or tag-with-attributes.
            if (
                   ((s.m_aw[s.m_dwIdx] - (ushort)'<') |
                   (s.m_aw[s.m_dwIdx + 1] - '/') |
                   (s.m_aw[s.m_dwIdx + 2] - 'A') |
                   (s.m_aw[s.m_dwIdx + 3] - 'S') |
                   (s.m_aw[s.m_dwIdx + 4] - 'A') |
                   (s.m_aw[s.m_dwIdx + 5] - 'M') |
                   (s.m_aw[s.m_dwIdx + 6] - '-') |
                   (s.m_aw[s.m_dwIdx + 7] - 'S') |
                   (s.m_aw[s.m_dwIdx + 8] - 'D') |
                   (s.m_aw[s.m_dwIdx + 9] - 'G') |
                   (s.m_aw[s.m_dwIdx + 10] - 'S')) != 0)
            {
              s.SkipUnknownElements("ASAM-SDGS");
            }

            s.m_dwIdx += 11;
            if (s.m_aw[s.m_dwIdx] == (ushort)'>')
              s.m_dwIdx++;
            else
              s.CloseTag();

            s.SkipWhitespace();
          }
          else
            s.SkipWhitespace();
        }

         s.m_nTOS--;
         s.m_nTOS++;
         s.m_asTagStack[s.m_nTOS] = "CONF-UNIT";
        s.Ensure(11); // <CONF-UNIT>
        if (s.m_aw[s.m_dwIdx] == (ushort)'<' &&
            s.m_aw[s.m_dwIdx + 3] == (ushort)'N' &&
            ((s.m_aw[s.m_dwIdx + 1] - 'C') |
             (s.m_aw[s.m_dwIdx + 2] - 'O') |
             (s.m_aw[s.m_dwIdx + 3] - 'N') |
             (s.m_aw[s.m_dwIdx + 4] - 'F') |
             (s.m_aw[s.m_dwIdx + 5] - '-') |
             (s.m_aw[s.m_dwIdx + 6] - 'U') |
             (s.m_aw[s.m_dwIdx + 7] - 'N') |
             (s.m_aw[s.m_dwIdx + 8] - 'I') |
             (s.m_aw[s.m_dwIdx + 9] - 'T')) == 0 && s.bIsEndOfName(10))
        {
          s.m_dwIdx += 10;
          s.SkipAttributes();
          item.m_CONF_UNIT = s.GetString();
          s.Ensure(12); // </CONF-UNIT> or tag-with-attributes.
          if (
                 ((s.m_aw[s.m_dwIdx] - (ushort)'<') |
                 (s.m_aw[s.m_dwIdx + 1] - '/') |
                 (s.m_aw[s.m_dwIdx + 2] - 'C') |
                 (s.m_aw[s.m_dwIdx + 3] - 'O') |
                 (s.m_aw[s.m_dwIdx + 4] - 'N') |
                 (s.m_aw[s.m_dwIdx + 5] - 'F') |
                 (s.m_aw[s.m_dwIdx + 6] - '-') |
                 (s.m_aw[s.m_dwIdx + 7] - 'U') |
                 (s.m_aw[s.m_dwIdx + 8] - 'N') |
                 (s.m_aw[s.m_dwIdx + 9] - 'I') |
                 (s.m_aw[s.m_dwIdx + 10] - 'T')) != 0)
          {
            s.SkipUnknownElements("CONF-UNIT");
          }

          s.m_dwIdx += 11;
          if (s.m_aw[s.m_dwIdx] == (ushort)'>')
            s.m_dwIdx++;
          else
            s.CloseTag();

          s.SkipWhitespace();
        }

         s.m_nTOS--;
         s.m_nTOS++;
         s.m_asTagStack[s.m_nTOS] = "DECL-FILE";
        s.Ensure(11); // <DECL-FILE>
        if (s.m_aw[s.m_dwIdx] == (ushort)'<' &&
            s.m_aw[s.m_dwIdx + 3] == (ushort)'C' &&
            ((s.m_aw[s.m_dwIdx + 1] - 'D') |
             (s.m_aw[s.m_dwIdx + 2] - 'E') |
             (s.m_aw[s.m_dwIdx + 3] - 'C') |
             (s.m_aw[s.m_dwIdx + 4] - 'L') |
             (s.m_aw[s.m_dwIdx + 5] - '-') |
             (s.m_aw[s.m_dwIdx + 6] - 'F') |
             (s.m_aw[s.m_dwIdx + 7] - 'I') |
             (s.m_aw[s.m_dwIdx + 8] - 'L') |
             (s.m_aw[s.m_dwIdx + 9] - 'E')) == 0 && s.bIsEndOfName(10))
        {
          s.m_dwIdx += 10;
          s.SkipAttributes();
          item.m_DECL_FILE = s.GetString();
          s.Ensure(12); // </DECL-FILE> or tag-with-attributes.
          if (
                 ((s.m_aw[s.m_dwIdx] - (ushort)'<') |
                 (s.m_aw[s.m_dwIdx + 1] - '/') |
                 (s.m_aw[s.m_dwIdx + 2] - 'D') |
                 (s.m_aw[s.m_dwIdx + 3] - 'E') |
                 (s.m_aw[s.m_dwIdx + 4] - 'C') |
                 (s.m_aw[s.m_dwIdx + 5] - 'L') |
                 (s.m_aw[s.m_dwIdx + 6] - '-') |
                 (s.m_aw[s.m_dwIdx + 7] - 'F') |
                 (s.m_aw[s.m_dwIdx + 8] - 'I') |
                 (s.m_aw[s.m_dwIdx + 9] - 'L') |
                 (s.m_aw[s.m_dwIdx + 10] - 'E')) != 0)
          {
            s.SkipUnknownElements("DECL-FILE");
          }

          s.m_dwIdx += 11;
          if (s.m_aw[s.m_dwIdx] == (ushort)'>')
            s.m_dwIdx++;
          else
            s.CloseTag();

          s.SkipWhitespace();
        }

         s.m_nTOS--;
         s.m_nTOS++;
         s.m_asTagStack[s.m_nTOS] = "DECL-SRCSEC";
        for (;;)
        {
          s.Ensure(13); // <DECL-SRCSEC>
          if (s.m_aw[s.m_dwIdx] == (ushort)'<' &&
              s.m_aw[s.m_dwIdx + 3] == (ushort)'C' &&
              ((s.m_aw[s.m_dwIdx + 1] - 'D') |
               (s.m_aw[s.m_dwIdx + 2] - 'E') |
               (s.m_aw[s.m_dwIdx + 3] - 'C') |
               (s.m_aw[s.m_dwIdx + 4] - 'L') |
               (s.m_aw[s.m_dwIdx + 5] - '-') |
               (s.m_aw[s.m_dwIdx + 6] - 'S') |
               (s.m_aw[s.m_dwIdx + 7] - 'R') |
               (s.m_aw[s.m_dwIdx + 8] - 'C') |
               (s.m_aw[s.m_dwIdx + 9] - 'S') |
               (s.m_aw[s.m_dwIdx + 10] - 'E') |
               (s.m_aw[s.m_dwIdx + 11] - 'C')) == 0 && s.bIsEndOfName(12))
          {
            s.m_dwIdx += 12;
             if (item.m_DECL_SRCSEC == null)
               item.m_DECL_SRCSEC = new List<DDX_REF_T>();

            bool bScanEndTagLocal = true;
            String sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
            
            if (sType == "DDX_REF_T")
              item.m_DECL_SRCSEC.Add(DDX_REF_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_CT_T")
              item.m_DECL_SRCSEC.Add(MO_CT_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
              item.m_DECL_SRCSEC.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_ACTION-MEMBER-T")
              item.m_DECL_SRCSEC.Add(MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_CNT-ELEM-REF_T")
              item.m_DECL_SRCSEC.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_IF-ELEM-REF_T")
              item.m_DECL_SRCSEC.Add(MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_CIP-CONFIGURATION_T")
              item.m_DECL_SRCSEC.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
              item.m_DECL_SRCSEC.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_CONFIGURATION-VALUE_T")
              item.m_DECL_SRCSEC.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_CONTAINER-SPECIFIC-VALUE_T")
              item.m_DECL_SRCSEC.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_DATA-VARIANT-CONFIG_T")
              item.m_DECL_SRCSEC.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_DATA-VARIANT_T")
              item.m_DECL_SRCSEC.Add(MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_CRITERION-VALUE_T")
              item.m_DECL_SRCSEC.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_ENUM-TYPE-REF_T")
              item.m_DECL_SRCSEC.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "CONNECTION-POINT-REF_T")
              item.m_DECL_SRCSEC.Add(CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "RASTER-SETUP_T")
              item.m_DECL_SRCSEC.Add(RASTER_SETUP_T.FromXml(s, out bScanEndTagLocal));
  
            if (bScanEndTagLocal)
            {
              s.Ensure(14); // </DECL-SRCSEC> or tag-with-attributes.
              if (
                     ((s.m_aw[s.m_dwIdx] - (ushort)'<') |
                     (s.m_aw[s.m_dwIdx + 1] - '/') |
                     (s.m_aw[s.m_dwIdx + 2] - 'D') |
                     (s.m_aw[s.m_dwIdx + 3] - 'E') |
                     (s.m_aw[s.m_dwIdx + 4] - 'C') |
                     (s.m_aw[s.m_dwIdx + 5] - 'L') |
                     (s.m_aw[s.m_dwIdx + 6] - '-') |
                     (s.m_aw[s.m_dwIdx + 7] - 'S') |
                     (s.m_aw[s.m_dwIdx + 8] - 'R') |
                     (s.m_aw[s.m_dwIdx + 9] - 'C') |
                     (s.m_aw[s.m_dwIdx + 10] - 'S') |
                     (s.m_aw[s.m_dwIdx + 11] - 'E') |
                     (s.m_aw[s.m_dwIdx + 12] - 'C')) != 0)
              {
                s.SkipUnknownElements("DECL-SRCSEC");
              }

              s.m_dwIdx += 13;
              if (s.m_aw[s.m_dwIdx] == (ushort)'>')
                s.m_dwIdx++;
              else
                s.CloseTag();

              s.SkipWhitespace();
            }
            else
              s.SkipWhitespace();
            continue;
          } 

          break;
        }

        if (item.m_DECL_SRCSEC != null)
          item.m_DECL_SRCSEC.TrimExcess();

         s.m_nTOS--;
         s.m_nTOS++;
         s.m_asTagStack[s.m_nTOS] = "DEF-SRCSEC";
        for (;;)
        {
          s.Ensure(12); // <DEF-SRCSEC>
          if (s.m_aw[s.m_dwIdx] == (ushort)'<' &&
              s.m_aw[s.m_dwIdx + 3] == (ushort)'F' &&
              ((s.m_aw[s.m_dwIdx + 1] - 'D') |
               (s.m_aw[s.m_dwIdx + 2] - 'E') |
               (s.m_aw[s.m_dwIdx + 3] - 'F') |
               (s.m_aw[s.m_dwIdx + 4] - '-') |
               (s.m_aw[s.m_dwIdx + 5] - 'S') |
               (s.m_aw[s.m_dwIdx + 6] - 'R') |
               (s.m_aw[s.m_dwIdx + 7] - 'C') |
               (s.m_aw[s.m_dwIdx + 8] - 'S') |
               (s.m_aw[s.m_dwIdx + 9] - 'E') |
               (s.m_aw[s.m_dwIdx + 10] - 'C')) == 0 && s.bIsEndOfName(11))
          {
            s.m_dwIdx += 11;
             if (item.m_DEF_SRCSEC == null)
               item.m_DEF_SRCSEC = new List<DDX_REF_T>();

            bool bScanEndTagLocal = true;
            String sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
            
            if (sType == "DDX_REF_T")
              item.m_DEF_SRCSEC.Add(DDX_REF_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_CT_T")
              item.m_DEF_SRCSEC.Add(MO_CT_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
              item.m_DEF_SRCSEC.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_ACTION-MEMBER-T")
              item.m_DEF_SRCSEC.Add(MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_CNT-ELEM-REF_T")
              item.m_DEF_SRCSEC.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_IF-ELEM-REF_T")
              item.m_DEF_SRCSEC.Add(MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_CIP-CONFIGURATION_T")
              item.m_DEF_SRCSEC.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
              item.m_DEF_SRCSEC.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_CONFIGURATION-VALUE_T")
              item.m_DEF_SRCSEC.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_CONTAINER-SPECIFIC-VALUE_T")
              item.m_DEF_SRCSEC.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_DATA-VARIANT-CONFIG_T")
              item.m_DEF_SRCSEC.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_DATA-VARIANT_T")
              item.m_DEF_SRCSEC.Add(MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_CRITERION-VALUE_T")
              item.m_DEF_SRCSEC.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_ENUM-TYPE-REF_T")
              item.m_DEF_SRCSEC.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "CONNECTION-POINT-REF_T")
              item.m_DEF_SRCSEC.Add(CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "RASTER-SETUP_T")
              item.m_DEF_SRCSEC.Add(RASTER_SETUP_T.FromXml(s, out bScanEndTagLocal));
  
            if (bScanEndTagLocal)
            {
              s.Ensure(13); // </DEF-SRCSEC> or tag-with-attributes.
              if (
                     ((s.m_aw[s.m_dwIdx] - (ushort)'<') |
                     (s.m_aw[s.m_dwIdx + 1] - '/') |
                     (s.m_aw[s.m_dwIdx + 2] - 'D') |
                     (s.m_aw[s.m_dwIdx + 3] - 'E') |
                     (s.m_aw[s.m_dwIdx + 4] - 'F') |
                     (s.m_aw[s.m_dwIdx + 5] - '-') |
                     (s.m_aw[s.m_dwIdx + 6] - 'S') |
                     (s.m_aw[s.m_dwIdx + 7] - 'R') |
                     (s.m_aw[s.m_dwIdx + 8] - 'C') |
                     (s.m_aw[s.m_dwIdx + 9] - 'S') |
                     (s.m_aw[s.m_dwIdx + 10] - 'E') |
                     (s.m_aw[s.m_dwIdx + 11] - 'C')) != 0)
              {
                s.SkipUnknownElements("DEF-SRCSEC");
              }

              s.m_dwIdx += 12;
              if (s.m_aw[s.m_dwIdx] == (ushort)'>')
                s.m_dwIdx++;
              else
                s.CloseTag();

              s.SkipWhitespace();
            }
            else
              s.SkipWhitespace();
            continue;
          } 

          break;
        }

        if (item.m_DEF_SRCSEC != null)
          item.m_DEF_SRCSEC.TrimExcess();

         s.m_nTOS--;
         s.m_nTOS++;
         s.m_asTagStack[s.m_nTOS] = "ACCESS-FREQ";
        s.Ensure(13); // <ACCESS-FREQ>
        if (s.m_aw[s.m_dwIdx] == (ushort)'<' &&
            s.m_aw[s.m_dwIdx + 3] == (ushort)'C' &&
            ((s.m_aw[s.m_dwIdx + 1] - 'A') |
             (s.m_aw[s.m_dwIdx + 2] - 'C') |
             (s.m_aw[s.m_dwIdx + 3] - 'C') |
             (s.m_aw[s.m_dwIdx + 4] - 'E') |
             (s.m_aw[s.m_dwIdx + 5] - 'S') |
             (s.m_aw[s.m_dwIdx + 6] - 'S') |
             (s.m_aw[s.m_dwIdx + 7] - '-') |
             (s.m_aw[s.m_dwIdx + 8] - 'F') |
             (s.m_aw[s.m_dwIdx + 9] - 'R') |
             (s.m_aw[s.m_dwIdx + 10] - 'E') |
             (s.m_aw[s.m_dwIdx + 11] - 'Q')) == 0 && s.bIsEndOfName(12))
        {
          s.m_dwIdx += 12;
          bool bScanEndTagLocal = true;
          String sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          
          if (sType == "DDX_REF_T")
            item.m_ACCESS_FREQ = DDX_REF_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "MO_CT_T")
            item.m_ACCESS_FREQ = MO_CT_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
            item.m_ACCESS_FREQ = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "MO_ACTION-MEMBER-T")
            item.m_ACCESS_FREQ = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "MO_CNT-ELEM-REF_T")
            item.m_ACCESS_FREQ = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "MO_CIP-CONFIGURATION_T")
            item.m_ACCESS_FREQ = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
            item.m_ACCESS_FREQ = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "MO_DATA-VARIANT-CONFIG_T")
            item.m_ACCESS_FREQ = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "MO_DATA-VARIANT_T")
            item.m_ACCESS_FREQ = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "MO_CRITERION-VALUE_T")
            item.m_ACCESS_FREQ = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "MO_ENUM-TYPE-REF_T")
            item.m_ACCESS_FREQ = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "CONNECTION-POINT-REF_T")
            item.m_ACCESS_FREQ = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "RASTER-SETUP_T")
            item.m_ACCESS_FREQ = RASTER_SETUP_T.FromXml(s, out bScanEndTagLocal);
  
          if (bScanEndTagLocal)
          {
            s.Ensure(14); // </ACCESS-FREQ> or tag-with-attributes.
            if (
                   ((s.m_aw[s.m_dwIdx] - (ushort)'<') |
                   (s.m_aw[s.m_dwIdx + 1] - '/') |
                   (s.m_aw[s.m_dwIdx + 2] - 'A') |
                   (s.m_aw[s.m_dwIdx + 3] - 'C') |
                   (s.m_aw[s.m_dwIdx + 4] - 'C') |
                   (s.m_aw[s.m_dwIdx + 5] - 'E') |
                   (s.m_aw[s.m_dwIdx + 6] - 'S') |
                   (s.m_aw[s.m_dwIdx + 7] - 'S') |
                   (s.m_aw[s.m_dwIdx + 8] - '-') |
                   (s.m_aw[s.m_dwIdx + 9] - 'F') |
                   (s.m_aw[s.m_dwIdx + 10] - 'R') |
                   (s.m_aw[s.m_dwIdx + 11] - 'E') |
                   (s.m_aw[s.m_dwIdx + 12] - 'Q')) != 0)
            {
              s.SkipUnknownElements("ACCESS-FREQ");
            }

            s.m_dwIdx += 13;
            if (s.m_aw[s.m_dwIdx] == (ushort)'>')
              s.m_dwIdx++;
            else
              s.CloseTag();

            s.SkipWhitespace();
          }
          else
            s.SkipWhitespace();
        }

         s.m_nTOS--;
         s.m_nTOS++;
         s.m_asTagStack[s.m_nTOS] = "REP-MODEL";
        s.Ensure(11); // <REP-MODEL>
        if (s.m_aw[s.m_dwIdx] == (ushort)'<' &&
            s.m_aw[s.m_dwIdx + 3] == (ushort)'P' &&
            ((s.m_aw[s.m_dwIdx + 1] - 'R') |
             (s.m_aw[s.m_dwIdx + 2] - 'E') |
             (s.m_aw[s.m_dwIdx + 3] - 'P') |
             (s.m_aw[s.m_dwIdx + 4] - '-') |
             (s.m_aw[s.m_dwIdx + 5] - 'M') |
             (s.m_aw[s.m_dwIdx + 6] - 'O') |
             (s.m_aw[s.m_dwIdx + 7] - 'D') |
             (s.m_aw[s.m_dwIdx + 8] - 'E') |
             (s.m_aw[s.m_dwIdx + 9] - 'L')) == 0 && s.bIsEndOfName(10))
        {
          s.m_dwIdx += 10;
          bool bScanEndTagLocal = true;
          String sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          
          if (sType == "DDX_REF_T")
            item.m_REP_MODEL = DDX_REF_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "MO_CT_T")
            item.m_REP_MODEL = MO_CT_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
            item.m_REP_MODEL = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "MO_ACTION-MEMBER-T")
            item.m_REP_MODEL = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "MO_CNT-ELEM-REF_T")
            item.m_REP_MODEL = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "MO_CIP-CONFIGURATION_T")
            item.m_REP_MODEL = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
            item.m_REP_MODEL = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "MO_DATA-VARIANT-CONFIG_T")
            item.m_REP_MODEL = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "MO_DATA-VARIANT_T")
            item.m_REP_MODEL = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "MO_CRITERION-VALUE_T")
            item.m_REP_MODEL = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "MO_ENUM-TYPE-REF_T")
            item.m_REP_MODEL = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "CONNECTION-POINT-REF_T")
            item.m_REP_MODEL = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagLocal);
          else
          if (sType == "RASTER-SETUP_T")
            item.m_REP_MODEL = RASTER_SETUP_T.FromXml(s, out bScanEndTagLocal);
  
          if (bScanEndTagLocal)
          {
            s.Ensure(12); // </REP-MODEL> or tag-with-attributes.
            if (
                   ((s.m_aw[s.m_dwIdx] - (ushort)'<') |
                   (s.m_aw[s.m_dwIdx + 1] - '/') |
                   (s.m_aw[s.m_dwIdx + 2] - 'R') |
                   (s.m_aw[s.m_dwIdx + 3] - 'E') |
                   (s.m_aw[s.m_dwIdx + 4] - 'P') |
                   (s.m_aw[s.m_dwIdx + 5] - '-') |
                   (s.m_aw[s.m_dwIdx + 6] - 'M') |
                   (s.m_aw[s.m_dwIdx + 7] - 'O') |
                   (s.m_aw[s.m_dwIdx + 8] - 'D') |
                   (s.m_aw[s.m_dwIdx + 9] - 'E') |
                   (s.m_aw[s.m_dwIdx + 10] - 'L')) != 0)
            {
              s.SkipUnknownElements("REP-MODEL");
            }

            s.m_dwIdx += 11;
            if (s.m_aw[s.m_dwIdx] == (ushort)'>')
              s.m_dwIdx++;
            else
              s.CloseTag();

            s.SkipWhitespace();
          }
          else
            s.SkipWhitespace();
        }

         s.m_nTOS--;
         s.m_nTOS++;
         s.m_asTagStack[s.m_nTOS] = "VAR-CRITERION";
        for (;;)
        {
          s.Ensure(15); // <VAR-CRITERION>
          if (s.m_aw[s.m_dwIdx] == (ushort)'<' &&
              s.m_aw[s.m_dwIdx + 3] == (ushort)'R' &&
              ((s.m_aw[s.m_dwIdx + 1] - 'V') |
               (s.m_aw[s.m_dwIdx + 2] - 'A') |
               (s.m_aw[s.m_dwIdx + 3] - 'R') |
               (s.m_aw[s.m_dwIdx + 4] - '-') |
               (s.m_aw[s.m_dwIdx + 5] - 'C') |
               (s.m_aw[s.m_dwIdx + 6] - 'R') |
               (s.m_aw[s.m_dwIdx + 7] - 'I') |
               (s.m_aw[s.m_dwIdx + 8] - 'T') |
               (s.m_aw[s.m_dwIdx + 9] - 'E') |
               (s.m_aw[s.m_dwIdx + 10] - 'R') |
               (s.m_aw[s.m_dwIdx + 11] - 'I') |
               (s.m_aw[s.m_dwIdx + 12] - 'O') |
               (s.m_aw[s.m_dwIdx + 13] - 'N')) == 0 && s.bIsEndOfName(14))
          {
            s.m_dwIdx += 14;
             if (item.m_VAR_CRITERION == null)
               item.m_VAR_CRITERION = new List<DDX_REF_T>();

            bool bScanEndTagLocal = true;
            String sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
            
            if (sType == "DDX_REF_T")
              item.m_VAR_CRITERION.Add(DDX_REF_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_CT_T")
              item.m_VAR_CRITERION.Add(MO_CT_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
              item.m_VAR_CRITERION.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_ACTION-MEMBER-T")
              item.m_VAR_CRITERION.Add(MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_CNT-ELEM-REF_T")
              item.m_VAR_CRITERION.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_IF-ELEM-REF_T")
              item.m_VAR_CRITERION.Add(MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_CIP-CONFIGURATION_T")
              item.m_VAR_CRITERION.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
              item.m_VAR_CRITERION.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_CONFIGURATION-VALUE_T")
              item.m_VAR_CRITERION.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_CONTAINER-SPECIFIC-VALUE_T")
              item.m_VAR_CRITERION.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_DATA-VARIANT-CONFIG_T")
              item.m_VAR_CRITERION.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_DATA-VARIANT_T")
              item.m_VAR_CRITERION.Add(MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_CRITERION-VALUE_T")
              item.m_VAR_CRITERION.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "MO_ENUM-TYPE-REF_T")
              item.m_VAR_CRITERION.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "CONNECTION-POINT-REF_T")
              item.m_VAR_CRITERION.Add(CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagLocal));
            else
            if (sType == "RASTER-SETUP_T")
              item.m_VAR_CRITERION.Add(RASTER_SETUP_T.FromXml(s, out bScanEndTagLocal));
  
            if (bScanEndTagLocal)
            {
              s.Ensure(16); // </VAR-CRITERION> or tag-with-attributes.
              if (
                     ((s.m_aw[s.m_dwIdx] - (ushort)'<') |
                     (s.m_aw[s.m_dwIdx + 1] - '/') |
                     (s.m_aw[s.m_dwIdx + 2] - 'V') |
                     (s.m_aw[s.m_dwIdx + 3] - 'A') |
                     (s.m_aw[s.m_dwIdx + 4] - 'R') |
                     (s.m_aw[s.m_dwIdx + 5] - '-') |
                     (s.m_aw[s.m_dwIdx + 6] - 'C') |
                     (s.m_aw[s.m_dwIdx + 7] - 'R') |
                     (s.m_aw[s.m_dwIdx + 8] - 'I') |
                     (s.m_aw[s.m_dwIdx + 9] - 'T') |
                     (s.m_aw[s.m_dwIdx + 10] - 'E') |
                     (s.m_aw[s.m_dwIdx + 11] - 'R') |
                     (s.m_aw[s.m_dwIdx + 12] - 'I') |
                     (s.m_aw[s.m_dwIdx + 13] - 'O') |
                     (s.m_aw[s.m_dwIdx + 14] - 'N')) != 0)
              {
                s.SkipUnknownElements("VAR-CRITERION");
              }

              s.m_dwIdx += 15;
              if (s.m_aw[s.m_dwIdx] == (ushort)'>')
                s.m_dwIdx++;
              else
                s.CloseTag();

              s.SkipWhitespace();
            }
            else
              s.SkipWhitespace();
            continue;
          } 

          break;
        }

        if (item.m_VAR_CRITERION != null)
          item.m_VAR_CRITERION.TrimExcess();

         s.m_nTOS--;
         s.m_nTOS++;
         s.m_asTagStack[s.m_nTOS] = "SYMBOL-LINK";
        s.Ensure(13); // <SYMBOL-LINK>
        if (s.m_aw[s.m_dwIdx] == (ushort)'<' &&
            s.m_aw[s.m_dwIdx + 3] == (ushort)'M' &&
            ((s.m_aw[s.m_dwIdx + 1] - 'S') |
             (s.m_aw[s.m_dwIdx + 2] - 'Y') |
             (s.m_aw[s.m_dwIdx + 3] - 'M') |
             (s.m_aw[s.m_dwIdx + 4] - 'B') |
             (s.m_aw[s.m_dwIdx + 5] - 'O') |
             (s.m_aw[s.m_dwIdx + 6] - 'L') |
             (s.m_aw[s.m_dwIdx + 7] - '-') |
             (s.m_aw[s.m_dwIdx + 8] - 'L') |
             (s.m_aw[s.m_dwIdx + 9] - 'I') |
             (s.m_aw[s.m_dwIdx + 10] - 'N') |
             (s.m_aw[s.m_dwIdx + 11] - 'K')) == 0 && s.bIsEndOfName(12))
        {
          s.m_dwIdx += 12;
          bool bScanEndTagLocal;
          item.m_SYMBOL_LINK = SW_SYMBOL_LINK_T.FromXml(s, out bScanEndTagLocal);
          if (bScanEndTagLocal)
          {
            s.Ensure(14); // </SYMBOL-LINK> or tag-with-attributes.
            if (
                   ((s.m_aw[s.m_dwIdx] - (ushort)'<') |
                   (s.m_aw[s.m_dwIdx + 1] - '/') |
                   (s.m_aw[s.m_dwIdx + 2] - 'S') |
                   (s.m_aw[s.m_dwIdx + 3] - 'Y') |
                   (s.m_aw[s.m_dwIdx + 4] - 'M') |
                   (s.m_aw[s.m_dwIdx + 5] - 'B') |
                   (s.m_aw[s.m_dwIdx + 6] - 'O') |
                   (s.m_aw[s.m_dwIdx + 7] - 'L') |
                   (s.m_aw[s.m_dwIdx + 8] - '-') |
                   (s.m_aw[s.m_dwIdx + 9] - 'L') |
                   (s.m_aw[s.m_dwIdx + 10] - 'I') |
                   (s.m_aw[s.m_dwIdx + 11] - 'N') |
                   (s.m_aw[s.m_dwIdx + 12] - 'K')) != 0)
            {
              s.SkipUnknownElements("SYMBOL-LINK");
            }

            s.m_dwIdx += 13;
            if (s.m_aw[s.m_dwIdx] == (ushort)'>')
              s.m_dwIdx++;
            else
              s.CloseTag();

            s.SkipWhitespace();
          }
          else
            s.SkipWhitespace();
        }

         s.m_nTOS--;
         s.m_nTOS++;
         s.m_asTagStack[s.m_nTOS] = "MC-NAME";
        s.Ensure(9); // <MC-NAME>
        if (s.m_aw[s.m_dwIdx] == (ushort)'<' &&
            s.m_aw[s.m_dwIdx + 3] == (ushort)'-' &&
            ((s.m_aw[s.m_dwIdx + 1] - 'M') |
             (s.m_aw[s.m_dwIdx + 2] - 'C') |
             (s.m_aw[s.m_dwIdx + 3] - '-') |
             (s.m_aw[s.m_dwIdx + 4] - 'N') |
             (s.m_aw[s.m_dwIdx + 5] - 'A') |
             (s.m_aw[s.m_dwIdx + 6] - 'M') |
             (s.m_aw[s.m_dwIdx + 7] - 'E')) == 0 && s.bIsEndOfName(8))
        {
          s.m_dwIdx += 8;
          s.SkipAttributes();
          item.m_MC_NAME = s.GetString();
          s.Ensure(10); // </MC-NAME> or tag-with-attributes.
          if (
                 ((s.m_aw[s.m_dwIdx] - (ushort)'<') |
                 (s.m_aw[s.m_dwIdx + 1] - '/') |
                 (s.m_aw[s.m_dwIdx + 2] - 'M') |
                 (s.m_aw[s.m_dwIdx + 3] - 'C') |
                 (s.m_aw[s.m_dwIdx + 4] - '-') |
                 (s.m_aw[s.m_dwIdx + 5] - 'N') |
                 (s.m_aw[s.m_dwIdx + 6] - 'A') |
                 (s.m_aw[s.m_dwIdx + 7] - 'M') |
                 (s.m_aw[s.m_dwIdx + 8] - 'E')) != 0)
          {
            s.SkipUnknownElements("MC-NAME");
          }

          s.m_dwIdx += 9;
          if (s.m_aw[s.m_dwIdx] == (ushort)'>')
            s.m_dwIdx++;
          else
            s.CloseTag();

          s.SkipWhitespace();
        }

         s.m_nTOS--;
      }

      return item;
    }
  }
}
