/*
 * Writes log text and a banner header, and converts individual curve or map axes in both
 * directions between the DDX model (AXIS_INDIVIDUAL_T plus its MO_CALAXIS_T meta entry) and
 * MFileObj elements. It also provides linear ID lookups over mo_base, dd_base and sw_base.
 * setIndividualAxis_MFile reads an axis into an MFileObj and registers any new datatypes in
 * elements and _MODatatypeList. setIndividualAxis goes the other way, building the DDX axis and
 * creating or updating the matching MO_CALAXIS_T in mo_base. Warnings gathered by logTXT build up
 * in tmpErrStr until a failing save writes them out and clears them, and both logging methods
 * reuse the shared log writer field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using System.IO;
using System.Windows.Forms;
namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
  partial class DDXmScriptMan
  {
    #region writing
    /// <summary>
    /// Blank or whitespace-only lines are dropped before Error_occured is touched, so a blank error
    /// line never sets the flag. Each call opens the target file in append mode and closes it
    /// again, so no file stays open between calls. In bothCnt mode the same line goes to both files
    /// and the method returns early. Any mode other than legacy, bothCnt or fcnCntOnly writes to
    /// the spcCnt file.
    /// </summary>
    private void append_to_log(string line, bool error)
    {
      if (line.Trim() == "") return;
      if (error) this.Error_occured = true;

      if (_wrMode == WriteMode.legacy) log = new StreamWriter(log_path, true);
      else if (_wrMode == WriteMode.bothCnt)
      {
        log = new StreamWriter(log_path_fcnCnt, true);
        log.WriteLine(line);
        log.Close();
        log = new StreamWriter(log_path_spcCnt, true);
        log.WriteLine(line);
        log.Close();
        return;
      }
      else if (_wrMode == WriteMode.fcnCntOnly) log = new StreamWriter(log_path_fcnCnt, true);
      else log = new StreamWriter(log_path_spcCnt, true);

      log.WriteLine(line);
      log.Close();
    }
    /// <summary>
    /// bothCnt is handled by calling this method once for fcnCntOnly and once for spcCnt, so each
    /// file gets its own banner. Any other mode apart from legacy and fcnCntOnly writes to the
    /// spcCnt file. The writer is closed at the end, as in append_to_log.
    /// </summary>
    private void vit_header(WriteMode wrMode)
    {
      if (wrMode == WriteMode.bothCnt)
      {
        this.vit_header(WriteMode.fcnCntOnly);
        this.vit_header(WriteMode.spcCntOnly);
        return;
      }


      if (wrMode == WriteMode.legacy) log = new StreamWriter(this.log_path, true);
      else if (wrMode == WriteMode.fcnCntOnly) log = new StreamWriter(log_path_fcnCnt, true);
      else log = new StreamWriter(log_path_spcCnt, true);

      Version v = Assembly.GetExecutingAssembly().GetName().Version;

      string borders = "--------------------------------------------------------------------------";
      string algn = " MLS v" + v.ToString(3) + " ";
      string right_align = " © " + DateTime.Now.Year.ToString() + " Northwind Labs ";
      // The filler count is (borders.Length - 3 - right_align.Length) - (algn.Length + 1). Adding
      // the leading "-", algn, the filler, right_align and the trailing "---" gives exactly
      // borders.Length, so the summary line is as wide as the border when the filler count is
      // positive. With version "1.2.3", algn is " MLS v1.2.3 ", which is 12 characters.
      string summary = "-" + algn + refillColumn(algn.Length + 1, borders.Length - 1 - 2 - right_align.Length, "-") + right_align + "---";

      this.log.WriteLine();
      this.log.WriteLine(borders);
      this.log.WriteLine("-----------#-----#--###--######--#----#---------###--#######--#-----------");
      this.log.WriteLine("-----------#-----#---#---#-------#----#----------#------#-----#-----------");
      this.log.WriteLine("------------#---#----#---######--#----#--#####---#------#-----#-----------");
      this.log.WriteLine("-------------#-#-----#--------#--#----#----------#------#-----------------");
      this.log.WriteLine("--------------#-----###--######---####----------###-----#-----#-----------");
      this.log.WriteLine(summary);
      this.log.WriteLine("    Northwind Labs, 1 Example Road, 00000 Sampletown     ");
      this.log.WriteLine();
      this.log.WriteLine();
      this.log.Close();
    }
    /// <summary>
    /// Returns toColumn - fromColumn copies of str when fromColumn &lt; toColumn, toColumn copies
    /// when fromColumn is -1, and an empty string in every other case. refillColumn(5, 8, "-")
    /// gives "---".
    /// </summary>
    private string refillColumn(int fromColumn, int toColumn, string str)
    {
      string rs = "";
      int x = 0;
      if (fromColumn == -1)
      {
        x = toColumn;
      }
      else if (fromColumn < toColumn)
      {
        x = toColumn - fromColumn;
      }
      else if (fromColumn == toColumn) { return rs; }
      else x = 0;

      for (int i = 0; i < x; i++) rs += str;
      return rs;

    }
    #endregion


    #region generateMFiles
    /// <summary>
    /// AxisType ending in "_X" takes AXIS[0] and ending in "_Y" takes AXIS[1]; any other suffix
    /// leaves ax null. The meta entry is searched in up to three tries, and searchMO_CALAXIS
    /// compares case-insensitively. The first try is "MO.CHA." + AxisType. The second uses the
    /// parent name with every "_T_" (curve) or "_M_" (map) replaced by "_X_" or "_Y_". The third
    /// replaces "_T" or "_M" with "_X" or "_Y". For example, curve "ABC_T_K1" with an "_X" axis
    /// gives "MO.CHA.ABC_X_K1" on the second try.
    /// </summary>
    private MFileObj setIndividualAxis_MFile(MELRELOR.AXIS_SET_T AxisSet, string AxisType, MFileObj ParentObj)
    {
      MFileObj mf = new MFileObj(this.elements);
      MELRELOR.AXIS_INDIVIDUAL_T ax = null;
      if (AxisType.EndsWith("_X")) ax = AxisSet.AXIS[0].Choice as MELRELOR.AXIS_INDIVIDUAL_T;
      else if (AxisType.EndsWith("_Y")) ax = AxisSet.AXIS[1].Choice as MELRELOR.AXIS_INDIVIDUAL_T;

      string gblRef = "";
      MELRELOR.MO_CALAXIS_T moCA = this.searchMO_CALAXIS("MO.CHA." + AxisType);
      if (moCA == null)
      {
        if (ParentObj.TypeOfObject == ObjType.curve) moCA = this.searchMO_CALAXIS("MO.CHA." + ParentObj.Name.Replace("_T_", AxisType.EndsWith("_X") ? "_X_" : "_Y_"));
        else if (ParentObj.TypeOfObject == ObjType.map) moCA = this.searchMO_CALAXIS("MO.CHA." + ParentObj.Name.Replace("_M_", AxisType.EndsWith("_X") ? "_X_" : "_Y_"));
        if (moCA == null)
        {
          if (ParentObj.TypeOfObject == ObjType.curve) moCA = this.searchMO_CALAXIS("MO.CHA." + ParentObj.Name.Replace("_T", AxisType.EndsWith("_X") ? "_X" : "_Y"));
          else if (ParentObj.TypeOfObject == ObjType.map) moCA = this.searchMO_CALAXIS("MO.CHA." + ParentObj.Name.Replace("_M", AxisType.EndsWith("_X") ? "_X" : "_Y"));
        }
      }
      if (moCA != null)
      {
        if (moCA.SW_DATATYPE != null)
        {

          // Datatypes are deduplicated through _MODatatypeList, keyed by CreateID. A new one is
          // named "instance_N" with N one past the current count, so with two entries it becomes
          // "instance_3". It is added to elements and the list only if readingDataTypes succeeds;
          // a failure makes the whole axis result null.
          if (!this._MODatatypeList.Contains(this.CreateID(moCA.SW_DATATYPE)))
          {
            MFileObj datatype = new MFileObj(this.elements);
            datatype.TypeOfObject = ObjType.datatype;
            datatype.Name = "instance_" + (this._MODatatypeList.Values.Count + 1);
            if (this.readingDataTypes(datatype, moCA.SW_DATATYPE, false))
            {
              this.elements.Add(datatype);
              this._MODatatypeList.Add(this.CreateID(moCA.SW_DATATYPE), datatype.Name);
              mf.SwDatatype = datatype.Name;
            }
            else return null;
          }
          else
          {
            mf.SwDatatype = this._MODatatypeList[this.CreateID(moCA.SW_DATATYPE)].ToString();
          }
          // A null conversion name from getConversion_ln is stored as an empty string.
          string conv = getConversion_ln(moCA.SW_DATATYPE.CONVERSION.ID_REF);
          mf.Compresseddatatype = conv != null ? conv : "";

        }

        if (moCA.SIM_DATATYPE != null)
        {
          if (!this._MODatatypeList.Contains(this.CreateID(moCA.SIM_DATATYPE)))
          {
            MFileObj datatype = new MFileObj(this.elements);
            datatype.TypeOfObject = ObjType.datatype;
            datatype.Name = "instance_" + (this._MODatatypeList.Values.Count + 1);
            if (this.readingDataTypes(datatype, moCA.SIM_DATATYPE, true))
            {
              this.elements.Add(datatype);
              this._MODatatypeList.Add(this.CreateID(moCA.SIM_DATATYPE), datatype.Name);
              mf.SimDatatype = datatype.Name;
            }
            else return null;

          }
          else
          {
            mf.SimDatatype = this._MODatatypeList[this.CreateID(moCA.SIM_DATATYPE)].ToString();
          }

          // Besides registering the shared SIM datatype element, the SIM datatype is also read
          // into the axis object itself. A failure there aborts with null, just as a datatype
          // failure does.
          if (!this.readingDataTypes(mf, moCA.SIM_DATATYPE, true)) return null;
        }


      }
      List<double> physLimits;
      // Each physical limit comes from the axis' own DATA_DEF_PROPS when its Specified flag is
      // set. Otherwise index 0 (lower) or index 1 (upper) of physLimits is used.
      physLimits = getPhys_Limits(gblRef);
      mf.Name = AxisType;
      if (ax.DATA_DEF_PROPS.LOWER_LIMITSpecified) mf.Phys_Min = ax.DATA_DEF_PROPS.LOWER_LIMIT;
      else mf.Phys_Min = physLimits[0];

      if (ax.DATA_DEF_PROPS.UPPER_LIMITSpecified) mf.Phys_Max = ax.DATA_DEF_PROPS.UPPER_LIMIT;
      else mf.Phys_Max = physLimits[1];
      mf.Description = "AXIS_INDIVIDUAL element of object '" + ParentObj.Name + "'.";
      //--
      mf.longName = "Generated by vitDDX2WS";
      //--
      if (ax.MAX_AXIS_POINTS.Choice is MELRELOR.DDX_REF_T) mf.Max_Axis_Points = C_define((ax.MAX_AXIS_POINTS.Choice as MELRELOR.DDX_REF_T).ID_REF);
      else mf.Max_Axis_Points = (double)ax.MAX_AXIS_POINTS.Choice;
      // EMBEDDED maps to "individual" and every other category to "individual_fixed".
      // setIndividualAxis maps "individual" back to EMBEDDED and anything else to VIRTUAL.
      mf.Category = ax.CATEGORY == MELRELOR.AXIS_INDIVIDUAL_CATEGORY_T.EMBEDDED ? "individual" : "individual_fixed";
      if (ax.DATA_DEF_PROPS.VALUES_PHYS != null && ax.DATA_DEF_PROPS.VALUES_PHYS.Choice != null)
      {
        List<object> input = ax.DATA_DEF_PROPS.VALUES_PHYS.Choice;
        mf.Reference_Values = input.ConvertAll<double>(ValueObj2Double);
        // Init values are copied into Values only when ignore_Inits is false; Reference_Values is
        // always filled.
        if (!this.ignore_Inits) mf.Values = mf.Reference_Values;
        // get_ArrayProps_fromDDX takes an axis set, so a one-element set holding only this axis is
        // wrapped around it.
        MELRELOR.AXIS_SET_T dummy = new MELRELOR.AXIS_SET_T();
        dummy.AXIS = new List<MELRELOR.AXIS_T>() { new MELRELOR.AXIS_T() { Choice = ax } };
        mf.ArrayProps = this.get_ArrayProps_fromDDX(ax.DATA_DEF_PROPS.VALUES_PHYS, null, dummy);
      }

      mf.Ignore_For_Adds = false;
      // Container references, visibility, memory section and task are inherited from the parent
      // curve or map.
      mf.ContainerRefs = ParentObj.ContainerRefs;
      if (ax.VARIABLE_REF != null)
      {
        // The "DD.MEA." prefix is stripped here; setIndividualAxis adds it back before looking up
        // the variable.
        mf.OnlineReference = ax.VARIABLE_REF.ID_REF.Replace("DD.MEA.", "");
      }
      mf.Visible = ParentObj.Visible;
      mf.MemorySection = ParentObj.MemorySection;
      mf.Task = ParentObj.Task;
      mf.TypeOfObject = ObjType.axis;
      return mf;
    }
    #endregion

    #region saving
    /// <summary>
    /// When _pInfo is set, the axis object itself serves as the datatype source. Otherwise the
    /// SimDatatype and SwDatatype names are resolved against elements. Returns null if either
    /// datatype definition fails or if any exception occurs while building the meta entry.
    /// </summary>
    private MELRELOR.AXIS_INDIVIDUAL_T setIndividualAxis(MFileObj ax_indi, MFileObj obj_Parent, string ax_dim)
    {
      MELRELOR.AXIS_INDIVIDUAL_T ax = new MELRELOR.AXIS_INDIVIDUAL_T();
      //--dataDef--
      ax.DATA_DEF_PROPS = new MELRELOR.DATA_DEF_PROPS_T();
      //--
      MFileObj mdef, mdef2 = null;
      mdef = this._pInfo ? ax_indi : Manager_Helper_ML.getMFileDT(this.elements, ax_indi.SimDatatype);
      // Without a SwDatatype, the SIM pass receives ax.DATA_DEF_PROPS and its result becomes the
      // axis definition. With a SwDatatype, the SIM pass receives null, and the SW pass receives
      // ax.DATA_DEF_PROPS and its result becomes the axis definition.
      MELRELOR.DATA_DEF_PROPS_T axdd = this.setDataDef(string.IsNullOrEmpty(ax_indi.SwDatatype) ? ax.DATA_DEF_PROPS : null, ax_indi, mdef, true, false);
      MELRELOR.DATA_DEF_PROPS_T axdd2 = null;
      if (!string.IsNullOrEmpty(ax_indi.SwDatatype))
      {
        //--axdd und axdd2--
        mdef2 = this._pInfo ? ax_indi : Manager_Helper_ML.getMFileDT(this.elements, ax_indi.SwDatatype);
        axdd2 = this.setDataDef(ax.DATA_DEF_PROPS, ax_indi, mdef2, false, false);
        ax.DATA_DEF_PROPS = axdd2;
      }
      else ax.DATA_DEF_PROPS = axdd;
      // Both the SIM result and the final definition must be non-null. On failure, "Failed." and
      // the collected tmpErrStr text are logged, and tmpErrStr is cleared so later messages start
      // fresh.
      if (axdd == null || ax.DATA_DEF_PROPS == null)
      {
        this.append_to_log(true, "Failed.");
        this.append_to_log(true, this.tmpErrStr); this.tmpErrStr = "";
        return null;
      }
      //-----
      //--onlineL--
      if (ax_indi.OnlineReference.Trim() != "")
      {
        MELRELOR.VARIABLE_T vr = this.searchDD_VARIABLE("DD.MEA." + ax_indi.OnlineReference);
        if (vr != null)
        {
          if (ax.VARIABLE_REF == null) ax.VARIABLE_REF = new MELRELOR.DDX_REF_T();
          ax.VARIABLE_REF.ID_REF = vr.ID;
        }
        else
        {
          this.logTXT(_txtSwitch.Warning,
            "Orphaned online reference detected!",
            "There is no VARIABLE element for reference '" + ax_indi.OnlineReference + "'!",
            "Variable reference will no be set!"
            );
          Error_occured = true;
        }

      }
      //--
      ax.CATEGORY = ax_indi.Category == "individual" ? MELRELOR.AXIS_INDIVIDUAL_CATEGORY_T.EMBEDDED : MELRELOR.AXIS_INDIVIDUAL_CATEGORY_T.VIRTUAL;
      ax.MAX_AXIS_POINTS = new MELRELOR.V_VF_T();
      ax.MAX_AXIS_POINTS.Choice = ax_indi.Max_Axis_Points;

      //--mcax--
      try
      {
        // The lookup follows the same three tries as setIndividualAxis_MFile, but the first try is
        // parent name + "_" + ax_dim, for example "MO.CHA.MAP1_X". ax_dim is compared
        // case-insensitively with "X", and any other value counts as Y.
        string axFullName = obj_Parent.Name + "_" + ax_dim;
        MELRELOR.MO_CALAXIS_T mcax = this.searchMO_CALAXIS("MO.CHA." + axFullName);
        if (mcax == null)
        {
          if (obj_Parent.TypeOfObject == ObjType.curve) mcax = this.searchMO_CALAXIS("MO.CHA." + obj_Parent.Name.Replace("_T_", ax_dim.ToUpper() == "X" ? "_X_" : "_Y_"));
          else if (obj_Parent.TypeOfObject == ObjType.map) mcax = this.searchMO_CALAXIS("MO.CHA." + obj_Parent.Name.Replace("_M_", ax_dim.ToUpper() == "X" ? "_X_" : "_Y_"));
          if (mcax == null)
          {
            if (obj_Parent.TypeOfObject == ObjType.curve) mcax = this.searchMO_CALAXIS("MO.CHA." + obj_Parent.Name.Replace("_T", ax_dim.ToUpper() == "X" ? "_X" : "_Y"));
            else if (obj_Parent.TypeOfObject == ObjType.map) mcax = this.searchMO_CALAXIS("MO.CHA." + obj_Parent.Name.Replace("_M", ax_dim.ToUpper() == "X" ? "_X" : "_Y"));
          }
        }
        bool newOneGenerated = false;
        // A missing meta entry is created with the first predefined MO_STATUS as its status,
        // version 1 and revision 0, the current creation time and an ID built from the full axis
        // name. It is added to mo_base only at the end, so an exception before that leaves mo_base
        // unchanged.
        if (mcax == null)
        {
          newOneGenerated = true;

          mcax = new MELRELOR.MO_CALAXIS_T();
          mcax.STA = new MELRELOR.DDX_REF_T();
          mcax.STA.ID_REF = ((MELRELOR.DDX_ROOT_T)this.mo_base.MO_PREDEFS.MO_STATUS[0]).ID;
          mcax.VER = 1;
          mcax.REV = 0;
          mcax.CTM = Manager_Helper_Common.NOW();
          mcax.ID = "MO.CHA." + axFullName;
        }

        // The DD ID mirrors the MO ID with its prefix swapped, for example "MO.CHA.MAP1_X" becomes
        // "DD.CHA.MAP1_X".
        ax.ID = mcax.ID.Replace("MO.CHA.", "DD.CHA.");
        // The update time and both datatype blocks are rewritten on every save, including for
        // entries that already existed.
        mcax.UTM = Manager_Helper_Common.NOW();
        var conv = Manager_Helper_ML.getMFileConv(this.elements, mdef.Conversion);
        // When no conversion element is found, conv is null and a null catalog is passed on.
        mcax.SIM_DATATYPE = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(axdd, this.mo_base, conv?.Conv_Catalog);
        if (!string.IsNullOrEmpty(ax_indi.SwDatatype))
        {
          conv = Manager_Helper_ML.getMFileConv(this.elements, mdef2.Conversion);
          mcax.SW_DATATYPE = Manager_Helper_DDX.CreateMO_DATA_DEF_PROPS_T(axdd2, this.mo_base, conv?.Conv_Catalog);
        }
        if (newOneGenerated) this.mo_base.MO_CALAXIS.Add(mcax);
      }
      catch
      {
        // Any exception in the meta block makes the method return null without writing a log
        // entry.
        return null;
      }
      //--

      return ax;
    }

    #endregion.

    #region obtainMetainfo
    /// <summary>
    /// Returns the first container whose "oN" long name equals id, ignoring case.
    /// </summary>
    private MELRELOR.MO_CONTAINER_T searchMO_CNT(string id)
    {
      id = id.ToUpper();
      if (this.mo_base.MO_CONTAINER != null && this.mo_base.MO_CONTAINER.Count > 0)
      {
        foreach (MELRELOR.MO_CONTAINER_T cnt in this.mo_base.MO_CONTAINER)
        {
          if (Manager_Helper_DDX.getTiValue<MELRELOR.LONG_NAME>(cnt.LONG_NAME, "oN").ToUpper() == id) { return cnt; }
        }
      }
      return null;
    }
    /// <summary>
    /// Matches an "oN" long name equal to name + "." + VaVeRe, ignoring case. For example, "Eng"
    /// and "v1" match "ENG.V1".
    /// </summary>
    private MELRELOR.MO_CONTAINER_T searchMO_CNT(string name, string VaVeRe)
    {
      if (this.mo_base.MO_CONTAINER != null && this.mo_base.MO_CONTAINER.Count > 0)
      {
        foreach (MELRELOR.MO_CONTAINER_T cnt in this.mo_base.MO_CONTAINER)
        {
          foreach (MELRELOR.LONG_NAME ln in cnt.LONG_NAME)
          {
            if (ln.TI != null && ln.TI == "oN" && ln.Value.ToUpper() == name.ToUpper() + "." + VaVeRe.ToUpper()) return cnt;
          }
        }
      }
      return null;
    }
    /// <summary>
    /// The searchMO_ and searchDD_ lookups from here to searchMO_SYSTEMCONSTANT scan their list in
    /// order and return the first ID match, ignoring case. They return null when the list is null,
    /// empty or has no match.
    /// </summary>
    private MELRELOR.MO_CALAXIS_T searchMO_CALAXIS(string id)
    {
      id = id.ToUpper();
      if (this.mo_base.MO_CALAXIS != null && this.mo_base.MO_CALAXIS.Count > 0)
      {
        foreach (MELRELOR.MO_CALAXIS_T item in this.mo_base.MO_CALAXIS)
        {

          if (((MELRELOR.DDX_ROOT_T)item).ID.ToUpper() == id) { return item; }
        }
      }
      return null;
    }
    private MELRELOR.CALAXIS_T searchDD_CALAXIS(string id)
    {
      id = id.ToUpper();
      if (this.dd_base.CALAXIS != null && this.dd_base.CALAXIS.Count > 0)
      {
        foreach (MELRELOR.CALAXIS_T item in this.dd_base.CALAXIS)
        {

          if (((MELRELOR.DDX_ROOT_T)item).ID.ToUpper() == id) { return item; }
        }
      }
      return null;
    }
    private MELRELOR.MO_CALPRM_T searchMO_CALPRM(string id)
    {
      id = id.ToUpper();
      if (this.mo_base.MO_CALPRM != null && this.mo_base.MO_CALPRM.Count > 0)
      {
        foreach (MELRELOR.MO_CALPRM_T item in this.mo_base.MO_CALPRM)
        {

          if (((MELRELOR.DDX_ROOT_T)item).ID.ToUpper() == id) { return item; }
        }
      }
      return null;
    }
    private MELRELOR.CALPRM_T searchDD_CALPRM(string id)
    {
      id = id.ToUpper();
      if (this.dd_base.CALPRM != null && this.dd_base.CALPRM.Count > 0)
      {
        foreach (MELRELOR.CALPRM_T item in this.dd_base.CALPRM)
        {

          if (((MELRELOR.DDX_ROOT_T)item).ID.ToUpper() == id) { return item; }
        }
      }
      return null;
    }


    private MELRELOR.MO_VARIABLE_T searchMO_VARIABLE(string id)
    {
      id = id.ToUpper();
      if (this.mo_base.MO_VARIABLE != null && this.mo_base.MO_VARIABLE.Count > 0)
      {
        foreach (MELRELOR.MO_VARIABLE_T item in this.mo_base.MO_VARIABLE)
        {

          if (((MELRELOR.DDX_ROOT_T)item).ID.ToUpper() == id) { return item; }
        }
      }
      return null;
    }
    private MELRELOR.VARIABLE_T searchDD_VARIABLE(string id)
    {
      id = id.ToUpper();
      if (this.dd_base.VARIABLE != null && this.dd_base.VARIABLE.Count > 0)
      {
        foreach (MELRELOR.VARIABLE_T item in this.dd_base.VARIABLE)
        {

          if (((MELRELOR.DDX_ROOT_T)item).ID.ToUpper() == id) { return item; }
        }
      }
      return null;
    }
    private MELRELOR.MO_SYSTEMCONST_T searchMO_SYSTEMCONSTANT(string id)
    {
      id = id.ToUpper();
      if (this.mo_base.MO_SYSTEMCONST != null && this.mo_base.MO_SYSTEMCONST.Count > 0)
      {
        foreach (MELRELOR.MO_SYSTEMCONST_T item in this.mo_base.MO_SYSTEMCONST)
        {

          if (((MELRELOR.DDX_ROOT_T)item).ID.ToUpper() == id) { return item; }
        }
      }
      return null;
    }



    /// <summary>
    /// The result is the array {ObjClass, index within that list, container}. When mo_cnt is null,
    /// all containers are searched; otherwise only mo_cnt is. Within each container the order is
    /// INPUT, OUTPUT, LOCAL, and the first match wins. With no match the result is {UNDEFINED, -1,
    /// null}. IDs are compared case-sensitively.
    /// </summary>
    private object[] getClassification(string obj_id, MELRELOR.MO_CONTAINER_T mo_cnt)
    {
      List<MELRELOR.MO_CONTAINER_T> toProve = new List<MELRELOR.MO_CONTAINER_T>();
      if (mo_cnt == null && mo_base.MO_CONTAINER != null) toProve = this.mo_base.MO_CONTAINER;
      else toProve.Add(mo_cnt);
      foreach (MELRELOR.MO_CONTAINER_T cnt in toProve)
      {
        //--INPUT--
        if (cnt.INPUT != null && cnt.INPUT.Count > 0)
        {
          foreach (MELRELOR.MO_CNT_ELEM_REF_T item in cnt.INPUT)
          {
            if (item.ID_REF == obj_id) { return new object[] { ObjClass.INPUT, cnt.INPUT.IndexOf(item), cnt }; }
          }
        }
        //--OUTPUT--
        if (cnt.OUTPUT != null && cnt.OUTPUT.Count > 0)
        {
          foreach (MELRELOR.MO_CNT_ELEM_REF_T item in cnt.OUTPUT)
          {
            if (item.ID_REF == obj_id) { return new object[] { ObjClass.OUTPUT, cnt.OUTPUT.IndexOf(item), cnt }; }
          }
        }
        //--LOCAL--
        if (cnt.LOCAL != null && cnt.LOCAL.Count > 0)
        {
          foreach (MELRELOR.MO_CNT_ELEM_REF_T item in cnt.LOCAL)
          {
            if (item.ID_REF == obj_id) { return new object[] { ObjClass.LOCAL, cnt.LOCAL.IndexOf(item), cnt }; }
          }
        }
      }

      return new object[] { ObjClass.UNDEFINED, -1, null };
    }
    /// <summary>
    /// Unlike getClassification, this collects every match in every container, possibly several per
    /// container. It returns an empty list when there are no containers.
    /// </summary>
    private List<object[]> getAllClassification(string obj_id)
    {
      List<object[]> rs = new List<object[]>();
      List<MELRELOR.MO_CONTAINER_T> toProve = new List<MELRELOR.MO_CONTAINER_T>();
      if (mo_base.MO_CONTAINER != null) toProve = this.mo_base.MO_CONTAINER;
      else return rs;
      foreach (MELRELOR.MO_CONTAINER_T cnt in toProve)
      {
        //--INPUT--
        if (cnt.INPUT != null && cnt.INPUT.Count > 0)
        {
          foreach (MELRELOR.MO_CNT_ELEM_REF_T item in cnt.INPUT)
          {
            if (item.ID_REF == obj_id) { rs.Add(new object[] { ObjClass.INPUT, cnt.INPUT.IndexOf(item), cnt }); }
          }
        }
        //--OUTPUT--
        if (cnt.OUTPUT != null && cnt.OUTPUT.Count > 0)
        {
          foreach (MELRELOR.MO_CNT_ELEM_REF_T item in cnt.OUTPUT)
          {
            if (item.ID_REF == obj_id) { rs.Add(new object[] { ObjClass.OUTPUT, cnt.OUTPUT.IndexOf(item), cnt }); }
          }
        }
        //--LOCAL--
        if (cnt.LOCAL != null && cnt.LOCAL.Count > 0)
        {
          foreach (MELRELOR.MO_CNT_ELEM_REF_T item in cnt.LOCAL)
          {
            if (item.ID_REF == obj_id) { rs.Add(new object[] { ObjClass.LOCAL, cnt.LOCAL.IndexOf(item), cnt }); }
          }
        }
      }
      return rs;
    }

    /// <summary>
    /// The result is inverted: true means id is absent from all three lists of moCnt, and false
    /// means it is already referenced there.
    /// </summary>
    private bool searchMO_CNT_ELEM(string id, MELRELOR.MO_CONTAINER_T moCnt)
    {
      if (moCnt.INPUT != null && moCnt.INPUT.Count > 0)
      {
        foreach (MELRELOR.MO_CNT_ELEM_REF_T item in moCnt.INPUT)
        {
          if (item.ID_REF == id) { return false; }
        }
      }
      if (moCnt.OUTPUT != null && moCnt.OUTPUT.Count > 0)
      {
        foreach (MELRELOR.MO_CNT_ELEM_REF_T item in moCnt.OUTPUT)
        {
          if (item.ID_REF == id) { return false; }
        }
      }
      if (moCnt.LOCAL != null && moCnt.LOCAL.Count > 0)
      {
        foreach (MELRELOR.MO_CNT_ELEM_REF_T item in moCnt.LOCAL)
        {
          if (item.ID_REF == id) { return false; }
        }
      }
      return true;
    }


    /// <summary>
    /// From here on, IDs are compared exactly, so case matters. Only some of these lookups check
    /// their list for null first.
    /// </summary>
    private MELRELOR.MO_PREDEF_BASE_TYPE_T searchMO_BASETYPE(string ID)
    {
      if (this.mo_base.MO_PREDEFS == null || this.mo_base.MO_PREDEFS.MO_BASE_TYPE == null) return null;
      foreach (MELRELOR.MO_PREDEF_BASE_TYPE_T item in this.mo_base.MO_PREDEFS.MO_BASE_TYPE)
      {
        if (((MELRELOR.DDX_ROOT_T)item).ID == ID) return item;
      }
      return null;
    }
    private MELRELOR.MO_UNIT_T searchMO_UNIT(string ID)
    {
      if (this.mo_base.MO_UNIT == null) return null;
      foreach (MELRELOR.MO_UNIT_T item in this.mo_base.MO_UNIT)
      {
        if (((MELRELOR.DDX_ROOT_T)item).ID == ID) return item;
      }
      return null;
    }
    /// <summary>
    /// Returns the VT text of the matching number format, or null when no ID matches.
    /// </summary>
    private string searchMO_FORMATSTRING(string ID)
    {
      foreach (var item in this.mo_base.MO_PREDEFS.MO_NUMFORMAT)
      {
        if (((MELRELOR.DDX_ROOT_T)item).ID == ID)
        {
          return item.VT;
        }
      }
      return null;
    }

    /// <summary>
    /// The "SW.CT." prefix is added to ID, and the kind must match as well. For example, "Foo" with
    /// kind K matches only ID "SW.CT.Foo" with KIND K.
    /// </summary>
    private MELRELOR.SW_COMPLEX_TYPE_T searchSW_COMPLEX_TYPE(string ID, MELRELOR.SW_COMPLEX_TYPE_KIND_T Kind)
    {
      foreach (var item in this.sw_base.SW_COMPLEX_TYPE)
      {
        if (((MELRELOR.DDX_ROOT_T)item).ID == "SW.CT." + ID && item.KIND == Kind)
        {
          return item;
        }
      }
      return null;
    }
    private MELRELOR.ASAM_COMPU_METHOD searchASAM_COMPUMETHOD(string ID)
    {
      foreach (MELRELOR.ASAM_COMPU_METHOD item in this.dd_base.ASAM_COMPU_METHOD)
      {
        if (item.ID == ID) return item;
      }
      return null;
    }
    private MELRELOR.ASAM_UNIT searchASAM_UNIT(string ID)
    {
      foreach (MELRELOR.ASAM_UNIT item in this.dd_base.ASAM_UNIT)
      {
        if (item.ID == ID) return item;
      }
      return null;
    }
    private MELRELOR.ASAM_MCD_BASE_TYPE searchASAM_BASE_TYPE(string ID)
    {
      foreach (MELRELOR.ASAM_MCD_BASE_TYPE item in this.dd_base.ASAM_MCD_BASE_TYPE)
      {
        if (item.ID == ID) return item;
      }
      return null;
    }
    private MELRELOR.TIME_PERIOD_T searchTIME_PERIOD(string ID)
    {
      if (this.dd_base.TIME_PERIOD == null) return null;
      foreach (MELRELOR.TIME_PERIOD_T item in this.dd_base.TIME_PERIOD)
      {
        if (((MELRELOR.DDX_ROOT_T)item).ID == ID) return item;
      }
      return null;
    }
    private MELRELOR.MO_CONVERSION_T searchMO_CONVERSION(string ID)
    {
      foreach (MELRELOR.MO_CONVERSION_T item in this.mo_base.MO_CONVERSION)
      {
        if (((MELRELOR.DDX_ROOT_T)item).ID == ID) return item;
      }
      return null;
    }

    private MELRELOR.MO_PREDEF_BASE_T searchMO_STATUS(string ID)
    {
      foreach (MELRELOR.MO_PREDEF_BASE_T item in this.mo_base.MO_PREDEFS.MO_STATUS)
      {
        if (((MELRELOR.DDX_ROOT_T)item).ID == ID) return item;
      }
      return null;
    }
    private MELRELOR.MO_PREDEF_BASE_CT_T searchMO_CT(string ID)
    {
      foreach (MELRELOR.MO_PREDEF_BASE_CT_T item in this.mo_base.MO_PREDEFS.MO_CT)
      {
        if (((MELRELOR.DDX_ROOT_T)item).ID == ID) return item;
      }
      return null;
    }
    private MELRELOR.MO_PREDEF_BASE_USER_T searchMO_USER(string ID)
    {
      if (this.mo_base.MO_PREDEFS == null || this.mo_base.MO_PREDEFS.MO_USER == null) return null;
      foreach (MELRELOR.MO_PREDEF_BASE_USER_T item in this.mo_base.MO_PREDEFS.MO_USER)
      {
        if (((MELRELOR.DDX_ROOT_T)item).ID == ID) return item;
      }
      return null;
    }
    #endregion

    #region standardized message
    /// <summary>
    /// Appends a three-line block to tmpErrStr instead of writing to a file; it reaches the log
    /// only when setIndividualAxis fails and flushes it. Names other than "Warning" get an extra
    /// tab to keep the columns aligned, so a Warning starts "&lt;Warning:\t" and any other kind
    /// starts "&lt;Name\t:\t".
    /// </summary>
    private void logTXT(_txtSwitch swi, string message, string legend, string procedure)
    {
      this.tmpErrStr += "<" + (swi.ToString() == "Warning" ? swi.ToString() : swi.ToString() + "\t") + ":\t" + message + " >\r\n";
      this.tmpErrStr += "<Legend:\t" + legend + " />\r\n";
      this.tmpErrStr += "<Procedure:\t" + procedure + " /> </>\r\n";
    }
    #endregion
  }

}
