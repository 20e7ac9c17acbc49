/*
 * Holds the storage and statistics description of one table as strings, together with the schema,
 * name, object type and link that identify it. A caller builds an instance, usually with the four
 * identity values, then passes a DataRow to FillDataByDataRow. That method reads every C_ column
 * name once, stores the text in the matching field and finally sets HasContent. The properties
 * mostly return their fields unchanged. The exception is Last_Analyzed, whose getter substitutes
 * TuningLab.rcLabCommon.NoAnalyzed for a null or empty value. No value is parsed, so numeric use
 * is left to callers.
 */
using System.Data;
namespace Quest.Tuning.Oracle.Queue
{
    public class TTableStatistic
    {
        /// <summary>
        /// Identity fields that only the constructor or setters write. The fill reads no column for
        /// them, so Object_Type keeps the constructor's value, unlike TMaterializedViewStatistic,
        /// whose fill overwrites it.
        /// </summary>
        private string FSchema;
        private string FName;
        private string FDBLink;
        private string FObject_Type;

        /// <summary>
        /// Each of these 48 names is looked up exactly once in FillDataByDataRow, so the source row
        /// needs a column for every one of them. Changing a constant's value changes which column
        /// is read.
        /// </summary>
        public const string C_Num_Rows = "Num_Rows";
        public const string C_Blocks = "Blocks";
        public const string C_Avg_Row_Len = "Avg_Row_Len";
        public const string C_Partitioned = "Partitioned";
        public const string C_Iot_Type = "Iot_Type";
        public const string C_Table_Name = "Table_Name";
        public const string C_Tablespace_Name = "Tablespace_Name";
        public const string C_Cluster_Name = "Cluster_Name";
        public const string C_Iot_Name = "Iot_Name";
        public const string C_Pct_Free = "Pct_Free";
        public const string C_Pct_Used = "Pct_Used";
        public const string C_Ini_Trans = "Ini_Trans";
        public const string C_Max_Trans = "Max_Trans";
        public const string C_Initial_Extent = "Initial_Extent";
        public const string C_Next_Extent = "Next_Extent";
        public const string C_Min_Extents = "Min_Extents";
        public const string C_Max_Extents = "Max_Extents";
        public const string C_Pct_Increase = "Pct_Increase";
        public const string C_FreeLists = "FreeLists";
        public const string C_FreeList_Groups = "FreeList_Groups";
        public const string C_Logging = "Logging";
        public const string C_Backed_Up = "Backed_Up";
        public const string C_Empty_Blocks = "Empty_Blocks";
        public const string C_Avg_Space = "Avg_Space";
        public const string C_Chain_Cnt = "Chain_Cnt";
        public const string C_Avg_Space_Freelist_Blocks = "Avg_Space_Freelist_Blocks";
        public const string C_Num_Freelist_Blocks = "Num_Freelist_Blocks";
        public const string C_Degree = "Degree";
        public const string C_Instances = "Instances";
        public const string C_Cache = "Cache";
        public const string C_Table_Lock = "Table_Lock";
        public const string C_Sample_Size = "Sample_Size";
        public const string C_Last_Analyzed = "Last_Analyzed";
        public const string C_Object_Id_Type = "Object_Id_Type";
        public const string C_Table_Type_owner = "Table_Type_owner";
        public const string C_Table_Type = "Table_Type";
        public const string C_Temporary = "Temporary";
        public const string C_Secondary = "Secondary";
        public const string C_Nested = "Nested";
        public const string C_Buffer_Pool = "Buffer_Pool";
        public const string C_Row_Movement = "Row_Movement";
        public const string C_Global_Stats = "Global_Stats";
        public const string C_User_Stats = "User_Stats";
        public const string C_Duration = "Duration";
        public const string C_Skip_Corrupt = "Skip_Corrupt";
        public const string C_Monitoring = "Monitoring";
        public const string C_Cluster_Owner = "Cluster_Owner";
        public const string C_Dependencies = "Dependencies";

