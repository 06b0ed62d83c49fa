/*
 * Holds twenty-three lists of predefined items and converts them to and from XML by comparing
 * characters directly. ToXml wraps all lists in one element whose name the caller supplies. Inside
 * it, ToXml writes each non-null item of each non-null list, and each item writes itself under a
 * fixed element name. FromXml checks for the same element names in the same order. It gathers each
 * run of matching sibling elements into a newly created list. For the thirteen lists declared as
 * MO_PREDEF_BASE_T, it picks each item's class from its XML type. Both methods work only through
 * the writer or scanner passed in. The list order in ToXml must match the section order in
 * FromXml, because the reader only moves forward.
 */
using System;

namespace MELRELOR {

/// <summary>
/// Every list starts out null. The properties return and replace the stored list objects directly,
/// and no member checks a list for duplicates or order. In ToXml, a null list and an empty list
/// both produce no item elements. FromXml creates a list only when it finds at least one matching
/// element, so an empty list that is written out reads back as null, not as an empty list.
/// </summary>
public class MO_PREDEFS_T {


	/// <summary>
	/// Holds the items written as MO_BASE-TYPE elements. FromXml reads them back only through
	/// MO_PREDEF_BASE_TYPE_T.FromXml, and this list comes first in both ToXml and FromXml.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_TYPE_T> m_MO_BASE_TYPE;

	/// <summary>
	/// Holds the MO_CONTAINER-TYPE items. On reading, GetXmlType picks one of five classes for each
	/// element. Entries can therefore be MO_PREDEF_BASE_USER_T, MO_PREDEF_BASE_USER_GROUP_T,
	/// MO_PREDEF_BASE_ROLE_T or MO_PREDEF_BASE_CT_T objects as well as plain MO_PREDEF_BASE_T.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> m_MO_CONTAINER_TYPE;

	/// <summary>
	/// Holds the MO_NUMFORMAT items, read with the same five-way type choice as the container-type
	/// list.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> m_MO_NUMFORMAT;

	/// <summary>
	/// Holds the MO_STATUS items, also filled through the five-way type choice. Its element name
	/// has the same fifth character, 'S', as MO_SC-CATEGORY, and the full comparison in FromXml
	/// tells the two apart.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> m_MO_STATUS;

	/// <summary>
	/// Holds the MO_TASK items. FromXml reads every one with MO_PREDEF_TASK_T.FromXml and never
	/// calls GetXmlType for them.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_PREDEF_TASK_T> m_MO_TASK;

	/// <summary>
	/// Holds the MO_MEMORY-SECTION items, each read by MO_PREDEF_MEMORY_SECTION_T.FromXml with no
	/// type choice.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_PREDEF_MEMORY_SECTION_T> m_MO_MEMORY_SECTION;

	/// <summary>
	/// Holds the MO_USER items, all of one fixed class. The name MO_USER is a prefix of
	/// MO_USER-GROUP, MO_USERROLE and MO_USERRIGHTS. The end-of-name test in FromXml is what keeps
	/// those elements out of this list.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_USER_T> m_MO_USER;

	/// <summary>
	/// Holds the MO_USER-GROUP items, each read by MO_PREDEF_BASE_USER_GROUP_T.FromXml. The same
	/// class can also appear as an entry in the five-way lists.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_USER_GROUP_T> m_MO_USER_GROUP;

	/// <summary>
	/// Holds the MO_USERROLE items. They are read only through MO_PREDEF_BASE_ROLE_T.FromXml and
	/// written with the type argument MO_PREDEF-BASE-ROLE_T.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_ROLE_T> m_MO_USERROLE;

	/// <summary>
	/// Holds the MO_USERRIGHTS items. The list is declared as MO_PREDEF_BASE_T and filled through
	/// the five-way type choice, unlike the three user lists before it, which each take one class.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> m_MO_USERRIGHTS;

	/// <summary>
	/// Holds the MO_CT items of class MO_PREDEF_BASE_CT_T. MO_CT is the shortest element name in
	/// the set: six characters including the '&lt;'.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_CT_T> m_MO_CT;

	/// <summary>
	/// Holds the MO_SC-CATEGORY items, filled on reading through the five-way type choice.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> m_MO_SC_CATEGORY;

	/// <summary>
	/// Holds the MO_DOCU-TAG items, filled on reading through the five-way type choice.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> m_MO_DOCU_TAG;

	/// <summary>
	/// Holds the MO_CALCULATION-RASTER-TRANSFER items, filled through the five-way type choice.
	/// This is the longest element name here, so it sets the largest look-ahead that FromXml
	/// requests.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> m_MO_CALCULATION_RASTER_TRANSFER;

	/// <summary>
	/// Holds the MO_RESET-VALUE items, filled on reading through the five-way type choice.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> m_MO_RESET_VALUE;

	/// <summary>
	/// Holds the MO_PREDRIVE-VALUE items, filled through the five-way type choice. This list must
	/// stay before MO_POSTDRIVE_VALUE in both methods, because the reader takes the two sections in
	/// that order.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> m_MO_PREDRIVE_VALUE;

	/// <summary>
	/// Holds the MO_POSTDRIVE-VALUE items, filled on reading through the five-way type choice.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> m_MO_POSTDRIVE_VALUE;

	/// <summary>
	/// Holds the MO_CONSISTENCY-GROUP items, each read by MO_PREDEF_CONSISTENCY_GROUP_T.FromXml
	/// with no type choice.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_PREDEF_CONSISTENCY_GROUP_T> m_MO_CONSISTENCY_GROUP;

	/// <summary>
	/// Holds the MO_TEMPLATE-CATEGORY items, filled on reading through the five-way type choice.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> m_MO_TEMPLATE_CATEGORY;

	/// <summary>
	/// Holds the MO_ROM-SECTION items, filled through the five-way type choice. Unlike
	/// MO_MEMORY_SECTION, this list has no class of its own.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> m_MO_ROM_SECTION;

	/// <summary>
	/// Holds the MO_CONVERSION-CATALOGUE items, the last of the lists filled through the five-way
	/// type choice.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> m_MO_CONVERSION_CATALOGUE;

	/// <summary>
	/// Holds the MO_DEBOUNCING-METHOD items of class MO_DELETABLE_T, the same class used by the
	/// MO_UASID list.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_DELETABLE_T> m_MO_DEBOUNCING_METHOD;

	/// <summary>
	/// Holds the MO_UASID items of class MO_DELETABLE_T. This list is written last by ToXml and
	/// read last by FromXml.
	/// </summary>
	protected System.Collections.Generic.List<MELRELOR.MO_DELETABLE_T> m_MO_UASID;


	/// <summary>
	/// The getter and setter pass the list reference straight through without copying. A caller
	/// that changes the returned list changes what ToXml writes, and a list assigned here stays
	/// shared with whoever built it.
	/// </summary>
	public System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_TYPE_T> MO_BASE_TYPE {
		get {return m_MO_BASE_TYPE;}
		set {m_MO_BASE_TYPE = value;}
	}



	/// <summary>
	/// Accepts any list of MO_PREDEF_BASE_T. ToXml writes every entry with the MO_PREDEF-BASE_T
	/// type argument, whatever class the entry actually is.
	/// </summary>
	public System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> MO_CONTAINER_TYPE {
		get {return m_MO_CONTAINER_TYPE;}
		set {m_MO_CONTAINER_TYPE = value;}
	}



	public System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> MO_NUMFORMAT {
		get {return m_MO_NUMFORMAT;}
		set {m_MO_NUMFORMAT = value;}
	}



	public System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> MO_STATUS {
		get {return m_MO_STATUS;}
		set {m_MO_STATUS = value;}
	}



	public System.Collections.Generic.List<MELRELOR.MO_PREDEF_TASK_T> MO_TASK {
		get {return m_MO_TASK;}
		set {m_MO_TASK = value;}
	}



	public System.Collections.Generic.List<MELRELOR.MO_PREDEF_MEMORY_SECTION_T> MO_MEMORY_SECTION {
		get {return m_MO_MEMORY_SECTION;}
		set {m_MO_MEMORY_SECTION = value;}
	}



	/// <summary>
	/// Assigning null and assigning an empty list have the same effect on output: no MO_USER
	/// elements at all.
	/// </summary>
	public System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_USER_T> MO_USER {
		get {return m_MO_USER;}
		set {m_MO_USER = value;}
	}



	public System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_USER_GROUP_T> MO_USER_GROUP {
		get {return m_MO_USER_GROUP;}
		set {m_MO_USER_GROUP = value;}
	}



	public System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_ROLE_T> MO_USERROLE {
		get {return m_MO_USERROLE;}
		set {m_MO_USERROLE = value;}
	}



	/// <summary>
	/// Only the user lists named by this property go through the five-way type choice on reading,
	/// so a list assigned here can mix entry classes.
	/// </summary>
	public System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> MO_USERRIGHTS {
		get {return m_MO_USERRIGHTS;}
		set {m_MO_USERRIGHTS = value;}
	}



	public System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_CT_T> MO_CT {
		get {return m_MO_CT;}
		set {m_MO_CT = value;}
	}



	public System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> MO_SC_CATEGORY {
		get {return m_MO_SC_CATEGORY;}
		set {m_MO_SC_CATEGORY = value;}
	}



	public System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> MO_DOCU_TAG {
		get {return m_MO_DOCU_TAG;}
		set {m_MO_DOCU_TAG = value;}
	}



	public System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> MO_CALCULATION_RASTER_TRANSFER {
		get {return m_MO_CALCULATION_RASTER_TRANSFER;}
		set {m_MO_CALCULATION_RASTER_TRANSFER = value;}
	}



	public System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> MO_RESET_VALUE {
		get {return m_MO_RESET_VALUE;}
		set {m_MO_RESET_VALUE = value;}
	}



	public System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> MO_PREDRIVE_VALUE {
		get {return m_MO_PREDRIVE_VALUE;}
		set {m_MO_PREDRIVE_VALUE = value;}
	}



	public System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> MO_POSTDRIVE_VALUE {
		get {return m_MO_POSTDRIVE_VALUE;}
		set {m_MO_POSTDRIVE_VALUE = value;}
	}



	public System.Collections.Generic.List<MELRELOR.MO_PREDEF_CONSISTENCY_GROUP_T> MO_CONSISTENCY_GROUP {
		get {return m_MO_CONSISTENCY_GROUP;}
		set {m_MO_CONSISTENCY_GROUP = value;}
	}



	public System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> MO_TEMPLATE_CATEGORY {
		get {return m_MO_TEMPLATE_CATEGORY;}
		set {m_MO_TEMPLATE_CATEGORY = value;}
	}



	public System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> MO_ROM_SECTION {
		get {return m_MO_ROM_SECTION;}
		set {m_MO_ROM_SECTION = value;}
	}



	public System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T> MO_CONVERSION_CATALOGUE {
		get {return m_MO_CONVERSION_CATALOGUE;}
		set {m_MO_CONVERSION_CATALOGUE = value;}
	}



	/// <summary>
	/// Uses the same item class as MO_UASID, but the two lists stay separate in the XML under
	/// different element names.
	/// </summary>
	public System.Collections.Generic.List<MELRELOR.MO_DELETABLE_T> MO_DEBOUNCING_METHOD {
		get {return m_MO_DEBOUNCING_METHOD;}
		set {m_MO_DEBOUNCING_METHOD = value;}
	}



	public System.Collections.Generic.List<MELRELOR.MO_DELETABLE_T> MO_UASID {
		get {return m_MO_UASID;}
		set {m_MO_UASID = value;}
	}



