/*
 * Holds one set of SQL execution statistics: timings, read counts, scan and sort counters, wait
 * breakdowns, optimizer text, and two status and error-message pairs. It moves them between XML,
 * other instances and goal-keyed access. InitData sets every long and double field to -1, both
 * timings to LabXML.DefaultTimeSpan, strings to empty and statuses to None, and the rest of the
 * class treats those values as "no value". LoadFromXML walks an XmlReader and fills fields from
 * matching elements, in most cases only when the element has non-empty text. Assign merges another
 * instance in while skipping its "no value" markers, and GetValueByGoal/SetValueByGoal read or
 * write one field chosen by a TOptimizationGoal.
 */
using System;
using System.Xml;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
	/// <summary>
	/// A mutable bag of public settable properties with no range checks. The -1, DefaultTimeSpan,
	/// empty and None markers are conventions, so code that creates or merges instances must keep
	/// them for Assign to tell absent values from real ones.
	/// </summary>
	public class TExecSQLResults
	{
		#region Variable

		/// <summary>
		/// Backing field for Remark; in this class it is assigned only inside the Remark setter, so
		/// the "#13#10" check applies to every write except a ShallowCopy.
		/// </summary>
		private string FRemark;
		/// <summary>
		/// Backing field for Optimizer; as with FRemark, every write in this class goes through the
		/// property setter.
		/// </summary>
		private string FOptimizer;


		#endregion

		#region Constructor

		/// <summary>
		/// Starts from InitData's markers, so a fresh instance reads as "nothing measured" and
		/// Assign from it changes nothing.
		/// </summary>
		public TExecSQLResults()
		{
			InitData();
		}

		/// <summary>
		/// Chains to the default constructor first so fields missing from the XML keep their
		/// markers, then parses with IsClearMode false, which keeps a zero ResponseTime or
		/// ElapsedTime as a zero span instead of resetting it.
		/// </summary>
		public TExecSQLResults(XmlReader aXml) : this()
		{
			LoadFromXML(aXml, false);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Filled from the ElapsedTime element as the difference from LabXML.DefaultDateTime;
		/// GetValueByGoal reports it in milliseconds.
		/// </summary>
		public TimeSpan TotalElapsedTime { get; set; }

		public TimeSpan FirstRowElapsed { get; set; }

		/// <summary>
		/// Parsed from the same PhysicalReads text as PhysicalRead, but as a double, so a
		/// fractional reading survives here even though the long parse of it fails.
		/// </summary>
		public double AvgPhysicalRead { get; set; }

		public double AvgLogicalRead { get; set; }

		public long PhysicalRead { get; set; }

		public long LogicalRead { get; set; }

		/// <summary>
		/// Each counter in this group is set from its own element with long.TryParse; text that
		/// fails to parse stores 0, not the -1 marker.
		/// </summary>
		public long ScanRow { get; set; }
		public long ScanGet { get; set; }
		public long RowidGet { get; set; }
		public long SortRow { get; set; }
		public long ChainedGets { get; set; }
		public long TempSeg { get; set; }
		public long ScanShort { get; set; }
		public long ScanLong { get; set; }
		public long ConsistentChanges { get; set; }
		public long ConsistentGets { get; set; }

		/// <summary>
		/// These doubles are parsed with TCommon.TryParseDoubleWithConversion from the Network,
		/// I_O, Buffer, Lock, WaitsTotal and WaitOther elements.
		/// </summary>
		public double Network { get; set; }
		public double IO { get; set; }
		public double Buffer { get; set; }
		public double Lock { get; set; }
		public double WaitsTotal { get; set; }
		public double WaitOther { get; set; }

		public long TotalRowProcessed { get; set; }

		public string Optimizer
		{
			get { return FOptimizer; }
			set
			{
				// Only the exact literal "#13#10" is turned into an empty string; any other value,
				// null included, is stored unchanged.
				if (value == "#13#10")
					FOptimizer = string.Empty;
				else
					FOptimizer = value;
			}
		}

		public long CurMisses { get; set; }

		public long RowCount { get; set; }

		public double TotalCPU { get; set; }

		public double ParseCPU { get; set; }

		public double ParseElap { get; set; }

		public long SortsInMem { get; set; }

		public double ParseExeFetchTotal { get; set; }

		public double TraceCPU { get; set; }
		public double TraceOther { get; set; }
		public long TracePhysicalRead { get; set; }
		public long TraceLogicalRead { get; set; }

		public string Remark
		{
			get { return FRemark; }
			set
			{
				// Same normalization as Optimizer, so a remark that is just "#13#10" counts as
				// empty for Assign.
				if (value == "#13#10")
					FRemark = string.Empty;
				else
					FRemark = value;
			}
		}

		/// <summary>
		/// Set from the status attribute of the TraceStat and SessionStat elements via
		/// LabXML.ParseStatStatus; Assign treats None as absent.
		/// </summary>
		public TStatStatus TraceStatStatus { get; set; }
		public TStatStatus SessionStatStatus { get; set; }

		/// <summary>
		/// Built in LoadFromXML from an ErrorMessage element inside TraceStat, either taken
		/// directly or looked up through a resource key.
		/// </summary>
		public string TraceStatErrorMessage { get; set; }

		public string SessionStatErrorMessage { get; set; }

		#endregion

		#region Method

		/// <summary>
		/// MemberwiseClone copies every field in one step, so newly added properties are included
		/// without changes here; string fields share instances, but strings are immutable, so later
		/// sets on one copy never show in the other.
		/// </summary>
		public TExecSQLResults ShallowCopy()
		{
			return (TExecSQLResults) MemberwiseClone();
		}

		/// <summary>
		/// Also run by every constructor; calling it on a loaded instance discards all values,
		/// including statuses and error messages, and brings back the markers Assign skips.
		/// </summary>
		public void InitData()
		{
			TotalElapsedTime = LabXML.DefaultTimeSpan;
			FirstRowElapsed = LabXML.DefaultTimeSpan;
			TotalCPU = -1;
			AvgPhysicalRead = -1;
			AvgLogicalRead = -1;
			PhysicalRead = -1;
			LogicalRead = -1;

			ScanRow = -1;
			ScanGet = -1;
			RowidGet = -1;
			SortRow = -1;

			ParseCPU = -1;
			ParseElap = -1;
			ChainedGets = -1;
			SortsInMem = -1;
			TempSeg = -1;
			ScanShort = -1;
			ScanLong = -1;
			ParseExeFetchTotal = -1;

			TraceCPU = -1;
			TraceOther = -1;
			Network = -1;
			IO = -1;
			Buffer = -1;
			Lock = -1;
			WaitsTotal = -1;
			WaitOther = -1;

			TotalRowProcessed = -1;
			TracePhysicalRead = -1;
			TraceLogicalRead = -1;
			Optimizer = string.Empty;

			CurMisses = -1;
			RowCount = -1;

			Remark = string.Empty;
			ConsistentChanges = -1;
			ConsistentGets = -1;

			TraceStatStatus = TStatStatus.None;
			SessionStatStatus = TStatStatus.None;
			TraceStatErrorMessage = string.Empty;
			SessionStatErrorMessage = string.Empty;
		}

		/// <summary>
		/// Reads nodes until the reader is exhausted and dispatches on element name. TraceStat and
		/// SessionStat only open scopes and read their status attributes. ErrorMessage is routed by
		/// those scopes, and every other known name fills one field. Unknown elements are passed
		/// over, and fields whose element never appears keep their current values.
		/// </summary>
		public void LoadFromXML(XmlReader _Reader, bool IsClearMode)
		{
			string lNodeName, lValue;

			// IsTarget1 marks being inside TraceStat and IsTarget2 inside SessionStat; they decide
			// where an ErrorMessage goes.
			bool IsTarget1 = false, IsTarget2 = false;
			// MoveToContent skips any declaration, whitespace or comments so the first node
			// examined is content.
			_Reader.MoveToContent();

			// The loop advances with Read until it returns false; it does not stop at the end of
			// the enclosing element, so anything after it in the stream is consumed too.
			do
			{
				// End tags close the scopes, so a later ErrorMessage outside TraceStat or
				// SessionStat is not attributed to them.
				if (_Reader.NodeType == XmlNodeType.EndElement)
				{
					if (_Reader.Name.Equals("TraceStat"))
						IsTarget1 = false;
					else if (_Reader.Name.Equals("SessionStat"))
						IsTarget2 = false;
				}
				if (_Reader.NodeType == XmlNodeType.Element)
				{
					lNodeName = _Reader.Name;
					if (lNodeName.Equals("TraceStat"))
					{
						IsTarget1 = true;

						// Walks all attributes and uses only "status"; if the attribute is missing
						// the status keeps its previous value.
						while (_Reader.MoveToNextAttribute())
						{
							if (_Reader.Name.Equals("status"))
							{
								TraceStatStatus = LabXML.ParseStatStatus(_Reader.Value);
							}
						}
					}
					else if (lNodeName.Equals("SessionStat"))
					{
						IsTarget2 = true;
						while (_Reader.MoveToNextAttribute())
						{
							if (_Reader.Name.Equals("status"))
							{
								SessionStatStatus = LabXML.ParseStatStatus(_Reader.Value);
							}
						}
					}
					else if (lNodeName.Equals("ErrorMessage"))
					{
						// Inside SessionStat, non-empty text overwrites the session message, and
						// empty text leaves the earlier one in place.
						if (IsTarget2)
						{
							lValue = TXMLOperator.readNodeValue(_Reader);
							if (!string.IsNullOrEmpty(lValue))
								SessionStatErrorMessage = lValue;
						}
						// Inside TraceStat, unlike the session case, an empty message is still
						// written when there is no rvCode.
						if (IsTarget1)
						{
							// GetAttribute reads from the current element, so rvCode is taken
							// before readNodeValue is given the reader.
							string rvCode = _Reader.GetAttribute("rvCode");

							lValue = TXMLOperator.readNodeValue(_Reader);
							if (string.IsNullOrEmpty(rvCode))
								TraceStatErrorMessage = lValue;
							else
							{
								// With a resource key, empty text uses the resource string as is,
								// and otherwise the text fills its {0} placeholder; for example a
								// resource "Trace failed: {0}" and text "timeout" give "Trace
								// failed: timeout".
								if (string.IsNullOrEmpty(lValue))
									TraceStatErrorMessage = rcTracSetupWrapper.ResourceManager.GetString(rvCode); 
								else
									TraceStatErrorMessage = string.Format(rcTracSetupWrapper.ResourceManager.GetString(rvCode), lValue);
							}
						}
					}
					else if (lNodeName.Equals("PhysicalReads"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							// long.TryParse leaves ll at 0 on failure, so text "12.5" stores
							// PhysicalRead 0 while AvgPhysicalRead gets the double parse of the
							// same text.
							long.TryParse(lValue, out var ll);
							PhysicalRead = ll;
							AvgPhysicalRead = TCommon.TryParseDoubleWithConversion(lValue);
						}
					}
					else if (lNodeName.Equals("LogicalReads"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							long.TryParse(lValue, out var ll);
							LogicalRead = ll;
							AvgLogicalRead = TCommon.TryParseDoubleWithConversion(lValue);
						}
					}
					else if (lNodeName.Equals("CPUTotal"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							// All double-valued fields go through
							// TCommon.TryParseDoubleWithConversion rather than double.Parse.
							TotalCPU = TCommon.TryParseDoubleWithConversion(lValue);
						}
					}
					else if (lNodeName.Equals("ParseCPU"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							ParseCPU = TCommon.TryParseDoubleWithConversion(lValue);
						}
					}
					else if (lNodeName.Equals("ParseElapsed"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							ParseElap = TCommon.TryParseDoubleWithConversion(lValue);
						}
					}
					else if (lNodeName.Equals("Sorts"))
					{
						// The Sorts element fills SortsInMem.
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							long.TryParse(lValue, out var ll);
							SortsInMem = ll;
						}
					}
					else if (lNodeName.Equals("TempSeg"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							long.TryParse(lValue, out var ll);
							TempSeg = ll;
						}
					}
					else if (lNodeName.Equals("SortRows"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							long.TryParse(lValue, out var ll);
							SortRow = ll;
						}
					}
					else if (lNodeName.Equals("RowIDGets"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							long.TryParse(lValue, out var ll);
							RowidGet = ll;
						}
					}
					else if (lNodeName.Equals("ScanGets"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							long.TryParse(lValue, out var ll);
							ScanGet = ll;
						}
					}
					else if (lNodeName.Equals("ChainedGets"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							long.TryParse(lValue, out var ll);
							ChainedGets = ll;
						}
					}
					else if (lNodeName.Equals("ScanRows"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							long.TryParse(lValue, out var ll);
							ScanRow = ll;
						}
					}
					else if (lNodeName.Equals("ScanShort"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							long.TryParse(lValue, out var ll);
							ScanShort = ll;
						}
					}
					else if (lNodeName.Equals("ScanLong"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							long.TryParse(lValue, out var ll);
							ScanLong = ll;
						}
					}
					else if (lNodeName.Equals("ConsistentChanges"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							long.TryParse(lValue, out var ll);
							ConsistentChanges = ll;
						}
					}
					else if (lNodeName.Equals("ConsistentGets"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							long.TryParse(lValue, out var ll);
							ConsistentGets = ll;
						}
					}
					else if (lNodeName.Equals("ParseExeFetchTot"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							ParseExeFetchTotal = TCommon.TryParseDoubleWithConversion(lValue);
						}
					}
					else if (lNodeName.Equals("TraceCPU"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							TraceCPU = TCommon.TryParseDoubleWithConversion(lValue);
						}
					}
					else if (lNodeName.Equals("TraceOther"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							TraceOther = TCommon.TryParseDoubleWithConversion(lValue);
						}
					}
					else if (lNodeName.Equals("Network"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							Network = TCommon.TryParseDoubleWithConversion(lValue);
						}
					}
					else if (lNodeName.Equals("I_O"))
					{
						// The element name is I_O, but it fills the IO property.
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							IO = TCommon.TryParseDoubleWithConversion(lValue);
						}
					}
					else if (lNodeName.Equals("Buffer"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							Buffer = TCommon.TryParseDoubleWithConversion(lValue);
						}
					}
					else if (lNodeName.Equals("Lock"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							Lock = TCommon.TryParseDoubleWithConversion(lValue);
						}
					}
					else if (lNodeName.Equals("WaitsTotal"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							WaitsTotal = TCommon.TryParseDoubleWithConversion(lValue);
						}
					}
					else if (lNodeName.Equals("WaitOther"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							WaitOther = TCommon.TryParseDoubleWithConversion(lValue);
						}
					}
					else if (lNodeName.Equals("TotRowsProcessed"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							long.TryParse(lValue, out var ll);
							TotalRowProcessed = ll;
						}
					}
					else if (lNodeName.Equals("TracePhyReads"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							long.TryParse(lValue, out var ll);
							TracePhysicalRead = ll;
						}
					}
					else if (lNodeName.Equals("TraceLogReads"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							long.TryParse(lValue, out var ll);
							TraceLogicalRead = ll;
						}
					}
					else if (lNodeName.Equals("Optimizer")) // Optimizer
					{
						// Routed through the Optimizer setter, so a "#13#10" value is stored as
						// empty.
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							Optimizer = lValue;
						}
					}
					else if (lNodeName.Equals("CursorMisses"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							long.TryParse(lValue, out var ll);
							CurMisses = ll;
						}
					}
					else if (lNodeName.Equals("ResponseTime"))
					{
						// The value is read as a date-less DateTime and turned into a span by
						// subtracting LabXML.DefaultDateTime. In clear mode an exact zero becomes
						// DefaultTimeSpan, the same marker a fresh instance has.
						FirstRowElapsed = LabXML.readDateLessNodeValueToDateTime(_Reader) - LabXML.DefaultDateTime;
						if (IsClearMode)
						{
							if (FirstRowElapsed.TotalMilliseconds == 0)
								FirstRowElapsed = LabXML.DefaultTimeSpan;
						}
					}
					else if (lNodeName.Equals("ElapsedTime"))
					{
						// Same conversion and clear-mode reset as ResponseTime, applied to the
						// total elapsed time.
						TotalElapsedTime = LabXML.readDateLessNodeValueToDateTime(_Reader) - LabXML.DefaultDateTime;
						if (IsClearMode)
						{
							if (TotalElapsedTime.TotalMilliseconds == 0)
								TotalElapsedTime = LabXML.DefaultTimeSpan;
						}
					}
					else if (lNodeName.Equals("RowCount"))
					{
						lValue = TXMLOperator.readNodeValue(_Reader);
						if (!string.IsNullOrEmpty(lValue))
						{
							long.TryParse(lValue, out var ll);
							RowCount = ll;
						}
					}
					else if (lNodeName.Equals("Remark"))
					{
						// Unlike the other text fields there is no empty check, so an empty Remark
						// element replaces any earlier remark with whatever readNodeValue returns.
						Remark = TXMLOperator.readNodeValue(_Reader);
					}
				}
			} while (_Reader.Read());
		}

		/// <summary>
		/// Copies each field of aResults that is not at its "no value" marker and differs from this
		/// instance, and returns true if at least one field changed. Fields at their marker in
		/// aResults never clear values here. aResults must not be null: the reference check below
		/// is false for null and the next line dereferences it.
		/// </summary>
		public bool Assign(TExecSQLResults aResults)
		{
			var lResult = false;

			// Same instance: nothing can differ, so the result is false without touching any
			// field.
			if (this == aResults) return lResult;

			// A null or empty source remark never clears an existing one.
			if(!String.IsNullOrEmpty(aResults.Remark) && Remark != aResults.Remark)
			{
				Remark = aResults.Remark;
				lResult = true;
			}
			if (aResults.RowCount != -1 && RowCount != aResults.RowCount)
			{
				RowCount = aResults.RowCount;
				lResult = true;
			}
			if (aResults.Buffer != -1 && Buffer != aResults.Buffer)
			{
				Buffer = aResults.Buffer;
				lResult = true;
			}
			if (aResults.ChainedGets != -1 && ChainedGets != aResults.ChainedGets)
			{
				ChainedGets = aResults.ChainedGets;
				lResult = true;
			}
			if (aResults.CurMisses != -1 && CurMisses != aResults.CurMisses)
			{
				CurMisses = aResults.CurMisses;
				lResult = true;
			}
			// Timings use "greater than DefaultTimeSpan" instead of inequality, so a source span
			// equal to the marker, or any smaller span, is never copied.
			if (aResults.FirstRowElapsed > LabXML.DefaultTimeSpan && FirstRowElapsed != aResults.FirstRowElapsed)
			{
				FirstRowElapsed = aResults.FirstRowElapsed;
				lResult = true;
			}
			if (aResults.IO != -1 && IO != aResults.IO)
			{
				IO = aResults.IO;
				lResult = true;
			}
			if (aResults.WaitsTotal != -1 && WaitsTotal != aResults.WaitsTotal)
			{
				WaitsTotal = aResults.WaitsTotal;
				lResult = true;
			}
			if (aResults.Lock != -1 && Lock != aResults.Lock)
			{
				Lock = aResults.Lock;
				lResult = true;
			}
			if (aResults.LogicalRead != -1 && LogicalRead != aResults.LogicalRead)
			{
				LogicalRead = aResults.LogicalRead;
				lResult = true;
			}
			// The long and double read values are merged independently, so a source with only the
			// average set updates just the average.
			if (aResults.AvgLogicalRead != -1 && AvgLogicalRead != aResults.AvgLogicalRead)
			{
				AvgLogicalRead = aResults.AvgLogicalRead;
				lResult = true;
			}
			if (aResults.Network != -1 && Network != aResults.Network)
			{
				Network = aResults.Network;
				lResult = true;
			}
			// For Optimizer only the empty string counts as absent.
			if (aResults.Optimizer != string.Empty && Optimizer != aResults.Optimizer)
			{
				Optimizer = aResults.Optimizer;
				lResult = true;
			}
			if (aResults.ParseCPU != -1 && ParseCPU != aResults.ParseCPU)
			{
				ParseCPU = aResults.ParseCPU;
				lResult = true;
			}
			if (aResults.ParseElap != -1 && ParseElap != aResults.ParseElap)
			{
				ParseElap = aResults.ParseElap;
				lResult = true;
			}
			if (aResults.ParseExeFetchTotal != -1 && ParseExeFetchTotal != aResults.ParseExeFetchTotal)
			{
				ParseExeFetchTotal = aResults.ParseExeFetchTotal;
				lResult = true;
			}
			if (aResults.PhysicalRead != -1 && PhysicalRead != aResults.PhysicalRead)
			{
				PhysicalRead = aResults.PhysicalRead;
				lResult = true;
			}
			if (aResults.AvgPhysicalRead != -1 && AvgPhysicalRead != aResults.AvgPhysicalRead)
			{
				AvgPhysicalRead = aResults.AvgPhysicalRead;
				lResult = true;
			}
			if (aResults.RowidGet != -1 && RowidGet != aResults.RowidGet)
			{
				RowidGet = aResults.RowidGet;
				lResult = true;
			}
			if (aResults.ScanGet != -1 && ScanGet != aResults.ScanGet)
			{
				ScanGet = aResults.ScanGet;
				lResult = true;
			}
			if (aResults.ScanLong != -1 && ScanLong != aResults.ScanLong)
			{
				ScanLong = aResults.ScanLong;
				lResult = true;
			}
			if (aResults.ScanRow != -1 && ScanRow != aResults.ScanRow)
			{
				ScanRow = aResults.ScanRow;
				lResult = true;
			}
			if (aResults.ScanShort != -1 && ScanShort != aResults.ScanShort)
			{
				ScanShort = aResults.ScanShort;
				lResult = true;
			}
			if (aResults.SortRow != -1 && SortRow != aResults.SortRow)
			{
				SortRow = aResults.SortRow;
				lResult = true;
			}
			if (aResults.SortsInMem != -1 && SortsInMem != aResults.SortsInMem)
			{
				SortsInMem = aResults.SortsInMem;
				lResult = true;
			}
			if (aResults.TempSeg != -1 && TempSeg != aResults.TempSeg)
			{
				TempSeg = aResults.TempSeg;
				lResult = true;
			}
			if (aResults.TotalCPU != -1 && TotalCPU != aResults.TotalCPU)
			{
				TotalCPU = aResults.TotalCPU;
				lResult = true;
			}
			if (aResults.TotalElapsedTime > LabXML.DefaultTimeSpan && TotalElapsedTime != aResults.TotalElapsedTime)
			{
				TotalElapsedTime = aResults.TotalElapsedTime;
				lResult = true;
			}
			if (aResults.TotalRowProcessed != -1 && TotalRowProcessed != aResults.TotalRowProcessed)
			{
				TotalRowProcessed = aResults.TotalRowProcessed;
				lResult = true;
			}
			if (aResults.TraceCPU != -1 && TraceCPU != aResults.TraceCPU)
			{
				TraceCPU = aResults.TraceCPU;
				lResult = true;
			}
			if (aResults.TraceLogicalRead != -1 && TraceLogicalRead != aResults.TraceLogicalRead)
			{
				TraceLogicalRead = aResults.TraceLogicalRead;
				lResult = true;
			}
			if (aResults.TraceOther != -1 && TraceOther != aResults.TraceOther)
			{
				TraceOther = aResults.TraceOther;
				lResult = true;
			}
			if (aResults.TracePhysicalRead != -1 && TracePhysicalRead != aResults.TracePhysicalRead)
			{
				TracePhysicalRead = aResults.TracePhysicalRead;
				lResult = true;
			}
			if (aResults.WaitOther != -1 && WaitOther != aResults.WaitOther)
			{
				WaitOther = aResults.WaitOther;
				lResult = true;
			}
			if (aResults.ConsistentGets != -1 && ConsistentGets != aResults.ConsistentGets)
			{
				ConsistentGets = aResults.ConsistentGets;
				lResult = true;
			}
			if (aResults.ConsistentChanges != -1 && ConsistentChanges != aResults.ConsistentChanges)
			{
				ConsistentChanges = aResults.ConsistentChanges;
				lResult = true;
			}
			// None is the absent marker for statuses; any other source status overwrites this one.
			if (aResults.TraceStatStatus != TStatStatus.None && TraceStatStatus != aResults.TraceStatStatus)
			{
				TraceStatStatus = aResults.TraceStatStatus;
				lResult = true;
			}
			if (aResults.SessionStatStatus != TStatStatus.None && SessionStatStatus != aResults.SessionStatStatus)
			{
				SessionStatStatus = aResults.SessionStatStatus;
				lResult = true;
			}
			// Empty source error messages never clear existing ones.
			if (!String.IsNullOrEmpty(aResults.TraceStatErrorMessage) && TraceStatErrorMessage != aResults.TraceStatErrorMessage)
			{
				TraceStatErrorMessage = aResults.TraceStatErrorMessage;
				lResult = true;
			}
			if (!String.IsNullOrEmpty(aResults.SessionStatErrorMessage) && SessionStatErrorMessage != aResults.SessionStatErrorMessage)
			{
				SessionStatErrorMessage = aResults.SessionStatErrorMessage;
				lResult = true;
			}
			return lResult;
		}


		/// <summary>
		/// Returns the field as a double and sets raw to the same value boxed in the field's own
		/// type, so raw can be passed back to SetValueByGoal. Timings are returned in milliseconds;
		/// a TotalElapsedTime of 2.5 seconds gives 2500.0, with raw holding the TimeSpan. Long
		/// fields widen to double.
		/// </summary>
		public double GetValueByGoal(TOptimizationGoal aGoal, out object raw)
		{
			// Goals not listed in the switch return -1 with raw left null.
			double lResult = -1;
			raw = null;
			switch (aGoal)
			{
				case TOptimizationGoal.TotalElapsedTime:
					lResult = TotalElapsedTime.TotalMilliseconds;
					raw = TotalElapsedTime;
					break;
				case TOptimizationGoal.FirstRowElapsed:
					lResult = FirstRowElapsed.TotalMilliseconds;
					raw = FirstRowElapsed;
					break;
				case TOptimizationGoal.PhysicalRead:
					lResult = PhysicalRead;
					raw = PhysicalRead;
					break;
				case TOptimizationGoal.LogicalRead:
					lResult = LogicalRead;
					raw = LogicalRead;
					break;
				case TOptimizationGoal.ParseCPU:
					lResult = ParseCPU;
					raw = ParseCPU;
					break;
				case TOptimizationGoal.ScanRows:
					lResult = ScanRow;
					raw = ScanRow;
					break;
				case TOptimizationGoal.ScanGets:
					lResult = ScanGet;
					raw = ScanGet;
					break;
				case TOptimizationGoal.RowidGets:
					lResult = RowidGet;
					raw = RowidGet;
					break;
				case TOptimizationGoal.TotalCPU:
					lResult = TotalCPU;
					raw = TotalCPU;
					break;
				case TOptimizationGoal.ParseElapsed:
					lResult = ParseElap;
					raw = ParseElap;
					break;
				case TOptimizationGoal.ChainedGets:
					lResult = ChainedGets;
					raw = ChainedGets;
					break;
				case TOptimizationGoal.SortsInMem:
					lResult = SortsInMem;
					raw = SortsInMem;
					break;
				case TOptimizationGoal.TempSeg:
					lResult = TempSeg;
					raw = TempSeg;
					break;
				case TOptimizationGoal.ScanShort:
					lResult = ScanShort;
					raw = ScanShort;
					break;
				case TOptimizationGoal.ScanLong:
					lResult = ScanLong;
					raw = ScanLong;
					break;
				case TOptimizationGoal.ParseExecuteFetchTotal:
					lResult = ParseExeFetchTotal;
					raw = ParseExeFetchTotal;
					break;
				case TOptimizationGoal.TraceCPU:
					lResult = TraceCPU;
					raw = TraceCPU;
					break;
				case TOptimizationGoal.TraceOther:
					lResult = TraceOther;
					raw = TraceOther;
					break;
				case TOptimizationGoal.Network:
					lResult = Network;
					raw = Network;
					break;
				case TOptimizationGoal.IO:
					lResult = IO;
					raw = IO;
					break;
				case TOptimizationGoal.Buffer:
					lResult = Buffer;
					raw = Buffer;
					break;
				case TOptimizationGoal.Lock:
					lResult = Lock;
					raw = Lock;
					break;
				case TOptimizationGoal.WaitsTotal:
					lResult = WaitsTotal;
					raw = WaitsTotal;
					break;
				case TOptimizationGoal.WaitOther:
					lResult = WaitOther;
					raw = WaitOther;
					break;
				case TOptimizationGoal.TotalRowsProcessed:
					lResult = TotalRowProcessed;
					raw = TotalRowProcessed;
					break;
				case TOptimizationGoal.TracePhysicalReads:
					lResult = TracePhysicalRead;
					raw = TracePhysicalRead;
					break;
				case TOptimizationGoal.TraceLogicalReads:
					lResult = TraceLogicalRead;
					raw = TraceLogicalRead;
					break;
				case TOptimizationGoal.CursorMisses:
					lResult = CurMisses;
					raw = CurMisses;
					break;
				case TOptimizationGoal.SortRows:
					lResult = SortRow;
					raw = SortRow;
					break;
				// Optimizer has no numeric form: it returns -1 and raw holds a boxed int -1, not
				// the optimizer text.
				case TOptimizationGoal.Optimizer:
					lResult = -1;
					raw = -1;
					break;
				case TOptimizationGoal.ConsistentChanges:
					lResult = ConsistentChanges;
					raw = ConsistentChanges;
					break;
				case TOptimizationGoal.ConsistentGets:
					lResult = ConsistentGets;
					raw = ConsistentGets;
					break;

			}
			return lResult;
		}

		/// <summary>
		/// Unboxes value with the exact cast for the field's type, so it must be boxed as that
		/// type; a boxed int passed for a long field throws InvalidCastException. Unlike Assign, it
		/// writes whatever it is given, -1 included, and does not report changes.
		/// </summary>
		internal void SetValueByGoal(TOptimizationGoal aGoal, object value)
		{
			switch (aGoal)
			{
				case TOptimizationGoal.TotalElapsedTime:
					// TimeSpan goals need a boxed TimeSpan, not milliseconds as returned by
					// GetValueByGoal.
					TotalElapsedTime = (TimeSpan) value;
					break;
				case TOptimizationGoal.FirstRowElapsed:
					FirstRowElapsed = (TimeSpan) value;
					break;
				case TOptimizationGoal.PhysicalRead:
					PhysicalRead = (long) value;
					break;
				case TOptimizationGoal.LogicalRead:
					LogicalRead = (long) value;
					break;
				case TOptimizationGoal.ParseCPU:
					ParseCPU = (double) value;
					break;
				case TOptimizationGoal.ScanRows:
					ScanRow = (long) value;
					break;
				case TOptimizationGoal.ScanGets:
					ScanGet = (long) value;
					break;
				case TOptimizationGoal.RowidGets:
					RowidGet = (long) value;
					break;
				case TOptimizationGoal.TotalCPU:
					TotalCPU = (double) value;
					break;
				case TOptimizationGoal.ParseElapsed:
					ParseElap = (double) value;
					break;
				case TOptimizationGoal.ChainedGets:
					ChainedGets = (long) value;
					break;
				case TOptimizationGoal.SortsInMem:
					SortsInMem = (long) value;
					break;
				case TOptimizationGoal.TempSeg:
					TempSeg = (long) value;
					break;
				case TOptimizationGoal.ScanShort:
					ScanShort = (long) value;
					break;
				case TOptimizationGoal.ScanLong:
					ScanLong = (long) value;
					break;
				case TOptimizationGoal.ParseExecuteFetchTotal:
					ParseExeFetchTotal = (double) value;
					break;
				case TOptimizationGoal.TraceCPU:
					TraceCPU = (double) value;
					break;
				case TOptimizationGoal.TraceOther:
					TraceOther = (double) value;
					break;
				case TOptimizationGoal.Network:
					Network = (double) value;
					break;
				case TOptimizationGoal.IO:
					IO = (double) value;
					break;
				case TOptimizationGoal.Buffer:
					Buffer = (double) value;
					break;
				case TOptimizationGoal.Lock:
					Lock = (double) value;
					break;
				case TOptimizationGoal.WaitsTotal:
					WaitsTotal = (double) value;
					break;
				case TOptimizationGoal.WaitOther:
					WaitOther = (double) value;
					break;
				case TOptimizationGoal.TotalRowsProcessed:
					TotalRowProcessed = (long) value;
					break;
				case TOptimizationGoal.TracePhysicalReads:
					TracePhysicalRead = (long) value;
					break;
				case TOptimizationGoal.TraceLogicalReads:
					TraceLogicalRead = (long) value;
					break;
				case TOptimizationGoal.CursorMisses:
					CurMisses = (long) value;
					break;
				case TOptimizationGoal.SortRows:
					SortRow = (long) value;
					break;
				case TOptimizationGoal.Optimizer:
					// Goes through the Optimizer setter, so "#13#10" is normalized; a null value
					// casts to a null string and is stored as null.
					Optimizer = (string) value;
					break;
				case TOptimizationGoal.ConsistentChanges:
					ConsistentChanges = (long)value;
					break;
				case TOptimizationGoal.ConsistentGets:
					ConsistentGets = (long)value;
					break;
				// Unlisted goals leave the instance unchanged.
				default:
					break;
			}
		}
		#endregion
	}
}