        /// <summary>
        /// Raw column text. A field is null before any fill and an empty string after a fill where
        /// the column held DBNull, so callers that must treat both alike need a check such as
        /// string.IsNullOrEmpty.
        /// </summary>
        private string FTable_Name;
        private string FTablespace_Name;
        private string FCluster_Name;
        private string FIot_Name;
        private string FPct_Free;
        private string FPct_Used;
        private string FIni_Trans;
        private string FMax_Trans;
        private string FInitial_Extent;
        private string FNext_Extent;
        private string FMin_Extents;
        private string FMax_Extents;
        private string FPct_Increase;
        private string FFreeLists;
        private string FFreeList_Groups;
        private string FLogging;
        private string FBacked_Up;
        private string FNum_Rows;
        private string FBlocks;
        private string FEmpty_Blocks;
        private string FAvg_Space;
        private string FChain_Cnt;
        private string FAvg_Row_Len;
        private string FAvg_Space_Freelist_Blocks;
        private string FNum_Freelist_Blocks;
        private string FDegree;
        private string FInstances;
        private string FCache;
        private string FTable_Lock;
        private string FSample_Size;
        private string FLast_Analyzed;
        private string FPartitioned;
        private string FIot_Type;
        private string FObject_Id_Type;
        private string FTable_Type_owner;
        private string FTable_Type;
        private string FTemporary;
        private string FSecondary;
        private string FNested;
        private string FBuffer_Pool;
        private string FRow_Movement;
        private string FGlobal_Stats;
        private string FUser_Stats;
        private string FDuration;
        private string FSkip_Corrupt;
        private string FMonitoring;
        private string FCluster_Owner;
        private string FDependencies;
        /// <summary>
        /// Becomes true only at the end of FillDataByDataRow; the constructors leave it false.
        /// </summary>
        private bool FHasContent = false;

        public TTableStatistic()
            : base()
        {
        }

        /// <summary>
        /// Chains to the default constructor, then stores the identity in the order schema, name,
        /// type, link. None of these values is checked for null or empty.
        /// </summary>
        public TTableStatistic(string aSchema, string aName, string aType, string aDBLink) : this()
        {
            Schema = aSchema;
            Name = aName;
            Object_Type = aType;
            DBLink = aDBLink;
        }

        #region PublicProperties
        /// <summary>
        /// Comes from the row's Table_Name column and is independent of Name from the constructor.
        /// Nothing compares or reconciles the two.
        /// </summary>
        public string Table_Name
        {
            get
            {
                return FTable_Name;
            }
            set
            {
                FTable_Name = value;
            }
        }

        public string Tablespace_Name
        {
            get
            {
                return FTablespace_Name;
            }
            set
            {
                FTablespace_Name = value;
            }
        }

        public string Cluster_Name
        {
            get
            {
                return FCluster_Name;
            }
            set
            {
                FCluster_Name = value;
            }
        }

        public string Iot_Name
        {
            get
            {
                return FIot_Name;
            }
            set
            {
                FIot_Name = value;
            }
        }

        /// <summary>
        /// Percentages are kept as text, so arithmetic needs parsing first. An empty string left by
        /// a null column makes int.Parse throw FormatException.
        /// </summary>
        public string Pct_Free
        {
            get
            {
                return FPct_Free;
            }
            set
            {
                FPct_Free = value;
            }
        }

        public string Pct_Used
        {
            get
            {
                return FPct_Used;
            }
            set
            {
                FPct_Used = value;
            }
        }

        public string Ini_Trans
        {
            get
            {
                return FIni_Trans;
            }
            set
            {
                FIni_Trans = value;
            }
        }

        public string Max_Trans
        {
            get
            {
                return FMax_Trans;
            }
            set
            {
                FMax_Trans = value;
            }
        }

        public string Initial_Extent
        {
            get
            {
                return FInitial_Extent;
            }
            set
            {
                FInitial_Extent = value;
            }
        }

        public string Next_Extent
        {
            get
            {
                return FNext_Extent;
            }
            set
            {
                FNext_Extent = value;
            }
        }

        public string Min_Extents
        {
            get
            {
                return FMin_Extents;
            }
            set
            {
                FMin_Extents = value;
            }
        }

