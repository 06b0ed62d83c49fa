/*
 * Translates data-type properties between a model tree (mo_base, MO_* types) and a data-dictionary
 * tree (dd_base, ASAM_* types). readingDataTypes reads a model data definition into an MFileObj:
 * it resolves the conversion, catalogue, unit, base type and display format, and logs and returns
 * false when one is missing. setDataDef goes the other way and fills a DATA_DEF_PROPS_T from
 * MFileObj values. Missing dictionary entries are either created or replaced by fallbacks, and
 * each fallback sets the shared Error_occured flag. The remaining helpers scan the dictionary and
 * model lists linearly. getBaseT_Ref and BaseT2Simdatatype translate between names such as "int32"
 * and a base type's bit size and encoding, following base-type references recursively.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELRELOR;

namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
	partial class DDXmScriptMan
	{
		/// <summary>
		/// Returns true only when all of these resolve: a conversion present in _ConversionList, a
		/// base type, a unit and a display format, plus the conversion's catalogue if it names one.
		/// Each property sets its own flag and there is no early exit, so every value that was
		/// found is still written to obj even when the call fails.
		/// </summary>
		private bool readingDataTypes(MFileObj obj, MO_DATA_DEF_PROPS_T mo_data_def, bool isSimDT)
		{
			bool returnee = true;
			bool convPref = false;
			bool predef = false;
			bool unit = false;
			bool basetype = false;
			bool display = false;
			bool conConv = false;

			if (mo_data_def.CONVERSION != null)
            {
                MO_CONVERSION_T mo_conv = searchMO_CONVERSION(mo_data_def.CONVERSION.ID_REF);
                // The conversion's Choice must be a reference. The cast to DDX_REF_T yields null
                // for any other choice type, which leaves the conversion unresolved.
                DDX_REF_T convRef = (mo_conv != null ? mo_conv.Choice as DDX_REF_T : null);
                // Each lookup runs only if the step before it succeeded, so a null anywhere in the
                // chain leaves compuMeth null and convPref false.
                ASAM_COMPU_METHOD compuMeth = (convRef != null ? searchASAM_COMPUMETHOD(convRef.ID_REF) : null);

                // The conversion counts as found only when the compu method's short name is a key
                // of _ConversionList, whose value becomes obj.Conversion. IsEnum is true only for
                // a CATEGORY equal to "texttable" ignoring case; a null CATEGORY gives false.
                if (compuMeth != null && _ConversionList.Contains(compuMeth.SHORT_NAME.Value))
                {
                    obj.Conversion = _ConversionList[compuMeth.SHORT_NAME.Value].ToString();
                    obj.Conversion_plain = getConversion_ln(compuMeth.ID);
                    obj.IsEnum = (compuMeth.CATEGORY != null ? compuMeth.CATEGORY.ToLower() == "texttable" : false);
                    convPref = true;
				}

                // conConv records that a catalogue is required and predef whether it was found.
                // The check further down fails the element only when both a catalogue was required
                // and it could not be found.
                if (mo_conv != null && mo_conv.CATALOGUE != null)
                {
					conConv = true;
					string conversion_catalog = Manager_Helper_DDX.searchMO_CONVERSIONCATALOG(mo_base, mo_conv.CATALOGUE);
					if (conversion_catalog != null)
					{
						obj.Conv_Catalog = conversion_catalog;
						predef = true;
					}
				}
			}

			// Model IDs are turned into dictionary IDs by replacing every "MO." with "DD." before
			// the lookup, e.g. an ID_REF "MO.A" is searched as "DD.A". The base type below uses
			// the same mapping.
			if (mo_data_def.UNIT != null && searchASAM_UNIT(mo_data_def.UNIT.ID_REF.Replace("MO.", "DD.")) != null)
			{
				obj.Unit = getUnit_ln(mo_data_def.UNIT.ID_REF.Replace("MO.", "DD."));
				unit = true;
			}

			if (mo_data_def.BASE_TYPE != null && searchASAM_BASE_TYPE(mo_data_def.BASE_TYPE.ID_REF.Replace("MO.", "DD.")) != null)
			{
				string base_T = BaseT2Simdatatype(mo_data_def.BASE_TYPE.ID_REF.Replace("MO.", "DD."));
				obj.SimDatatype_plain = base_T;
				obj.BaseType = base_T;
				basetype = true;
			}

			if (mo_data_def.DISPLAY_FORMAT != null)
			{
				string fmtStr = searchMO_FORMATSTRING(mo_data_def.DISPLAY_FORMAT.ID_REF);
				if (fmtStr != null)
				{
					obj.Formatstring = fmtStr;
					display = true;
				}
			}

			// Only the first failure is reported, checked in this order: conversion, base type,
			// unit, display format. The final else can only be reached through the catalogue case
			// (conConv && !predef).
			if (!convPref || !basetype || !display || !unit || (conConv && !predef))
				returnee = false;

			if (!returnee)
			{
				string error = "";
				string failed = "";
				if(!convPref)
				{
					error = "COMPU_METHOD";
					failed = "conversion";
				}
				else if (!basetype)
				{
					error = "BASE_TYPE";
					failed = "basetype";
				}
				else if (!unit)
				{
					error = "UNIT";
					failed = "unit";
				}
				else if (!display)
				{
					error = "DISPLAY_FORMAT";
					failed = "formatstring";
				}
				else
				{
					error = "DT_CATALOGUE";
					failed = "conversion catalog";
				}
				logTXT(_txtSwitch.Error, "['" + obj.Name + "'] " + (isSimDT ? "SIM - " : "SW - ") + "'" + error + "' search failed!", "Couldn't find the propriate " + (isSimDT ? "SIM - " : "SW - ") + " '" + failed + "' in your underlying DDX-file!", "Element will be skipped.");
				// After the error line, the pending tmpErrStr text is flushed to the log and
				// cleared, so it is not repeated for the next element.
				append_to_log(true, "Failed.", WriteMode.legacy);
				append_to_log(tmpErrStr,true);
				tmpErrStr = "";
			}

			return returnee;
		}

		/// <summary>
		/// Fills DatDef, creating it if null. Instance values come from obj: limits, initial
		/// values, memory section and task. Data-type values come from obj_dt: unit, conversion,
		/// base type and format. It returns null only when an existing compu method cannot be
		/// updated without _pInfo, and the logged message says the element is then skipped. All
		/// other gaps are filled by lookup, creation or fallback, with Error_occured set.
		/// </summary>
		private DATA_DEF_PROPS_T setDataDef(DATA_DEF_PROPS_T DatDef, MFileObj obj, MFileObj obj_dt, bool isSimDT, bool isStructMember = false)
		{
			if (DatDef == null)
				DatDef = new DATA_DEF_PROPS_T();

			// Limits start unspecified so that struct members, which carry no limits, do not keep
			// flags from a reused DatDef. Non-members get Phys_Min and Phys_Max and both flags are
			// set.
			DatDef.LOWER_LIMITSpecified = DatDef.UPPER_LIMITSpecified = false;

			if (!isStructMember)
			{
				DatDef.LOWER_LIMIT = obj.Phys_Min;
				DatDef.UPPER_LIMIT = obj.Phys_Max;

				DatDef.LOWER_LIMITSpecified = DatDef.UPPER_LIMITSpecified = true;
			}

			// Fresh reference objects replace any refs a reused DatDef already held.
			DatDef.UNIT_REF = new DDX_REF_T();
			DatDef.COMPU_METHOD_REF = new DDX_REF_T();
			DatDef.BASE_TYPE_REF = new DDX_REF_T();

			string Unit_ID = getUnit_Ref(obj_dt.Unit);
			if (Unit_ID != null)
				DatDef.UNIT_REF.ID_REF = Unit_ID;
			else
				DatDef.UNIT_REF.ID_REF = createASAM_UNIT(obj_dt.Unit);

			string CompuMethod_ID;

			// Without _pInfo, the conversion name is mapped to an MFileObj from elements: an
			// existing dictionary compu method with its long name is updated, otherwise a new one
			// is created. With _pInfo, the name is only looked up and, if absent, replaced by the
			// '1to1' fallback.
			if (!_pInfo)
			{
				MFileObj conversion = Manager_Helper_ML.getMFileConv(elements, obj_dt.Conversion);
				CompuMethod_ID = getCompuMethodRef(conversion.longName);

				if (CompuMethod_ID != null)
				{
					// The looked-up ID only proves existence; the stored ID is whatever the update
					// returns, and null from it ends the call with null.
					DatDef.COMPU_METHOD_REF.ID_REF = updateASAM_COMPU_METHOD(conversion);

					if (DatDef.COMPU_METHOD_REF.ID_REF == null)
					{
						logTXT(_txtSwitch.Error, "['" + obj.Name + "'] Element's '" + (isSimDT ? "SIM" : "SW") + "' conversion couldn't been updated!", "'" + (isSimDT ? "SIM" : "SW") + "' conversion ['" + conversion.longName + "'] could not been updated in your underlying DDX - file!", "Element will be skipped!");
						Error_occured = true;
						return null;
					}
				}
				else
				{
					logTXT(_txtSwitch.Warning, "['" + obj_dt.Name + "'] Datatype's '" + (isSimDT ? "SIM" : "SW") + "' conversion search failed!", "'" + (isSimDT ? "SIM" : "SW") + "' conversion name ['" + conversion.longName + "'] could not be found in your underlying DDX - file!", "Creating a proper element for '" + (isSimDT ? "SIM" : "SW") + "' datatype '" + obj_dt.Conversion + "'.");
					Error_occured = true;
					DatDef.COMPU_METHOD_REF.ID_REF = createASAM_COMPU_METHOD(conversion);

					if (DatDef.COMPU_METHOD_REF.ID_REF == null)
					{
						logTXT(_txtSwitch.Error, "['" + obj.Name + "'] Element's '" + (isSimDT ? "SIM" : "SW") + "' conversion couldn't been created!", "'" + (isSimDT ? "SIM" : "SW") + "' conversion ['" + conversion.longName + "'] could not been created in your underlying DDX - file!", "Reference will be set to '1to1'-Conversion.");
						Error_occured = true;

						// Fallback: the dictionary compu method with this long name is reused if
						// present, otherwise it is created.
						CompuMethod_ID = getCompuMethodRef("RATIONALFUNCTION_[0;1;0;0;0;1]");
						if (CompuMethod_ID == null)
							DatDef.COMPU_METHOD_REF.ID_REF = createASAM_COMPU_METHOD("RATIONALFUNCTION_[0;1;0;0;0;1]");
						else
							DatDef.COMPU_METHOD_REF.ID_REF = CompuMethod_ID;
					}
				}
			}
			else
			{
				CompuMethod_ID = getCompuMethodRef(obj_dt.Conversion);
				if (CompuMethod_ID != null)
					DatDef.COMPU_METHOD_REF.ID_REF = CompuMethod_ID;
				else
				{
					logTXT(_txtSwitch.Warning, "['" + obj_dt.Name + "'] Element's '" + (isSimDT ? "SIM" : "SW") + "' conversion couldn't been validated!", "'" + (isSimDT ? "SIM" : "SW") + "' conversion name ['" + obj_dt.Conversion + "'] could not be found in your underlying DDX - file!", "Reference will be set to '1to1'-Conversion.");
					Error_occured = true;
					CompuMethod_ID = getCompuMethodRef("RATIONALFUNCTION_[0;1;0;0;0;1]");

					if (CompuMethod_ID == null)
						DatDef.COMPU_METHOD_REF.ID_REF = createASAM_COMPU_METHOD("RATIONALFUNCTION_[0;1;0;0;0;1]");
					else
						DatDef.COMPU_METHOD_REF.ID_REF = CompuMethod_ID;
				}
			}

			// getBaseT_Ref returns "notValid" when the name gives no encoding or size, and null
			// when the name is valid but has no dictionary entry. For example "float" matches none
			// of the recognised substrings, becomes "notValid", and the reference falls back to
			// double. A valid but missing name such as "int24" is created instead.
			string BaseT_ID = getBaseT_Ref(obj_dt.BaseType, null);
			if (BaseT_ID == "notValid")
			{
				BaseT_ID = getBaseT_Ref("double", null);
				if (BaseT_ID == null)
				{
					BaseT_ID = createASAM_MCD_BASE_TYPE("double");
					createMO_BASETYPE(BaseT_ID);
				}
				DatDef.BASE_TYPE_REF.ID_REF = BaseT_ID;

				// The log shows the ID with its "DD.BT.." prefix removed.
				logTXT(_txtSwitch.Warning, "['" + obj_dt.Name + "'] Element's '" + (isSimDT ? "SIM" : "SW") + "' datatype couldn't been validated!", "'" + (isSimDT ? "SIM" : "SW") + "' datatype name ['" + obj_dt.BaseType + "'] could not be found in your underlying DDX - file!", "Reference will be set to basetype element '" + BaseT_ID.Replace("DD.BT..", "") + "'.");
				Error_occured = true;
			}
			else if (BaseT_ID != null)
				DatDef.BASE_TYPE_REF.ID_REF = BaseT_ID;
			else
			{
				logTXT(_txtSwitch.Warning, "['" + obj_dt.Name + "'] '" + (isSimDT ? "SIM" : "SW") + "' datatype search failed!", "'" + (isSimDT ? "SIM" : "SW") + "' datatype name ['" + obj_dt.BaseType + "'] could not be found in your underlying DDX - file!", "Creating a proper element for '" + (isSimDT ? "SIM" : "SW") + "' datatype '" + obj_dt.BaseType + "'.");
				Error_occured = true;
				DatDef.BASE_TYPE_REF.ID_REF = createASAM_MCD_BASE_TYPE(obj_dt.BaseType);
				createMO_BASETYPE(DatDef.BASE_TYPE_REF.ID_REF);
			}

			// An empty format string leaves any DISPLAY_FORMAT already on DatDef unchanged.
			if (obj_dt.Formatstring != "")
				DatDef.DISPLAY_FORMAT = obj_dt.Formatstring;

			// Initial values are written unless ignore_Inits is set, but constants
			// (ObjType.consta) always get them. A constant without values gets Phys_Min as its
			// single value.
			if (!ignore_Inits || obj.TypeOfObject == ObjType.consta)
			{
				if (obj.Values.Count > 0)
				{
					DatDef.VALUES_PHYS = new VALUES_PHYS_T();
					DatDef.VALUES_PHYS.Choice = new List<Object>();

					// ConvertAll replaces the empty list created above; each double becomes an
					// object through ValueDouble2Obj.
					DatDef.VALUES_PHYS.Choice = obj.Values.ConvertAll(new Converter<double, Object>(ValueDouble2Obj));
				}
				else if (obj.TypeOfObject == ObjType.consta)
				{
					logTXT(_txtSwitch.Warning, "['" + obj.Name + "'] 'Phys-Values' necessary but missing!", "SystemConstant must have 'values'!", "'phys_min' will be set instead.");
					Error_occured = true;
					DatDef.VALUES_PHYS = new VALUES_PHYS_T();
					DatDef.VALUES_PHYS.Choice = new List<Object>();
					(DatDef.VALUES_PHYS.Choice as List<Object>).Add(obj.Phys_Min);
				}
			}

			// MemorySection and Task are both resolved through getTimePerio_Ref, into MAX_REFRESH
			// and ACCESS_FREQ respectively, reusing an existing reference object. An unresolved
			// name is logged only when isSimDT is set; otherwise the reference is simply left as
			// it was.
			if (obj.MemorySection.Trim() != "")
			{
				string refMemSec = getTimePerio_Ref(obj.MemorySection);
				if (refMemSec != null)
				{
					if (DatDef.MAX_REFRESH == null)
						DatDef.MAX_REFRESH = new DDX_REF_T();

					DatDef.MAX_REFRESH.ID_REF = refMemSec;
				}
				else if (isSimDT)
				{
					logTXT(_txtSwitch.Warning, "['" + obj.Name + "'] Element's MemorySection-ID couldn't been validated!", "MemorySection name ['" + obj.MemorySection + "'] could not be found in your underlying DDX - file!", "Reference will not be set!");
					Error_occured = true;
				}
			}
			if (obj.Task.Trim() != "")
			{
				string refTask = getTimePerio_Ref(obj.Task);
				if (refTask != null)
				{
					if (DatDef.ACCESS_FREQ == null)
						DatDef.ACCESS_FREQ = new DDX_REF_T();

					DatDef.ACCESS_FREQ.ID_REF = refTask;
				}
				else if (isSimDT)
				{
					logTXT(_txtSwitch.Warning, "['" + obj.Name + "'] Element's Task-ID couldn't been validated!", "Task name ['" + obj.Task + "'] could not be found in your underlying DDX - file!", "Reference will not be set!");
					Error_occured = true;
				}
			}

			return DatDef;
		}

		/// <summary>
		/// Builds a stand-alone definition: int32 base type, the '1to1' compu method and unit "-",
		/// each looked up and created if missing. It also sets int32 physical limits and format
		/// "%6.3f". Only an exact, case-sensitive memRegion of "ROM" gives READ_ONLY plus CONST;
		/// any other value gives READ_WRITE without CONST. VOLATILE is set in both cases.
		/// </summary>
		private DATA_DEF_PROPS_T setDefaultDataDef(string memRegion)
		{
			DATA_DEF_PROPS_T DatDef = new DATA_DEF_PROPS_T();

			DatDef.UNIT_REF = new DDX_REF_T();
			DatDef.COMPU_METHOD_REF = new DDX_REF_T();
			DatDef.BASE_TYPE_REF = new DDX_REF_T();

			string RET_REF = null;

			RET_REF = getBaseT_Ref("int32", null);
			if (RET_REF == null)
			{
				RET_REF = createASAM_MCD_BASE_TYPE("int32");
				createMO_BASETYPE(RET_REF);
			}
			DatDef.BASE_TYPE_REF.ID_REF = RET_REF;

			RET_REF = getCompuMethodRef("RATIONALFUNCTION_[0;1;0;0;0;1]");
			if (RET_REF == null)
				DatDef.COMPU_METHOD_REF.ID_REF = createASAM_COMPU_METHOD("RATIONALFUNCTION_[0;1;0;0;0;1]");
			else
				DatDef.COMPU_METHOD_REF.ID_REF = RET_REF;


			RET_REF = getUnit_Ref("-");
			if (RET_REF != null)
				DatDef.UNIT_REF.ID_REF = RET_REF;
			else
				DatDef.UNIT_REF.ID_REF = createASAM_UNIT("-");

			// getPhys_Limits is read as [lower, upper]; the list must hold at least two entries.
			List<double> Limits = getPhys_Limits("int32");
			DatDef.LOWER_LIMIT = Limits[0];
			DatDef.UPPER_LIMIT = Limits[1];

			DatDef.LOWER_LIMITSpecified = DatDef.UPPER_LIMITSpecified = true;

			DatDef.DISPLAY_FORMAT = "%6.3f";

			if (memRegion == "ROM")
				DatDef.CALIB_ACCESS = CALIB_ACCESS_T.READ_ONLY;
			else
				DatDef.CALIB_ACCESS = CALIB_ACCESS_T.READ_WRITE;

			DatDef.VOLATILE = true;
			DatDef.VOLATILESpecified = true;

			if (memRegion == "ROM")
			{
				DatDef.CONST = true;
				DatDef.CONSTSpecified = true;
			}

			return DatDef;
		}

		/// <summary>
		/// Maps a compu method ID to its long name, returning the first match in dictionary order
		/// or null.
		/// </summary>
		private string getCompumethod(string ID_ref)
		{
			foreach (ASAM_COMPU_METHOD isASAMCompuMethod in dd_base.ASAM_COMPU_METHOD)
			{
				if (isASAMCompuMethod.ID == ID_ref)
					return isASAMCompuMethod.LONG_NAME.Value;
			}
			return null;
		}

		/// <summary>
		/// Inverse of getCompumethod: long name to ID, compared exactly. With duplicate long names
		/// the first one wins, and null means not found.
		/// </summary>
		private string getCompuMethodRef(string ln)
		{
			foreach (ASAM_COMPU_METHOD isASAMCompuMethod in dd_base.ASAM_COMPU_METHOD)
			{
				if (isASAMCompuMethod.LONG_NAME.Value == ln)
					return isASAMCompuMethod.ID;
			}
			return null;
		}

		/// <summary>
		/// Returns the VT of the first predefined user entry whose ID matches, or null.
		/// </summary>
		private string get_predef_user(string ID_ref)
		{
			foreach (MO_PREDEF_BASE_T isPredefUser in mo_base.MO_PREDEFS.MO_USER)
			{
				if (isPredefUser.ID == ID_ref)
					return isPredefUser.VT;
			}
			return null;
		}

		/// <summary>
		/// Collects long names (TI null or "oN") of containers that reference the element, giving
		/// INPUT priority. The flags persist across containers: once any container has added a name
		/// through INPUT, later containers' OUTPUT and LOCAL lists are skipped. Once OUTPUT has
		/// added one, LOCAL is skipped. A flag is set only when a qualifying name was actually
		/// added, not on an ID match alone.
		/// </summary>
		private List<string> getElementsRef(string elem_mo_Ref)
		{
			bool foundFlag = false;
			bool foundFlagRead = false;
			List<string> returnee = new List<string>();
			foreach (MO_CONTAINER_T isMO_Container in mo_base.MO_CONTAINER)
			{
				if (isMO_Container.INPUT != null)
				{
					foreach (MO_CNT_ELEM_REF_T isWriteElem in isMO_Container.INPUT)
					{
						if (isWriteElem.ID_REF == elem_mo_Ref)
						{
							foreach (LONG_NAME isLongName in isMO_Container.LONG_NAME)
							{
								if (isLongName.TI == null || isLongName.TI == "oN")
								{
									returnee.Add(isLongName.Value);
									foundFlag = true;
								}
							}
						}
					}
				}

				if (!foundFlag && isMO_Container.OUTPUT != null)
				{
					foreach (MO_CNT_ELEM_REF_T isReadElem in isMO_Container.OUTPUT)
					{
						if (isReadElem.ID_REF == elem_mo_Ref)
						{
							foreach (LONG_NAME isLongName in isMO_Container.LONG_NAME)
							{
								if (isLongName.TI == null || isLongName.TI == "oN")
								{
									returnee.Add(isLongName.Value);
									foundFlagRead = true;
								}
							}
						}
					}
				}

				if (!foundFlag && !foundFlagRead && isMO_Container.LOCAL != null)
				{
					foreach (MO_CNT_ELEM_REF_T isMO_Elem in isMO_Container.LOCAL)
					{
						if (isMO_Elem.ID_REF == elem_mo_Ref)
						{
							foreach (LONG_NAME isLongName in isMO_Container.LONG_NAME)
							{
								if (isLongName.TI == null || isLongName.TI == "oN")
									returnee.Add(isLongName.Value);
							}
						}
					}
				}
			}
			return returnee;
		}

		/// <summary>
		/// Sorts every container that references the element into refIn (INPUT), defIn (OUTPUT) and
		/// locIn (LOCAL); one container can appear in several lists. Without a short name, the
		/// entry is the container ID with "MO.CO." removed. Otherwise it is the short name plus
		/// everything after the first dot of the "oN" long name, e.g. short name "S" with long name
		/// "X.2.0" gives "S.2.0", and a long name "X" with no dot gives "S.1.1.0".
		/// </summary>
		private CntRefs getElemCntRef(string elem_mo_Ref)
		{
			CntRefs refs = new CntRefs();

			foreach (MO_CONTAINER_T isMO_Container in mo_base.MO_CONTAINER)
			{
				if (isMO_Container.INPUT != null)
				{
					foreach (MO_CNT_ELEM_REF_T isWriteElem in isMO_Container.INPUT)
					{
						if (isWriteElem.ID_REF == elem_mo_Ref)
						{
							if (isMO_Container.CNT_SHORT_NAME == null || isMO_Container.CNT_SHORT_NAME.Trim() == "")
								refs.refIn.Add((isMO_Container as DDX_ROOT_T).ID.Replace("MO.CO.", ""));
							else
							{
								string[] nameParts = Manager_Helper_DDX.getTiValue<LONG_NAME>((isMO_Container as MO_SIMPLE_ENTITY_T).LONG_NAME, "oN").Split(new char[] { '.' }, 2);
								refs.refIn.Add(isMO_Container.CNT_SHORT_NAME + "." + (nameParts.Length > 1 ? nameParts.GetValue(1) : "1.1.0"));
							}
						}
					}
				}

				if (isMO_Container.OUTPUT != null)
				{
					foreach (MO_CNT_ELEM_REF_T isReadElem in isMO_Container.OUTPUT)
					{
						if (isReadElem.ID_REF == elem_mo_Ref)
						{
							if (isMO_Container.CNT_SHORT_NAME == null || isMO_Container.CNT_SHORT_NAME.Trim() == "")
								refs.defIn.Add((isMO_Container as DDX_ROOT_T).ID.Replace("MO.CO.", ""));
							else
							{
								string[] nameParts = Manager_Helper_DDX.getTiValue<LONG_NAME>((isMO_Container as MO_SIMPLE_ENTITY_T).LONG_NAME, "oN").Split(new char[] { '.' }, 2);
								refs.defIn.Add(isMO_Container.CNT_SHORT_NAME + "." + (nameParts.Length > 1 ? nameParts.GetValue(1) : "1.1.0"));
							}
						}
					}
				}

				if (isMO_Container.LOCAL != null)
				{
					foreach (MO_CNT_ELEM_REF_T isMO_Elem in isMO_Container.LOCAL)
					{
						if (isMO_Elem.ID_REF == elem_mo_Ref)
						{
							if (isMO_Container.CNT_SHORT_NAME == null || isMO_Container.CNT_SHORT_NAME.Trim() == "")
								refs.locIn.Add((isMO_Container as DDX_ROOT_T).ID.Replace("MO.CO.", ""));
							else
							{
								string[] nameParts = Manager_Helper_DDX.getTiValue<LONG_NAME>((isMO_Container as MO_SIMPLE_ENTITY_T).LONG_NAME, "oN").Split(new char[] { '.' }, 2);
								refs.locIn.Add(isMO_Container.CNT_SHORT_NAME + "." + (nameParts.Length > 1 ? nameParts.GetValue(1) : "1.1.0"));
							}
						}
					}
				}
			}
			return refs;
		}

		/// <summary>
		/// Same classification as the overload above, but over the given model instead of mo_base.
		/// </summary>
		private CntRefs getElemCntRef(MODEL mo, string elem_mo_Ref)
		{
			CntRefs refs = new CntRefs();

			foreach (MO_CONTAINER_T isMO_Container in mo.MO_CONTAINER)
			{
				if (isMO_Container.INPUT != null)
				{
					foreach (MO_CNT_ELEM_REF_T isWriteElem in isMO_Container.INPUT)
					{
						if (isWriteElem.ID_REF == elem_mo_Ref)
						{
							if (isMO_Container.CNT_SHORT_NAME == null || isMO_Container.CNT_SHORT_NAME.Trim() == "")
								refs.refIn.Add((isMO_Container as DDX_ROOT_T).ID.Replace("MO.CO.", ""));
							else
							{
								string[] nameParts = Manager_Helper_DDX.getTiValue<LONG_NAME>((isMO_Container as MO_SIMPLE_ENTITY_T).LONG_NAME, "oN").Split(new char[] { '.' }, 2);
								refs.refIn.Add(isMO_Container.CNT_SHORT_NAME + "." + (nameParts.Length > 1 ? nameParts.GetValue(1) : "1.1.0"));
							}
						}
					}
				}

				if (isMO_Container.OUTPUT != null)
				{
					foreach (MO_CNT_ELEM_REF_T isReadElem in isMO_Container.OUTPUT)
					{
						if (isReadElem.ID_REF == elem_mo_Ref)
						{
							if (isMO_Container.CNT_SHORT_NAME == null || isMO_Container.CNT_SHORT_NAME.Trim() == "")
								refs.defIn.Add((isMO_Container as DDX_ROOT_T).ID.Replace("MO.CO.", ""));
							else
							{
								string[] nameParts = Manager_Helper_DDX.getTiValue<LONG_NAME>((isMO_Container as MO_SIMPLE_ENTITY_T).LONG_NAME, "oN").Split(new char[] { '.' }, 2);
								refs.defIn.Add(isMO_Container.CNT_SHORT_NAME + "." + (nameParts.Length > 1 ? nameParts.GetValue(1) : "1.1.0"));
							}
						}
					}
				}

				if (isMO_Container.LOCAL != null)
				{
					foreach (MO_CNT_ELEM_REF_T isMO_Elem in isMO_Container.LOCAL)
					{
						if (isMO_Elem.ID_REF == elem_mo_Ref)
						{
							if (isMO_Container.CNT_SHORT_NAME == null || isMO_Container.CNT_SHORT_NAME.Trim() == "")
								refs.locIn.Add((isMO_Container as DDX_ROOT_T).ID.Replace("MO.CO.", ""));
							else
							{
								string[] nameParts = Manager_Helper_DDX.getTiValue<LONG_NAME>((isMO_Container as MO_SIMPLE_ENTITY_T).LONG_NAME, "oN").Split(new char[] { '.' }, 2);
								refs.locIn.Add(isMO_Container.CNT_SHORT_NAME + "." + (nameParts.Length > 1 ? nameParts.GetValue(1) : "1.1.0"));
							}
						}
					}
				}
			}
			return refs;
		}

		/// <summary>
		/// Derives an encoding and bit size from substrings of the name, then finds a matching
		/// dictionary base type. The order of the checks matters because later matches overwrite
		/// earlier ones. For example, "uint16" first gets "2C" from "int", then "NONE" from "uint",
		/// and size 16. "single" gives IEEE754 with 32 bits, and "double" gives IEEE754 with 64
		/// bits.
		/// </summary>
		private string getBaseT_Ref(string basetype, string next_ref)
		{
			int num_value = 0;
			string enc_value = null;

			if (basetype.Contains("int"))
				enc_value = "2C";
			if (basetype.Contains("uint"))
				enc_value = "NONE";
			if (basetype.Contains("single"))
				enc_value = "IEEE754";
			if (basetype.Contains("double"))
				enc_value = "IEEE754";

			if (basetype.Contains("8"))
				num_value = 8;
			if (basetype.Contains("16"))
				num_value = 16;
			if (basetype.Contains("32"))
				num_value = 32;
			if (basetype.Contains("single"))
				num_value = 32;
			if (basetype.Contains("64"))
				num_value = 64;
			if (basetype.Contains("double"))
				num_value = 64;

			// Any name containing "bool" returns the first base type whose long name contains
			// "bool" ignoring case. If there is none, it resolves as "uint8" instead.
			if (basetype.Contains("bool"))
			{
				enc_value = "NONE";
				num_value = 8;

				foreach (ASAM_MCD_BASE_TYPE isBT in dd_base.ASAM_MCD_BASE_TYPE)
				{
					if (isBT.LONG_NAME.Value.ToLower().Contains("bool"))
						return isBT.ID;
				}
				return getBaseT_Ref("uint8", null);
			}

			// ENUM must match a long name exactly, ignoring case. It returns null rather than
			// "notValid" when absent, so setDataDef creates an ENUM entry.
			if (basetype.ToUpper() == "ENUM")
			{
				foreach (ASAM_MCD_BASE_TYPE isBT in dd_base.ASAM_MCD_BASE_TYPE)
				{
					if (isBT.LONG_NAME.Value.ToUpper() == "ENUM")
						return isBT.ID;
				}
				return null;
			}

			// "notValid" separates names that cannot be parsed from valid names with no dictionary
			// entry (null).
			if (enc_value == null || num_value == 0)
				return "notValid";

			try
			{
				// Scanning the whole list, an 8-bit unsigned entry matches only when its short
				// name and the requested name agree on containing BOOL, so a uint8 request skips a
				// BOOL base type. A 32-bit 2C entry matches only when neither side is ENUM, so
				// int32 skips an ENUM base type. Other entries need equal size and encoding.
				// Reference entries are followed recursively with their target ID.
				if (next_ref == null)
				{
					foreach (ASAM_MCD_BASE_TYPE isBT in dd_base.ASAM_MCD_BASE_TYPE)
					{
						if (isBT.Choice is ASAM_MCD_BASE_TYPE_DEF)
						{
							ASAM_MCD_BASE_TYPE_DEF isValue = isBT.Choice as ASAM_MCD_BASE_TYPE_DEF;

							if (isValue.BASE_TYPE_SIZE == 8 && isValue.BASE_TYPE_ENCODING == "NONE")
							{
								if (isValue.BASE_TYPE_SIZE == (ulong)num_value && isValue.BASE_TYPE_ENCODING == enc_value && ((!isBT.SHORT_NAME.Value.ToUpper().Contains("BOOL") && !basetype.ToUpper().Contains("BOOL")) || (isBT.SHORT_NAME.Value.ToUpper().Contains("BOOL") && basetype.ToUpper().Contains("BOOL"))))
									return isBT.ID;
							}

							else if (isValue.BASE_TYPE_SIZE == 32 && isValue.BASE_TYPE_ENCODING == "2C")
							{
								if (isValue.BASE_TYPE_SIZE == (ulong)num_value && isValue.BASE_TYPE_ENCODING == enc_value && isBT.SHORT_NAME.Value.ToUpper() != "ENUM" && basetype.ToUpper() != "ENUM")
									return isBT.ID;
							}

							else if (isValue.BASE_TYPE_SIZE == (ulong)num_value && isValue.BASE_TYPE_ENCODING == enc_value)
								return isBT.ID;
						}

						if (isBT.Choice is ASAM_MCD_BASE_TYPE_REF)
						{
							ASAM_MCD_BASE_TYPE_REF isValue = isBT.Choice as ASAM_MCD_BASE_TYPE_REF;
							string ret_ref = getBaseT_Ref(basetype, isValue.ID_REF);
							if (ret_ref != null)
								return ret_ref;
						}
					}
					return null;
				}
				else
				{
					// Following a reference, only the entry with that ID counts. Its definition is
					// compared on size and encoding alone, and a further reference is followed
					// again.
					foreach (ASAM_MCD_BASE_TYPE isBT in dd_base.ASAM_MCD_BASE_TYPE)
					{
						if (isBT.ID == next_ref)
						{
							if (isBT.Choice is ASAM_MCD_BASE_TYPE_DEF)
							{
								ASAM_MCD_BASE_TYPE_DEF isValue = isBT.Choice as ASAM_MCD_BASE_TYPE_DEF;
								if (isValue.BASE_TYPE_SIZE == (ulong)num_value && isValue.BASE_TYPE_ENCODING == enc_value)
									return isBT.ID;
							}

							if (isBT.Choice is ASAM_MCD_BASE_TYPE_REF)
							{
								ASAM_MCD_BASE_TYPE_REF isValue = isBT.Choice as ASAM_MCD_BASE_TYPE_REF;
								string ret_ref = getBaseT_Ref(basetype, isValue.ID_REF);
								if (ret_ref != null)
									return ret_ref;
							}
						}
					}
					return null;
				}
			}
			catch
			{
				// Any exception while searching is logged and turned into null, which setDataDef
				// treats as a missing base type and creates one.
				append_to_log("\tError while searching for Base Type!" + Environment.NewLine + "\tSkipping Element!", true);
				return null;
			}
		}

		/// <summary>
		/// Reverse of getBaseT_Ref: finds the entry by ID and follows reference entries
		/// recursively, then maps size and encoding to a name. For example, 32 bits with IEEE754
		/// gives "single", and 8 bits with NONE gives "uint8". A long name containing "bool" always
		/// yields "boolean" and a long name of ENUM yields "ENUM", before size is looked at.
		/// Unknown combinations and any exception return null.
		/// </summary>
		private string BaseT2Simdatatype(string BaseT_Ref)
		{
			try
			{
				int num_value = 0;
				string enc_value = null;
				string base_T = null;

				foreach (ASAM_MCD_BASE_TYPE isBT in dd_base.ASAM_MCD_BASE_TYPE)
				{
					if (BaseT_Ref == isBT.ID)
					{
						if (isBT.Choice is ASAM_MCD_BASE_TYPE_DEF)
						{
							ASAM_MCD_BASE_TYPE_DEF fl = isBT.Choice as ASAM_MCD_BASE_TYPE_DEF;
							num_value = (int)fl.BASE_TYPE_SIZE;
							enc_value = fl.BASE_TYPE_ENCODING;
							base_T = isBT.LONG_NAME.Value;
							// The first definition entry with this ID ends the scan. A reference
							// entry whose target yields null lets the scan continue.
							break;
						}

						if (isBT.Choice is ASAM_MCD_BASE_TYPE_REF)
						{
							ASAM_MCD_BASE_TYPE_REF isValue = isBT.Choice as ASAM_MCD_BASE_TYPE_REF;
							string ret_dt = BaseT2Simdatatype(isValue.ID_REF);
							if (ret_dt != null)
								return ret_dt;
						}
					}
				}

				// No matching ID, or a size of 0, leaves a value unset and gives null.
				if (enc_value == null || base_T == null || num_value == 0)
					return null;

				if (base_T.ToLower().Contains("bool"))
					return "boolean";

				if (base_T.ToUpper() == "ENUM")
					return "ENUM";

				switch (num_value)
				{
					case 8:
						if (enc_value == "2C")
							return "int8";
						if (enc_value == "NONE")
							return "uint8";
						if (base_T.Contains("bool"))
							return "boolean";
						break;
					case 16:
						if (enc_value == "2C")
							return "int16";
						if (enc_value == "NONE")
							return "uint16";
						break;
					case 32:
						if (enc_value == "2C")
							return "int32";
						if (enc_value == "NONE")
							return "uint32";
						if (enc_value == "IEEE754")
							return "single";
						break;
					case 64:
						if (enc_value == "2C")
							return "int64";
						if (enc_value == "NONE")
							return "uint64";
						if (enc_value == "IEEE754")
							return "double";
						break;
				}
				return null;
			}
			catch
			{
				return null;
			}
		}
	}
}
