using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;


namespace ValreRex.ADD.Tools.DDXmScriptInterface
{
    /// <summary>
    /// The IDispatch interface is used by late-bound automation clients. GUID and DispIds must stay
    /// stable, or existing callers bind to the wrong member.
    /// </summary>
    [Guid("DDEFC3B8-331E-44DB-8AD4-830B9084748F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDDXMScript
    {
        /// <summary>
        /// Wandelt einen DDX-Berichtsdumpfile in einen mScript um.
        /// </summary>
        /// <param name="DDXFilePath">Dateipfad zur DDX-Berichtsdumpfile.</param> 
        /// <param name="Prefix">Spezielles Anfangswort für mScript Variablen ("bdc", "", <i>etc.</i>), um bei nachfolgenden Konsistenzprüfungen lediglich Gruppen von (verknüpften) Variablen zu berücksichtigen. </param>
        /// <param name="IgnoreInits">Wenn <b>IgnoreInits=0</b>, wurde der mScript <i>value</i> Variablen der ursprüngliche Werte zugewiesen. Bei <b>IgnoreInits=1</b> wird diesen der symbolischen Wert zugewiesen. </param>
        /// <param name="useTempDir">Wenn true, wird die mscript in den Default Temp-Folder erstellt, false ss im Folder des Benutzers</param>
        /// <param name="pValue">Wenn <b>pValue=0</b>, wird keine "%reference_value" Zeile am Ende des mScript eingefügt. Sieh auch [IDDXMScript.mScript2DDXFile].</param>
        /// <param name="pInfo">Wenn <b>pInfo=0</b>, wurden ausgewählte Klassenvariable der Variablen, bzgl. des Zusammenhangs in der DDX-Datei, nicht zugewiesen.</param> 
        /// <param name="verboseM">If set to true errors in mScript parsing will be thrown. If set to false errors in mScript parsing will be set as config.</param>
        /// <returns>string[3]: 0=Status, 1=Err Msg, 2=Path of the generated mScript; if status not 0, err msg + "" </returns>
        [DispId(1)]
        string[] DDXFile2mScript(string DDXFilePath, string Prefix, bool IgnoreInits, bool useTempDir, bool pValue, bool pInfo, bool verboseM);
        
        /// <summary>
        /// Wandelt einen mScript-File in eine DDX-Berichtsdumpfile um.
        /// </summary>
        /// <param name="mScriptPath">Dateipfad zum mScript (<b>ohne</b> ".m" Extension).</param>
        /// <param name="Prefix">Spezielles Anfangswort für mScript Variablen ("bdc", "", <i>etc.</i>), um bei nachfolgenden Konsistenzprüfungen lediglich Gruppen von (verknüpften) Variablen zu berücksichtigen.</param>
        /// <returns>string[3]: 0=Status, 1=Err Msg, 2=Path of the generated DDX file; if status not 0, err msg + "" </returns>
        [DispId(2)]
        string[] mScript2DDXFile(string mScriptPath, string Prefix, bool IgnoreInits, bool useTempDir, string values, bool pInfo, bool IgnParamArrSizeCheck);

        /// <summary>
        /// Create an empty DDX 
        /// </summary>
        /// <param name="DDXFilePath">DDX file to be modified</param>
        /// <param name="CntName">Name of main container (usually the directory name</param>
        /// <returns>status of the operation (empty string is no error, otherwise returns the error text</returns>
        [DispId(3)]
        string createEmptyDDXFile(string DDXFilePath, string CntName);

        /// <param name="DDXFilePath">DDX file to be modified</param>
        /// <param name="values">JSON string containing the objectnames and the new values</param>
        /// <returns>status of the operation (true: successfull, false: not successfull</returns>
        [DispId(4)]
        bool modifyDDX(string DDXFilePath, string values);

        /// <returns>JSON String [status, msg, mainCntName]</returns>
        [DispId(5)]
        string getMainObjName();

        /// <summary>
        /// Sortiert ein mScript-Skript entsprechend der Abhängigkeiten der Variablen.
        /// </summary>
        /// <param name="mScript">Complete path with filename/extension or string containing a mScript.</param>
        /// <param name="Replace">Wenn <b>Replace=0</b>, enthält <i>outputmScript</i> den sortierten <i>inputmScript</i>. Bei <b>Replace=1</b> wird <i>inputmScript</i> überschrieben.</param>
        /// <returns>status of the operation (true: successfull, false: not successfull</returns>
        [DispId(6)]
        bool sortmSkript(string mScript, bool Replace);

        /// <summary>
        /// Returns a JSON list of all metadata tags of a given DDX file
        /// </summary>
        /// <param name="DDXFilePath">Full path name of the file</param>
        /// <param name="Key">not yet implemented, returns empty string</param>
        [DispId(7)]
        string[] getMetaData(string DDXFilePath, string Key);

        /// <summary>
        /// Creates or Overwrites a Metadata key entry in a given DDX file
        /// </summary>
        /// <param name="DDXFilePath">Full path name of the file</param>
        /// <param name="Key">Name of Key</param>
        /// <param name="Value">Description (or empty to just create a key)</param>
        [DispId(8)]
        string[] setMetaData(string DDXFilePath, string Key, string Value);

        /// <summary>
        /// Delete a metadata entry from a DDX call
        /// </summary>
        /// <param name="DDXFilePath">Full path name of the file</param>
        /// <param name="Key">Name of Key</param>
        [DispId(9)]
        bool deleteMetaData(string DDXFilePath, string Key);

        /// <summary>
        /// Creates a set of files to simplify read and write of a set of measurement data DDX files
        /// </summary>
        /// <param name="initFilePath">Full path name of the DDX file</param>
        /// <param name="prefix">Prefix for the mscript management</param>
        /// <param name="pValue">true: mscript contains also reference values in addition to generated values</param>
        /// <param name="addInfo">true: addInfo will be generated</param>
        /// <param name="read">write dcm/ini files (stops at error)</param>
        /// <param name="verbose">return debug traces</param>
        /// <returns>true: function was successfull</returns>
        [DispId(10)]
        string[] InitFileHandling(string initFilePath, string prefix, bool pValue, bool addInfo, bool read, bool verbose);

        /// <summary>
        /// Takes an empty DDXFile from DDXManager and adds all base entries
        /// </summary>
        /// <returns>JSON with success indicator and missings</returns>
        [DispId(11)]
        string[] overhaulEmptyDDX();


        /// <summary>
        /// Creates a copy of a given file with .orig extension
        /// </summary>
        /// <param name="DDXFilePath">path and name of the file</param>
        /// <returns>true if no problems</returns>
        [DispId(12)]
        bool backupDDXFile(string DDXFilePath);


        /// <summary>
        /// Adapt DDXFile Name and version/revision within file to the requirements of DDXManager
        /// </summary>
        /// <param name="DDXFilePath"> full path name to DDX file</param>
        /// <returns>success flag, message and new file name</returns>
        [DispId(13)]
        string[] adaptDDXFileName(string DDXFilePath);
    }

    /// <summary>
    /// The numeric values match the class list in the generator's comment.
    /// </summary>
    internal enum ObjClass { INPUT = 0, OUTPUT = 1, LOCAL = 2, UNDEFINED = 3}
    /// <summary>
    /// The names are written into scripts as type keys and header words, so renaming a member
    /// changes the generated text and what readMFile groups on. The numbers must keep matching the
    /// generator's comment.
    /// </summary>
    internal enum ObjType { none=0, axis=1, curve=2, map=3, measure=4, value=5, consta=6, diag_idx=7, datatype=8, conversion=9, codevariant=10, structure=11 }
}