        public string Max_Extents
        {
            get
            {
                return FMax_Extents;
            }
            set
            {
                FMax_Extents = value;
            }
        }

        public string Pct_Increase
        {
            get
            {
                return FPct_Increase;
            }
            set
            {
                FPct_Increase = value;
            }
        }

        public string FreeLists
        {
            get
            {
                return FFreeLists;
            }
            set
            {
                FFreeLists = value;
            }
        }

        public string FreeList_Groups
        {
            get
            {
                return FFreeList_Groups;
            }
            set
            {
                FFreeList_Groups = value;
            }
        }

        public string Logging
        {
            get
            {
                return FLogging;
            }
            set
            {
                FLogging = value;
            }
        }

        public string Backed_Up
        {
            get
            {
                return FBacked_Up;
            }
            set
            {
                FBacked_Up = value;
            }
        }

        /// <summary>
        /// Because this is text, ordinal sorting misorders counts: "1000" sorts before "900"
        /// because the character '1' precedes '9'. Parse before comparing row counts.
        /// </summary>
        public string Num_Rows
        {
            get
            {
                return FNum_Rows;
            }
            set
            {
                FNum_Rows = value;
            }
        }

        /// <summary>
        /// Block counts share the same text form, so a ratio such as Empty_Blocks to Blocks needs
        /// both parsed and a zero or empty Blocks handled by the caller.
        /// </summary>
        public string Blocks
        {
            get
            {
                return FBlocks;
            }
            set
            {
                FBlocks = value;
            }
        }

        public string Empty_Blocks
        {
            get
            {
                return FEmpty_Blocks;
            }
            set
            {
                FEmpty_Blocks = value;
            }
        }

        public string Avg_Space
        {
            get
            {
                return FAvg_Space;
            }
            set
            {
                FAvg_Space = value;
            }
        }

        public string Chain_Cnt
        {
            get
            {
                return FChain_Cnt;
            }
            set
            {
                FChain_Cnt = value;
            }
        }

        public string Avg_Row_Len
        {
            get
            {
                return FAvg_Row_Len;
            }
            set
            {
                FAvg_Row_Len = value;
            }
        }

        public string Avg_Space_Freelist_Blocks
        {
            get
            {
                return FAvg_Space_Freelist_Blocks;
            }
            set
            {
                FAvg_Space_Freelist_Blocks = value;
            }
        }

        public string Num_Freelist_Blocks
        {
            get
            {
                return FNum_Freelist_Blocks;
            }
            set
            {
                FNum_Freelist_Blocks = value;
            }
        }

        /// <summary>
        /// Stored exactly as ToString returned it, with no trimming, so padded text in the column
        /// stays padded here.
        /// </summary>
        public string Degree
        {
            get
            {
                return FDegree;
            }
            set
            {
                FDegree = value;
            }
        }

        public string Instances
        {
            get
            {
                return FInstances;
            }
            set
            {
                FInstances = value;
            }
        }

        public string Cache
        {
            get
            {
                return FCache;
            }
            set
            {
                FCache = value;
            }
        }

        public string Table_Lock
        {
            get
            {
                return FTable_Lock;
            }
            set
            {
                FTable_Lock = value;
            }
        }

        public string Sample_Size
        {
            get
            {
                return FSample_Size;
            }
            set
            {
                FSample_Size = value;
            }
        }

        /// <summary>
        /// Unlike every other property, the getter does not always return the field as stored.
        /// </summary>
        public string Last_Analyzed
        {
            get
            {
                // Covers both a never-filled instance (null) and a fill where the column held
                // DBNull (empty string). For example, DBNull gives "" in the fill, "" gives true
                // here, and the caller receives NoAnalyzed instead.
                if (string.IsNullOrEmpty(FLast_Analyzed))
                    return TuningLab.rcLabCommon.NoAnalyzed;
                else
                    return FLast_Analyzed;
            }
            // The setter stores the raw value without substitution. Writing the getter's result
            // back therefore stores the NoAnalyzed text as an ordinary value, and the empty check
            // above no longer applies to it.
            set
            {
                FLast_Analyzed = value;
            }
        }

