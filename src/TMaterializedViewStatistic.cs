/*
 * Holds the descriptive values of one materialized view as strings: its refresh settings, its
 * detail-view columns and its dictionary-object columns. An instance is created either empty or
 * with schema, name, object type and link. FillDataByDataRow then copies named columns of a
 * DataRow into the backing fields and sets HasContent. Most C_ constants are the column names that
 * method looks up, so whatever builds the row must supply columns under those names. Schema, Name
 * and DBLink come only from the constructor or the setters; the row never supplies them.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Quest.Tuning.Oracle.Queue
{
    public class TMaterializedViewStatistic
    {
        /// <summary>
        /// Column names read by FillDataByDataRow for the refresh settings. The row must contain
        /// each of them, because looking up an absent column name in a DataRow throws.
        /// </summary>
        public const string C_Last_Refresh = "Last_Refresh";
        public const string C_Refresh_Mode = "Refresh_Mode";
        public const string C_Type = "Type";
        public const string C_Refresh_Method = "Refresh_Method";
        public const string C_Query = "Query";

        /// <summary>
        /// From this group FillDataByDataRow reads Object_Type, Created, Last_DDL_Time, Status and
        /// TimeStamp. Name and Schema are set through the constructor or setters instead.
        /// </summary>
        public const string C_Name = "Name";
        public const string C_Owner = "Owner";
        public const string C_Object_Type = "Object_Type";
        public const string C_Created = "Created";
        public const string C_Last_DDL_Time = "Last_DDL_Time";
        public const string C_Status = "Status";
        public const string C_TimeStamp = "TimeStamp";

        /// <summary>
        /// Detail-view column names. C_Updatable feeds the Updateble property, so the column
        /// spelling and the property spelling differ.
        /// </summary>
        public const string C_Table_Name = "Table_Name";
        public const string C_Master_View = "Master_View";
        public const string C_Master_Owner = "Master_Owner";
        public const string C_Master = "Master";
        public const string C_Master_link = "Master_Link";
        public const string C_Can_use_log = "Can_Use_Log";
        public const string C_Updatable = "Updatable";
        public const string C_Error = "Error";
        public const string C_Fr_Operations = "Fr_Operations";
        public const string C_Cr_Operations = "Cr_Operations";
        public const string C_Next = "Next";
        public const string C_Start_With = "Start_With";
        public const string C_Refresh_Group = "Refresh_Group";
        public const string C_Update_Trig = "Update_Trig";
        public const string C_Update_Log = "Update_Log";
        public const string C_Master_Rollback_Seg = "Master_Rollback_Seg";
        public const string C_Prebuilt = "Prebuilt";

        #region PrivateVars
        /// <summary>
        /// Every value is kept as the text that DataRow ToString produced, with no type conversion.
        /// A field is null before any fill, and a database null becomes an empty string after one.
        /// </summary>
        private string FLast_Refresh;
        private string FRefresh_Mode;
        private string FType;
        private string FRefresh_Method;
        private string FQuery;
        private string FObject_Type;

        private string FTable_Name;
        private string FMaster_View;
        private string FMaster_Owner;
        private string FMaster;
        private string FMaster_Link;
        private string FCan_Use_Log;
        private string FUpdateble;
        private string FError;
        private string FFr_Operations;
        private string FCr_Operations;
        private string FNext;
        private string FStart_With;
        private string FRefresh_Group;
        private string FUpdate_Trig;
        private string FUpdate_Log;
        private string FMaster_Rollback_Seg;
        private string FPrebuilt;
        private string FCreated;
        private string FLast_DDL_Time;
        private string FTimeStamp;
        private string FStatus;
        /// <summary>
        /// Stays false until FillDataByDataRow completes its last assignment. The constructor alone
        /// never sets it.
        /// </summary>
        private bool FHasContent = false;
		
		/// <summary>
		/// Identity values are untouched by FillDataByDataRow, so they survive any number of
		/// refills.
		/// </summary>
		private string FSchema;
        private string FName;
        private string FDBLink;
        #endregion PrivateVars

        public TMaterializedViewStatistic()
            : base()
        {
        }

        /// <summary>
        /// Chains to the default constructor and then stores the identity. aType lands in
        /// Object_Type, not Type, and a later fill replaces it with the row's Object_Type column.
        /// </summary>
        public TMaterializedViewStatistic(string aSchema, string aName, string aType, string aDBLink) : this() 
        {
            Schema = aSchema;
            Name = aName;
            Object_Type = aType;
            DBLink = aDBLink;
        }


        #region Properties
        /// <summary>
        /// columns for Materialized View
        /// </summary>
        public string Last_Refresh
        {
            get { return FLast_Refresh; }
            set { FLast_Refresh = value; }
        }

        public string Refresh_Mode
        {
            get { return FRefresh_Mode; }
            set { FRefresh_Mode = value; }
        }

        /// <summary>
        /// Holds the row's Type column and is separate from Object_Type; the constructor's type
        /// argument never reaches it.
        /// </summary>
        public string Type
        {
            get { return FType; }
            set { FType = value; }
        }

        public string Refresh_Method
        {
            get { return FRefresh_Method; }
            set { FRefresh_Method = value; }
        }

        public string Query
        {
            get { return FQuery; }
            set { FQuery = value; }
        }

        /// <summary>
        /// columns for Detail View
        /// </summary>
        public string Table_Name
        {
            get { return FTable_Name; }
            set { FTable_Name = value; }
        }

        public string Master_View
        {
            get { return FMaster_View; }
            set { FMaster_View = value; }
        }

        public string Master_Owner
        {
            get { return FMaster_Owner; }
            set { FMaster_Owner = value; }
        }

        public string Master
        {
            get { return FMaster; }
            set { FMaster = value; }
        }

        public string Master_Link
        {
            get { return FMaster_Link; }
            set { FMaster_Link = value; }
        }

        public string Can_Use_Log
        {
            get { return FCan_Use_Log; }
            set { FCan_Use_Log = value; }
        }

        /// <summary>
        /// Filled from the column named by C_Updatable.
        /// </summary>
        public string Updateble
        {
            get { return FUpdateble; }
            set { FUpdateble = value; }
        }

        public string Error
        {
            get { return FError; }
            set { FError = value; }
        }

        public string Fr_Operations
        {
            get { return FFr_Operations; }
            set { FFr_Operations = value; }
        }

        public string Cr_Operations
        {
            get { return FCr_Operations; }
            set { FCr_Operations = value; }
        }

        public string Next
        {
            get { return FNext; }
            set { FNext = value; }
        }

        public string Start_With
        {
            get { return FStart_With; }
            set { FStart_With = value; }
        }

        public string Refresh_Group
        {
            get { return FRefresh_Group; }
            set { FRefresh_Group = value; }
        }

        public string Update_Trig
        {
            get { return FUpdate_Trig; }
            set { FUpdate_Trig = value; }
        }

        public string Update_Log
        {
            get { return FUpdate_Log; }
            set { FUpdate_Log = value; }
        }

        public string Master_Rollback_Seg
        {
            get { return FMaster_Rollback_Seg; }
            set { FMaster_Rollback_Seg = value; }
        }

        public string Prebuilt
        {
            get { return FPrebuilt; }
            set { FPrebuilt = value; }
        }

        public string Created
        {
            get { return FCreated; }
            set { FCreated = value; }
        }

        public string Last_DDL_Time
        {
            get { return FLast_DDL_Time; }
            set { FLast_DDL_Time = value; }
        }

        public string TimeStamp
        {
            get { return FTimeStamp; }
            set { FTimeStamp = value; }
        }

        public string Status
        {
            get { return FStatus; }
            set { FStatus = value; }
        }

        public string Object_Type
        {
            get { return FObject_Type; }
            set { FObject_Type = value; }
        }


        /// <summary>
        /// The public setter can set this back to false without clearing any stored value.
        /// </summary>
        public bool HasContent
        {
            get { return FHasContent; }
            set { FHasContent = value; }
        }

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

        public string DBLink
        {
            get { return FDBLink; }
            set { FDBLink = value; }
        }

        #endregion Properties


        /// <summary>
        /// Copies 27 columns, each through ToString, so DBNull becomes an empty string, and a date
        /// or number column yields text in the current culture's format. A null row throws at the
        /// first lookup. A missing column throws ArgumentException partway through: the fields
        /// assigned before it keep their new values, while HasContent keeps its previous value.
        /// </summary>
        public void FillDataByDataRow(DataRow adr)
        {
            FLast_Refresh = adr[TMaterializedViewStatistic.C_Last_Refresh].ToString();
            FRefresh_Mode = adr[TMaterializedViewStatistic.C_Refresh_Mode].ToString();
            FRefresh_Method = adr[TMaterializedViewStatistic.C_Refresh_Method].ToString();
            FType = adr[TMaterializedViewStatistic.C_Type].ToString();
            FQuery = adr[TMaterializedViewStatistic.C_Query].ToString();
            // These five go through the property setters rather than the fields. The setters only
            // store the value, so the result is the same.
            Object_Type = adr[TMaterializedViewStatistic.C_Object_Type].ToString();
            Created = adr[TMaterializedViewStatistic.C_Created].ToString();
            Last_DDL_Time = adr[TMaterializedViewStatistic.C_Last_DDL_Time].ToString();
            TimeStamp = adr[TMaterializedViewStatistic.C_TimeStamp].ToString();
            Status = adr[TMaterializedViewStatistic.C_Status].ToString();

            // The row must carry every detail column, even where its value is null, since only an
            // existing column can be read.
            FTable_Name = adr[TMaterializedViewStatistic.C_Table_Name].ToString();
            FMaster_View = adr[TMaterializedViewStatistic.C_Master_View].ToString();
            FMaster_Owner = adr[TMaterializedViewStatistic.C_Master_Owner].ToString();
            FMaster = adr[TMaterializedViewStatistic.C_Master].ToString();
            FMaster_Link = adr[TMaterializedViewStatistic.C_Master_link].ToString();
            FCan_Use_Log = adr[TMaterializedViewStatistic.C_Can_use_log].ToString();
            FUpdateble = adr[TMaterializedViewStatistic.C_Updatable].ToString();
            FError = adr[TMaterializedViewStatistic.C_Error].ToString();
            FFr_Operations = adr[TMaterializedViewStatistic.C_Fr_Operations].ToString();
            FCr_Operations = adr[TMaterializedViewStatistic.C_Cr_Operations].ToString();
            FNext = adr[TMaterializedViewStatistic.C_Next].ToString();
            FStart_With = adr[TMaterializedViewStatistic.C_Start_With].ToString();
            FRefresh_Group = adr[TMaterializedViewStatistic.C_Refresh_Group].ToString();
            FUpdate_Trig = adr[TMaterializedViewStatistic.C_Update_Trig].ToString();
            FUpdate_Log = adr[TMaterializedViewStatistic.C_Update_Log].ToString();
            FMaster_Rollback_Seg = adr[TMaterializedViewStatistic.C_Master_Rollback_Seg].ToString();
            FPrebuilt = adr[TMaterializedViewStatistic.C_Prebuilt].ToString();
            // Assigned last, so it becomes true only once every lookup above has succeeded.
            FHasContent = true;
           
        }
    }
}
