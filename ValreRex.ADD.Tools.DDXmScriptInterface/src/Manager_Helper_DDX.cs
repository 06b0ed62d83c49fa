/*
 * Builds and looks up objects of the MELRELOR MODEL from DATA_DICTIONARY entries and MFileObj
 * trees; two of the helpers are extension methods on those types. Lookups walk the lists in order
 * and return the first entry whose ID or value text matches, or null or an empty string when none
 * does. The create helpers change the MODEL in place and add MO_PREDEFS and its lists when they
 * are missing. Callers search for an existing number format before they create one, and the
 * conversion and catalogue creators hand back a matching entry if one exists, so repeated calls do
 * not pile up those entries. Struct member lists come from an MFileObj's RT_Members, and IDs are
 * put together from text prefixes such as "MO.SI.", "MO.ST.", "DD.MEA." and "DD.CHA.".
 */
using MELRELOR;
using static ValreRex.ADD.Tools.DDXmScriptInterface.DDXmScriptMan;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
    internal static class Manager_Helper_DDX
    {
        #region "---- Helper Functions ----"
        #region "DDX Object functions"
        /// <summary>
        /// Returns the part of a long name after its last dot, so "A.B.Speed" gives "Speed". The
        /// loop does not stop early: the last entry whose TI is null or "oN" wins. If no entry
        /// qualifies, the first LONG_NAME entry is used instead, which means the list must hold at
        /// least one entry.
        /// </summary>
        public static string getDOName(this DDX_ENTITY_T DDXElem)
        {
            string longname = null;
            foreach (LONG_NAME ln in DDXElem.LONG_NAME)
            {
                if (ln.TI == null || ln.TI == "oN")
                {
                    if (ln.Value.LastIndexOf(".") != -1) { longname = ln.Value.Substring(ln.Value.LastIndexOf(".") + 1); }
                    else { longname = ln.Value; }
                }
            }
            if (longname == null)
            {
                if (DDXElem.LONG_NAME[0].Value.LastIndexOf(".") != -1) { longname = DDXElem.LONG_NAME[0].Value.Substring(DDXElem.LONG_NAME[0].Value.LastIndexOf(".") + 1); }
                else { longname = DDXElem.LONG_NAME[0].Value; }
            }
            return longname;
        }
        /// <summary>
        /// Uses reflection to read the "TI" and "Value" properties of any list element type, and
        /// returns the Value of the first element whose TI equals ti. It returns "" when the list
        /// is null, when T has no TI property or when nothing matches, so callers cannot tell
        /// "missing" apart from an empty value.
        /// </summary>
        public static string getTiValue<T>(this List<T> list, string ti = "En")
        {
            if (list == null) { return ""; }
            Type tType = typeof(T);
            PropertyInfo tiprop = tType.GetProperty("TI");
            PropertyInfo valprop = tType.GetProperty("Value");
            if (tiprop != null)
            {
                foreach (T list_elem in list)
                {
                    if ((tiprop.GetValue(list_elem, null) as string) == ti)
                    {
                        return (valprop.GetValue(list_elem, null) as string);
                    }
                }
            }
            return "";
        }
        public static SYSTEMCONST_T getDD_SYSTEMCONSTANT(DATA_DICTIONARY ddict, string sc_name)
        {
            // The "DD.CD." prefix is added only if it is absent, so "MAXV" and "DD.CD.MAXV" look
            // up the same constant. The prefix check is case-sensitive, while the ID comparison
            // below is not.
            string sc_id = "";
            if (!sc_name.StartsWith("DD.CD.")) { sc_id = "DD.CD." + sc_name; }
            else { sc_id = sc_name; }
            if (ddict.SYSTEMCONST != null && ddict.SYSTEMCONST.Count > 0)
            {
                foreach (SYSTEMCONST_T sc in ddict.SYSTEMCONST)
                {
                    // Both sides are upper-cased, so "DD.CD.MaxV" also matches an ID stored as
                    // "dd.cd.maxv".
                    if (sc.ID.ToUpper() == sc_id.ToUpper())
                    {
                        return sc;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Finds the catalogue name linked to a conversion in two steps. First it finds the
        /// MO_CONVERSION whose reference points at conv_id; createMO_CONV stores the DD
        /// compu-method ID there. Then it finds the catalogue predef whose ID equals that
        /// conversion's CATALOGUE reference and returns its VT. It returns "" whenever any part of
        /// the chain is missing.
        /// </summary>
        public static string getConversionCatalog(MELRELOR.MODEL model, string conv_id)
        {
            #region Search for MO_CONVERSION and CatalogueRef, search then for the Catalogue with VT
            if (model.MO_PREDEFS != null && model.MO_PREDEFS.MO_CONVERSION_CATALOGUE != null && model.MO_PREDEFS.MO_CONVERSION_CATALOGUE.Count > 0 && model.MO_CONVERSION != null)
            {
                // The 'as' casts skip conversions whose Choice is not a DDX_REF_T, so only
                // reference-type conversions can match.
                MELRELOR.MO_CONVERSION_T mo_conv = model.MO_CONVERSION.Find(x => x.Choice as DDX_REF_T != null && (x.Choice as DDX_REF_T).ID_REF == conv_id);
                if (mo_conv != null && mo_conv.CATALOGUE != null)
                {
                    foreach (MELRELOR.MO_PREDEF_BASE_T mopredef in model.MO_PREDEFS.MO_CONVERSION_CATALOGUE)
                    {
                        if (mopredef.ID == mo_conv.CATALOGUE.ID_REF)
                        {
                            return mopredef.VT;
                        }
                    }
                }
            }
            #endregion
            return "";
        }
        /// <summary>
        /// Maps a catalogue ID to its VT text, which createMO_CONVERSIONCATALOG sets to the
        /// catalogue name. Unlike getConversionCatalog, it returns null rather than "" when nothing
        /// is found.
        /// </summary>
        public static string searchMO_CONVERSIONCATALOG(MODEL model, DDX_REF_T cat_id)
        {
            if (model != null && model.MO_PREDEFS != null && model.MO_PREDEFS.MO_CONVERSION_CATALOGUE != null)
            {
                foreach (MO_PREDEF_BASE_T mopredef in model.MO_PREDEFS.MO_CONVERSION_CATALOGUE)
                {
                    if (mopredef.ID == cat_id.ID_REF)
                    {
                        return mopredef.VT;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Builds model-side data properties from dictionary properties. The base type and unit
        /// references are copied by ID. The display format is found or added as a number-format
        /// predef, and the conversion is found or added through createMO_CONV, so calling this can
        /// add entries to model.
        /// </summary>
        public static MO_DATA_DEF_PROPS_T CreateMO_DATA_DEF_PROPS_T(DATA_DEF_PROPS_T dataDefProps, MODEL model, string cat_Name)
        {
            MO_DATA_DEF_PROPS_T result = new MO_DATA_DEF_PROPS_T()
            {
                BASE_TYPE = new DDX_REF_T()
                {
                    ID_REF = dataDefProps.BASE_TYPE_REF.ID_REF
                },
                UNIT = new DDX_REF_T()
                {
                    ID_REF = dataDefProps.UNIT_REF.ID_REF
                },
                DISPLAY_FORMAT = new DDX_REF_T(),
                CONVERSION = new DDX_REF_T()
            };
            string displayformat = "";
            // The comparison ignores case. "Double" becomes "%6.3f", "bool" or "Boolean" becomes
            // "%s", and any other text, such as "%8.2f", is used unchanged as the format string.
            if (dataDefProps.DISPLAY_FORMAT.ToLower() == "double") { displayformat = "%6.3f"; }
            else if (dataDefProps.DISPLAY_FORMAT.ToLower() == "bool" || dataDefProps.DISPLAY_FORMAT.ToLower() == "boolean") { displayformat = "%s"; }
            else { displayformat = dataDefProps.DISPLAY_FORMAT; }

            // Reuses a predef whose VT is exactly the same string; only if there is none is a new
            // "MO.PRE.NF.n" entry appended.
            MO_PREDEF_BASE_T numformat = searchMO_NUMFORMAT(model, displayformat);
            if (numformat != null)
            {
                result.DISPLAY_FORMAT.ID_REF = numformat.ID;
            }
            else
            {
                result.DISPLAY_FORMAT.ID_REF = createMO_NUMFORMAT(model, displayformat);
            }

            // The conversion ID is derived from the compu method ID; for example "DD.CM.Lin" gives
            // "MO.CONV.Lin". An existing matching conversion is reused instead of being added
            // again.
            result.CONVERSION.ID_REF = createMO_CONV(model, dataDefProps.COMPU_METHOD_REF.ID_REF, cat_Name);

            return result;
        }
        #endregion
        /// <summary>
        /// Adds one instance member to parMemList for each entry of obj.RT_Members. A nested
        /// structure becomes a member that holds its own member list, and it is filled by recursion
        /// with the name path extended by a dot. When plainInfo is true, each member object is its
        /// own source of datatype information; otherwise its sim and sw datatypes are looked up in
        /// elements by name.
        /// </summary>
        public static void createSTRUCTINST_MEMBER(bool plainInfo, MODEL model, DATA_DICTIONARY ddict, MFileObj obj, List<MO_STRUCT_INSTANCE_MEMBER_T> parMemList, string parName, List<MFileObj> elements)
        {
            foreach (MFileObj obj_local in obj.RT_Members)
            {
                if (obj_local.TypeOfObject == ObjType.structure)
                {
                    MO_STRUCT_INSTANCE_MEMBER_T membem = new MO_STRUCT_INSTANCE_MEMBER_T()
                    {
                        ID = "MO.SI." + parName + "." + obj_local.Name,
                        Choice = new List<MO_STRUCT_INSTANCE_MEMBER_T>()
                    };
                    parMemList.Add(membem);

                    // For parName "Eng" and a nested structure "Sub" holding "X", the recursion
                    // runs with "Eng.Sub", which gives the ID "MO.SI.Eng.Sub.X".
                    createSTRUCTINST_MEMBER(plainInfo, model, ddict, obj_local, membem.Choice as List<MO_STRUCT_INSTANCE_MEMBER_T>, parName + "." + obj_local.Name, elements);
                }
                else
                {
                    // These are null when the datatype name is not found in elements; the member
                    // initializer below reads their properties without checking.
                    MFileObj simdtyp = plainInfo ? obj_local : Manager_Helper_ML.getMFileDT(elements, obj_local.SimDatatype);
                    MFileObj swdtyp = plainInfo ? obj_local : Manager_Helper_ML.getMFileDT(elements, obj_local.SwDatatype);
                    MO_STRUCT_INSTANCE_MEMBER_T membem = new MO_STRUCT_INSTANCE_MEMBER_T()
                    {
                        ID = "MO.SI." + parName + "." + obj_local.Name,
                        Choice = new MO_STRUCT_INSTANCE_MEMBER_DATA_T()
                        {
                            ID_REF = obj_local.TypeOfObject == ObjType.measure ? "DD.MEA." + parName + "." + obj_local.Name : "DD.CHA." + parName + "." + obj_local.Name,
                            SIM_DATA_DEF_PROPS = new MO_STRUCT_MEMBER_DATA_DEF_PROPS_T()
                            {
                                CONVERSION = searchASAM_COMPU_METHOD(simdtyp, true, elements, ddict) == null ? null : new DDX_REF_T()
                                {
                                    ID_REF = createMO_CONV(model, searchASAM_COMPU_METHOD(simdtyp, true, elements, ddict).ID, simdtyp.Conv_Catalog)
                                },
                                DISPLAY_FORMAT = new DDX_REF_T()
                                {
                                    ID_REF = searchMO_NUMFORMAT(model, simdtyp.Formatstring)?.ID ?? createMO_NUMFORMAT(model, simdtyp.Formatstring)
                                },
                                UNIT = searchASAM_UNIT(ddict, simdtyp.Unit) == null ? null : new DDX_REF_T()
                                {
                                    ID_REF = searchASAM_UNIT(ddict, simdtyp.Unit).Replace("DD.", "MO.")
                                }
                            },
                            SW_DATA_DEF_PROPS = new MO_STRUCT_MEMBER_DATA_DEF_PROPS_T()
                            {
                                CONVERSION = searchASAM_COMPU_METHOD(swdtyp, false, elements, ddict) == null ? null : new DDX_REF_T()
                                {
                                    ID_REF = createMO_CONV(model, searchASAM_COMPU_METHOD(swdtyp, false, elements, ddict).ID, simdtyp.Conv_Catalog)
                                },
                                DISPLAY_FORMAT = new DDX_REF_T()
                                {
                                    ID_REF = searchMO_NUMFORMAT(model, swdtyp.Formatstring)?.ID ?? createMO_NUMFORMAT(model, swdtyp.Formatstring)
                                },
                                UNIT = searchASAM_UNIT(ddict, swdtyp.Unit) == null ? null : new DDX_REF_T()
                                {
                                    ID_REF = searchASAM_UNIT(ddict, swdtyp.Unit).Replace("DD.", "MO.")
                                }
                            }
                        }
                    };
                    parMemList.Add(membem);
                }
            }
        }
        /// <summary>
        /// Builds the members of a struct type for one level only; nested structures are not
        /// expanded here. A structure member refers to the type "MO.ST." plus its RT_Type. Any
        /// other member gets a datatype definition whose sim and sw properties are taken from
        /// _RTDatTyp entries keyed by the member ID and tagged "sim" or "sw". Each member ID is the
        /// parent ID, a dot and the member name.
        /// </summary>
        public static void createSTRUCTTYPE_MEMBER(MFileObj obj, List<MO_STRUCT_TYPE_MEMBER_T> parMemList, List<KeyValuePair> _RTDatTyp)
        {
            foreach (MFileObj mObj in obj.RT_Members)
            {
                if (mObj.TypeOfObject == ObjType.structure)
                {
                    MO_STRUCT_TYPE_MEMBER_T membem = new MO_STRUCT_TYPE_MEMBER_T()
                    {
                        SHORT_NAME = new SHORT_NAME()
                        {
                            Value = mObj.Name
                        },
                        ID = obj.ID + "." + mObj.Name,
                        Choice = new DDX_REF_T()
                        {
                            ID_REF = "MO.ST." + mObj.RT_Type
                        }
                    };
                    parMemList.Add(membem);
                }
                else
                {
                    // Find returns null when there is no entry with that tag; the matching
                    // property on the datatype definition is then left unset.
                    KeyValuePair simpmk = _RTDatTyp.Find(x => x.key == mObj.ID && x.value2 == "sim");
                    KeyValuePair swmk = _RTDatTyp.Find(x => x.key == mObj.ID && x.value2 == "sw");

                    MO_STRUCT_TYPE_MEMBER_T membem = new MO_STRUCT_TYPE_MEMBER_T()
                    {
                        SHORT_NAME = new SHORT_NAME()
                        {
                            Value = mObj.Name
                        },
                        ID = obj.ID + "." + mObj.Name
                    };
                    membem.Choice = new MO_DATATYPE_DEF_T();
                    if (simpmk != null) { (membem.Choice as MO_DATATYPE_DEF_T).SIM_DATA_DEF_PROPS = simpmk.moDataDefProps; }
                    if (swmk != null) { (membem.Choice as MO_DATATYPE_DEF_T).SW_DATA_DEF_PROPS = swmk.moDataDefProps; }
                    (membem.Choice as MO_DATATYPE_DEF_T).LOWER_LIMITSpecified = true;
                    (membem.Choice as MO_DATATYPE_DEF_T).LOWER_LIMIT = mObj.Phys_Min;
                    (membem.Choice as MO_DATATYPE_DEF_T).UPPER_LIMITSpecified = true;
                    (membem.Choice as MO_DATATYPE_DEF_T).UPPER_LIMIT = mObj.Phys_Max;
                    parMemList.Add(membem);
                }
            }
        }
        /// <summary>
        /// Matches the VT text exactly and with case, so "%6.3f" and "%6.3F" are different formats.
        /// It returns null when the predefs or the format list are absent.
        /// </summary>
        public static MO_PREDEF_BASE_T searchMO_NUMFORMAT(MODEL model, string format)
        {
            if (model.MO_PREDEFS == null || model.MO_PREDEFS.MO_NUMFORMAT == null) { return null; }
            foreach (MO_PREDEF_BASE_T bt in model.MO_PREDEFS.MO_NUMFORMAT)
            {
                if (bt.VT == format) { return bt; }
            }
            return null;
        }

        /// <summary>
        /// Finds the datatype definition of a member by building its expected ID from the struct's
        /// short name, for example "MO.ST.Eng.Speed". If no direct datatype member has that ID, the
        /// search goes depth-first into each referenced sub-structure. A reference that cannot be
        /// resolved yields a null struct, and the guard at the top turns that into a null result.
        /// </summary>
        public static MO_DATATYPE_DEF_T getMO_SI_MemberDT(MODEL model, MO_STRUCT_TYPE_T mo_rt, string mem_name)
        {
            if (mo_rt != null && mo_rt.MEMBER != null && mo_rt.MEMBER.Count > 0)
            {
                var _mem_id = "MO.ST." + mo_rt.SHORT_NAME.Value + "." + mem_name;
                var dt_mems = mo_rt.MEMBER.FindAll(memRT => memRT.Choice is MO_DATATYPE_DEF_T);
                if (dt_mems != null && dt_mems.Count > 0)
                {
                    var mem = dt_mems.Find(memRT => memRT.ID == _mem_id);
                    if (mem != null)
                    {
                        return mem.Choice as MO_DATATYPE_DEF_T;
                    }
                }
                var sub_mems = mo_rt.MEMBER.FindAll(memRT => memRT.Choice is MELRELOR.DDX_REF_T);
                if (sub_mems != null && sub_mems.Count > 0)
                {
                    // The referenced sub-structures are searched in order, and the first one
                    // that holds the member gives it.
                    foreach (var sm_ref in sub_mems)
                    {
                        var MOST = getMO_STRUCTTYPE(model, (sm_ref.Choice as DDX_REF_T).ID_REF);
                        var dt = getMO_SI_MemberDT(model, MOST, mem_name);
                        if (dt != null) return dt;
                    }
                }
            }
            return null;
        }
        public static MO_STRUCT_TYPE_T getMO_STRUCTTYPE(MODEL model, string rt_id)
        {
            if (model.MO_STRUCT_TYPE != null && model.MO_STRUCT_TYPE.Count > 0)
            {
                foreach (MO_STRUCT_TYPE_T rt in model.MO_STRUCT_TYPE)
                {
                    if (rt.ID == rt_id)
                    {
                        return rt;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns mo_RT first. For each member whose Choice is a reference, it then adds the
        /// struct type found by that member's ID, followed by that type's own expansion. The lookup
        /// uses the member ID, not the reference's ID_REF.
        /// </summary>
        public static List<MO_STRUCT_TYPE_T> getAllSub_MO_STRUCTTYPES(MODEL model, MO_STRUCT_TYPE_T mo_RT)
        {
            List<MO_STRUCT_TYPE_T> mo_rtl = new List<MO_STRUCT_TYPE_T>();
            mo_rtl.Add(mo_RT);
            foreach (MO_STRUCT_TYPE_MEMBER_T rtmem in mo_RT.MEMBER.FindAll(rtMem => rtMem.Choice is DDX_REF_T))
            {
                var sm_rt = getMO_STRUCTTYPE(model, rtmem.ID);
                mo_rtl.Add(sm_rt);
                mo_rtl.AddRange(getAllSub_MO_STRUCTTYPES(model, sm_rt));
            }
            return mo_rtl;
        }
        /// <summary>
        /// Linear search by exact ID; returns null when the model has no instances or none matches.
        /// </summary>
        public static MO_STRUCT_INSTANCE_T searchMO_STRUCTINSTANCE(MODEL model, string si_id)
        {
            if (model.MO_STRUCT_INSTANCE != null && model.MO_STRUCT_INSTANCE.Count > 0)
            {
                foreach (MO_STRUCT_INSTANCE_T si in model.MO_STRUCT_INSTANCE)
                {
                    if (si.ID == si_id)
                    {
                        return si;
                    }
                }
            }
            return null;
        }
        #endregion

        #region "---- Create Functions ----"
        /// <summary>
        /// Appends a new format without checking for duplicates, so callers search first. The ID
        /// counts from the list size: with two formats present, the new one is "MO.PRE.NF.3". The
        /// IDs stay distinct only while entries are appended and never removed.
        /// </summary>
        private static string createMO_NUMFORMAT(MODEL model, string format)
        {
            if (model.MO_PREDEFS == null) { model.MO_PREDEFS = new MO_PREDEFS_T(); }
            if (model.MO_PREDEFS.MO_NUMFORMAT == null) { model.MO_PREDEFS.MO_NUMFORMAT = new List<MO_PREDEF_BASE_T>(); }
            MO_PREDEF_BASE_T bt = new MO_PREDEF_BASE_T();
            bt.ID = "MO.PRE.NF." + (model.MO_PREDEFS.MO_NUMFORMAT.Count + 1);
            bt.VT = format;
            model.MO_PREDEFS.MO_NUMFORMAT.Add(bt);
            return bt.ID;
        }
        /// <summary>
        /// The catalogue ID is the name with a prefix, so "Engine" gives "MO.PRE.CONVCAT.Engine"
        /// and VT "Engine". An existing entry with that ID is returned instead of being added a
        /// second time.
        /// </summary>
        private static string createMO_CONVERSIONCATALOG(MODEL model, string cat_name)
        {
            string id = "MO.PRE.CONVCAT." + cat_name;
            if (model.MO_PREDEFS == null) { model.MO_PREDEFS = new MO_PREDEFS_T(); }
            if (model.MO_PREDEFS.MO_CONVERSION_CATALOGUE == null)
            {
                model.MO_PREDEFS.MO_CONVERSION_CATALOGUE = new List<MO_PREDEF_BASE_T>();
            }
            else
            {
                MO_PREDEF_BASE_T bt_ = model.MO_PREDEFS.MO_CONVERSION_CATALOGUE.Find(x => x.ID == id);
                if (bt_ != null) { return bt_.ID; }
            }

            MO_PREDEF_BASE_T bt = new MO_PREDEF_BASE_T()
            {
                ID = "MO.PRE.CONVCAT." + cat_name,
                VT = cat_name
            };
            model.MO_PREDEFS.MO_CONVERSION_CATALOGUE.Add(bt);
            return bt.ID;
        }
        /// <summary>
        /// Compares the unit's long name exactly and returns the dictionary ID of the first match,
        /// or null so that callers can leave the unit unset.
        /// </summary>
        private static string searchASAM_UNIT(DATA_DICTIONARY ddict, string LongName)
        {
            foreach (ASAM_UNIT unit in ddict.ASAM_UNIT)
            {
                if (unit.LONG_NAME.Value == LongName)
                {
                    return unit.ID;
                }
            }
            return null;
        }
        private static string createMO_CONV(MODEL model, string dd_conv_id, string conv_cat)
        {
            // Only the "DD.CM." part is replaced, so the model ID stays linked to its dictionary
            // ID by text.
            string id = dd_conv_id.Replace("DD.CM.", "MO.CONV.");
            if (model.MO_CONVERSION == null) { model.MO_CONVERSION = new List<MO_CONVERSION_T>(); }
            else
            {
                // A conversion is reused only if both its ID and its stored dictionary reference
                // match. A reused conversion keeps its catalogue even when conv_cat differs.
                MO_CONVERSION_T mo_conv_ = model.MO_CONVERSION.Find(x => x.ID == id && (x.Choice as DDX_REF_T) != null && (x.Choice as DDX_REF_T).ID_REF == dd_conv_id);
                if (mo_conv_ != null) { return mo_conv_.ID; }
            }

            MO_CONVERSION_T mo_conv = new MO_CONVERSION_T()
            {
                ID = id,
                STA = new DDX_REF_T(),
                VER = 1,
                REV = 0,
                CTM = Manager_Helper_Common.NOW(),
                UTM = Manager_Helper_Common.NOW(),
                Choice = new DDX_REF_T()
                {
                    ID_REF = dd_conv_id
                }
            };
            // The status always points at the first predef status, so MO_PREDEFS and a non-empty
            // MO_STATUS list must exist before any new conversion is created.
            mo_conv.STA.ID_REF = model.MO_PREDEFS.MO_STATUS[0].ID;
            // A catalogue is linked only for a non-empty name; it is added to the predefs if it is
            // not there yet.
            if (!String.IsNullOrEmpty(conv_cat))
            {
                mo_conv.CATALOGUE = new DDX_REF_T();
                mo_conv.CATALOGUE.ID_REF = createMO_CONVERSIONCATALOG(model, conv_cat);
            }
            model.MO_CONVERSION.Add(mo_conv);
            return mo_conv.ID;
        }

        #endregion
        #region "---- Search Functions ----"
        /// <summary>
        /// Resolves the datatype object first: a datatype is used as it is, and any other object is
        /// looked up through its sw datatype, or its sim datatype when isSimDatatype is true. The
        /// datatype's Conversion name then leads to a conversion element, and the compu method
        /// whose long name equals that element's longName is returned. It returns null when any
        /// step finds nothing.
        /// </summary>
        private static ASAM_COMPU_METHOD searchASAM_COMPU_METHOD(MFileObj obj, bool isSimDatatype, List<MFileObj> elements, DATA_DICTIONARY ddict)
        {
            MFileObj dtObj = obj;
            if (obj.TypeOfObject != ObjType.datatype)
            {
                // The sw lookup always runs and is then replaced by the sim result when
                // isSimDatatype is true.
                dtObj = Manager_Helper_ML.getMFileDT(elements, obj.SwDatatype);
                if (isSimDatatype) { dtObj = Manager_Helper_ML.getMFileDT(elements, obj.SimDatatype); }
            }
            if (dtObj != null)
            {
                MFileObj mConv = Manager_Helper_ML.getMFileConv(elements, dtObj.Conversion);
                if (mConv != null)
                {
                    return ddict.ASAM_COMPU_METHOD.Find(x => x.LONG_NAME.Value == mConv.longName);
                }
            }
            return null;
        }
        #endregion
    }
}