        public string Partitioned
        {
            get
            {
                return FPartitioned;
            }
            set
            {
                FPartitioned = value;
            }
        }

        public string Iot_Type
        {
            get
            {
                return FIot_Type;
            }
            set
            {
                FIot_Type = value;
            }
        }

        public string Object_Id_Type
        {
            get
            {
                return FObject_Id_Type;
            }
            set
            {
                FObject_Id_Type = value;
            }
        }

        public string Table_Type_owner
        {
            get
            {
                return FTable_Type_owner;
            }
            set
            {
                FTable_Type_owner = value;
            }
        }

        public string Table_Type
        {
            get
            {
                return FTable_Type;
            }
            set
            {
                FTable_Type = value;
            }
        }

        public string Temporary
        {
            get
            {
                return FTemporary;
            }
            set
            {
                FTemporary = value;
            }
        }

        public string Secondary
        {
            get
            {
                return FSecondary;
            }
            set
            {
                FSecondary = value;
            }
        }

        public string Nested
        {
            get
            {
                return FNested;
            }
            set
            {
                FNested = value;
            }
        }

        public string Buffer_Pool
        {
            get
            {
                return FBuffer_Pool;
            }
            set
            {
                FBuffer_Pool = value;
            }
        }

        public string Row_Movement
        {
            get
            {
                return FRow_Movement;
            }
            set
            {
                FRow_Movement = value;
            }
        }

        public string Global_Stats
        {
            get
            {
                return FGlobal_Stats;
            }
            set
            {
                FGlobal_Stats = value;
            }
        }

        public string User_Stats
        {
            get
            {
                return FUser_Stats;
            }
            set
            {
                FUser_Stats = value;
            }
        }

        public string Duration
        {
            get
            {
                return FDuration;
            }
            set
            {
                FDuration = value;
            }
        }

        public string Skip_Corrupt
        {
            get
            {
                return FSkip_Corrupt;
            }
            set
            {
                FSkip_Corrupt = value;
            }
        }

        public string Monitoring
        {
            get
            {
                return FMonitoring;
            }
            set
            {
                FMonitoring = value;
            }
        }

        public string Cluster_Owner
        {
            get
            {
                return FCluster_Owner;
            }
            set
            {
                FCluster_Owner = value;
            }
        }

        public string Dependencies
        {
            get
            {
                return FDependencies;
            }
            set
            {
                FDependencies = value;
            }
        }

        /// <summary>
        /// The public setter can reset this flag while leaving every stored value in place.
        /// </summary>
        public bool HasContent
        {
            get { return FHasContent; }
            set { FHasContent = value; }
        }

        /// <summary>
        /// Not filled from the row; only the constructor or this setter sets it.
        /// </summary>
        public string Name
        {
            get { return FName; }
            set { FName = value; }
        }

        public string Schema
        {
            get { return FSchema; }
            set { FSchema = value; }
        }

        /// <summary>
        /// Kept from the constructor across fills, because FillDataByDataRow reads no Object_Type
        /// column.
        /// </summary>
        public string Object_Type
        {
            get { return FObject_Type; }
            set { FObject_Type = value; }
        }

        public string DBLink
        {
            get { return FDBLink; }
            set { FDBLink = value; }
        }

        #endregion PublicProperties


