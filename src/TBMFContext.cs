/*
 * Builds XML command text for a queue and keeps a list of job records that can be written to and
 * updated from XML. TBMFContext holds connection details, bind variables and SQL alternatives, and
 * ToXML writes them as one Command document whose Name and attributes depend on a version flag.
 * JobInfos keeps JobInfo entries matched by JobID. FillfromXML reads the first ID element of a
 * fragment and then adds a new JobInfo or refills the matching one, and toXML joins each entry's
 * own XML under Tasks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Queue
{
	public struct TBMFContext
	{
		private const string BMF_NAME = "Name";
		private const string BMF_NULL = "null";

		public TBMFContext(
			string aUser, 
			string aPassword, 
			string aConnectionProfile, 
			string aParsingSchema, 
			OraConnectMode aMode)
		{
			//
			// Builds the context structure
			//

			UserName = aUser;
			// The password argument is stored; ToXML writes it as the Password attribute.
			Password = aPassword;
			// The two lists start empty here; ToXML iterates both, so a context built without this
			// constructor has no lists to iterate.
			ConnectionName = aConnectionProfile;
			ParsingSchema = aParsingSchema;
			Mode = aMode;
			BindVars = new List<TBindVar>();
			SQLs = new List<TSqlAlt>();
		}

		public string UserName;
		public string Password;
		public string ConnectionName;
		public string ParsingSchema;
		public OraConnectMode Mode;
		public List<TBindVar> BindVars;
		public List<TSqlAlt> SQLs;

        public string ToXML(bool aNewerThan57)
		{
			//
			// Return the xml context to pass on a command
			//

			StringBuilder xSB = new StringBuilder();
            using (XmlWriter x = XmlWriter.Create(xSB, TXMLOperator.InterWriteSettings))
            {
		    	x.WriteStartDocument();
				x.WriteStartElement("Command");
				// The flag picks the command name, and only the newer form also gets a
				// CallingProgram attribute.
				if (aNewerThan57) {
                    x.WriteAttributeString(BMF_NAME, "SQLScalability"); 
				} else {
                    x.WriteAttributeString(BMF_NAME, "CapacityTest");
				}
				x.WriteAttributeString("Type", TCommon.DatabaseType.ToString());
                if (aNewerThan57) {
					x.WriteAttributeString("CallingProgram", "SQL Optimizer"); 
                }
                x.WriteStartElement("Connection");
				x.WriteAttributeString("Server",ConnectionName);
				x.WriteAttributeString("User",UserName);
				x.WriteAttributeString("Password",Password);
				// Only these three modes write a Mode attribute; any other value leaves it off.
				switch(Mode)
				{
					case OraConnectMode.ncmNone:
						x.WriteAttributeString("Mode","");
						break;
					case OraConnectMode.ncmSysDBA:
						x.WriteAttributeString("Mode","SYSDBA");
						break;
					case OraConnectMode.ncmSysOper:
						x.WriteAttributeString("Mode","SYSOPER");
						break;
				}
				x.WriteEndElement();
					TXMLOperator.WriteNode(x,"Context",string.Empty,false);
					x.WriteStartElement("Binds");
					{
						foreach (TBindVar xVar in BindVars) 
						{
							// Binds lacking an ID or a datatype are skipped entirely, though the
							// written id comes from ClientID rather than ID.
							if ((xVar.ID != null) && (xVar.DataType != null)) 
							{
								x.WriteStartElement("Bind");
								x.WriteAttributeString("id",TDBAccessHelper.DBObjConvert(xVar.ClientID));
								xVar.IsNull = xVar.IsNull;
								if (xVar.IsNull) {
									x.WriteAttributeString(BMF_NULL,"True");
								}
								else {
									x.WriteAttributeString(BMF_NULL,"False");
								}
								x.WriteStartElement("Datatype");
								x.WriteCData(xVar.DataType);
								x.WriteEndElement();
								x.WriteStartElement("Value");
								// A null Value is replaced by an empty string on the bind variable
								// itself, so the stored object keeps the change after this call.
								xVar.Value = ((xVar.Value == null)?String.Empty:xVar.Value);
								x.WriteCData(xVar.Value);
								x.WriteEndElement();
								x.WriteEndElement();
							}
						}
						
					}
				x.WriteEndElement();
					x.WriteStartElement("Sqls");
					{
						foreach (TSqlAlt xVar in SQLs) 
						{
							// SQL entries need both a name and text; the text is HTML-encoded
							// before it goes into the CData section.
							if ((xVar.Name != null) && (xVar.Text != null)) 
							{
								x.WriteStartElement("Sql");
								 x.WriteAttributeString("SQLName",xVar.Name);
								x.WriteCData(TXMLOperator.HtmlEncode(xVar.Text));
								x.WriteEndElement();
							}
						}
					}
					x.WriteEndElement();
				x.WriteEndElement();
		    	x.WriteEndDocument();
			}
			return xSB.ToString();
		}	
	}

	public class JobInfos
	{
		#region Constructors

		public JobInfos()
		{
			FJobInfos = new List<JobInfo>();
		}

		public JobInfos(List<JobInfo> aJobs)
		{
			FJobInfos = new List<JobInfo>();
			foreach (JobInfo xJob in aJobs)
			{
				FJobInfos.Add(xJob);
			}
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Linear scan with ordinal string equality; returns the first matching index, or -1 for no
		/// match or a null list.
		/// </summary>
		public int FindJobInfoIdx(string aJobID)
		{
			if (FJobInfos == null)
			{
				return -1;
			}

			for (int i = 0; i <= FJobInfos.Count - 1; i++)
			{
				if (FJobInfos[i].JobID == aJobID)
				{
					return i;
				}
			}
			return -1;
		}

		public JobInfo FindJobInfo(string aJobID)
		{
			if (FJobInfos == null)
			{
				return null;
			}

			for (int i = 0; i <= FJobInfos.Count - 1; i++)
			{
				if (FJobInfos[i].JobID == aJobID)
				{
					return FJobInfos[i];
				}
			}


			return null;
		}

		public void ClearIfNoScanSQL()
		{
			int i = 0;

			// Removing at i shifts the next entry into slot i, so i only advances on a kept entry;
			// with ScanSQL counts [0, 2], entry 0 is removed and the former entry 1 is tested at
			// index 0.
			while (i <= FJobInfos.Count - 1)
			{
				if (FJobInfos[i].ScanSQL.Count == 0)
				{
					FJobInfos.RemoveAt(i);
					// Do not increment i.
				}
				else
				{
					i += 1;
				}
			}
		}

		#endregion

		#region Public properties

		public List<JobInfo> AllJobInfos
		{
			get { return FJobInfos; }
			set { FJobInfos = value; }
		}

		#endregion

		#region Overrides/non-interface implementations/dispose methods

		private List<JobInfo> FJobInfos;

		public string toXML()
		{
			StringBuilder xSB = new StringBuilder();
            using (XmlWriter x = XmlWriter.Create(xSB, TXMLOperator.InterWriteSettings))
            {
		    	x.WriteStartDocument();
					x.WriteStartElement("Tasks");
					if (FJobInfos.Count > 0)
					{
					for (int i = 0; i <= FJobInfos.Count - 1; i++)
					{
				    	// WriteRaw inserts each job's XML unescaped; WriteEndDocument then closes
				    	// the still-open Tasks element.
				    	x.WriteRaw(FJobInfos[i].toXML());
					}
					}
		    	x.WriteEndDocument();
				x.Close();
				return xSB.ToString();
			}
		}

		public bool FillfromXML(string aXML)
		{
			string xCurrentJobID = null;
			XmlReader xReader;
			StringReader xSR = new StringReader(aXML);
			using (xSR)
			{
				using (xReader = XmlReader.Create(xSR))
				{
					// Reading stops at the first ID element found, so later ID elements in the
					// fragment are ignored.
					while (!(xReader.EOF || (xCurrentJobID != null)))
					{
						xReader.MoveToContent();
						if ((xReader.NodeType == XmlNodeType.Element) && (xReader.Name == "ID"))
						{
							xCurrentJobID = TXMLOperator.readNodeValue(xReader);
						}
						xReader.Read();
					}

					if (xCurrentJobID == null)
					{
						return false;
					}

					int xIndex = FindJobInfoIdx(xCurrentJobID);

					// A new JobInfo is built from the whole fragment when the list is null or no
					// entry has this ID; otherwise the existing entry is refilled in place, so no
					// duplicate IDs are added here.
					if ((FJobInfos == null) || (xIndex == -1))
					{
						JobInfo xJobInfo = new JobInfo(aXML);
						if (FJobInfos == null)
						{
							FJobInfos = new List<JobInfo>(0);
						}
						FJobInfos.Add(xJobInfo);
					}
					else
					{
						FJobInfos[xIndex].FillfromXML(aXML);
					}
					return true;
				}
			}
		}

		#endregion
	}
}
