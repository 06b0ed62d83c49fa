/*
 * Parses a DCM text file into DataObject and Function instances. Read skips lines until the exact
 * header text. After that, it hands each line whose first token is a known keyword to
 * _ReadDefinition. That method keeps reading from the same shared StreamReader until END, so a
 * whole block is consumed before Read looks at the next line. Attribute lines fill the object,
 * with _GetPhysValues splitting value lists and _WriteAxis building axis objects. Finished objects
 * and functions go into the lists exposed by DataObjectCollection and Functions, and two
 * hashtables reject duplicate names; LogStreamer must be set before Read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Text;

namespace DCMReader
{
    public class DCMReader
    {
        /// <summary>
        /// Read ignores every line before the first one that equals this text after trimming; a
        /// file without it yields no objects and Read still returns true.
        /// </summary>
        private const string _sHeader = "KONSERVIERUNG_FORMAT 2.0";
        private const string _sSST = "*SST";
        private const string _sLANGNAME = "LANGNAME";
        private const string _sDISPLAYNAME = "DISPLAYNAME";
        private const string _sEINHEIT_X = "EINHEIT_X";
        private const string _sST_X = "ST/X";
        private const string _sST_Y = "ST/Y";
        private const string _sEND = "END";
        private const string _sWERT = "WERT";
        private const string _sEINHEIT_W = "EINHEIT_W";
        private const string _sTEXT = "TEXT";
        private const string _sST_TX_Y = "ST_TX/Y";
        private const string _sST_TX_X = "ST_TX/X";
        private const string _sEINHEIT_Y = "EINHEIT_Y";
        private const string _sFUNKTION = "FUNKTION";
        /// <summary>
        /// *SSTX and *SSTY are tested before *SST in _ReadDefinition, because a StartsWith check on
        /// the shorter prefix would also accept them.
        /// </summary>
        private const string _sSSTX = "*SSTX";
        private const string _sSSTY = "*SSTY";

        private const string _sFESTWERT = "FESTWERT";
        private const string _sSTUEZSTELLENVERTEILUNG = "STUETZSTELLENVERTEILUNG";
        private const string _sFESTWERTEBLOCK = "FESTWERTEBLOCK";
        private const string _sTEXTSTRING = "TEXTSTRING";
        private const string _sGRUPPENKENNLINIE = "GRUPPENKENNLINIE";
        private const string _sGRUPPENKENNFELD = "GRUPPENKENNFELD";
        private const string _sFESTKENNLINIE = "FESTKENNLINIE";
        private const string _sKENNLINIE = "KENNLINIE";
        private const string _sFESTKENNFELD = "FESTKENNFELD";
        private const string _sKENNFELD = "KENNFELD";
        private const string _sFKT = "FKT";






        /// <summary>
        /// A keyword's index here is the iType passed to _ReadDefinition, whose dim and category
        /// choices hard-code these indices, so the order set in the constructor cannot be changed
        /// on its own.
        /// </summary>
        private string[] _sDefArray;
        private List<Function> _fncList;
        /// <summary>
        /// Receives the messages for duplicates, unknown attributes and exceptions; Read returns
        /// false at once while it is null.
        /// </summary>
        private StreamWriter _swlog;
        private FileStream _fsInputFile;
        /// <summary>
        /// Shared with _ReadDefinition, which pulls a definition block's lines directly from it, so
        /// Read resumes after that block's END line.
        /// </summary>
        private StreamReader _srInputFile;
        /// <summary>
        /// Maps names to DataObjects and is used only to detect duplicate definition names; the
        /// first definition with a name wins.
        /// </summary>
        private Hashtable _HTDO;
        /// <summary>
        /// Holds function names as keys with null values, only for duplicate checks.
        /// </summary>
        private Hashtable _HTFunc;
        /// <summary>
        /// Takes the definition name: the lazy match starts right after a keyword and ends at the
        /// first whitespace after at least one character, so "KENNLINIE Curve1 8" gives " Curve1 ",
        /// trimmed to "Curve1". It needs whitespace after the name, which a trimmed line lacks when
        /// the name is its last token.
        /// </summary>
        private Regex rParseSpaces = new Regex(@"(?<=" + _sSTUEZSTELLENVERTEILUNG + "|" + _sGRUPPENKENNLINIE + "|" + _sKENNFELD + "|" + _sFKT + "|" + _sFESTKENNLINIE + "|" + _sKENNLINIE + "|" + _sTEXTSTRING + @"|FESTWERT |" + _sFESTWERTEBLOCK + @").+?\s");
        /// <summary>
        /// Fallback that needs no trailing whitespace: for "FESTWERT Speed" the first pattern fails
        /// and this one returns "Speed", the rest of the line.
        /// </summary>
        private Regex rParseSpaces2 = new Regex(@"(?<=" + _sSTUEZSTELLENVERTEILUNG + "|" + _sGRUPPENKENNLINIE + "|" + _sKENNFELD + "|" + _sFKT + "|" + _sFESTKENNLINIE + "|" + _sKENNLINIE + "|" + _sTEXTSTRING + @"|FESTWERT |" + _sFESTWERTEBLOCK + @").+");
        /// <summary>
        /// Returns everything after the first name character that is followed by whitespace, so
        /// "WERT 1.5 2.0" gives "1.5 2.0"; every attribute handler uses it to drop the leading
        /// keyword.
        /// </summary>
        private Regex rMember = new Regex(@"(?<=[0-9A-Z-a-z_.]\s).+");
        /// <summary>
        /// Matches either a text token or a single whitespace character; _GetPhysValues drops the
        /// whitespace matches after trimming.
        /// </summary>
        private Regex rText = new Regex(@"(([\042][\w]+[\042])+|\s)");
        /// <summary>
        /// Matches runs of digits, signs, dots, commas and exponent letters, or single whitespace
        /// characters; used only when a value line has no text token.
        /// </summary>
        private Regex rDecimal = new Regex(@"([-+0-9.,eE]+|\s)");
        private Regex rParseArraySizes = new Regex(@"(?<=FESTWERT |" + _sFESTWERTEBLOCK + @"\s).+");
        private Regex rParseArraySizes2 = new Regex(@"(?<=[a-zA-Z0-9_.].+\s).+");
        private Regex string1 = new Regex(@"[\042][\w+?\s?\W?\w+?]+?[\042]");
        private Regex string2 = new Regex(@"(?<=['])[\w+?\s?\W?\w+?]+?(?=['])");



        /// <summary>
        /// Accumulates every accepted definition and is the very list returned by
        /// DataObjectCollection.
        /// </summary>
        private List<DataObject> _ddList = new List<DataObject>();
        private List<DataObject> _ddArrayList = new List<DataObject>();
        
        /// <summary>
        /// Nothing set up here is cleared later, so a second Read on the same instance appends to
        /// the same lists and reports names already read as duplicates.
        /// </summary>
        public DCMReader()
        {
            _fncList = new List<Function>();
            _sDefArray = new string[11];
            _sDefArray[0] = _sSTUEZSTELLENVERTEILUNG;
            _sDefArray[1] = _sFESTWERTEBLOCK;
            _sDefArray[2] = _sFESTWERT;            
            _sDefArray[3] = _sFESTKENNLINIE;
            _sDefArray[4] = _sTEXTSTRING;
            _sDefArray[5] = _sKENNLINIE;
            _sDefArray[6] = _sFESTKENNFELD;
            _sDefArray[7] = _sKENNFELD;
            _sDefArray[8] = _sGRUPPENKENNFELD;
            _sDefArray[9] = _sGRUPPENKENNLINIE;
            _sDefArray[10] = _sFKT;
            _HTDO = new Hashtable(); 
            _HTFunc = new Hashtable(); 
            _ddList = new List<DataObject>();
            _swlog = null;
            _fsInputFile = null;            
        }
        /// <summary>
        /// Returns the live list rather than a copy, so later Read calls change what callers
        /// already hold.
        /// </summary>
        public List<DataObject> DataObjectCollection
        {
            get
            {
                return _ddList;
            }
        }
        public StreamWriter LogStreamer
        {
            set
            {
                _swlog = value;
            }
        }
        public List<Function> Functions
        {
            get
            {
                return _fncList;
            }
        }


        /// <summary>
        /// Returns false without opening anything when the path or the log writer is null. It also
        /// returns false, after logging to the log and the console, on any exception while reading,
        /// including one thrown inside a definition handler; definitions stored before it stay in
        /// the lists. Otherwise it returns true, even if nothing was found.
        /// </summary>
        public bool Read(string _sInputFile)
        {
            bool bRet = true;
            try
            {
                if (_sInputFile == null || _swlog == null)
                {
                    return false;
                }
                _fsInputFile = new FileStream(_sInputFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                _srInputFile = new StreamReader(_fsInputFile, Encoding.Default);

                string sLine = "";

                int ipos = -1;
                int iType;
                while (!_srInputFile.EndOfStream)
                {
                    sLine = _srInputFile.ReadLine().Trim();
                    if (sLine == _sHeader)
                    {
                        // This inner loop consumes the rest of the file, so the outer loop ends
                        // with it. Lines whose first token is not a keyword, such as stray
                        // attribute lines, are skipped without logging.
                        while (!_srInputFile.EndOfStream)
                        {
                            sLine = _srInputFile.ReadLine().Trim();
                            if (sLine.Length > 0)
                            {
                                // Only a space ends the first token, so a keyword followed by a
                                // tab is not recognized; a line with no space is taken whole, so a
                                // bare keyword line still matches.
                                ipos = sLine.IndexOf(' ');
                                if (ipos == -1)
                                {
                                    ipos = sLine.Length;
                                }
                                if (_IsDefinition(sLine.Substring(0, ipos), out iType))
                                {
                                    if (iType > -1)
                                    {
                                        _ReadDefinition(sLine, iType);
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                _swlog.WriteLine("Exception: {0}", e.Message);
                Console.WriteLine("Exception: {0}", e.Message);
                bRet = false;
            }
            finally
            {
                // Closing the reader also closes the FileStream beneath it.
                if (_srInputFile != null)
                {
                    _srInputFile.Close();
                }
            }
            return bRet;
        }

        /// <summary>
        /// Builds one object from a keyword line plus the attribute lines that follow it up to END,
        /// reading those lines itself from _srInputFile. FKT lines instead create a Function from
        /// the rest of the same line and consume nothing further.
        /// </summary>
        private void _ReadDefinition(string sLine, int iType)
        {
            // FKT definitions carry name, version and long name on one line, so they return here
            // before the block loop reads anything more.
            if (sLine.Length > 3 && sLine.Trim().Substring(0, 3) == _sFKT)
            {
                Function fnc = new Function();
                _ReadFunction(rMember.Match(sLine).ToString(), ref fnc);

                // Only the first function with a given name is kept; later ones are logged and
                // dropped.
                if (!_HTFunc.ContainsKey(fnc.Name))
                {
                    _HTFunc.Add(fnc.Name, null);
                    _fncList.Add(fnc);
                }
                else
                {
                    _swlog.WriteLine("Function with name <{0}> is double in the DCM file.", fnc.Name);
                    _swlog.WriteLine("Function with name <{0}> will be skipped.", fnc.Name);
                }
                return;

            }

            DataObject dd = new DataObject();

            // Axis kind for this definition: KENNFELD and KENNLINIE give 2, meaning STD_AXIS axes;
            // FESTKENNFELD and FESTKENNLINIE give 1, meaning FIX_AXIS; every other keyword gives
            // -1, which leaves new axes as EEmpty.
            int dim;
            if (iType == 7 || iType == 5)
            {
                dim = 2;
            }
            else if (iType == 6 || iType == 3)
            {
                dim = 1;
            }
            else
            {
                dim = -1;
            }
            // Index 10 (FKT) never reaches this switch, and the default leaves the category as
            // EEmpty.
            switch (iType)
            {
                case 0:
                    dd.Category = DataObject.ECATEGORY.AXIS_PTS;
                    break;
                case 1:
                    dd.Category = DataObject.ECATEGORY.VAL_BLK;
                    break;
                case 2:
                    dd.Category = DataObject.ECATEGORY.VALUE;
                    break;
                case 3:
                case 5:
                case 9:
                    dd.Category = DataObject.ECATEGORY.CURVE;
                    break;
                case 4:
                    dd.Category = DataObject.ECATEGORY.ASCII;
                    break;
                case 6:
                case 7:
                case 8:
                    dd.Category = DataObject.ECATEGORY.MAP;
                    break;
                default:
                    break;
            }
            if (rParseSpaces.IsMatch(sLine))
            {
                dd.Name = rParseSpaces.Match(sLine).ToString().Trim();
            }
            else if (rParseSpaces2.IsMatch(sLine))
            {
                dd.Name = rParseSpaces2.Match(sLine).ToString().Trim();
            }
            else
            {
                // A keyword line with no name after it is logged and dropped. Its attribute lines
                // stay unread here and fall to Read, which skips lines whose first token is not a
                // keyword.
                _swlog.WriteLine("String <{0}> has error or is not a DCM string.", sLine);
                return;
            }

            // One X and one Y axis per definition: all ST/X lines add to axX and all ST/Y lines to
            // axY, so breakpoints may be spread over several lines.
            DataObject axX = new DataObject();
            DataObject axY = new DataObject();


            // Stops after the END line or at end of file; a block cut off by end of file is still
            // stored below. On entry sLine still holds the keyword line, which is never END.
            while (sLine != _sEND && !_srInputFile.EndOfStream)
            {
                sLine = _srInputFile.ReadLine().Trim();
                if (sLine.Length > 0)
                {
                    if (sLine.StartsWith(_sLANGNAME))
                    {
                        // Values lose the keyword through rMember and lose all double quotes, so
                        // LANGNAME "Max speed" becomes Max speed.
                        dd.LongName = rMember.Match(sLine).ToString().Replace("\"", "");

                    }

                    else if (sLine.StartsWith(_sDISPLAYNAME))
                    {
                        dd.DisplayName = rMember.Match(sLine).ToString().Replace("\"", "");

                    }
                    else if (sLine.StartsWith(_sEINHEIT_W))
                    {
                        dd.UnitName = rMember.Match(sLine).ToString().Replace("\"", "");

                    }
                    else if (sLine.StartsWith(_sEINHEIT_X))
                    {
                        dd.UnitNameX = rMember.Match(sLine).ToString().Replace("\"", "");

                    }
                    else if (sLine.StartsWith(_sEINHEIT_Y))
                    {
                        dd.UnitNameY = rMember.Match(sLine).ToString().Replace("\"", "");

                    }
                    else if (sLine.StartsWith(_sSSTX) || sLine.StartsWith(_sSSTY))
                    {
                        // Shared axis names are kept verbatim, quotes included, in file order.
                        // _WriteAxis later takes index 0 for X and 1 for Y, and their presence
                        // stops the reader from adding its own axis objects to AxesList.
                        dd.NamesComAxes.Add(rMember.Match(sLine).ToString());
                    }
                    else if (sLine.StartsWith(_sTEXT))
                    {
                        // TEXT lines add exactly one string per line, with both double and single
                        // quotes removed, instead of going through _GetPhysValues.
                        dd.PhysValues.Add(rMember.Match(sLine).ToString().Trim().Replace("\"", "").Replace("'", ""));
                    }
                    else if (sLine.StartsWith(_sWERT))
                    {
                        _GetPhysValues(ref dd, rMember.Match(sLine).ToString());
                    }
                    else if ((sLine.StartsWith(_sST_X) || (sLine.StartsWith(_sST_TX_X) && dd.Category != DataObject.ECATEGORY.AXIS_PTS)))
                    {
                        // For AXIS_PTS objects the breakpoints are the object's own values, so
                        // ST/X feeds dd directly. An ST_TX/X line on such an object skips this
                        // branch and reaches the plain ST_TX/X branch below, with the same result.
                        if (dd.Category != DataObject.ECATEGORY.AXIS_PTS)
                        {
                            // The axis is created and attached only on its first line: once
                            // _WriteAxis names it, Name is no longer empty and later ST/X lines
                            // append to the same axis. When shared axis names exist, the axis is
                            // still named and filled but not put in AxesList.
                            if (axX.Name == "" && dd.NamesComAxes.Count < 1)
                            {
                                if (dim == 2)
                                {
                                    axX.Category = DataObject.ECATEGORY.STD_AXIS;
                                }
                                else if (dim == 1)
                                {
                                    axX.Category = DataObject.ECATEGORY.FIX_AXIS;
                                }
                                dd.AxesList.Add(axX);
                            }

                            _WriteAxis(ref axX, dd, sLine, "_X");
                        }
                        else
                        {
                            _GetPhysValues(ref dd, rMember.Match(sLine).ToString());
                        }

                    }
                    else if ((sLine.StartsWith(_sST_Y) || (sLine.StartsWith(_sST_TX_Y) && dd.Category != DataObject.ECATEGORY.AXIS_PTS)))
                    {
                        // Mirrors the X case, but there is no AXIS_PTS branch, so ST/Y lines
                        // always build a Y axis.
                        if (axY.Name == "" && dd.NamesComAxes.Count < 1)
                        {
                            if (dim == 2)
                            {
                                axY.Category = DataObject.ECATEGORY.STD_AXIS;
                            }
                            else if (dim == 1)
                            {
                                axY.Category = DataObject.ECATEGORY.FIX_AXIS;
                            }
                            dd.AxesList.Add(axY);
                        }

                        _WriteAxis(ref axY, dd, sLine, "_Y");
                    }
                    else if (sLine.StartsWith(_sST_TX_X))
                    {
                        _GetPhysValues(ref dd, rMember.Match(sLine).ToString());
                    }
                    else if (sLine.StartsWith(_sSST))
                    {
                    }
                    else if (sLine.StartsWith(_sFUNKTION))
                    {
                        dd.FunctionName = rMember.Match(sLine).ToString().Replace("\"", "");
                    }
                    else if (sLine.StartsWith(_sEND))
                    {
                    }
                    else
                    {
                        _swlog.WriteLine("Unknown attribute in the string '{0}'", sLine);
                    }
                }
             

            }
            // Falls back to Name when no LANGNAME line gave a long name, or when it was empty
            // after quote removal.
            if (dd.LongName == "")
            {
                dd.LongName = dd.Name;
            }
         
            // Only the first definition with a name is stored; duplicates are logged and dropped
            // together with their axes.
            if (!_HTDO.ContainsKey(dd.Name))
            { 
                _HTDO.Add(dd.Name, dd);
                _ddList.Add(dd);
            }
            else
            {
                _swlog.WriteLine("Definition with name <{0}> is double in the DCM file.", dd.Name);
                _swlog.WriteLine("Definition with name <{0}> will be skipped.", dd.Name);
            }
        }
        /// <summary>
        /// Derives an axis name from the parent's name when no shared axis name exists. A name
        /// ending in _T or _T_VW has that T replaced by the dimension letter: Tab_T with X gives
        /// Tab_X, and Tab_T_VW gives Tab_X_VW. _M endings are treated the same way, checked only
        /// after _T. Any other name gets _X or _Y appended, so Speed becomes Speed_X.
        /// </summary>
        private void _GetAxisName4TelroVia(ref DataObject axis, string sDim, DataObject dd)
        {
            int ipos = dd.Name.LastIndexOf("_T");
            if (ipos > -1)
            {
                if (dd.Name.EndsWith("_T") || dd.Name.EndsWith("_T_VW"))
                {
                    axis.Name = string.Format("{0}{1}{2}", dd.Name.Substring(0, ipos + 1), sDim, dd.Name.Substring(ipos + 2));
                    return;
                }
            }

            ipos = dd.Name.LastIndexOf("_M");
            if (ipos > -1)
            {
                if (dd.Name.EndsWith("_M") || dd.Name.EndsWith("_M_VW"))
                {
                    axis.Name = string.Format("{0}{1}{2}", dd.Name.Substring(0, ipos + 1), sDim, dd.Name.Substring(ipos + 2));
                    return;
                }
            }
            axis.Name = string.Format("{0}_{1}", dd.Name, sDim);

        }
        /// <summary>
        /// Names the axis on its first call, then appends the line's values and copies the parent's
        /// current X or Y unit. Because the unit is copied on every call, an EINHEIT_X or EINHEIT_Y
        /// line reaches the axis only if it comes before that axis's last ST line.
        /// </summary>
        private void _WriteAxis(ref DataObject axis, DataObject dd, string sLine, string sDim)
        {
            int iAxisName = 0;
            if (sDim == "_X")
            {
                iAxisName = 0;
            }
            else if (sDim == "_Y")
            {
                iAxisName = 1;
            }
            else
            {
                iAxisName = 2;
            }
            if (axis.Name == "")
            {

                // Index 0 is taken for X and 1 for Y, so a Y axis needs two recorded shared names;
                // with only one, the list indexer throws and Read reports failure.
                if (dd.NamesComAxes.Count > 0)
                {
                    axis.Name = dd.NamesComAxes[iAxisName];
                }
                else
                {
                    _GetAxisName4TelroVia(ref axis, sDim.Replace("_", ""), dd);
                }
            }
            _GetPhysValues(ref axis, rMember.Match(sLine).ToString());
            if (sDim == "_X")
            {
                axis.UnitName = dd.UnitNameX;
            }
            else
            {
                axis.UnitName = dd.UnitNameY;
            }
        }

        /// <summary>
        /// Splits the text after FKT into name, version and long name at blanks or tabs, stripping
        /// double quotes from each. Parsing stops at the first missing token, so Fn 1.0 leaves
        /// LongName empty, while a third token that is empty after quote removal falls back to
        /// Name. A quoted long name containing a blank keeps only its first word: "Long text"
        /// yields Long.
        /// </summary>
        private void _ReadFunction(string sTmp, ref Function fnc)
        {
            sTmp = sTmp.Trim();
            string sBuff = "";
            int ipos = 0;

            if (sTmp.Length > 0)
            {
                // Copies the token up to the next blank or tab, or to the end of the text.
                while (ipos < sTmp.Length && sTmp[ipos] != ' ' && sTmp[ipos] != '\t')
                {
                    sBuff += sTmp[ipos];
                    ipos++;
                }
            }
            else
            {
                return;
            }
            fnc.Name = sBuff.Replace("\"", "");
            sTmp = sTmp.Substring(ipos).Trim();
            sBuff = "";
            ipos = 0;
            if (sTmp.Length > 0)
            {
                while (ipos < sTmp.Length && sTmp[ipos] != ' ' && sTmp[ipos] != '\t')
                {
                    sBuff += sTmp[ipos];
                    ipos++;
                }
            }
            else
            {
                return;
            }
            fnc.Version = sBuff.Replace("\"", "");
            sTmp = sTmp.Substring(ipos).Trim();
            sBuff = "";
            ipos = 0;

            if (sTmp.Length > 0)
            {
                while (ipos < sTmp.Length && sTmp[ipos] != ' ' && sTmp[ipos] != '\t')
                {
                    sBuff += sTmp[ipos];
                    ipos++;
                }
            }
            else
            {
                return;
            }
            fnc.LongName = sBuff.Replace("\"", "");
            if (fnc.LongName == "")
            {
                fnc.LongName = fnc.Name;
            }
        }
        /// <summary>
        /// Exact, case-sensitive lookup of a line's first token; iType is the matching index, or -1
        /// when the method returns false.
        /// </summary>
        private bool _IsDefinition(string sDefTag, out int iType)
        {
            iType = -1;
            bool bRet = false;
            for (int i = 0; i < _sDefArray.Length; i++)
            {
                if (sDefTag == _sDefArray[i])
                {
                    iType = i;
                    bRet = true;
                    break;
                }
                else
                {
                    bRet = false;
                }

            }
            return bRet;
        }    

        /// <summary>
        /// Appends one line's values to dd.PhysValues without replacing earlier ones, so multi-line
        /// value lists accumulate. If rText yields any non-blank token, only those text tokens are
        /// added. Otherwise the numeric runs from rDecimal are added as strings with dots turned
        /// into commas, so 1.5 -2e3 adds 1,5 and -2e3. Whitespace matches trim to empty and are
        /// dropped.
        /// </summary>
        private void _GetPhysValues(ref DataObject dd, string sLine)
        {
            MatchCollection mc = rText.Matches(sLine);
            int iTextCount = 0;
            for (int i = 0; i < mc.Count; i++)
            {
                string sTmp = mc[i].ToString().Trim().Replace("\"", "");
                if (sTmp.Length > 0)
                {
                    iTextCount++;
                    dd.PhysValues.Add(sTmp);
                }
            }
            if (iTextCount < 1)
            {
                MatchCollection mc2 = rDecimal.Matches(sLine);
                string sTmp = "";
                for (int i = 0; i < mc2.Count; i++)
                {
                    sTmp = mc2[i].Value.ToString().Trim();

                    if (sTmp.Length > 0)
                    {
                        sTmp = sTmp.Replace('.', ',');
                        dd.PhysValues.Add(sTmp);
                    }
                }
            }
        }

        /// <summary>
        /// True only when every character is a digit as Char.IsDigit sees it, which includes
        /// non-ASCII digits; an empty string also gives true.
        /// </summary>
        private bool _IsDigit(string sStr)
        {
            for (int i = 0; i < sStr.Length; i++)
            {
                if (!Char.IsDigit(sStr[i]))
                {
                    return false;
                }
            }
            return true;


        }


    }

    /// <summary>
    /// Name, version and long name of one FKT line, filled by _ReadFunction; all three start as
    /// empty strings, so parts that were not read stay "" rather than null.
    /// </summary>
    public class Function
    {
        string _sName;
        string _sLongName;
        string _sVersion;

        public Function()
        {
            _sName = "";
            _sLongName = "";
            _sVersion = "";
        }

        public string Name
        {
            set
            {
                _sName = value;
            }
            get
            {
                return _sName;
            }
        }

        public string LongName
        {
            set
            {
                _sLongName = value;
            }
            get
            {
                return _sLongName;
            }
        }

        public string Version
        {
            set
            {
                _sVersion = value;
            }
            get
            {
                return _sVersion;
            }
        }
    }
}
