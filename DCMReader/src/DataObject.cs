/*
 * Holds one parsed calibration entry or one of its axes; the same type serves for both, with axes
 * kept as child objects in AxesList. Every text field starts as an empty string and every list as
 * an empty list, which the reader's empty-name checks depend on. Values stay strings in
 * PhysValues, and Clone copies the whole tree so the copy shares no list with the original.
 */
using System.Collections.Generic;

namespace DCMReader
{
    public class DataObject
    {
        /// <summary>
        /// EEmpty is the constructor default and remains when the reader finds no matching keyword
        /// index or axis dimension; FIX_AXIS and STD_AXIS mark axis objects.
        /// </summary>
        public enum ECATEGORY
        {
            MAP,
            CURVE,
            VALUE,
            AXIS_PTS,
            X_AXIS_PTS,
            Y_AXIS_PTS,
            Z_AXIS_PTS,
            VAL_BLK,
            ASCII,
            FIX_AXIS,
            STD_AXIS,
            EEmpty

        }


        private string _sName;
        /// <summary>
        /// Values as strings: text tokens, or numbers with a comma as decimal separator when the
        /// reader produced them.
        /// </summary>
        private List<string> _sPhysValues;
        private ECATEGORY _eCategory;
        /// <summary>
        /// Shared axis names in the order read; index 0 serves the X axis and index 1 the Y axis
        /// when axes are named.
        /// </summary>
        private List<string> _sNamesComAxes;
        /// <summary>
        /// Child axis objects; the reader adds at most one X and one Y axis per entry.
        /// </summary>
        private List<DataObject> _AxesList;
        private string _sLongName;
        private string _sDisplayName;
        private string _sUnitName;
        /// <summary>
        /// Units taken from EINHEIT_X and EINHEIT_Y; the reader copies them into each axis's
        /// UnitName as the axis lines arrive.
        /// </summary>
        private string _sUnitNameX;
        private string _sUnitNameY;
        private string _sFunction;
        private List<string> _sArraysizes;
        private List<DataObject> _ddArrayElements;
        private int _iArraySizeFWB;
        private bool _bIsDeleted;

        /// <summary>
        /// Strings start empty rather than null, so callers can compare with "" and call string
        /// methods without null checks.
        /// </summary>
        public DataObject()
        {
            _iArraySizeFWB = 0;
            _ddArrayElements = new List<DataObject>();
            _sName = "";
            _sLongName = "";
            _sDisplayName = "";
            _sUnitName = "";
            _sUnitNameX = "";
            _sUnitNameY = "";
            _sFunction = "";
            _sNamesComAxes = new List<string>();
            _sPhysValues = new List<string>();
            _eCategory = ECATEGORY.EEmpty;
            _AxesList = new List<DataObject>();
            _sArraysizes = new List<string>();
            _bIsDeleted = false;
        }

        /// <summary>
        /// A flag carried along by Clone; the reader leaves it false.
        /// </summary>
        public bool IsDeleted
        {
            get
            {
                return _bIsDeleted;
            }
            set
            {
                _bIsDeleted = value;
            }
        }

        public string DisplayName
        {
            get
            {
                return _sDisplayName;
            }
            set
            {
                _sDisplayName = value;
            }
        }
        public string FunctionName
        {
            get
            {
                return _sFunction;
            }
            set
            {
                _sFunction = value;
            }
        }
        /// <summary>
        /// The setters of list properties store the given list itself, so the object and the caller
        /// then share that list.
        /// </summary>
        public List<string> NamesComAxes
        {
            get
            {
                return _sNamesComAxes;
            }
            set
            {
                _sNamesComAxes = value;
            }
        }
        public string UnitNameX
        {
            get
            {
                return _sUnitNameX;
            }
            set
            {
                _sUnitNameX = value;
            }
        }

        public string UnitNameY
        {
            get
            {
                return _sUnitNameY;
            }
            set
            {
                _sUnitNameY = value;
            }
        }

        public string UnitName
        {
            get
            {
                return _sUnitName;
            }
            set
            {
                _sUnitName = value;
            }
        }
        public string LongName
        {
            get
            {
                return _sLongName;
            }
            set
            {
                _sLongName = value;
            }
        }
        public List<string> ArraySizes
        {
            get
            {
                return _sArraysizes;
            }
            set
            {
                _sArraysizes = value;
            }
        }

        public List<DataObject> AxesList
        {
            get
            {
                return _AxesList;
            }
            set
            {
                _AxesList = value;
            }
        }
        public ECATEGORY Category
        {
            get
            {
                return _eCategory;
            }
            set
            {
                _eCategory = value;
            }
        }

        public List<DataObject> ArrayElements
        {
            get
            {
                return _ddArrayElements;
            }
            set
            {
                _ddArrayElements = value;
            }
        }
        public string Name
        {
            get
            {
                return _sName;
            }
            set
            {
                _sName = value;
            }
        }
        public int ArraySizeFWB
        {
            get
            {
                return _iArraySizeFWB;
            }
            set
            {
                _iArraySizeFWB = value;
            }
        }
        public List<string> PhysValues
        {
            get
            {
                return _sPhysValues;
            }
            set
            {
                _sPhysValues = value;
            }
        }

        /// <summary>
        /// Builds a deep copy: axes and array elements are cloned recursively, and each string list
        /// is copied element by element into the new object's own lists, so changing a list of the
        /// copy leaves the original unchanged.
        /// </summary>
        public DataObject Clone()
        {
            DataObject retObj = new DataObject();
            retObj._eCategory = _eCategory;
            retObj._sDisplayName = _sDisplayName;
            retObj._sFunction = _sFunction;
            retObj._sLongName = _sLongName;
            retObj._sName = _sName;
            retObj._sUnitName = _sUnitName;
            retObj._sUnitNameX = _sUnitNameX;
            retObj._sUnitNameY = _sUnitNameY;
            retObj._bIsDeleted = _bIsDeleted;
            foreach (DataObject axis in _AxesList)
            {
                retObj._AxesList.Add(axis.Clone());
            }
            foreach (DataObject aelem in _ddArrayElements)
            {
                retObj._ddArrayElements.Add(aelem.Clone());
            }
            foreach (string nca in _sNamesComAxes)
            {
                retObj._sNamesComAxes.Add(nca);
            }
            foreach (string pval in _sPhysValues)
            {
                retObj._sPhysValues.Add(pval);
            }
            foreach (string arrs in _sArraysizes)
            {
                retObj._sArraysizes.Add(arrs);
            }
            return retObj;
        }
    }
}
