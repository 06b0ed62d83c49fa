/*
 * Holds fixed tables of type-name strings, one string array per name. Every array starts with the
 * name its field is called after, with underscores in the field name where the string has hyphens.
 * The wider arrays repeat narrower ones whole and in the same order: DDX_ROOT_T contains
 * DDX_ENTITY_T, which contains ENTITY_T and SW_ENTITY_T. The arrays are separate literals with no
 * shared storage, so a name added to one list must be added by hand to every list that repeats it,
 * at the matching position.
 */
namespace MELRELOR
{
    // ############################################################################

    internal static class TypeArrays
    {
        /// <summary>
        /// Its own name, then the whole DDX_ENTITY_T list, then the whole MO_ROOT_T list, then
        /// three names found in no narrower array: SW_COMPLEX-INSTANCE-MEMBER_T,
        /// SW_MAPPING-ELEMENT_T and AXIS-INDIVIDUAL_T. No name from aTypesDDX_REF_T or
        /// aTypesMO_CODE_CONDITIONAL_T appears here.
        /// </summary>
        internal static string[] aTypesDDX_ROOT_T = { "DDX_ROOT_T", "DDX_ENTITY_T", "ENTITY_T", "SYSTEM_T", "BASE_T", "NON-INSTR_T", "INSTR_T", "VARIABLE_T", "CALPRM_T", "CALAXIS_T", "ARRAY-ELEM_T", "AXIS-ARRAY-ELEM_T", "VARIABLE-MEMBER_T", "SYSTEMCONST_T", "COLLECTION_T", "FUNCTION_T", "CIL-MAPPING_T", "MEM-SEG_T", "TIME-PERIOD_T", "CODE-SYNTAX_T", "RECORD-LAYOUT_T", "CHANGE-REQUEST_T", "SW_ENTITY_T", "SW_CRITERION-VALUE_T", "SW_VAR-CRITERION_T", "SW_BASE_T", "SW_NON-INSTR_T", "SW_INSTR_T", "SW_VARIABLE_T", "SW_CALPRM_T", "SW_CALAXIS_T", "SW_COMPLEX-TYPE_T", "SW_COMPLEX-INSTANCE_T", "SW_SYSTEMCONST_T", "SW_ENUMERATOR_T", "SW_DATATYPE_T", "SW_COMPLEX-TYPE-MEMBER_T", "SW_SRCSEC_T", "SW_MAPPING-SCHEME_T", "MO_ROOT_T", "MO_PREDEF-BASE-TYPE_T", "MO_PREDEF-BASE_T", "MO_PREDEF-BASE-USER_T", "MO_PREDEF-BASE-USER-GROUP_T", "MO_PREDEF-BASE-ROLE_T", "MO_PREDEF-BASE-CT_T", "MO_SIMPLE-ENTITY_T", "MO_PREDEF-TASK_T", "MO_PREDEF-MEMORY-SECTION_T", "MO_ENTITY_T", "MO_PREDEF-CONSISTENCY-GROUP_T", "MO_STRUCT-INSTANCE_T", "MO_STRUCT-TYPE_T", "MO_COLLECTION_T", "MO_CONTAINER_T", "MO_COMPOSITION_T", "MO_CONFIGURABLE-COLLECTION_T", "MO_CONFIG-PACKAGE_T", "MO_PROJECT_T", "MO_ACTION_T", "MO_DELETABLE_T", "MO_STRUCT-TYPE-MEMBER_T", "MO_CUSTOMER-INTERFACE-PROJECT_T", "MO_TEMPLATE_T", "MO_BASE_T", "MO_NON-INSTR_T", "MO_INSTR_T", "MO_VARIABLE_T", "MO_CALPRM_T", "MO_CALAXIS_T", "MO_SYSTEMCONST_T", "MO_CIL-MAPPING_T", "MO_CONVERSION_T", "MO_STRUCT-INSTANCE-MEMBER_T", "MO_UNIT_T", "SW_COMPLEX-INSTANCE-MEMBER_T", "SW_MAPPING-ELEMENT_T", "AXIS-INDIVIDUAL_T" };
        /// <summary>
        /// Its own name followed by the full ENTITY_T list (20 names) and then the full SW_ENTITY_T
        /// list (17 names), 38 entries in all.
        /// </summary>
        internal static string[] aTypesDDX_ENTITY_T = { "DDX_ENTITY_T", "ENTITY_T", "SYSTEM_T", "BASE_T", "NON-INSTR_T", "INSTR_T", "VARIABLE_T", "CALPRM_T", "CALAXIS_T", "ARRAY-ELEM_T", "AXIS-ARRAY-ELEM_T", "VARIABLE-MEMBER_T", "SYSTEMCONST_T", "COLLECTION_T", "FUNCTION_T", "CIL-MAPPING_T", "MEM-SEG_T", "TIME-PERIOD_T", "CODE-SYNTAX_T", "RECORD-LAYOUT_T", "CHANGE-REQUEST_T", "SW_ENTITY_T", "SW_CRITERION-VALUE_T", "SW_VAR-CRITERION_T", "SW_BASE_T", "SW_NON-INSTR_T", "SW_INSTR_T", "SW_VARIABLE_T", "SW_CALPRM_T", "SW_CALAXIS_T", "SW_COMPLEX-TYPE_T", "SW_COMPLEX-INSTANCE_T", "SW_SYSTEMCONST_T", "SW_ENUMERATOR_T", "SW_DATATYPE_T", "SW_COMPLEX-TYPE-MEMBER_T", "SW_SRCSEC_T", "SW_MAPPING-SCHEME_T" };

