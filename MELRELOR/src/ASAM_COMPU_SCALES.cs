/*
 * Holds a list of ASAM_COMPU_SCALE children and converts it to and from XML text. ToXml writes a
 * wrapper element under a tag the caller chooses and hands each child to ASAM_COMPU_SCALE.ToXml.
 * FromXml starts once the wrapper's start-tag name has been read, and keeps calling
 * ASAM_COMPU_SCALE.FromXml while the next element is an ASAM-COMPU-SCALE start tag. Both
 * directions advance one shared scanner position and tag stack, so calls must follow document
 * order.
 */
namespace MELRELOR
{
  public class ASAM_COMPU_SCALES
  {
    /// <summary>
    /// Null until the first child is parsed or the property is set; ToXml treats null and an empty
    /// list the same way.
    /// </summary>
    protected System.Collections.Generic.List<MELRELOR.ASAM_COMPU_SCALE> m_ASAM_COMPU_SCALE;
    public System.Collections.Generic.List<MELRELOR.ASAM_COMPU_SCALE> ASAM_COMPU_SCALE
    {
      get
      {
        return this.m_ASAM_COMPU_SCALE;
      }
      set
      {
        this.m_ASAM_COMPU_SCALE = value;
      }
    }
    internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
    {
      // With no children the wrapper is written as a self-closing tag, e.g. sTag "X" gives "<X/>"
      // plus CRLF, which is 6 characters, exactly the 5 + 1 reserved.
      if (this.m_ASAM_COMPU_SCALE == null || this.m_ASAM_COMPU_SCALE.Count == 0)
      {
        sbXml.Ensure(((uint) (5 + sTag.Length)));
        sbXml.InternalAppend('<');
        sbXml.InternalAppend(sTag);
        sbXml.InternalAppend('/', '>', '\r', '\n');
        return;
      }
      int _len = 5 + sTag.Length;
      sbXml.Ensure(((uint) _len));
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
      if (this.m_ASAM_COMPU_SCALE != null)
      {
        foreach (MELRELOR.ASAM_COMPU_SCALE v in this.m_ASAM_COMPU_SCALE)
        {
          // Null entries are skipped, so fewer children can be written than Count.
          if (v != null)
          {
            v.ToXml(sbXml, "ASAM-COMPU-SCALE");
          }
        }
      }
      sbXml.Ensure(((uint) (5 + sTag.Length)));
      sbXml.InternalAppend('<', '/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
    }
    /// <summary>
    /// Expects the scanner just past the wrapper's element name, at '&gt;' or at its attributes;
    /// bScanEndTag tells the caller whether a closing tag still has to be read.
    /// </summary>
    internal static MELRELOR.ASAM_COMPU_SCALES FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
    {
      MELRELOR.ASAM_COMPU_SCALES var_ASAM_COMPU_SCALES = new MELRELOR.ASAM_COMPU_SCALES();
      bScanEndTag = true;
      unsafe
      {
        if (((char*)s.m_aw)[((int) (s.m_dwIdx))] == '>')
        {
          ++s.m_dwIdx;
        }
        else
        {
          // When this returns false the element has no content, so no children are read, the list
          // stays null and no exception is thrown.
          bScanEndTag = s.bSkipAttributesAndCloseTag();
        }
        s.SkipWhitespace();
        if (bScanEndTag)
        {
          ++s.m_nTOS;
          s.m_asTagStack[s.m_nTOS] = "ASAM-COMPU-SCALE";
          for (;;)
          {
            s.Ensure(18);
            // Reads the characters after '<' as two UTF-16 units per int, subtracts each expected
            // pair and ORs the differences, so the name matches only when the result is zero;
            // bIsEndOfName(17) rejects longer names sharing the prefix. Any other element ends the
            // loop.
            if (((char*)s.m_aw)[((int) (s.m_dwIdx))] != '<' || ((char*)s.m_aw)[((int) ((s.m_dwIdx + 1)))] != 'A' || (((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 1)<<1)))[0] - (83 * 65536 + 65) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 3)<<1)))[0] - (77 * 65536 + 65) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 5)<<1)))[0] - (67 * 65536 + 45) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 7)<<1)))[0] - (77 * 65536 + 79) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 9)<<1)))[0] - (85 * 65536 + 80) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 11)<<1)))[0] - (83 * 65536 + 45) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 13)<<1)))[0] - (65 * 65536 + 67) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 15)<<1)))[0] - (69 * 65536 + 76)) != 0 || !s.bIsEndOfName(17))
            {
              break;
            }
            // 17 is '<' plus the 16-character name, which leaves the index at '>' or at the
            // child's attributes.
            s.m_dwIdx += 17;
            if (var_ASAM_COMPU_SCALES.m_ASAM_COMPU_SCALE == null)
            {
              var_ASAM_COMPU_SCALES.m_ASAM_COMPU_SCALE = new System.Collections.Generic.List<MELRELOR.ASAM_COMPU_SCALE>();
            }
            bool _bScanEndTag;
            var_ASAM_COMPU_SCALES.m_ASAM_COMPU_SCALE.Add(MELRELOR.ASAM_COMPU_SCALE.FromXml(s, out _bScanEndTag));
            if (_bScanEndTag)
            {
              s.Ensure(19);
              // Checks "</" plus the name the same way; on a mismatch SkipUnknownElements gets the
              // name so it can step over content it does not recognise.
              if ((((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx)<<1)))[0] - (47 * 65536 + 60) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 2)<<1)))[0] - (83 * 65536 + 65) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 4)<<1)))[0] - (77 * 65536 + 65) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 6)<<1)))[0] - (67 * 65536 + 45) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 8)<<1)))[0] - (77 * 65536 + 79) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 10)<<1)))[0] - (85 * 65536 + 80) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 12)<<1)))[0] - (83 * 65536 + 45) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 14)<<1)))[0] - (65 * 65536 + 67) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 16)<<1)))[0] - (69 * 65536 + 76)) != 0)
              {
                s.SkipUnknownElements("ASAM-COMPU-SCALE");
              }
              // 18 is "</" plus the 16-character name; whitespace before '>' is handled by
              // CloseTag.
              s.m_dwIdx += 18;
              if (((char*)s.m_aw)[((int) (s.m_dwIdx))] == '>')
              {
                ++s.m_dwIdx;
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
          // A wrapper that is not self-closing must hold at least one child, otherwise
          // ElementNotOptional is thrown; TrimExcess drops spare list capacity.
          if (var_ASAM_COMPU_SCALES.m_ASAM_COMPU_SCALE != null)
          {
            var_ASAM_COMPU_SCALES.m_ASAM_COMPU_SCALE.TrimExcess();
          }
          else
          {
            throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "ASAM-COMPU-SCALE");
          }
          --s.m_nTOS;
        }
      }
      return var_ASAM_COMPU_SCALES;
    }
    public ASAM_COMPU_SCALES()
    {
    }
  }
  
}