        /// <summary>
        /// Reads 48 columns by name, converts each with ToString and assigns the matching field
        /// directly, bypassing the setters. A null row throws at the first lookup. A missing column
        /// throws ArgumentException partway, leaving the fields already assigned changed while
        /// HasContent keeps its previous value.
        /// </summary>
        public void FillDataByDataRow(DataRow adr)
        {

            // The read order has no effect on the result, since no assignment depends on another;
            // it only decides which fields are already overwritten if a later lookup throws.
            FPartitioned = adr[TTableStatistic.C_Partitioned].ToString();
            FIot_Type = adr[TTableStatistic.C_Iot_Type].ToString();
            FNum_Rows = adr[TTableStatistic.C_Num_Rows].ToString();
            FBlocks = adr[TTableStatistic.C_Blocks].ToString();
            FAvg_Row_Len = adr[TTableStatistic.C_Avg_Row_Len].ToString();
            FTable_Name = adr[TTableStatistic.C_Table_Name].ToString();
            FTablespace_Name = adr[TTableStatistic.C_Tablespace_Name].ToString();
            FCluster_Name = adr[TTableStatistic.C_Cluster_Name].ToString();
            FIot_Name = adr[TTableStatistic.C_Iot_Name].ToString();
            FPct_Free = adr[TTableStatistic.C_Pct_Free].ToString();
            FPct_Used = adr[TTableStatistic.C_Pct_Used].ToString();
            FIni_Trans = adr[TTableStatistic.C_Ini_Trans].ToString();
            FMax_Trans = adr[TTableStatistic.C_Max_Trans].ToString();
            FInitial_Extent = adr[TTableStatistic.C_Initial_Extent].ToString();
            FNext_Extent = adr[TTableStatistic.C_Next_Extent].ToString();
            FMin_Extents = adr[TTableStatistic.C_Min_Extents].ToString();
            FMax_Extents = adr[TTableStatistic.C_Max_Extents].ToString();
            FPct_Increase = adr[TTableStatistic.C_Pct_Increase].ToString();
            FFreeLists = adr[TTableStatistic.C_FreeLists].ToString();
            FFreeList_Groups = adr[TTableStatistic.C_FreeList_Groups].ToString();
            FLogging = adr[TTableStatistic.C_Logging].ToString();
            FBacked_Up = adr[TTableStatistic.C_Backed_Up].ToString();
            FEmpty_Blocks = adr[TTableStatistic.C_Empty_Blocks].ToString();
            FAvg_Space = adr[TTableStatistic.C_Avg_Space].ToString();
            FChain_Cnt = adr[TTableStatistic.C_Chain_Cnt].ToString();
            FAvg_Space_Freelist_Blocks = adr[TTableStatistic.C_Avg_Space_Freelist_Blocks].ToString();
            FNum_Freelist_Blocks = adr[TTableStatistic.C_Num_Freelist_Blocks].ToString();
            FDegree = adr[TTableStatistic.C_Degree].ToString();
            FInstances = adr[TTableStatistic.C_Instances].ToString();
            FCache = adr[TTableStatistic.C_Cache].ToString();
            FTable_Lock = adr[TTableStatistic.C_Table_Lock].ToString();
            FSample_Size = adr[TTableStatistic.C_Sample_Size].ToString();
            // Stored raw here; the NoAnalyzed substitution happens only when the property is read.
            FLast_Analyzed = adr[TTableStatistic.C_Last_Analyzed].ToString();
            FObject_Id_Type = adr[TTableStatistic.C_Object_Id_Type].ToString();
            FTable_Type_owner = adr[TTableStatistic.C_Table_Type_owner].ToString();
            FTable_Type = adr[TTableStatistic.C_Table_Type].ToString();
            FTemporary = adr[TTableStatistic.C_Temporary].ToString();
            FSecondary = adr[TTableStatistic.C_Secondary].ToString();
            FNested = adr[TTableStatistic.C_Nested].ToString();
            FBuffer_Pool = adr[TTableStatistic.C_Buffer_Pool].ToString();
            FRow_Movement = adr[TTableStatistic.C_Row_Movement].ToString();
            FGlobal_Stats = adr[TTableStatistic.C_Global_Stats].ToString();
            FUser_Stats = adr[TTableStatistic.C_User_Stats].ToString();
            FDuration = adr[TTableStatistic.C_Duration].ToString();
            FSkip_Corrupt = adr[TTableStatistic.C_Skip_Corrupt].ToString();
            FMonitoring = adr[TTableStatistic.C_Monitoring].ToString();
            FCluster_Owner = adr[TTableStatistic.C_Cluster_Owner].ToString();
            FDependencies = adr[TTableStatistic.C_Dependencies].ToString();
            // Set last, so a true value means every one of the 48 lookups above succeeded.
            FHasContent = true;

        }
    }
}