  // Write sequence fields
  internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
  {
    // When every list is null, only the wrapper is written. Otherwise the items follow in field
    // declaration order, which is the order FromXml reads them. Moving a block here without moving
    // its section in FromXml would leave those items unread, because each reading section only
    // looks forward.
    int nCap;
    // The 5 covers the longer of the two wrapper lines. The opening line is '<', the tag, '>', CR
    // and LF, which is four characters plus the tag; the closing line adds a '/'. A ten-character
    // tag therefore asks Ensure for 15, and the opening line uses 14 of them.
    nCap = 5 + sTag.Length;
    sbXml.Ensure((uint)nCap);
    sbXml.InternalAppend('<');
    sbXml.InternalAppend(sTag);
    // Each wrapper tag ends its own line with CR LF, and the item writers append to the same
    // writer right after it.
    sbXml.InternalAppend('>','\r','\n');
    // Null lists and null entries are skipped rather than written as empty elements. A null entry
    // inside a list therefore disappears, and the list reads back one shorter for each null it
    // held.
    if (m_MO_BASE_TYPE != null)
    {
      // List<T>.Enumerator is a struct, so walking the list allocates nothing. Adding to or
      // removing from the list during the walk makes MoveNext throw.
      System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_TYPE_T>.Enumerator enumFieldMO_BASE_TYPE;
      enumFieldMO_BASE_TYPE = m_MO_BASE_TYPE.GetEnumerator();
      while (enumFieldMO_BASE_TYPE.MoveNext())
      {
        if (enumFieldMO_BASE_TYPE.Current != null)
        {
          // The element name is the field name with each underscore after the MO_ prefix turned
          // into a hyphen, for example MO_BASE_TYPE becomes MO_BASE-TYPE. The second argument
          // names the list's declared class in the same hyphenated form that FromXml compares
          // against.
          enumFieldMO_BASE_TYPE.Current.ToXml(sbXml, "MO_BASE-TYPE", "MO_PREDEF-BASE-TYPE_T");
        }
      }
    }
    // In the second block, every MO_CONTAINER-TYPE item gets the MO_PREDEF-BASE_T type argument.
    // This holds even for an entry whose runtime class is one of the other four that FromXml can
    // put in this list.
    if (m_MO_CONTAINER_TYPE != null)
    {
      System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T>.Enumerator enumFieldMO_CONTAINER_TYPE;
      enumFieldMO_CONTAINER_TYPE = m_MO_CONTAINER_TYPE.GetEnumerator();
      while (enumFieldMO_CONTAINER_TYPE.MoveNext())
      {
        if (enumFieldMO_CONTAINER_TYPE.Current != null)
        {
          enumFieldMO_CONTAINER_TYPE.Current.ToXml(sbXml, "MO_CONTAINER-TYPE", "MO_PREDEF-BASE_T");
        }
      }
    }
    // MO_NUMFORMAT follows MO_CONTAINER-TYPE, matching the third section FromXml scans.
    if (m_MO_NUMFORMAT != null)
    {
      System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T>.Enumerator enumFieldMO_NUMFORMAT;
      enumFieldMO_NUMFORMAT = m_MO_NUMFORMAT.GetEnumerator();
      while (enumFieldMO_NUMFORMAT.MoveNext())
      {
        if (enumFieldMO_NUMFORMAT.Current != null)
        {
          enumFieldMO_NUMFORMAT.Current.ToXml(sbXml, "MO_NUMFORMAT", "MO_PREDEF-BASE_T");
        }
      }
    }
    // MO_STATUS comes before MO_TASK here and in FromXml. Swapping them in only one place would
    // make FromXml break out of the MO_STATUS section early and leave the out-of-place elements
    // unread.
    if (m_MO_STATUS != null)
    {
      System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T>.Enumerator enumFieldMO_STATUS;
      enumFieldMO_STATUS = m_MO_STATUS.GetEnumerator();
      while (enumFieldMO_STATUS.MoveNext())
      {
        if (enumFieldMO_STATUS.Current != null)
        {
          enumFieldMO_STATUS.Current.ToXml(sbXml, "MO_STATUS", "MO_PREDEF-BASE_T");
        }
      }
    }
    // MO_TASK items get their own class name, MO_PREDEF-TASK_T, matching the single reader FromXml
    // uses for them.
    if (m_MO_TASK != null)
    {
      System.Collections.Generic.List<MELRELOR.MO_PREDEF_TASK_T>.Enumerator enumFieldMO_TASK;
      enumFieldMO_TASK = m_MO_TASK.GetEnumerator();
      while (enumFieldMO_TASK.MoveNext())
      {
        if (enumFieldMO_TASK.Current != null)
        {
          enumFieldMO_TASK.Current.ToXml(sbXml, "MO_TASK", "MO_PREDEF-TASK_T");
        }
      }
    }
    // MO_MEMORY-SECTION items get the type argument MO_PREDEF-MEMORY-SECTION_T.
    if (m_MO_MEMORY_SECTION != null)
    {
      System.Collections.Generic.List<MELRELOR.MO_PREDEF_MEMORY_SECTION_T>.Enumerator enumFieldMO_MEMORY_SECTION;
      enumFieldMO_MEMORY_SECTION = m_MO_MEMORY_SECTION.GetEnumerator();
      while (enumFieldMO_MEMORY_SECTION.MoveNext())
      {
        if (enumFieldMO_MEMORY_SECTION.Current != null)
        {
          enumFieldMO_MEMORY_SECTION.Current.ToXml(sbXml, "MO_MEMORY-SECTION", "MO_PREDEF-MEMORY-SECTION_T");
        }
      }
    }
    // MO_USER must be written before MO_USER-GROUP, MO_USERROLE and MO_USERRIGHTS, because FromXml
    // reads the four user sections in exactly this order.
    if (m_MO_USER != null)
    {
      System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_USER_T>.Enumerator enumFieldMO_USER;
      enumFieldMO_USER = m_MO_USER.GetEnumerator();
      while (enumFieldMO_USER.MoveNext())
      {
        if (enumFieldMO_USER.Current != null)
        {
          enumFieldMO_USER.Current.ToXml(sbXml, "MO_USER", "MO_PREDEF-BASE-USER_T");
        }
      }
    }
    // MO_USER-GROUP items get MO_PREDEF-BASE-USER-GROUP_T. This is the same string that GetXmlType
    // can return for entries of the five-way lists.
    if (m_MO_USER_GROUP != null)
    {
      System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_USER_GROUP_T>.Enumerator enumFieldMO_USER_GROUP;
      enumFieldMO_USER_GROUP = m_MO_USER_GROUP.GetEnumerator();
      while (enumFieldMO_USER_GROUP.MoveNext())
      {
        if (enumFieldMO_USER_GROUP.Current != null)
        {
          enumFieldMO_USER_GROUP.Current.ToXml(sbXml, "MO_USER-GROUP", "MO_PREDEF-BASE-USER-GROUP_T");
        }
      }
    }
    // MO_USERROLE items get MO_PREDEF-BASE-ROLE_T, which matches the one class FromXml reads them
    // with.
    if (m_MO_USERROLE != null)
    {
      System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_ROLE_T>.Enumerator enumFieldMO_USERROLE;
      enumFieldMO_USERROLE = m_MO_USERROLE.GetEnumerator();
      while (enumFieldMO_USERROLE.MoveNext())
      {
        if (enumFieldMO_USERROLE.Current != null)
        {
          enumFieldMO_USERROLE.Current.ToXml(sbXml, "MO_USERROLE", "MO_PREDEF-BASE-ROLE_T");
        }
      }
    }
    // All MO_USERRIGHTS items get MO_PREDEF-BASE_T, the declared class of the list, whatever the
    // entry's runtime class is.
    if (m_MO_USERRIGHTS != null)
    {
      System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T>.Enumerator enumFieldMO_USERRIGHTS;
      enumFieldMO_USERRIGHTS = m_MO_USERRIGHTS.GetEnumerator();
      while (enumFieldMO_USERRIGHTS.MoveNext())
      {
        if (enumFieldMO_USERRIGHTS.Current != null)
        {
          enumFieldMO_USERRIGHTS.Current.ToXml(sbXml, "MO_USERRIGHTS", "MO_PREDEF-BASE_T");
        }
      }
    }
    // MO_CT items get MO_PREDEF-BASE-CT_T. In both methods, this block sits between the user lists
    // and MO_SC-CATEGORY.
    if (m_MO_CT != null)
    {
      System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_CT_T>.Enumerator enumFieldMO_CT;
      enumFieldMO_CT = m_MO_CT.GetEnumerator();
      while (enumFieldMO_CT.MoveNext())
      {
        if (enumFieldMO_CT.Current != null)
        {
          enumFieldMO_CT.Current.ToXml(sbXml, "MO_CT", "MO_PREDEF-BASE-CT_T");
        }
      }
    }
    // MO_SC-CATEGORY items get the MO_PREDEF-BASE_T type argument, and FromXml reads them in the
    // next section after MO_CT.
    if (m_MO_SC_CATEGORY != null)
    {
      System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T>.Enumerator enumFieldMO_SC_CATEGORY;
      enumFieldMO_SC_CATEGORY = m_MO_SC_CATEGORY.GetEnumerator();
      while (enumFieldMO_SC_CATEGORY.MoveNext())
      {
        if (enumFieldMO_SC_CATEGORY.Current != null)
        {
          enumFieldMO_SC_CATEGORY.Current.ToXml(sbXml, "MO_SC-CATEGORY", "MO_PREDEF-BASE_T");
        }
      }
    }
    // MO_DOCU-TAG items get the MO_PREDEF-BASE_T type argument.
    if (m_MO_DOCU_TAG != null)
    {
      System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T>.Enumerator enumFieldMO_DOCU_TAG;
      enumFieldMO_DOCU_TAG = m_MO_DOCU_TAG.GetEnumerator();
      while (enumFieldMO_DOCU_TAG.MoveNext())
      {
        if (enumFieldMO_DOCU_TAG.Current != null)
        {
          enumFieldMO_DOCU_TAG.Current.ToXml(sbXml, "MO_DOCU-TAG", "MO_PREDEF-BASE_T");
        }
      }
    }
    // MO_CALCULATION-RASTER-TRANSFER is the longest element name this method passes to an item
    // writer, at thirty characters.
    if (m_MO_CALCULATION_RASTER_TRANSFER != null)
    {
      System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T>.Enumerator enumFieldMO_CALCULATION_RASTER_TRANSFER;
      enumFieldMO_CALCULATION_RASTER_TRANSFER = m_MO_CALCULATION_RASTER_TRANSFER.GetEnumerator();
      while (enumFieldMO_CALCULATION_RASTER_TRANSFER.MoveNext())
      {
        if (enumFieldMO_CALCULATION_RASTER_TRANSFER.Current != null)
        {
          enumFieldMO_CALCULATION_RASTER_TRANSFER.Current.ToXml(sbXml, "MO_CALCULATION-RASTER-TRANSFER", "MO_PREDEF-BASE_T");
        }
      }
    }
    // MO_RESET-VALUE comes first, then MO_PREDRIVE-VALUE, then MO_POSTDRIVE-VALUE, the same
    // sequence FromXml expects.
    if (m_MO_RESET_VALUE != null)
    {
      System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T>.Enumerator enumFieldMO_RESET_VALUE;
      enumFieldMO_RESET_VALUE = m_MO_RESET_VALUE.GetEnumerator();
      while (enumFieldMO_RESET_VALUE.MoveNext())
      {
        if (enumFieldMO_RESET_VALUE.Current != null)
        {
          enumFieldMO_RESET_VALUE.Current.ToXml(sbXml, "MO_RESET-VALUE", "MO_PREDEF-BASE_T");
        }
      }
    }
    // MO_PREDRIVE-VALUE items get the MO_PREDEF-BASE_T type argument.
    if (m_MO_PREDRIVE_VALUE != null)
    {
      System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T>.Enumerator enumFieldMO_PREDRIVE_VALUE;
      enumFieldMO_PREDRIVE_VALUE = m_MO_PREDRIVE_VALUE.GetEnumerator();
      while (enumFieldMO_PREDRIVE_VALUE.MoveNext())
      {
        if (enumFieldMO_PREDRIVE_VALUE.Current != null)
        {
          enumFieldMO_PREDRIVE_VALUE.Current.ToXml(sbXml, "MO_PREDRIVE-VALUE", "MO_PREDEF-BASE_T");
        }
      }
    }
    // MO_POSTDRIVE-VALUE items get the MO_PREDEF-BASE_T type argument, and this block must stay
    // after the pre-drive block.
    if (m_MO_POSTDRIVE_VALUE != null)
    {
      System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T>.Enumerator enumFieldMO_POSTDRIVE_VALUE;
      enumFieldMO_POSTDRIVE_VALUE = m_MO_POSTDRIVE_VALUE.GetEnumerator();
      while (enumFieldMO_POSTDRIVE_VALUE.MoveNext())
      {
        if (enumFieldMO_POSTDRIVE_VALUE.Current != null)
        {
          enumFieldMO_POSTDRIVE_VALUE.Current.ToXml(sbXml, "MO_POSTDRIVE-VALUE", "MO_PREDEF-BASE_T");
        }
      }
    }
    // MO_CONSISTENCY-GROUP items get MO_PREDEF-CONSISTENCY-GROUP_T, and FromXml reads them back
    // with that class alone.
    if (m_MO_CONSISTENCY_GROUP != null)
    {
      System.Collections.Generic.List<MELRELOR.MO_PREDEF_CONSISTENCY_GROUP_T>.Enumerator enumFieldMO_CONSISTENCY_GROUP;
      enumFieldMO_CONSISTENCY_GROUP = m_MO_CONSISTENCY_GROUP.GetEnumerator();
      while (enumFieldMO_CONSISTENCY_GROUP.MoveNext())
      {
        if (enumFieldMO_CONSISTENCY_GROUP.Current != null)
        {
          enumFieldMO_CONSISTENCY_GROUP.Current.ToXml(sbXml, "MO_CONSISTENCY-GROUP", "MO_PREDEF-CONSISTENCY-GROUP_T");
        }
      }
    }
    // MO_TEMPLATE-CATEGORY items get the MO_PREDEF-BASE_T type argument.
    if (m_MO_TEMPLATE_CATEGORY != null)
    {
      System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T>.Enumerator enumFieldMO_TEMPLATE_CATEGORY;
      enumFieldMO_TEMPLATE_CATEGORY = m_MO_TEMPLATE_CATEGORY.GetEnumerator();
      while (enumFieldMO_TEMPLATE_CATEGORY.MoveNext())
      {
        if (enumFieldMO_TEMPLATE_CATEGORY.Current != null)
        {
          enumFieldMO_TEMPLATE_CATEGORY.Current.ToXml(sbXml, "MO_TEMPLATE-CATEGORY", "MO_PREDEF-BASE_T");
        }
      }
    }
    // MO_ROM-SECTION items get the MO_PREDEF-BASE_T type argument.
    if (m_MO_ROM_SECTION != null)
    {
      System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T>.Enumerator enumFieldMO_ROM_SECTION;
      enumFieldMO_ROM_SECTION = m_MO_ROM_SECTION.GetEnumerator();
      while (enumFieldMO_ROM_SECTION.MoveNext())
      {
        if (enumFieldMO_ROM_SECTION.Current != null)
        {
          enumFieldMO_ROM_SECTION.Current.ToXml(sbXml, "MO_ROM-SECTION", "MO_PREDEF-BASE_T");
        }
      }
    }
    // MO_CONVERSION-CATALOGUE items get the MO_PREDEF-BASE_T type argument. This is the last block
    // for a list declared as MO_PREDEF_BASE_T.
    if (m_MO_CONVERSION_CATALOGUE != null)
    {
      System.Collections.Generic.List<MELRELOR.MO_PREDEF_BASE_T>.Enumerator enumFieldMO_CONVERSION_CATALOGUE;
      enumFieldMO_CONVERSION_CATALOGUE = m_MO_CONVERSION_CATALOGUE.GetEnumerator();
      while (enumFieldMO_CONVERSION_CATALOGUE.MoveNext())
      {
        if (enumFieldMO_CONVERSION_CATALOGUE.Current != null)
        {
          enumFieldMO_CONVERSION_CATALOGUE.Current.ToXml(sbXml, "MO_CONVERSION-CATALOGUE", "MO_PREDEF-BASE_T");
        }
      }
    }
    // MO_DEBOUNCING-METHOD and MO_UASID both get MO_DELETABLE_T, so only the element name tells
    // them apart in the output.
    if (m_MO_DEBOUNCING_METHOD != null)
    {
      System.Collections.Generic.List<MELRELOR.MO_DELETABLE_T>.Enumerator enumFieldMO_DEBOUNCING_METHOD;
      enumFieldMO_DEBOUNCING_METHOD = m_MO_DEBOUNCING_METHOD.GetEnumerator();
      while (enumFieldMO_DEBOUNCING_METHOD.MoveNext())
      {
        if (enumFieldMO_DEBOUNCING_METHOD.Current != null)
        {
          enumFieldMO_DEBOUNCING_METHOD.Current.ToXml(sbXml, "MO_DEBOUNCING-METHOD", "MO_DELETABLE_T");
        }
      }
    }
    // This last block matches the last section FromXml scans. Anything written after it would be
    // left unread by FromXml.
    if (m_MO_UASID != null)
    {
      System.Collections.Generic.List<MELRELOR.MO_DELETABLE_T>.Enumerator enumFieldMO_UASID;
      enumFieldMO_UASID = m_MO_UASID.GetEnumerator();
      while (enumFieldMO_UASID.MoveNext())
      {
        if (enumFieldMO_UASID.Current != null)
        {
          enumFieldMO_UASID.Current.ToXml(sbXml, "MO_UASID", "MO_DELETABLE_T");
        }
      }
    }
    // The closing line mirrors the opening one, with the '/' already counted in the 5. It is
    // written even when no item came between the two wrapper lines.
    sbXml.Ensure((uint)(5 + sTag.Length));
    sbXml.InternalAppend('<','/');
    sbXml.InternalAppend(sTag);
    sbXml.InternalAppend('>','\r','\n');
  } // ToXml