        /// <summary>
        /// ENTITY_T and SYSTEM_T, then the BASE_T list unchanged, then CHANGE-REQUEST_T, which
        /// BASE_T does not hold.
        /// </summary>
        internal static string[] aTypesENTITY_T = { "ENTITY_T", "SYSTEM_T", "BASE_T", "NON-INSTR_T", "INSTR_T", "VARIABLE_T", "CALPRM_T", "CALAXIS_T", "ARRAY-ELEM_T", "AXIS-ARRAY-ELEM_T", "VARIABLE-MEMBER_T", "SYSTEMCONST_T", "COLLECTION_T", "FUNCTION_T", "CIL-MAPPING_T", "MEM-SEG_T", "TIME-PERIOD_T", "CODE-SYNTAX_T", "RECORD-LAYOUT_T", "CHANGE-REQUEST_T" };
        /// <summary>
        /// MO_ROOT_T and MO_PREDEF-BASE-TYPE_T, then the MO_PREDEF_BASE_T, MO_SIMPLE_ENTITY_T and
        /// MO_BASE_T lists back to back, then MO_STRUCT-INSTANCE-MEMBER_T and MO_UNIT_T.
        /// </summary>
        internal static string[] aTypesMO_ROOT_T = { "MO_ROOT_T", "MO_PREDEF-BASE-TYPE_T", "MO_PREDEF-BASE_T", "MO_PREDEF-BASE-USER_T", "MO_PREDEF-BASE-USER-GROUP_T", "MO_PREDEF-BASE-ROLE_T", "MO_PREDEF-BASE-CT_T", "MO_SIMPLE-ENTITY_T", "MO_PREDEF-TASK_T", "MO_PREDEF-MEMORY-SECTION_T", "MO_ENTITY_T", "MO_PREDEF-CONSISTENCY-GROUP_T", "MO_STRUCT-INSTANCE_T", "MO_STRUCT-TYPE_T", "MO_COLLECTION_T", "MO_CONTAINER_T", "MO_COMPOSITION_T", "MO_CONFIGURABLE-COLLECTION_T", "MO_CONFIG-PACKAGE_T", "MO_PROJECT_T", "MO_ACTION_T", "MO_DELETABLE_T", "MO_STRUCT-TYPE-MEMBER_T", "MO_CUSTOMER-INTERFACE-PROJECT_T", "MO_TEMPLATE_T", "MO_BASE_T", "MO_NON-INSTR_T", "MO_INSTR_T", "MO_VARIABLE_T", "MO_CALPRM_T", "MO_CALAXIS_T", "MO_SYSTEMCONST_T", "MO_CIL-MAPPING_T", "MO_CONVERSION_T", "MO_STRUCT-INSTANCE-MEMBER_T", "MO_UNIT_T" };
        internal static string[] aTypesMO_PREDEF_BASE_T = { "MO_PREDEF-BASE_T", "MO_PREDEF-BASE-USER_T", "MO_PREDEF-BASE-USER-GROUP_T", "MO_PREDEF-BASE-ROLE_T", "MO_PREDEF-BASE-CT_T" };
        /// <summary>
        /// After its own name, MO_PREDEF-TASK_T and MO_PREDEF-MEMORY-SECTION_T it repeats the
        /// MO_ENTITY_T list, then adds MO_DELETABLE_T, MO_STRUCT-TYPE-MEMBER_T,
        /// MO_CUSTOMER-INTERFACE-PROJECT_T and MO_TEMPLATE_T.
        /// </summary>
        internal static string[] aTypesMO_SIMPLE_ENTITY_T = { "MO_SIMPLE-ENTITY_T", "MO_PREDEF-TASK_T", "MO_PREDEF-MEMORY-SECTION_T", "MO_ENTITY_T", "MO_PREDEF-CONSISTENCY-GROUP_T", "MO_STRUCT-INSTANCE_T", "MO_STRUCT-TYPE_T", "MO_COLLECTION_T", "MO_CONTAINER_T", "MO_COMPOSITION_T", "MO_CONFIGURABLE-COLLECTION_T", "MO_CONFIG-PACKAGE_T", "MO_PROJECT_T", "MO_ACTION_T", "MO_DELETABLE_T", "MO_STRUCT-TYPE-MEMBER_T", "MO_CUSTOMER-INTERFACE-PROJECT_T", "MO_TEMPLATE_T" };
        /// <summary>
        /// Apart from the two short lists aTypesMO_CNT_ELEM_REF_T and
        /// aTypesMO_CONFIGURATION_BASE_VALUE_T, which it repeats in place, none of its names appear
        /// in any other array. Matching by exact string uses each entry as written here.
        /// </summary>
        internal static string[] aTypesDDX_REF_T = { "DDX_REF_T", "MO_CT_T", "MO_STRUCT-INSTANCE-MEMBER-DATA_T", "MO_ACTION-MEMBER-T", "MO_CNT-ELEM-REF_T", "MO_IF-ELEM-REF_T", "MO_CIP-CONFIGURATION_T", "MO_CONFIGURATION-BASE-VALUE_T", "MO_CONFIGURATION-VALUE_T", "MO_CONTAINER-SPECIFIC-VALUE_T", "MO_DATA-VARIANT-CONFIG_T", "MO_DATA-VARIANT_T", "MO_CRITERION-VALUE_T", "MO_ENUM-TYPE-REF_T", "CONNECTION-POINT-REF_T", "RASTER-SETUP_T" };
        /// <summary>
        /// Embeds the MO_COLLECTION_T list between MO_STRUCT-TYPE_T and MO_ACTION_T, and so also
        /// the MO_CONFIGURABLE_COLLECTION_T list at the end of it.
        /// </summary>
        internal static string[] aTypesMO_ENTITY_T = { "MO_ENTITY_T", "MO_PREDEF-CONSISTENCY-GROUP_T", "MO_STRUCT-INSTANCE_T", "MO_STRUCT-TYPE_T", "MO_COLLECTION_T", "MO_CONTAINER_T", "MO_COMPOSITION_T", "MO_CONFIGURABLE-COLLECTION_T", "MO_CONFIG-PACKAGE_T", "MO_PROJECT_T", "MO_ACTION_T" };
        /// <summary>
        /// MO_BASE_T, the MO_NON_INSTR_T list, then MO_CIL-MAPPING_T and MO_CONVERSION_T.
        /// </summary>
        internal static string[] aTypesMO_BASE_T = { "MO_BASE_T", "MO_NON-INSTR_T", "MO_INSTR_T", "MO_VARIABLE_T", "MO_CALPRM_T", "MO_CALAXIS_T", "MO_SYSTEMCONST_T", "MO_CIL-MAPPING_T", "MO_CONVERSION_T" };
        /// <summary>
        /// Unlike aTypesSW_NON_INSTR_T and aTypesNON_INSTR_T, this list ends with a SYSTEMCONST
        /// name after the four INSTR entries.
        /// </summary>
        internal static string[] aTypesMO_NON_INSTR_T = { "MO_NON-INSTR_T", "MO_INSTR_T", "MO_VARIABLE_T", "MO_CALPRM_T", "MO_CALAXIS_T", "MO_SYSTEMCONST_T" };
        internal static string[] aTypesMO_INSTR_T = { "MO_INSTR_T", "MO_VARIABLE_T", "MO_CALPRM_T", "MO_CALAXIS_T" };
        /// <summary>
        /// SW_ENTITY_T, SW_CRITERION-VALUE_T and SW_VAR-CRITERION_T, the SW_BASE_T list, then
        /// SW_COMPLEX-TYPE-MEMBER_T, SW_SRCSEC_T and SW_MAPPING-SCHEME_T.
        /// </summary>
        internal static string[] aTypesSW_ENTITY_T = { "SW_ENTITY_T", "SW_CRITERION-VALUE_T", "SW_VAR-CRITERION_T", "SW_BASE_T", "SW_NON-INSTR_T", "SW_INSTR_T", "SW_VARIABLE_T", "SW_CALPRM_T", "SW_CALAXIS_T", "SW_COMPLEX-TYPE_T", "SW_COMPLEX-INSTANCE_T", "SW_SYSTEMCONST_T", "SW_ENUMERATOR_T", "SW_DATATYPE_T", "SW_COMPLEX-TYPE-MEMBER_T", "SW_SRCSEC_T", "SW_MAPPING-SCHEME_T" };
        internal static string[] aTypesMO_COLLECTION_T = { "MO_COLLECTION_T", "MO_CONTAINER_T", "MO_COMPOSITION_T", "MO_CONFIGURABLE-COLLECTION_T", "MO_CONFIG-PACKAGE_T", "MO_PROJECT_T" };
        internal static string[] aTypesMO_CONFIGURABLE_COLLECTION_T = { "MO_CONFIGURABLE-COLLECTION_T", "MO_CONFIG-PACKAGE_T", "MO_PROJECT_T" };
        internal static string[] aTypesMO_CNT_ELEM_REF_T = { "MO_CNT-ELEM-REF_T", "MO_IF-ELEM-REF_T" };
        internal static string[] aTypesMO_CONFIGURATION_BASE_VALUE_T = { "MO_CONFIGURATION-BASE-VALUE_T", "MO_CONFIGURATION-VALUE_T", "MO_CONTAINER-SPECIFIC-VALUE_T" };
        /// <summary>
        /// Appears in no other array, so a search through any of the wider lists never finds these
        /// two names.
        /// </summary>
        internal static string[] aTypesMO_CODE_CONDITIONAL_T = { "MO_CODE-CONDITIONAL_T", "MO_CODE-VARIANT_T" };
        /// <summary>
        /// SW_BASE_T and the SW_NON_INSTR_T list, then five further SW names ending with
        /// SW_DATATYPE_T.
        /// </summary>
        internal static string[] aTypesSW_BASE_T = { "SW_BASE_T", "SW_NON-INSTR_T", "SW_INSTR_T", "SW_VARIABLE_T", "SW_CALPRM_T", "SW_CALAXIS_T", "SW_COMPLEX-TYPE_T", "SW_COMPLEX-INSTANCE_T", "SW_SYSTEMCONST_T", "SW_ENUMERATOR_T", "SW_DATATYPE_T" };
        internal static string[] aTypesSW_NON_INSTR_T = { "SW_NON-INSTR_T", "SW_INSTR_T", "SW_VARIABLE_T", "SW_CALPRM_T", "SW_CALAXIS_T" };
        internal static string[] aTypesSW_INSTR_T = { "SW_INSTR_T", "SW_VARIABLE_T", "SW_CALPRM_T", "SW_CALAXIS_T" };
        /// <summary>
        /// BASE_T, then the NON_INSTR_T, ARRAY_ELEM_T and COLLECTION_T lists with SYSTEMCONST_T
        /// between the last two, then five trailing names from CIL-MAPPING_T to RECORD-LAYOUT_T.
        /// </summary>
        internal static string[] aTypesBASE_T = { "BASE_T", "NON-INSTR_T", "INSTR_T", "VARIABLE_T", "CALPRM_T", "CALAXIS_T", "ARRAY-ELEM_T", "AXIS-ARRAY-ELEM_T", "VARIABLE-MEMBER_T", "SYSTEMCONST_T", "COLLECTION_T", "FUNCTION_T", "CIL-MAPPING_T", "MEM-SEG_T", "TIME-PERIOD_T", "CODE-SYNTAX_T", "RECORD-LAYOUT_T" };
        internal static string[] aTypesNON_INSTR_T = { "NON-INSTR_T", "INSTR_T", "VARIABLE_T", "CALPRM_T", "CALAXIS_T" };
        /// <summary>
        /// Embeds no other array; it appears whole inside aTypesNON_INSTR_T, and through it inside
        /// the BASE_T, ENTITY_T, DDX_ENTITY_T and DDX_ROOT_T lists.
        /// </summary>
        internal static string[] aTypesINSTR_T = { "INSTR_T", "VARIABLE_T", "CALPRM_T", "CALAXIS_T" };
        internal static string[] aTypesARRAY_ELEM_T = { "ARRAY-ELEM_T", "AXIS-ARRAY-ELEM_T", "VARIABLE-MEMBER_T" };
        internal static string[] aTypesCOLLECTION_T = { "COLLECTION_T", "FUNCTION_T" };
    }
}