  // Read sequence fields
  internal static unsafe MO_PREDEFS_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
  {
    // The caller must already have moved the scanner past '<' and the wrapper's name, which is the
    // same step this method performs before calling each item reader. The result starts with every
    // list null, and only sections that find at least one matching element create their list.
    MO_PREDEFS_T ret = new MO_PREDEFS_T();
    // When this is true, the caller must consume this element's closing tag. It becomes false only
    // through bSkipAttributesAndCloseTag, and then no child is read at all.
    bScanEndTag = true;
    // A bare '>' means there are no attributes, so the index just steps past it. Otherwise
    // bSkipAttributesAndCloseTag handles the attributes, and its result decides whether any
    // content follows.
    if (s.m_aw[s.m_dwIdx] == '>')
    {
      s.m_dwIdx++;
    }
    else
    {
      bScanEndTag = s.bSkipAttributesAndCloseTag();
    }
    // Skips whitespace so that the first '<' test below sees the first child tag and not the line
    // break after the wrapper's start tag.
    s.SkipWhitespace();
    // When bScanEndTag is false, the whole sequence is skipped and the returned object keeps every
    // list null.
    if (bScanEndTag == true)
    {
      // One tag-stack slot above the caller's is used for the whole sequence. Each section
      // overwrites that slot with the element name it is looking for, and the final decrement
      // restores the caller's depth.
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "MO_BASE-TYPE";
      while (true)
      {
        // "<MO_BASE-TYPE" is 13 characters. One more is requested for the character just after the
        // name, the one at the offset given to bIsEndOfName.
        s.Ensure(13 + 1);
        // The '<' and the fifth character are tested first, so the long comparison runs only when
        // they already match. Each difference is zero only for an exact character, and the OR is
        // zero only if all of them are. For example, an 'X' where 'M' is expected gives 88 - 77 =
        // 11, which keeps the OR nonzero.
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'B') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'Y') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'P') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'E')) == 0))
        {
          // A name that only starts with MO_BASE-TYPE must be rejected here. A false answer ends
          // this section with the index still on the '<'.
          if (!s.bIsEndOfName(13))
          {
            break;
          } // if
        }
        else
        {
          // Anything else ends this section without consuming input, so the next section tests the
          // same '<' against its own name. An MO_BASE-TYPE element that appears after a later
          // section is never read into this list.
          break;
        } // if
        // Steps over the '<' and the 12-letter name, 13 characters in all, leaving the index on
        // the attributes or the '>', where the item reader expects it.
        s.m_dwIdx += 13;
        // The list is created on the first match only, so an absent section leaves the field null.
        if (ret.m_MO_BASE_TYPE == null)
        {
          ret.m_MO_BASE_TYPE = new System.Collections.Generic.List<MO_PREDEF_BASE_TYPE_T>();
        }
        bool bMO_BASE_TYPE_bScan;
        // The item reader consumes the rest of the start tag and the content. Its out value
        // reports whether a separate closing tag still has to be read here.
        ret.m_MO_BASE_TYPE.Add(MELRELOR.MO_PREDEF_BASE_TYPE_T.FromXml(s, out bMO_BASE_TYPE_bScan));
        if (bMO_BASE_TYPE_bScan)
        {
          // "</MO_BASE-TYPE" is 14 characters, plus the character tested for '>' after the jump
          // below.
          s.Ensure(14 + 1);
          // A mismatch means the item reader stopped before its closing tag, so
          // SkipUnknownElements moves past what is left over. The += 14 below relies on it leaving
          // the index on this closing tag.
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'B') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'Y') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'P') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'E')) != 0)
          {
            s.SkipUnknownElements("MO_BASE-TYPE");
          } // if
          // Moves past the whole closing name so the index lands where the '>' should be.
          s.m_dwIdx += 14;
          // The usual case is a '>' right after the name. Anything else, such as whitespace before
          // the '>', is left to CloseTag.
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          // With no closing tag to read, only whitespace can separate this item from the next
          // candidate tag.
          s.SkipWhitespace();
        } // if
      } // while
      // The list exists only if at least one element matched, hence the null check.
      if (ret.m_MO_BASE_TYPE != null)
      {
        // Lists grow 0, 4, 8, 16 and so on. Five items leave a capacity of 8, and since 5 is under
        // ninety percent of 8, TrimExcess shrinks the capacity to 5. At exactly 4 items it changes
        // nothing.
        ret.m_MO_BASE_TYPE.TrimExcess();
      } // if
      // This decrement and the increment after it cancel out, so the depth stays one above the
      // caller. Only the slot's content changes, to MO_CONTAINER-TYPE.
      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "MO_CONTAINER-TYPE";
      while (true)
      {
        // "<MO_CONTAINER-TYPE" is 18 characters, plus one for the end-of-name test.
        s.Ensure(18 + 1);
        // The fifth-character test on 'C' also passes for MO_CT, MO_CALCULATION-RASTER-TRANSFER,
        // MO_CONSISTENCY-GROUP and MO_CONVERSION-CATALOGUE, so the full comparison decides.
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'C') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'N') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'I') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'N') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 15u] - (UInt16)'Y') | (s.m_aw[s.m_dwIdx + 16u] - (UInt16)'P') | (s.m_aw[s.m_dwIdx + 17u] - (UInt16)'E')) == 0))
        {
          if (!s.bIsEndOfName(18))
          {
            break;
          } // if
        }
        else
        {
          break;
        } // if
        // Steps over the 18 characters of '<' plus the name before the type lookup and item reader
        // run.
        s.m_dwIdx += 18;
        if (ret.m_MO_CONTAINER_TYPE == null)
        {
          ret.m_MO_CONTAINER_TYPE = new System.Collections.Generic.List<MO_PREDEF_BASE_T>();
        }
        // This must start as true because the out argument is assigned only if one of the five
        // branches runs. A type name outside the five would otherwise leave the variable
        // unassigned, which C# does not allow.
        bool bMO_CONTAINER_TYPE_bScan = true;
        // GetXmlType is given a default name and the table of acceptable type names. The string it
        // returns picks the reader, and the comparisons below are exact ordinal string equality.
        string xs_typeMO_CONTAINER_TYPE = s.GetXmlType("MO_PREDEF-BASE_T", TypeArrays.aTypesMO_PREDEF_BASE_T);
        if (xs_typeMO_CONTAINER_TYPE == "MO_PREDEF-BASE_T")
        {
          // The plain class is the first choice and matches the name that ToXml passes for every
          // entry of this list.
          ret.m_MO_CONTAINER_TYPE.Add(MELRELOR.MO_PREDEF_BASE_T.FromXml(s, out bMO_CONTAINER_TYPE_bScan));
        }
        else
        {
          if (xs_typeMO_CONTAINER_TYPE == "MO_PREDEF-BASE-USER_T")
          {
            ret.m_MO_CONTAINER_TYPE.Add(MELRELOR.MO_PREDEF_BASE_USER_T.FromXml(s, out bMO_CONTAINER_TYPE_bScan));
          }
          else
          {
            if (xs_typeMO_CONTAINER_TYPE == "MO_PREDEF-BASE-USER-GROUP_T")
            {
              ret.m_MO_CONTAINER_TYPE.Add(MELRELOR.MO_PREDEF_BASE_USER_GROUP_T.FromXml(s, out bMO_CONTAINER_TYPE_bScan));
            }
            else
            {
              if (xs_typeMO_CONTAINER_TYPE == "MO_PREDEF-BASE-ROLE_T")
              {
                ret.m_MO_CONTAINER_TYPE.Add(MELRELOR.MO_PREDEF_BASE_ROLE_T.FromXml(s, out bMO_CONTAINER_TYPE_bScan));
              }
              else
              {
                if (xs_typeMO_CONTAINER_TYPE == "MO_PREDEF-BASE-CT_T")
                {
                  // A type name outside these five adds nothing to the list. Because bScan is
                  // still true, the closing-tag check below runs anyway.
                  ret.m_MO_CONTAINER_TYPE.Add(MELRELOR.MO_PREDEF_BASE_CT_T.FromXml(s, out bMO_CONTAINER_TYPE_bScan));
                } // if
              } // if
            } // if
          } // if
        } // if
        // The element is closed here only when the chosen reader, or the initial true, says a
        // closing tag remains.
        if (bMO_CONTAINER_TYPE_bScan)
        {
          // "</MO_CONTAINER-TYPE" is 19 characters, plus the character tested for '>'.
          s.Ensure(19 + 1);
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'N') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'I') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'N') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 15u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 16u] - (UInt16)'Y') | (s.m_aw[s.m_dwIdx + 17u] - (UInt16)'P') | (s.m_aw[s.m_dwIdx + 18u] - (UInt16)'E')) != 0)
          {
            // Clears out unread content so that the 19-character step below lands just past this
            // closing name.
            s.SkipUnknownElements("MO_CONTAINER-TYPE");
          } // if
          // Steps over the 19-character closing name so the next test looks at the '>'.
          s.m_dwIdx += 19;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          // A self-closed container-type element needs no further input, so only whitespace is
          // skipped before the next candidate.
          s.SkipWhitespace();
        } // if
      } // while
      // The trim runs once per section, after the last element of the run, not after each Add.
      if (ret.m_MO_CONTAINER_TYPE != null)
      {
        ret.m_MO_CONTAINER_TYPE.TrimExcess();
      } // if
      // Changes the top slot to MO_NUMFORMAT without changing the depth.
      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "MO_NUMFORMAT";
      while (true)
      {
        // "<MO_NUMFORMAT" is 13 characters, plus one for the end-of-name test.
        s.Ensure(13 + 1);
        // 'N' at the fifth position is unique among the section names, so here the quick test
        // alone already separates sections.
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'N') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'F') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'T')) == 0))
        {
          if (!s.bIsEndOfName(13))
          {
            break;
          } // if
        }
        else
        {
          break;
        } // if
        // Steps over '<' and the 12-letter name before the type lookup.
        s.m_dwIdx += 13;
        if (ret.m_MO_NUMFORMAT == null)
        {
          ret.m_MO_NUMFORMAT = new System.Collections.Generic.List<MO_PREDEF_BASE_T>();
        }
        // This starts as true for the same reason as in the container-type section: a type name
        // outside the five assigns nothing.
        bool bMO_NUMFORMAT_bScan = true;
        // The same table and default are used as in every five-way section, so the same five
        // classes are possible here.
        string xs_typeMO_NUMFORMAT = s.GetXmlType("MO_PREDEF-BASE_T", TypeArrays.aTypesMO_PREDEF_BASE_T);
        if (xs_typeMO_NUMFORMAT == "MO_PREDEF-BASE_T")
        {
          ret.m_MO_NUMFORMAT.Add(MELRELOR.MO_PREDEF_BASE_T.FromXml(s, out bMO_NUMFORMAT_bScan));
        }
        else
        {
          if (xs_typeMO_NUMFORMAT == "MO_PREDEF-BASE-USER_T")
          {
            ret.m_MO_NUMFORMAT.Add(MELRELOR.MO_PREDEF_BASE_USER_T.FromXml(s, out bMO_NUMFORMAT_bScan));
          }
          else
          {
            if (xs_typeMO_NUMFORMAT == "MO_PREDEF-BASE-USER-GROUP_T")
            {
              ret.m_MO_NUMFORMAT.Add(MELRELOR.MO_PREDEF_BASE_USER_GROUP_T.FromXml(s, out bMO_NUMFORMAT_bScan));
            }
            else
            {
              if (xs_typeMO_NUMFORMAT == "MO_PREDEF-BASE-ROLE_T")
              {
                ret.m_MO_NUMFORMAT.Add(MELRELOR.MO_PREDEF_BASE_ROLE_T.FromXml(s, out bMO_NUMFORMAT_bScan));
              }
              else
              {
                if (xs_typeMO_NUMFORMAT == "MO_PREDEF-BASE-CT_T")
                {
                  ret.m_MO_NUMFORMAT.Add(MELRELOR.MO_PREDEF_BASE_CT_T.FromXml(s, out bMO_NUMFORMAT_bScan));
                } // if
              } // if
            } // if
          } // if
        } // if
        // The closing tag is looked for only when the reader left it unconsumed.
        if (bMO_NUMFORMAT_bScan)
        {
          // "</MO_NUMFORMAT" is 14 characters, plus the one tested for '>'.
          s.Ensure(14 + 1);
          // Any nonzero difference means something other than the expected closing tag is at the
          // index.
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'N') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'F') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'T')) != 0)
          {
            s.SkipUnknownElements("MO_NUMFORMAT");
          } // if
          // Lands just past the closing name, relying on SkipUnknownElements having stopped on it
          // if it ran.
          s.m_dwIdx += 14;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          s.SkipWhitespace();
        } // if
      } // while
      // Releases the spare capacity left by the growth steps in this section.
      if (ret.m_MO_NUMFORMAT != null)
      {
        ret.m_MO_NUMFORMAT.TrimExcess();
      } // if
      // Changes the top slot to MO_STATUS, keeping the depth one above the caller.
      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "MO_STATUS";
      while (true)
      {
        // "<MO_STATUS" is 10 characters, plus one for the end-of-name test.
        s.Ensure(10 + 1);
        // MO_SC-CATEGORY also has 'S' fifth but differs at the next position ('C' against 'T').
        // Both are checked only after MO_TASK and the user sections in their own order, so this
        // section cannot take them.
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'S') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'S')) == 0))
        {
          if (!s.bIsEndOfName(10))
          {
            break;
          } // if
        }
        else
        {
          break;
        } // if
        // Steps over '<' and the 9-letter name.
        s.m_dwIdx += 10;
        if (ret.m_MO_STATUS == null)
        {
          ret.m_MO_STATUS = new System.Collections.Generic.List<MO_PREDEF_BASE_T>();
        }
        // Starts as true so that a type name outside the five still leads into the closing-tag
        // check.
        bool bMO_STATUS_bScan = true;
        // Asks GetXmlType which of the five readers to use for this MO_STATUS element.
        string xs_typeMO_STATUS = s.GetXmlType("MO_PREDEF-BASE_T", TypeArrays.aTypesMO_PREDEF_BASE_T);
        if (xs_typeMO_STATUS == "MO_PREDEF-BASE_T")
        {
          ret.m_MO_STATUS.Add(MELRELOR.MO_PREDEF_BASE_T.FromXml(s, out bMO_STATUS_bScan));
        }
        else
        {
          if (xs_typeMO_STATUS == "MO_PREDEF-BASE-USER_T")
          {
            ret.m_MO_STATUS.Add(MELRELOR.MO_PREDEF_BASE_USER_T.FromXml(s, out bMO_STATUS_bScan));
          }
          else
          {
            if (xs_typeMO_STATUS == "MO_PREDEF-BASE-USER-GROUP_T")
            {
              ret.m_MO_STATUS.Add(MELRELOR.MO_PREDEF_BASE_USER_GROUP_T.FromXml(s, out bMO_STATUS_bScan));
            }
            else
            {
              if (xs_typeMO_STATUS == "MO_PREDEF-BASE-ROLE_T")
              {
                ret.m_MO_STATUS.Add(MELRELOR.MO_PREDEF_BASE_ROLE_T.FromXml(s, out bMO_STATUS_bScan));
              }
              else
              {
                if (xs_typeMO_STATUS == "MO_PREDEF-BASE-CT_T")
                {
                  ret.m_MO_STATUS.Add(MELRELOR.MO_PREDEF_BASE_CT_T.FromXml(s, out bMO_STATUS_bScan));
                } // if
              } // if
            } // if
          } // if
        } // if
        // This is true after an unmatched type too, so the closing tag is looked for in that case
        // as well.
        if (bMO_STATUS_bScan)
        {
          // "</MO_STATUS" is 11 characters, plus the one tested for '>'.
          s.Ensure(11 + 1);
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'S')) != 0)
          {
            s.SkipUnknownElements("MO_STATUS");
          } // if
          // Moves past "</MO_STATUS" to where the '>' should be.
          s.m_dwIdx += 11;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          s.SkipWhitespace();
        } // if
      } // while
      // Trims only a list that this section created.
      if (ret.m_MO_STATUS != null)
      {
        ret.m_MO_STATUS.TrimExcess();
      } // if
      s.m_nTOS--;
      s.m_nTOS++;
      // The next section, MO_TASK, has a fixed item class and so has no type lookup.
      s.m_asTagStack[s.m_nTOS] = "MO_TASK";
      while (true)
      {
        // "<MO_TASK" is 8 characters, plus one for the end-of-name test.
        s.Ensure(8 + 1);
        // MO_TEMPLATE-CATEGORY also has 'T' fifth, and differs at the next character ('E' against
        // 'A').
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'T') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'K')) == 0))
        {
          // The end-of-name check keeps an element whose name only begins with MO_TASK out of this
          // list.
          if (!s.bIsEndOfName(8))
          {
            break;
          } // if
        }
        else
        {
          break;
        } // if
        // Steps over '<' and the 7-letter name.
        s.m_dwIdx += 8;
        if (ret.m_MO_TASK == null)
        {
          ret.m_MO_TASK = new System.Collections.Generic.List<MO_PREDEF_TASK_T>();
        }
        bool bMO_TASK_bScan;
        // No type lookup happens in this section. Every MO_TASK element goes through
        // MO_PREDEF_TASK_T.FromXml, which also assigns the out flag, so no initial value is
        // needed.
        ret.m_MO_TASK.Add(MELRELOR.MO_PREDEF_TASK_T.FromXml(s, out bMO_TASK_bScan));
        if (bMO_TASK_bScan)
        {
          // "</MO_TASK" is 9 characters, plus the one tested for '>'.
          s.Ensure(9 + 1);
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'K')) != 0)
          {
            s.SkipUnknownElements("MO_TASK");
          } // if
          // Moves past "</MO_TASK" to where the '>' should be.
          s.m_dwIdx += 9;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          s.SkipWhitespace();
        } // if
      } // while
      // Trims the task list if this section created it.
      if (ret.m_MO_TASK != null)
      {
        ret.m_MO_TASK.TrimExcess();
      } // if
      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "MO_MEMORY-SECTION";
      while (true)
      {
        // "<MO_MEMORY-SECTION" is 18 characters, plus one for the end-of-name test.
        s.Ensure(18 + 1);
        // 'M' at the fifth position occurs only in this section name.
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'M') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'Y') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 15u] - (UInt16)'I') | (s.m_aw[s.m_dwIdx + 16u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 17u] - (UInt16)'N')) == 0))
        {
          if (!s.bIsEndOfName(18))
          {
            break;
          } // if
        }
        else
        {
          break;
        } // if
        // Steps over '<' and the 17-character name.
        s.m_dwIdx += 18;
        if (ret.m_MO_MEMORY_SECTION == null)
        {
          ret.m_MO_MEMORY_SECTION = new System.Collections.Generic.List<MO_PREDEF_MEMORY_SECTION_T>();
        }
        bool bMO_MEMORY_SECTION_bScan;
        // Every element in this section is read by MO_PREDEF_MEMORY_SECTION_T.FromXml, with no
        // type choice.
        ret.m_MO_MEMORY_SECTION.Add(MELRELOR.MO_PREDEF_MEMORY_SECTION_T.FromXml(s, out bMO_MEMORY_SECTION_bScan));
        if (bMO_MEMORY_SECTION_bScan)
        {
          // "</MO_MEMORY-SECTION" is 19 characters, plus the one tested for '>'.
          s.Ensure(19 + 1);
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'Y') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 15u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 16u] - (UInt16)'I') | (s.m_aw[s.m_dwIdx + 17u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 18u] - (UInt16)'N')) != 0)
          {
            s.SkipUnknownElements("MO_MEMORY-SECTION");
          } // if
          // Moves past "</MO_MEMORY-SECTION" to where the '>' should be.
          s.m_dwIdx += 19;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          s.SkipWhitespace();
        } // if
      } // while
      // Trims the memory-section list if this section created it.
      if (ret.m_MO_MEMORY_SECTION != null)
      {
        ret.m_MO_MEMORY_SECTION.TrimExcess();
      } // if
      s.m_nTOS--;
      s.m_nTOS++;
      // Begins the four user sections, which FromXml must read in exactly this order.
      s.m_asTagStack[s.m_nTOS] = "MO_USER";
      while (true)
      {
        // "<MO_USER" is 8 characters. The extra character is the ninth, where the three longer
        // user names continue and this name must end.
        s.Ensure(8 + 1);
        // The first eight characters of "<MO_USER-GROUP", "<MO_USERROLE" and "<MO_USERRIGHTS" all
        // pass this comparison. The test at offset 8 below is the only thing that sends them on to
        // their own sections.
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'U') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'R')) == 0))
        {
          // Checking at offset 8 turns away "<MO_USER-GROUP" (a '-' there) and "<MO_USERROLE" (an
          // 'R' there). The loop then breaks with the index unchanged for the next section.
          if (!s.bIsEndOfName(8))
          {
            break;
          } // if
        }
        else
        {
          break;
        } // if
        // Steps over '<' and the 7-letter name.
        s.m_dwIdx += 8;
        if (ret.m_MO_USER == null)
        {
          ret.m_MO_USER = new System.Collections.Generic.List<MO_PREDEF_BASE_USER_T>();
        }
        bool bMO_USER_bScan;
        // Every element here is read by MO_PREDEF_BASE_USER_T.FromXml. This list never goes
        // through GetXmlType.
        ret.m_MO_USER.Add(MELRELOR.MO_PREDEF_BASE_USER_T.FromXml(s, out bMO_USER_bScan));
        if (bMO_USER_bScan)
        {
          // "</MO_USER" is 9 characters, plus the one tested for '>'. The prefix problem does not
          // arise here, because the '>' test follows.
          s.Ensure(9 + 1);
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'R')) != 0)
          {
            s.SkipUnknownElements("MO_USER");
          } // if
          // Moves past "</MO_USER" to where the '>' should be.
          s.m_dwIdx += 9;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          s.SkipWhitespace();
        } // if
      } // while
      // Trims the user list if this section created it.
      if (ret.m_MO_USER != null)
      {
        ret.m_MO_USER.TrimExcess();
      } // if
      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "MO_USER-GROUP";
      while (true)
      {
        // "<MO_USER-GROUP" is 14 characters, plus one for the end-of-name test.
        s.Ensure(14 + 1);
        // The '-' at the ninth position separates this name from MO_USERROLE and MO_USERRIGHTS,
        // which have 'R' there.
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'U') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'G') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'P')) == 0))
        {
          if (!s.bIsEndOfName(14))
          {
            break;
          } // if
        }
        else
        {
          break;
        } // if
        // Steps over '<' and the 13-character name.
        s.m_dwIdx += 14;
        if (ret.m_MO_USER_GROUP == null)
        {
          ret.m_MO_USER_GROUP = new System.Collections.Generic.List<MO_PREDEF_BASE_USER_GROUP_T>();
        }
        bool bMO_USER_GROUP_bScan;
        // Read only by MO_PREDEF_BASE_USER_GROUP_T.FromXml, whose out flag needs no initial value.
        ret.m_MO_USER_GROUP.Add(MELRELOR.MO_PREDEF_BASE_USER_GROUP_T.FromXml(s, out bMO_USER_GROUP_bScan));
        if (bMO_USER_GROUP_bScan)
        {
          // "</MO_USER-GROUP" is 15 characters, plus the one tested for '>'.
          s.Ensure(15 + 1);
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'G') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'P')) != 0)
          {
            s.SkipUnknownElements("MO_USER-GROUP");
          } // if
          // Moves past "</MO_USER-GROUP" to where the '>' should be.
          s.m_dwIdx += 15;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          s.SkipWhitespace();
        } // if
      } // while
      // Trims the user-group list if this section created it.
      if (ret.m_MO_USER_GROUP != null)
      {
        ret.m_MO_USER_GROUP.TrimExcess();
      } // if
      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "MO_USERROLE";
      while (true)
      {
        // "<MO_USERROLE" is 12 characters, plus one for the end-of-name test.
        s.Ensure(12 + 1);
        // The first nine characters match "<MO_USERRIGHTS" as well. The tenth, 'O' against 'I',
        // decides which section takes the element.
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'U') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'L') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'E')) == 0))
        {
          if (!s.bIsEndOfName(12))
          {
            break;
          } // if
        }
        else
        {
          break;
        } // if
        // Steps over '<' and the 11-letter name.
        s.m_dwIdx += 12;
        if (ret.m_MO_USERROLE == null)
        {
          ret.m_MO_USERROLE = new System.Collections.Generic.List<MO_PREDEF_BASE_ROLE_T>();
        }
        bool bMO_USERROLE_bScan;
        // Every element here is read as MO_PREDEF_BASE_ROLE_T, with no type lookup.
        ret.m_MO_USERROLE.Add(MELRELOR.MO_PREDEF_BASE_ROLE_T.FromXml(s, out bMO_USERROLE_bScan));
        if (bMO_USERROLE_bScan)
        {
          // "</MO_USERROLE" is 13 characters, plus the one tested for '>'.
          s.Ensure(13 + 1);
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'L') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'E')) != 0)
          {
            s.SkipUnknownElements("MO_USERROLE");
          } // if
          // Moves past "</MO_USERROLE" to where the '>' should be.
          s.m_dwIdx += 13;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          s.SkipWhitespace();
        } // if
      } // while
      // Trims the user-role list if this section created it.
      if (ret.m_MO_USERROLE != null)
      {
        ret.m_MO_USERROLE.TrimExcess();
      } // if
      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "MO_USERRIGHTS";
      while (true)
      {
        // "<MO_USERRIGHTS" is 14 characters, plus one for the end-of-name test.
        s.Ensure(14 + 1);
        // The last of the user sections. By now any MO_USER, MO_USER-GROUP or MO_USERROLE run has
        // already been consumed.
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'U') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'I') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'G') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'H') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'S')) == 0))
        {
          if (!s.bIsEndOfName(14))
          {
            break;
          } // if
        }
        else
        {
          break;
        } // if
        // Steps over '<' and the 13-letter name.
        s.m_dwIdx += 14;
        if (ret.m_MO_USERRIGHTS == null)
        {
          ret.m_MO_USERRIGHTS = new System.Collections.Generic.List<MO_PREDEF_BASE_T>();
        }
        // Starts as true because an unmatched type name leaves the out argument unassigned.
        bool bMO_USERRIGHTS_bScan = true;
        // Unlike the other user sections, this one chooses the item class per element through
        // GetXmlType.
        string xs_typeMO_USERRIGHTS = s.GetXmlType("MO_PREDEF-BASE_T", TypeArrays.aTypesMO_PREDEF_BASE_T);
        if (xs_typeMO_USERRIGHTS == "MO_PREDEF-BASE_T")
        {
          ret.m_MO_USERRIGHTS.Add(MELRELOR.MO_PREDEF_BASE_T.FromXml(s, out bMO_USERRIGHTS_bScan));
        }
        else
        {
          if (xs_typeMO_USERRIGHTS == "MO_PREDEF-BASE-USER_T")
          {
            ret.m_MO_USERRIGHTS.Add(MELRELOR.MO_PREDEF_BASE_USER_T.FromXml(s, out bMO_USERRIGHTS_bScan));
          }
          else
          {
            if (xs_typeMO_USERRIGHTS == "MO_PREDEF-BASE-USER-GROUP_T")
            {
              ret.m_MO_USERRIGHTS.Add(MELRELOR.MO_PREDEF_BASE_USER_GROUP_T.FromXml(s, out bMO_USERRIGHTS_bScan));
            }
            else
            {
              if (xs_typeMO_USERRIGHTS == "MO_PREDEF-BASE-ROLE_T")
              {
                ret.m_MO_USERRIGHTS.Add(MELRELOR.MO_PREDEF_BASE_ROLE_T.FromXml(s, out bMO_USERRIGHTS_bScan));
              }
              else
              {
                if (xs_typeMO_USERRIGHTS == "MO_PREDEF-BASE-CT_T")
                {
                  ret.m_MO_USERRIGHTS.Add(MELRELOR.MO_PREDEF_BASE_CT_T.FromXml(s, out bMO_USERRIGHTS_bScan));
                } // if
              } // if
            } // if
          } // if
        } // if
        if (bMO_USERRIGHTS_bScan)
        {
          // "</MO_USERRIGHTS" is 15 characters, plus the one tested for '>'.
          s.Ensure(15 + 1);
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'I') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'G') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'H') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'S')) != 0)
          {
            s.SkipUnknownElements("MO_USERRIGHTS");
          } // if
          // Moves past "</MO_USERRIGHTS" to where the '>' should be.
          s.m_dwIdx += 15;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          s.SkipWhitespace();
        } // if
      } // while
      // Trims the user-rights list if this section created it.
      if (ret.m_MO_USERRIGHTS != null)
      {
        ret.m_MO_USERRIGHTS.TrimExcess();
      } // if
      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "MO_CT";
      while (true)
      {
        // "<MO_CT" is 6 characters, plus the one at offset 6 where the name must end.
        s.Ensure(6 + 1);
        // The MO_CONTAINER-TYPE section has already finished by this point. An element like
        // "<MO_CTX" would pass the comparison and is rejected only by the end-of-name test.
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'C') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'T')) == 0))
        {
          if (!s.bIsEndOfName(6))
          {
            break;
          } // if
        }
        else
        {
          break;
        } // if
        // Steps over '<' and the 5-character name.
        s.m_dwIdx += 6;
        if (ret.m_MO_CT == null)
        {
          ret.m_MO_CT = new System.Collections.Generic.List<MO_PREDEF_BASE_CT_T>();
        }
        bool bMO_CT_bScan;
        // Every element here is read by MO_PREDEF_BASE_CT_T.FromXml, with no type lookup.
        ret.m_MO_CT.Add(MELRELOR.MO_PREDEF_BASE_CT_T.FromXml(s, out bMO_CT_bScan));
        if (bMO_CT_bScan)
        {
          // "</MO_CT" is 7 characters, plus the one tested for '>'.
          s.Ensure(7 + 1);
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'T')) != 0)
          {
            s.SkipUnknownElements("MO_CT");
          } // if
          // Moves past "</MO_CT" to where the '>' should be.
          s.m_dwIdx += 7;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          s.SkipWhitespace();
        } // if
      } // while
      // Trims the MO_CT list if this section created it.
      if (ret.m_MO_CT != null)
      {
        ret.m_MO_CT.TrimExcess();
      } // if
      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "MO_SC-CATEGORY";
      while (true)
      {
        // "<MO_SC-CATEGORY" is 15 characters, plus one for the end-of-name test.
        s.Ensure(15 + 1);
        // The fifth character 'S' is shared with MO_STATUS, but that section came earlier, so only
        // the full comparison matters here.
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'S') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'G') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'Y')) == 0))
        {
          if (!s.bIsEndOfName(15))
          {
            break;
          } // if
        }
        else
        {
          break;
        } // if
        // Steps over '<' and the 14-character name.
        s.m_dwIdx += 15;
        if (ret.m_MO_SC_CATEGORY == null)
        {
          ret.m_MO_SC_CATEGORY = new System.Collections.Generic.List<MO_PREDEF_BASE_T>();
        }
        // Starts as true so that an unmatched type name still leads into the closing-tag check.
        bool bMO_SC_CATEGORY_bScan = true;
        string xs_typeMO_SC_CATEGORY = s.GetXmlType("MO_PREDEF-BASE_T", TypeArrays.aTypesMO_PREDEF_BASE_T);
        if (xs_typeMO_SC_CATEGORY == "MO_PREDEF-BASE_T")
        {
          ret.m_MO_SC_CATEGORY.Add(MELRELOR.MO_PREDEF_BASE_T.FromXml(s, out bMO_SC_CATEGORY_bScan));
        }
        else
        {
          if (xs_typeMO_SC_CATEGORY == "MO_PREDEF-BASE-USER_T")
          {
            ret.m_MO_SC_CATEGORY.Add(MELRELOR.MO_PREDEF_BASE_USER_T.FromXml(s, out bMO_SC_CATEGORY_bScan));
          }
          else
          {
            if (xs_typeMO_SC_CATEGORY == "MO_PREDEF-BASE-USER-GROUP_T")
            {
              ret.m_MO_SC_CATEGORY.Add(MELRELOR.MO_PREDEF_BASE_USER_GROUP_T.FromXml(s, out bMO_SC_CATEGORY_bScan));
            }
            else
            {
              if (xs_typeMO_SC_CATEGORY == "MO_PREDEF-BASE-ROLE_T")
              {
                ret.m_MO_SC_CATEGORY.Add(MELRELOR.MO_PREDEF_BASE_ROLE_T.FromXml(s, out bMO_SC_CATEGORY_bScan));
              }
              else
              {
                if (xs_typeMO_SC_CATEGORY == "MO_PREDEF-BASE-CT_T")
                {
                  ret.m_MO_SC_CATEGORY.Add(MELRELOR.MO_PREDEF_BASE_CT_T.FromXml(s, out bMO_SC_CATEGORY_bScan));
                } // if
              } // if
            } // if
          } // if
        } // if
        if (bMO_SC_CATEGORY_bScan)
        {
          // "</MO_SC-CATEGORY" is 16 characters, plus the one tested for '>'.
          s.Ensure(16 + 1);
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'G') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 15u] - (UInt16)'Y')) != 0)
          {
            s.SkipUnknownElements("MO_SC-CATEGORY");
          } // if
          // Moves past "</MO_SC-CATEGORY" to where the '>' should be.
          s.m_dwIdx += 16;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          s.SkipWhitespace();
        } // if
      } // while
      // Trims the SC-category list if this section created it.
      if (ret.m_MO_SC_CATEGORY != null)
      {
        ret.m_MO_SC_CATEGORY.TrimExcess();
      } // if
      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "MO_DOCU-TAG";
      while (true)
      {
        // "<MO_DOCU-TAG" is 12 characters, plus one for the end-of-name test.
        s.Ensure(12 + 1);
        // MO_DEBOUNCING-METHOD also has 'D' fifth and differs at the next character ('E' against
        // 'O'). Its section comes much later.
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'D') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'G')) == 0))
        {
          if (!s.bIsEndOfName(12))
          {
            break;
          } // if
        }
        else
        {
          break;
        } // if
        // Steps over '<' and the 11-character name.
        s.m_dwIdx += 12;
        if (ret.m_MO_DOCU_TAG == null)
        {
          ret.m_MO_DOCU_TAG = new System.Collections.Generic.List<MO_PREDEF_BASE_T>();
        }
        // Starts as true, as in every five-way section, because the out argument may not be
        // assigned.
        bool bMO_DOCU_TAG_bScan = true;
        string xs_typeMO_DOCU_TAG = s.GetXmlType("MO_PREDEF-BASE_T", TypeArrays.aTypesMO_PREDEF_BASE_T);
        if (xs_typeMO_DOCU_TAG == "MO_PREDEF-BASE_T")
        {
          ret.m_MO_DOCU_TAG.Add(MELRELOR.MO_PREDEF_BASE_T.FromXml(s, out bMO_DOCU_TAG_bScan));
        }
        else
        {
          if (xs_typeMO_DOCU_TAG == "MO_PREDEF-BASE-USER_T")
          {
            ret.m_MO_DOCU_TAG.Add(MELRELOR.MO_PREDEF_BASE_USER_T.FromXml(s, out bMO_DOCU_TAG_bScan));
          }
          else
          {
            if (xs_typeMO_DOCU_TAG == "MO_PREDEF-BASE-USER-GROUP_T")
            {
              ret.m_MO_DOCU_TAG.Add(MELRELOR.MO_PREDEF_BASE_USER_GROUP_T.FromXml(s, out bMO_DOCU_TAG_bScan));
            }
            else
            {
              if (xs_typeMO_DOCU_TAG == "MO_PREDEF-BASE-ROLE_T")
              {
                ret.m_MO_DOCU_TAG.Add(MELRELOR.MO_PREDEF_BASE_ROLE_T.FromXml(s, out bMO_DOCU_TAG_bScan));
              }
              else
              {
                if (xs_typeMO_DOCU_TAG == "MO_PREDEF-BASE-CT_T")
                {
                  ret.m_MO_DOCU_TAG.Add(MELRELOR.MO_PREDEF_BASE_CT_T.FromXml(s, out bMO_DOCU_TAG_bScan));
                } // if
              } // if
            } // if
          } // if
        } // if
        if (bMO_DOCU_TAG_bScan)
        {
          // "</MO_DOCU-TAG" is 13 characters, plus the one tested for '>'.
          s.Ensure(13 + 1);
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'D') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'G')) != 0)
          {
            s.SkipUnknownElements("MO_DOCU-TAG");
          } // if
          // Moves past "</MO_DOCU-TAG" to where the '>' should be.
          s.m_dwIdx += 13;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          s.SkipWhitespace();
        } // if
      } // while
      // Trims the docu-tag list if this section created it.
      if (ret.m_MO_DOCU_TAG != null)
      {
        ret.m_MO_DOCU_TAG.TrimExcess();
      } // if
      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "MO_CALCULATION-RASTER-TRANSFER";
      while (true)
      {
        // "<MO_CALCULATION-RASTER-TRANSFER" is 31 characters, plus one, the largest look-ahead any
        // opening-tag test here requests.
        s.Ensure(31 + 1);
        // The fifth-character 'C' check passes for several sections, so the thirty-character
        // comparison does the real work.
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'C') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'L') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'L') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'I') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'N') | (s.m_aw[s.m_dwIdx + 15u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 16u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 17u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 18u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 19u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 20u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 21u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 22u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 23u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 24u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 25u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 26u] - (UInt16)'N') | (s.m_aw[s.m_dwIdx + 27u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 28u] - (UInt16)'F') | (s.m_aw[s.m_dwIdx + 29u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 30u] - (UInt16)'R')) == 0))
        {
          if (!s.bIsEndOfName(31))
          {
            break;
          } // if
        }
        else
        {
          break;
        } // if
        // Steps over '<' and the 30-character name.
        s.m_dwIdx += 31;
        if (ret.m_MO_CALCULATION_RASTER_TRANSFER == null)
        {
          ret.m_MO_CALCULATION_RASTER_TRANSFER = new System.Collections.Generic.List<MO_PREDEF_BASE_T>();
        }
        // Starts as true because a type name outside the five assigns nothing to the out argument.
        bool bMO_CALCULATION_RASTER_TRANSFER_bScan = true;
        string xs_typeMO_CALCULATION_RASTER_TRANSFER = s.GetXmlType("MO_PREDEF-BASE_T", TypeArrays.aTypesMO_PREDEF_BASE_T);
        if (xs_typeMO_CALCULATION_RASTER_TRANSFER == "MO_PREDEF-BASE_T")
        {
          ret.m_MO_CALCULATION_RASTER_TRANSFER.Add(MELRELOR.MO_PREDEF_BASE_T.FromXml(s, out bMO_CALCULATION_RASTER_TRANSFER_bScan));
        }
        else
        {
          if (xs_typeMO_CALCULATION_RASTER_TRANSFER == "MO_PREDEF-BASE-USER_T")
          {
            ret.m_MO_CALCULATION_RASTER_TRANSFER.Add(MELRELOR.MO_PREDEF_BASE_USER_T.FromXml(s, out bMO_CALCULATION_RASTER_TRANSFER_bScan));
          }
          else
          {
            if (xs_typeMO_CALCULATION_RASTER_TRANSFER == "MO_PREDEF-BASE-USER-GROUP_T")
            {
              ret.m_MO_CALCULATION_RASTER_TRANSFER.Add(MELRELOR.MO_PREDEF_BASE_USER_GROUP_T.FromXml(s, out bMO_CALCULATION_RASTER_TRANSFER_bScan));
            }
            else
            {
              if (xs_typeMO_CALCULATION_RASTER_TRANSFER == "MO_PREDEF-BASE-ROLE_T")
              {
                ret.m_MO_CALCULATION_RASTER_TRANSFER.Add(MELRELOR.MO_PREDEF_BASE_ROLE_T.FromXml(s, out bMO_CALCULATION_RASTER_TRANSFER_bScan));
              }
              else
              {
                if (xs_typeMO_CALCULATION_RASTER_TRANSFER == "MO_PREDEF-BASE-CT_T")
                {
                  ret.m_MO_CALCULATION_RASTER_TRANSFER.Add(MELRELOR.MO_PREDEF_BASE_CT_T.FromXml(s, out bMO_CALCULATION_RASTER_TRANSFER_bScan));
                } // if
              } // if
            } // if
          } // if
        } // if
        if (bMO_CALCULATION_RASTER_TRANSFER_bScan)
        {
          // "</MO_CALCULATION-RASTER-TRANSFER" is 32 characters, plus the one tested for '>', the
          // largest request in this method.
          s.Ensure(32 + 1);
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'L') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'L') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'I') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 15u] - (UInt16)'N') | (s.m_aw[s.m_dwIdx + 16u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 17u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 18u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 19u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 20u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 21u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 22u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 23u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 24u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 25u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 26u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 27u] - (UInt16)'N') | (s.m_aw[s.m_dwIdx + 28u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 29u] - (UInt16)'F') | (s.m_aw[s.m_dwIdx + 30u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 31u] - (UInt16)'R')) != 0)
          {
            // Must leave the index on this 32-character closing tag, or the step below lands in
            // the wrong place.
            s.SkipUnknownElements("MO_CALCULATION-RASTER-TRANSFER");
          } // if
          // Moves past the 32-character closing name to where the '>' should be.
          s.m_dwIdx += 32;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          s.SkipWhitespace();
        } // if
      } // while
      // Trims the calculation-raster-transfer list if this section created it.
      if (ret.m_MO_CALCULATION_RASTER_TRANSFER != null)
      {
        ret.m_MO_CALCULATION_RASTER_TRANSFER.TrimExcess();
      } // if
      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "MO_RESET-VALUE";
      while (true)
      {
        // "<MO_RESET-VALUE" is 15 characters, plus one for the end-of-name test.
        s.Ensure(15 + 1);
        // MO_ROM-SECTION also has 'R' fifth and differs at the next character ('O' against 'E').
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'R') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'V') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'L') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'E')) == 0))
        {
          if (!s.bIsEndOfName(15))
          {
            break;
          } // if
        }
        else
        {
          break;
        } // if
        // Steps over '<' and the 14-character name.
        s.m_dwIdx += 15;
        if (ret.m_MO_RESET_VALUE == null)
        {
          ret.m_MO_RESET_VALUE = new System.Collections.Generic.List<MO_PREDEF_BASE_T>();
        }
        // Starts as true so that an unmatched type name still leads into the closing-tag check.
        bool bMO_RESET_VALUE_bScan = true;
        string xs_typeMO_RESET_VALUE = s.GetXmlType("MO_PREDEF-BASE_T", TypeArrays.aTypesMO_PREDEF_BASE_T);
        if (xs_typeMO_RESET_VALUE == "MO_PREDEF-BASE_T")
        {
          ret.m_MO_RESET_VALUE.Add(MELRELOR.MO_PREDEF_BASE_T.FromXml(s, out bMO_RESET_VALUE_bScan));
        }
        else
        {
          if (xs_typeMO_RESET_VALUE == "MO_PREDEF-BASE-USER_T")
          {
            ret.m_MO_RESET_VALUE.Add(MELRELOR.MO_PREDEF_BASE_USER_T.FromXml(s, out bMO_RESET_VALUE_bScan));
          }
          else
          {
            if (xs_typeMO_RESET_VALUE == "MO_PREDEF-BASE-USER-GROUP_T")
            {
              ret.m_MO_RESET_VALUE.Add(MELRELOR.MO_PREDEF_BASE_USER_GROUP_T.FromXml(s, out bMO_RESET_VALUE_bScan));
            }
            else
            {
              if (xs_typeMO_RESET_VALUE == "MO_PREDEF-BASE-ROLE_T")
              {
                ret.m_MO_RESET_VALUE.Add(MELRELOR.MO_PREDEF_BASE_ROLE_T.FromXml(s, out bMO_RESET_VALUE_bScan));
              }
              else
              {
                if (xs_typeMO_RESET_VALUE == "MO_PREDEF-BASE-CT_T")
                {
                  ret.m_MO_RESET_VALUE.Add(MELRELOR.MO_PREDEF_BASE_CT_T.FromXml(s, out bMO_RESET_VALUE_bScan));
                } // if
              } // if
            } // if
          } // if
        } // if
        if (bMO_RESET_VALUE_bScan)
        {
          // "</MO_RESET-VALUE" is 16 characters, plus the one tested for '>'.
          s.Ensure(16 + 1);
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'V') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'L') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 15u] - (UInt16)'E')) != 0)
          {
            s.SkipUnknownElements("MO_RESET-VALUE");
          } // if
          // Moves past "</MO_RESET-VALUE" to where the '>' should be.
          s.m_dwIdx += 16;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          s.SkipWhitespace();
        } // if
      } // while
      // Trims the reset-value list if this section created it.
      if (ret.m_MO_RESET_VALUE != null)
      {
        ret.m_MO_RESET_VALUE.TrimExcess();
      } // if
      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "MO_PREDRIVE-VALUE";
      while (true)
      {
        // "<MO_PREDRIVE-VALUE" is 18 characters, plus one for the end-of-name test.
        s.Ensure(18 + 1);
        // MO_POSTDRIVE-VALUE also has 'P' fifth and differs at the next character ('O' against
        // 'R'). Its elements therefore break this loop and fall to the next section.
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'P') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'D') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'I') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'V') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'V') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 15u] - (UInt16)'L') | (s.m_aw[s.m_dwIdx + 16u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 17u] - (UInt16)'E')) == 0))
        {
          if (!s.bIsEndOfName(18))
          {
            break;
          } // if
        }
        else
        {
          break;
        } // if
        // Steps over '<' and the 17-character name.
        s.m_dwIdx += 18;
        if (ret.m_MO_PREDRIVE_VALUE == null)
        {
          ret.m_MO_PREDRIVE_VALUE = new System.Collections.Generic.List<MO_PREDEF_BASE_T>();
        }
        // Starts as true because the out argument is assigned only inside the five branches.
        bool bMO_PREDRIVE_VALUE_bScan = true;
        string xs_typeMO_PREDRIVE_VALUE = s.GetXmlType("MO_PREDEF-BASE_T", TypeArrays.aTypesMO_PREDEF_BASE_T);
        if (xs_typeMO_PREDRIVE_VALUE == "MO_PREDEF-BASE_T")
        {
          ret.m_MO_PREDRIVE_VALUE.Add(MELRELOR.MO_PREDEF_BASE_T.FromXml(s, out bMO_PREDRIVE_VALUE_bScan));
        }
        else
        {
          if (xs_typeMO_PREDRIVE_VALUE == "MO_PREDEF-BASE-USER_T")
          {
            ret.m_MO_PREDRIVE_VALUE.Add(MELRELOR.MO_PREDEF_BASE_USER_T.FromXml(s, out bMO_PREDRIVE_VALUE_bScan));
          }
          else
          {
            if (xs_typeMO_PREDRIVE_VALUE == "MO_PREDEF-BASE-USER-GROUP_T")
            {
              ret.m_MO_PREDRIVE_VALUE.Add(MELRELOR.MO_PREDEF_BASE_USER_GROUP_T.FromXml(s, out bMO_PREDRIVE_VALUE_bScan));
            }
            else
            {
              if (xs_typeMO_PREDRIVE_VALUE == "MO_PREDEF-BASE-ROLE_T")
              {
                ret.m_MO_PREDRIVE_VALUE.Add(MELRELOR.MO_PREDEF_BASE_ROLE_T.FromXml(s, out bMO_PREDRIVE_VALUE_bScan));
              }
              else
              {
                if (xs_typeMO_PREDRIVE_VALUE == "MO_PREDEF-BASE-CT_T")
                {
                  ret.m_MO_PREDRIVE_VALUE.Add(MELRELOR.MO_PREDEF_BASE_CT_T.FromXml(s, out bMO_PREDRIVE_VALUE_bScan));
                } // if
              } // if
            } // if
          } // if
        } // if
        if (bMO_PREDRIVE_VALUE_bScan)
        {
          // "</MO_PREDRIVE-VALUE" is 19 characters, plus the one tested for '>'.
          s.Ensure(19 + 1);
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'P') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'D') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'I') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'V') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'V') | (s.m_aw[s.m_dwIdx + 15u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 16u] - (UInt16)'L') | (s.m_aw[s.m_dwIdx + 17u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 18u] - (UInt16)'E')) != 0)
          {
            s.SkipUnknownElements("MO_PREDRIVE-VALUE");
          } // if
          // Moves past "</MO_PREDRIVE-VALUE" to where the '>' should be.
          s.m_dwIdx += 19;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          s.SkipWhitespace();
        } // if
      } // while
      // Trims the pre-drive list if this section created it.
      if (ret.m_MO_PREDRIVE_VALUE != null)
      {
        ret.m_MO_PREDRIVE_VALUE.TrimExcess();
      } // if
      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "MO_POSTDRIVE-VALUE";
      while (true)
      {
        // "<MO_POSTDRIVE-VALUE" is 19 characters, plus one for the end-of-name test.
        s.Ensure(19 + 1);
        // A post-drive element that appears before the pre-drive run would be taken here only
        // after the pre-drive section had already broken out, so the written order must hold.
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'P') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'D') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'I') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'V') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'V') | (s.m_aw[s.m_dwIdx + 15u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 16u] - (UInt16)'L') | (s.m_aw[s.m_dwIdx + 17u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 18u] - (UInt16)'E')) == 0))
        {
          if (!s.bIsEndOfName(19))
          {
            break;
          } // if
        }
        else
        {
          break;
        } // if
        // Steps over '<' and the 18-character name.
        s.m_dwIdx += 19;
        if (ret.m_MO_POSTDRIVE_VALUE == null)
        {
          ret.m_MO_POSTDRIVE_VALUE = new System.Collections.Generic.List<MO_PREDEF_BASE_T>();
        }
        // Starts as true so that an unmatched type name still leads into the closing-tag check.
        bool bMO_POSTDRIVE_VALUE_bScan = true;
        string xs_typeMO_POSTDRIVE_VALUE = s.GetXmlType("MO_PREDEF-BASE_T", TypeArrays.aTypesMO_PREDEF_BASE_T);
        if (xs_typeMO_POSTDRIVE_VALUE == "MO_PREDEF-BASE_T")
        {
          ret.m_MO_POSTDRIVE_VALUE.Add(MELRELOR.MO_PREDEF_BASE_T.FromXml(s, out bMO_POSTDRIVE_VALUE_bScan));
        }
        else
        {
          if (xs_typeMO_POSTDRIVE_VALUE == "MO_PREDEF-BASE-USER_T")
          {
            ret.m_MO_POSTDRIVE_VALUE.Add(MELRELOR.MO_PREDEF_BASE_USER_T.FromXml(s, out bMO_POSTDRIVE_VALUE_bScan));
          }
          else
          {
            if (xs_typeMO_POSTDRIVE_VALUE == "MO_PREDEF-BASE-USER-GROUP_T")
            {
              ret.m_MO_POSTDRIVE_VALUE.Add(MELRELOR.MO_PREDEF_BASE_USER_GROUP_T.FromXml(s, out bMO_POSTDRIVE_VALUE_bScan));
            }
            else
            {
              if (xs_typeMO_POSTDRIVE_VALUE == "MO_PREDEF-BASE-ROLE_T")
              {
                ret.m_MO_POSTDRIVE_VALUE.Add(MELRELOR.MO_PREDEF_BASE_ROLE_T.FromXml(s, out bMO_POSTDRIVE_VALUE_bScan));
              }
              else
              {
                if (xs_typeMO_POSTDRIVE_VALUE == "MO_PREDEF-BASE-CT_T")
                {
                  ret.m_MO_POSTDRIVE_VALUE.Add(MELRELOR.MO_PREDEF_BASE_CT_T.FromXml(s, out bMO_POSTDRIVE_VALUE_bScan));
                } // if
              } // if
            } // if
          } // if
        } // if
        if (bMO_POSTDRIVE_VALUE_bScan)
        {
          // "</MO_POSTDRIVE-VALUE" is 20 characters, plus the one tested for '>'.
          s.Ensure(20 + 1);
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'P') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'D') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'I') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'V') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 15u] - (UInt16)'V') | (s.m_aw[s.m_dwIdx + 16u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 17u] - (UInt16)'L') | (s.m_aw[s.m_dwIdx + 18u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 19u] - (UInt16)'E')) != 0)
          {
            s.SkipUnknownElements("MO_POSTDRIVE-VALUE");
          } // if
          // Moves past "</MO_POSTDRIVE-VALUE" to where the '>' should be.
          s.m_dwIdx += 20;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          s.SkipWhitespace();
        } // if
      } // while
      // Trims the post-drive list if this section created it.
      if (ret.m_MO_POSTDRIVE_VALUE != null)
      {
        ret.m_MO_POSTDRIVE_VALUE.TrimExcess();
      } // if
      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "MO_CONSISTENCY-GROUP";
      while (true)
      {
        // "<MO_CONSISTENCY-GROUP" is 21 characters, plus one for the end-of-name test.
        s.Ensure(21 + 1);
        // Another name with 'C' fifth. Its second letter after the prefix, 'O', matches
        // MO_CONVERSION-CATALOGUE too, so the comparison has to reach the 'S'.
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'C') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'N') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'I') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'N') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'Y') | (s.m_aw[s.m_dwIdx + 15u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 16u] - (UInt16)'G') | (s.m_aw[s.m_dwIdx + 17u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 18u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 19u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 20u] - (UInt16)'P')) == 0))
        {
          if (!s.bIsEndOfName(21))
          {
            break;
          } // if
        }
        else
        {
          break;
        } // if
        // Steps over '<' and the 20-character name.
        s.m_dwIdx += 21;
        if (ret.m_MO_CONSISTENCY_GROUP == null)
        {
          ret.m_MO_CONSISTENCY_GROUP = new System.Collections.Generic.List<MO_PREDEF_CONSISTENCY_GROUP_T>();
        }
        bool bMO_CONSISTENCY_GROUP_bScan;
        // Every element here is read by MO_PREDEF_CONSISTENCY_GROUP_T.FromXml, with no type
        // lookup.
        ret.m_MO_CONSISTENCY_GROUP.Add(MELRELOR.MO_PREDEF_CONSISTENCY_GROUP_T.FromXml(s, out bMO_CONSISTENCY_GROUP_bScan));
        if (bMO_CONSISTENCY_GROUP_bScan)
        {
          // "</MO_CONSISTENCY-GROUP" is 22 characters, plus the one tested for '>'.
          s.Ensure(22 + 1);
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'N') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'I') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'N') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 15u] - (UInt16)'Y') | (s.m_aw[s.m_dwIdx + 16u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 17u] - (UInt16)'G') | (s.m_aw[s.m_dwIdx + 18u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 19u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 20u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 21u] - (UInt16)'P')) != 0)
          {
            s.SkipUnknownElements("MO_CONSISTENCY-GROUP");
          } // if
          // Moves past "</MO_CONSISTENCY-GROUP" to where the '>' should be.
          s.m_dwIdx += 22;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          s.SkipWhitespace();
        } // if
      } // while
      // Trims the consistency-group list if this section created it.
      if (ret.m_MO_CONSISTENCY_GROUP != null)
      {
        ret.m_MO_CONSISTENCY_GROUP.TrimExcess();
      } // if
      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "MO_TEMPLATE-CATEGORY";
      while (true)
      {
        // "<MO_TEMPLATE-CATEGORY" is 21 characters, plus one for the end-of-name test.
        s.Ensure(21 + 1);
        // MO_TASK also has 'T' fifth, but its section ran long before, so only the full comparison
        // matters here.
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'T') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'P') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'L') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 15u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 16u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 17u] - (UInt16)'G') | (s.m_aw[s.m_dwIdx + 18u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 19u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 20u] - (UInt16)'Y')) == 0))
        {
          if (!s.bIsEndOfName(21))
          {
            break;
          } // if
        }
        else
        {
          break;
        } // if
        // Steps over '<' and the 20-character name.
        s.m_dwIdx += 21;
        if (ret.m_MO_TEMPLATE_CATEGORY == null)
        {
          ret.m_MO_TEMPLATE_CATEGORY = new System.Collections.Generic.List<MO_PREDEF_BASE_T>();
        }
        // Starts as true because the out argument may not be assigned.
        bool bMO_TEMPLATE_CATEGORY_bScan = true;
        string xs_typeMO_TEMPLATE_CATEGORY = s.GetXmlType("MO_PREDEF-BASE_T", TypeArrays.aTypesMO_PREDEF_BASE_T);
        if (xs_typeMO_TEMPLATE_CATEGORY == "MO_PREDEF-BASE_T")
        {
          ret.m_MO_TEMPLATE_CATEGORY.Add(MELRELOR.MO_PREDEF_BASE_T.FromXml(s, out bMO_TEMPLATE_CATEGORY_bScan));
        }
        else
        {
          if (xs_typeMO_TEMPLATE_CATEGORY == "MO_PREDEF-BASE-USER_T")
          {
            ret.m_MO_TEMPLATE_CATEGORY.Add(MELRELOR.MO_PREDEF_BASE_USER_T.FromXml(s, out bMO_TEMPLATE_CATEGORY_bScan));
          }
          else
          {
            if (xs_typeMO_TEMPLATE_CATEGORY == "MO_PREDEF-BASE-USER-GROUP_T")
            {
              ret.m_MO_TEMPLATE_CATEGORY.Add(MELRELOR.MO_PREDEF_BASE_USER_GROUP_T.FromXml(s, out bMO_TEMPLATE_CATEGORY_bScan));
            }
            else
            {
              if (xs_typeMO_TEMPLATE_CATEGORY == "MO_PREDEF-BASE-ROLE_T")
              {
                ret.m_MO_TEMPLATE_CATEGORY.Add(MELRELOR.MO_PREDEF_BASE_ROLE_T.FromXml(s, out bMO_TEMPLATE_CATEGORY_bScan));
              }
              else
              {
                if (xs_typeMO_TEMPLATE_CATEGORY == "MO_PREDEF-BASE-CT_T")
                {
                  ret.m_MO_TEMPLATE_CATEGORY.Add(MELRELOR.MO_PREDEF_BASE_CT_T.FromXml(s, out bMO_TEMPLATE_CATEGORY_bScan));
                } // if
              } // if
            } // if
          } // if
        } // if
        if (bMO_TEMPLATE_CATEGORY_bScan)
        {
          // "</MO_TEMPLATE-CATEGORY" is 22 characters, plus the one tested for '>'.
          s.Ensure(22 + 1);
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'P') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'L') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 15u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 16u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 17u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 18u] - (UInt16)'G') | (s.m_aw[s.m_dwIdx + 19u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 20u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 21u] - (UInt16)'Y')) != 0)
          {
            s.SkipUnknownElements("MO_TEMPLATE-CATEGORY");
          } // if
          // Moves past "</MO_TEMPLATE-CATEGORY" to where the '>' should be.
          s.m_dwIdx += 22;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          s.SkipWhitespace();
        } // if
      } // while
      // Trims the template-category list if this section created it.
      if (ret.m_MO_TEMPLATE_CATEGORY != null)
      {
        ret.m_MO_TEMPLATE_CATEGORY.TrimExcess();
      } // if
      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "MO_ROM-SECTION";
      while (true)
      {
        // "<MO_ROM-SECTION" is 15 characters, plus one for the end-of-name test.
        s.Ensure(15 + 1);
        // The fifth-character test on 'R' also passes for MO_RESET-VALUE, whose section has
        // already finished.
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'R') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'I') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'N')) == 0))
        {
          if (!s.bIsEndOfName(15))
          {
            break;
          } // if
        }
        else
        {
          break;
        } // if
        // Steps over '<' and the 14-character name.
        s.m_dwIdx += 15;
        if (ret.m_MO_ROM_SECTION == null)
        {
          ret.m_MO_ROM_SECTION = new System.Collections.Generic.List<MO_PREDEF_BASE_T>();
        }
        // Starts as true so that an unmatched type name still leads into the closing-tag check.
        bool bMO_ROM_SECTION_bScan = true;
        string xs_typeMO_ROM_SECTION = s.GetXmlType("MO_PREDEF-BASE_T", TypeArrays.aTypesMO_PREDEF_BASE_T);
        if (xs_typeMO_ROM_SECTION == "MO_PREDEF-BASE_T")
        {
          ret.m_MO_ROM_SECTION.Add(MELRELOR.MO_PREDEF_BASE_T.FromXml(s, out bMO_ROM_SECTION_bScan));
        }
        else
        {
          if (xs_typeMO_ROM_SECTION == "MO_PREDEF-BASE-USER_T")
          {
            ret.m_MO_ROM_SECTION.Add(MELRELOR.MO_PREDEF_BASE_USER_T.FromXml(s, out bMO_ROM_SECTION_bScan));
          }
          else
          {
            if (xs_typeMO_ROM_SECTION == "MO_PREDEF-BASE-USER-GROUP_T")
            {
              ret.m_MO_ROM_SECTION.Add(MELRELOR.MO_PREDEF_BASE_USER_GROUP_T.FromXml(s, out bMO_ROM_SECTION_bScan));
            }
            else
            {
              if (xs_typeMO_ROM_SECTION == "MO_PREDEF-BASE-ROLE_T")
              {
                ret.m_MO_ROM_SECTION.Add(MELRELOR.MO_PREDEF_BASE_ROLE_T.FromXml(s, out bMO_ROM_SECTION_bScan));
              }
              else
              {
                if (xs_typeMO_ROM_SECTION == "MO_PREDEF-BASE-CT_T")
                {
                  ret.m_MO_ROM_SECTION.Add(MELRELOR.MO_PREDEF_BASE_CT_T.FromXml(s, out bMO_ROM_SECTION_bScan));
                } // if
              } // if
            } // if
          } // if
        } // if
        if (bMO_ROM_SECTION_bScan)
        {
          // "</MO_ROM-SECTION" is 16 characters, plus the one tested for '>'.
          s.Ensure(16 + 1);
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'I') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 15u] - (UInt16)'N')) != 0)
          {
            s.SkipUnknownElements("MO_ROM-SECTION");
          } // if
          // Moves past "</MO_ROM-SECTION" to where the '>' should be.
          s.m_dwIdx += 16;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          s.SkipWhitespace();
        } // if
      } // while
      // Trims the ROM-section list if this section created it.
      if (ret.m_MO_ROM_SECTION != null)
      {
        ret.m_MO_ROM_SECTION.TrimExcess();
      } // if
      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "MO_CONVERSION-CATALOGUE";
      while (true)
      {
        // "<MO_CONVERSION-CATALOGUE" is 24 characters, plus one for the end-of-name test.
        s.Ensure(24 + 1);
        // This is the last section with 'C' fifth. The difference from MO_CONSISTENCY-GROUP first
        // shows at the seventh character ('V' against 'S').
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'C') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'N') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'V') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'I') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'N') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 15u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 16u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 17u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 18u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 19u] - (UInt16)'L') | (s.m_aw[s.m_dwIdx + 20u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 21u] - (UInt16)'G') | (s.m_aw[s.m_dwIdx + 22u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 23u] - (UInt16)'E')) == 0))
        {
          if (!s.bIsEndOfName(24))
          {
            break;
          } // if
        }
        else
        {
          break;
        } // if
        // Steps over '<' and the 23-character name.
        s.m_dwIdx += 24;
        if (ret.m_MO_CONVERSION_CATALOGUE == null)
        {
          ret.m_MO_CONVERSION_CATALOGUE = new System.Collections.Generic.List<MO_PREDEF_BASE_T>();
        }
        // Starts as true, as in every five-way section. This is the last such section.
        bool bMO_CONVERSION_CATALOGUE_bScan = true;
        string xs_typeMO_CONVERSION_CATALOGUE = s.GetXmlType("MO_PREDEF-BASE_T", TypeArrays.aTypesMO_PREDEF_BASE_T);
        if (xs_typeMO_CONVERSION_CATALOGUE == "MO_PREDEF-BASE_T")
        {
          ret.m_MO_CONVERSION_CATALOGUE.Add(MELRELOR.MO_PREDEF_BASE_T.FromXml(s, out bMO_CONVERSION_CATALOGUE_bScan));
        }
        else
        {
          if (xs_typeMO_CONVERSION_CATALOGUE == "MO_PREDEF-BASE-USER_T")
          {
            ret.m_MO_CONVERSION_CATALOGUE.Add(MELRELOR.MO_PREDEF_BASE_USER_T.FromXml(s, out bMO_CONVERSION_CATALOGUE_bScan));
          }
          else
          {
            if (xs_typeMO_CONVERSION_CATALOGUE == "MO_PREDEF-BASE-USER-GROUP_T")
            {
              ret.m_MO_CONVERSION_CATALOGUE.Add(MELRELOR.MO_PREDEF_BASE_USER_GROUP_T.FromXml(s, out bMO_CONVERSION_CATALOGUE_bScan));
            }
            else
            {
              if (xs_typeMO_CONVERSION_CATALOGUE == "MO_PREDEF-BASE-ROLE_T")
              {
                ret.m_MO_CONVERSION_CATALOGUE.Add(MELRELOR.MO_PREDEF_BASE_ROLE_T.FromXml(s, out bMO_CONVERSION_CATALOGUE_bScan));
              }
              else
              {
                if (xs_typeMO_CONVERSION_CATALOGUE == "MO_PREDEF-BASE-CT_T")
                {
                  ret.m_MO_CONVERSION_CATALOGUE.Add(MELRELOR.MO_PREDEF_BASE_CT_T.FromXml(s, out bMO_CONVERSION_CATALOGUE_bScan));
                } // if
              } // if
            } // if
          } // if
        } // if
        if (bMO_CONVERSION_CATALOGUE_bScan)
        {
          // "</MO_CONVERSION-CATALOGUE" is 25 characters, plus the one tested for '>'.
          s.Ensure(25 + 1);
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'N') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'V') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'R') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'I') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'N') | (s.m_aw[s.m_dwIdx + 15u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 16u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 17u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 18u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 19u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 20u] - (UInt16)'L') | (s.m_aw[s.m_dwIdx + 21u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 22u] - (UInt16)'G') | (s.m_aw[s.m_dwIdx + 23u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 24u] - (UInt16)'E')) != 0)
          {
            s.SkipUnknownElements("MO_CONVERSION-CATALOGUE");
          } // if
          // Moves past "</MO_CONVERSION-CATALOGUE" to where the '>' should be.
          s.m_dwIdx += 25;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          s.SkipWhitespace();
        } // if
      } // while
      // Trims the conversion-catalogue list if this section created it.
      if (ret.m_MO_CONVERSION_CATALOGUE != null)
      {
        ret.m_MO_CONVERSION_CATALOGUE.TrimExcess();
      } // if
      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "MO_DEBOUNCING-METHOD";
      while (true)
      {
        // "<MO_DEBOUNCING-METHOD" is 21 characters, plus one for the end-of-name test.
        s.Ensure(21 + 1);
        // MO_DOCU-TAG also has 'D' fifth and differs at the next character. Its section was read
        // earlier.
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'D') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'B') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'N') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'I') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'N') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'G') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 15u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 16u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 17u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 18u] - (UInt16)'H') | (s.m_aw[s.m_dwIdx + 19u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 20u] - (UInt16)'D')) == 0))
        {
          if (!s.bIsEndOfName(21))
          {
            break;
          } // if
        }
        else
        {
          break;
        } // if
        // Steps over '<' and the 20-character name.
        s.m_dwIdx += 21;
        if (ret.m_MO_DEBOUNCING_METHOD == null)
        {
          ret.m_MO_DEBOUNCING_METHOD = new System.Collections.Generic.List<MO_DELETABLE_T>();
        }
        bool bMO_DEBOUNCING_METHOD_bScan;
        // Every element here is read by MO_DELETABLE_T.FromXml, the same reader the MO_UASID
        // section uses.
        ret.m_MO_DEBOUNCING_METHOD.Add(MELRELOR.MO_DELETABLE_T.FromXml(s, out bMO_DEBOUNCING_METHOD_bScan));
        if (bMO_DEBOUNCING_METHOD_bScan)
        {
          // "</MO_DEBOUNCING-METHOD" is 22 characters, plus the one tested for '>'.
          s.Ensure(22 + 1);
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'D') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'B') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 10u] - (UInt16)'N') | (s.m_aw[s.m_dwIdx + 11u] - (UInt16)'C') | (s.m_aw[s.m_dwIdx + 12u] - (UInt16)'I') | (s.m_aw[s.m_dwIdx + 13u] - (UInt16)'N') | (s.m_aw[s.m_dwIdx + 14u] - (UInt16)'G') | (s.m_aw[s.m_dwIdx + 15u] - (UInt16)'-') | (s.m_aw[s.m_dwIdx + 16u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 17u] - (UInt16)'E') | (s.m_aw[s.m_dwIdx + 18u] - (UInt16)'T') | (s.m_aw[s.m_dwIdx + 19u] - (UInt16)'H') | (s.m_aw[s.m_dwIdx + 20u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 21u] - (UInt16)'D')) != 0)
          {
            s.SkipUnknownElements("MO_DEBOUNCING-METHOD");
          } // if
          // Moves past "</MO_DEBOUNCING-METHOD" to where the '>' should be.
          s.m_dwIdx += 22;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          s.SkipWhitespace();
        } // if
      } // while
      // Trims the debouncing-method list if this section created it.
      if (ret.m_MO_DEBOUNCING_METHOD != null)
      {
        ret.m_MO_DEBOUNCING_METHOD.TrimExcess();
      } // if
      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "MO_UASID";
      while (true)
      {
        // "<MO_UASID" is 9 characters, plus one for the end-of-name test.
        s.Ensure(9 + 1);
        // The user sections also have 'U' fifth, but they are long finished. At the next
        // character, 'A' here against 'S' there tells them apart.
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 4u] == 'U') && (((s.m_aw[s.m_dwIdx + 1u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'I') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'D')) == 0))
        {
          if (!s.bIsEndOfName(9))
          {
            break;
          } // if
        }
        else
        {
          break;
        } // if
        // Steps over '<' and the 8-character name.
        s.m_dwIdx += 9;
        if (ret.m_MO_UASID == null)
        {
          ret.m_MO_UASID = new System.Collections.Generic.List<MO_DELETABLE_T>();
        }
        bool bMO_UASID_bScan;
        // Every element here is read by MO_DELETABLE_T.FromXml, with no type lookup.
        ret.m_MO_UASID.Add(MELRELOR.MO_DELETABLE_T.FromXml(s, out bMO_UASID_bScan));
        if (bMO_UASID_bScan)
        {
          // "</MO_UASID" is 10 characters, plus the one tested for '>'.
          s.Ensure(10 + 1);
          if (((s.m_aw[s.m_dwIdx] - (UInt16)'<') | (s.m_aw[s.m_dwIdx + 1u] - (UInt16)'/') | (s.m_aw[s.m_dwIdx + 2u] - (UInt16)'M') | (s.m_aw[s.m_dwIdx + 3u] - (UInt16)'O') | (s.m_aw[s.m_dwIdx + 4u] - (UInt16)'_') | (s.m_aw[s.m_dwIdx + 5u] - (UInt16)'U') | (s.m_aw[s.m_dwIdx + 6u] - (UInt16)'A') | (s.m_aw[s.m_dwIdx + 7u] - (UInt16)'S') | (s.m_aw[s.m_dwIdx + 8u] - (UInt16)'I') | (s.m_aw[s.m_dwIdx + 9u] - (UInt16)'D')) != 0)
          {
            s.SkipUnknownElements("MO_UASID");
          } // if
          // Moves past "</MO_UASID" to where the '>' should be.
          s.m_dwIdx += 10;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          } // if
          s.SkipWhitespace();
        }
        else
        {
          s.SkipWhitespace();
        } // if
      } // while
      // Trims the UASID list, the last one filled, if this section created it.
      if (ret.m_MO_UASID != null)
      {
        ret.m_MO_UASID.TrimExcess();
      } // if
      // Drops the slot added at the start, so the caller's own tag is on top of the stack again.
      s.m_nTOS--;
    } // if
    // The object is returned whether or not any section matched. If the scanner is left on an
    // element none of the sections recognised, the caller meets it next.
    return ret;
  } // FromXml

} // MO_PREDEFS_T

} // MELRELOR
