// Stands in for SSIS: the in-memory objects behind the Microsoft.SqlServer.Dts.Pipeline.Wrapper
// interfaces (component metadata, inputs, outputs, columns, virtual inputs, custom properties,
// runtime connections). IDs and lineage IDs come from one counter per component (a package here
// holds one component and the upstream columns of its inputs), so they are unique in the package.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace Microsoft.SqlServer.Dts.StandIn
{
	static class Errors
	{
		internal static COMException NotFound(object index)
		{
			return new COMException("The object was not found in the collection: " + index, unchecked((int)0xC0010009));
		}
	}

	public abstract class DtsObject : IDTSObject100
	{
		protected DtsObject(DtsComponentMetaData component)
		{
			Owner = component;
			if (component != null)
				ID = component.NewID();
		}

		/// <summary>The component this object belongs to (null for the component itself).</summary>
		public DtsComponentMetaData Owner { get; internal set; }
		public int ID { get; set; }
		public string Name { get; set; } = "";
		public string Description { get; set; } = "";
		public abstract DTSObjectType ObjectType { get; }
		public virtual string IdentificationString => (Owner == null ? "" : Owner.Name + ".") + Name;
		public override string ToString() => Name;
	}

	/// <summary>Ordered collection with SSIS's lookups: by position, by name, by ID.</summary>
	public class DtsCollection<TI, TC> : IEnumerable<TC> where TC : DtsObject, TI
	{
		protected readonly List<TC> Items = new List<TC>();
		readonly Func<TC> create;

		public DtsCollection(Func<TC> create)
		{
			this.create = create;
		}

		public TI this[object index]
		{
			get
			{
				TC item = Find(index);
				if (item == null)
					throw Errors.NotFound(index);
				return item;
			}
		}

		TC Find(object index)
		{
			if (index is int i)
				return i >= 0 && i < Items.Count ? Items[i] : null;
			if (index is short || index is long || index is byte)
			{
				int n = Convert.ToInt32(index);
				return n >= 0 && n < Items.Count ? Items[n] : null;
			}
			string name = Convert.ToString(index);
			return Items.Find(x => x.Name == name) ?? Items.Find(x => x.IdentificationString == name);
		}

		public int Count => Items.Count;

		public TI New() => NewAt(Items.Count);

		public TI NewAt(int index)
		{
			TC item = create();
			Items.Insert(index, item);
			return item;
		}

		/// <summary>Adds an object built elsewhere (a package being loaded).</summary>
		public void Add(TC item) => Items.Add(item);

		public void RemoveObjectByIndex(object index)
		{
			TC item = Find(index);
			if (item == null)
				throw Errors.NotFound(index);
			Items.Remove(item);
		}

		public void RemoveObjectByID(int id)
		{
			int i = GetObjectIndexByID(id);
			Items.RemoveAt(i);
		}

		public void RemoveAll() => Items.Clear();

		public TI GetObjectByID(int id) => Items[GetObjectIndexByID(id)];

		public int GetObjectIndexByID(int id)
		{
			int i = Items.FindIndex(x => x.ID == id);
			if (i < 0)
				throw Errors.NotFound("ID " + id);
			return i;
		}

		public TI FindObjectByID(int id) => Items.Find(x => x.ID == id);

		public IEnumerator<TC> GetEnumerator() => Items.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => Items.GetEnumerator();
	}

	public class DtsCustomProperty : DtsObject, IDTSCustomProperty100
	{
		public DtsCustomProperty(DtsComponentMetaData component) : base(component)
		{
		}

		public object Value { get; set; }
		public string TypeConverter { get; set; } = "";
		public string UITypeEditor { get; set; } = "";
		public DTSCustomPropertyExpressionType ExpressionType { get; set; }
		public bool EncryptionRequired { get; set; }
		public bool ContainsID { get; set; }
		public DTSPersistState State { get; set; }
		public override DTSObjectType ObjectType => DTSObjectType.OT_CUSTOMPROPERTY;
	}

	public class DtsCustomPropertyCollection : DtsCollection<IDTSCustomProperty100, DtsCustomProperty>, IDTSCustomPropertyCollection100
	{
		public DtsCustomPropertyCollection(DtsComponentMetaData component) : base(() => new DtsCustomProperty(component))
		{
		}
	}

	/// <summary>What input, output, virtual input and upstream columns share.</summary>
	public abstract class DtsColumn : DtsObject, IDTSColumn100
	{
		protected DtsColumn(DtsComponentMetaData component) : base(component)
		{
			CustomPropertyCollection = new DtsCustomPropertyCollection(component);
		}

		public int LineageID { get; set; }
		public DataType DataType { get; set; } = DataType.DT_WSTR;
		public int Length { get; set; }
		public int Precision { get; set; }
		public int Scale { get; set; }
		public int CodePage { get; set; }
		public int SortKeyPosition { get; set; }
		public int ComparisonFlags { get; set; }
		public int MappedColumnID { get; set; }
		public DtsCustomPropertyCollection CustomPropertyCollection { get; }
		IDTSCustomPropertyCollection100 IDTSColumn100.CustomPropertyCollection => CustomPropertyCollection;
		public DTSRowDisposition ErrorRowDisposition { get; set; }
		public DTSRowDisposition TruncationRowDisposition { get; set; }
		public int ErrorOrTruncationOperation { get; set; }
		public int ExternalMetadataColumnID { get; set; }
		public int SpecialFlags { get; set; }
		/// <summary>The component whose output made the column (upstream columns of inputs).</summary>
		public string UpstreamComponentName { get; set; } = "";

		public void CopyTypeFrom(DtsColumn c)
		{
			DataType = c.DataType;
			Length = c.Length;
			Precision = c.Precision;
			Scale = c.Scale;
			CodePage = c.CodePage;
		}
	}

	public class DtsOutputColumn : DtsColumn, IDTSOutputColumn100
	{
		public DtsOutputColumn(DtsComponentMetaData component) : base(component)
		{
			LineageID = ID;
		}

		public override DTSObjectType ObjectType => DTSObjectType.OT_OUTPUTCOLUMN;

		/// <summary>As SSIS: string types carry a length, numerics a precision and scale, DT_STR a code page.</summary>
		public void SetDataTypeProperties(DataType eDataType, int lLength, int lPrecision, int lScale, int lCodePage)
		{
			// This stub stores the values with no check. SSIS rejects a combination that does not
			// fit the type, such as a non-zero length on an integer type.
			DataType = eDataType;
			Length = lLength;
			Precision = lPrecision;
			Scale = lScale;
			CodePage = lCodePage;
		}
	}

	public class DtsInputColumn : DtsColumn, IDTSInputColumn100
	{
		public DtsInputColumn(DtsComponentMetaData component) : base(component)
		{
		}

		public DTSUsageType UsageType { get; set; } = DTSUsageType.UT_READONLY;
		public override DTSObjectType ObjectType => DTSObjectType.OT_INPUTCOLUMN;
	}

	/// <summary>A column the input sees from upstream, whether or not the component uses it.</summary>
	public class DtsVirtualInputColumn : DtsColumn, IDTSVirtualInputColumn100
	{
		readonly DtsInput input;

		public DtsVirtualInputColumn(DtsInput input, DtsColumn upstream) : base(null)
		{
			this.input = input;
			ID = upstream.ID;
			Name = upstream.Name;
			Description = upstream.Description;
			LineageID = upstream.LineageID;
			UpstreamComponentName = upstream.UpstreamComponentName;
			SortKeyPosition = upstream.SortKeyPosition;
			CopyTypeFrom(upstream);
		}

		public DTSUsageType UsageType
		{
			get
			{
				IDTSInputColumn100 c = input.InputColumnCollection.GetInputColumnByLineageID(LineageID);
				return c == null ? DTSUsageType.UT_IGNORED : c.UsageType;
			}
		}

		public override DTSObjectType ObjectType => DTSObjectType.OT_VIRTUALINPUTCOLUMN;
	}

	public class DtsOutputColumnCollection : DtsCollection<IDTSOutputColumn100, DtsOutputColumn>, IDTSOutputColumnCollection100
	{
		public DtsOutputColumnCollection(DtsComponentMetaData component) : base(() => new DtsOutputColumn(component))
		{
		}
	}

	public class DtsInputColumnCollection : DtsCollection<IDTSInputColumn100, DtsInputColumn>, IDTSInputColumnCollection100
	{
		public DtsInputColumnCollection(DtsComponentMetaData component) : base(() => new DtsInputColumn(component))
		{
		}

		/// <summary>Null when no input column carries the lineage ID.</summary>
		public IDTSInputColumn100 GetInputColumnByLineageID(int lineageID) => Items.Find(c => c.LineageID == lineageID);

		public IDTSInputColumn100 GetInputColumnByName(string componentName, string columnName)
		{
			DtsInputColumn c = Items.Find(x => x.Name == columnName && (string.IsNullOrEmpty(componentName) || x.UpstreamComponentName == componentName));
			if (c == null)
				throw Errors.NotFound(columnName);
			return c;
		}
	}

	public class DtsVirtualInputColumnCollection : DtsCollection<IDTSVirtualInputColumn100, DtsVirtualInputColumn>, IDTSVirtualInputColumnCollection100
	{
		public DtsVirtualInputColumnCollection(IEnumerable<DtsVirtualInputColumn> columns) : base(() => throw new NotSupportedException())
		{
			Items.AddRange(columns);
		}

		public IDTSVirtualInputColumn100 GetVirtualInputColumnByLineageID(int lineageID)
		{
			DtsVirtualInputColumn c = Items.Find(x => x.LineageID == lineageID);
			if (c == null)
				throw Errors.NotFound("lineage ID " + lineageID);
			return c;
		}

		public IDTSVirtualInputColumn100 GetVirtualInputColumnByName(string componentName, string columnName)
		{
			DtsVirtualInputColumn c = Items.Find(x => x.Name == columnName && (string.IsNullOrEmpty(componentName) || x.UpstreamComponentName == componentName));
			if (c == null)
				throw Errors.NotFound(columnName);
			return c;
		}
	}

	public class DtsVirtualInput : DtsObject, IDTSVirtualInput100
	{
		readonly DtsInput input;

		public DtsVirtualInput(DtsInput input) : base(null)
		{
			this.input = input;
			Owner = input.Owner;
			ID = input.ID;
			Name = input.Name;
			List<DtsVirtualInputColumn> columns = new List<DtsVirtualInputColumn>();
			foreach (DtsColumn c in input.UpstreamColumns)
				columns.Add(new DtsVirtualInputColumn(input, c));
			VirtualInputColumnCollection = new DtsVirtualInputColumnCollection(columns);
		}

		public DtsVirtualInputColumnCollection VirtualInputColumnCollection { get; }
		IDTSVirtualInputColumnCollection100 IDTSVirtualInput100.VirtualInputColumnCollection => VirtualInputColumnCollection;
		public override DTSObjectType ObjectType => DTSObjectType.OT_VIRTUALINPUT;

		/// <summary>Adds the upstream column to the input, changes its usage, or (UT_IGNORED) removes it.</summary>
		public IDTSInputColumn100 SetUsageType(int lineageID, DTSUsageType usageType)
		{
			DtsVirtualInputColumn v = (DtsVirtualInputColumn)VirtualInputColumnCollection.GetVirtualInputColumnByLineageID(lineageID);
			IDTSInputColumn100 c = input.InputColumnCollection.GetInputColumnByLineageID(lineageID);
			if (usageType == DTSUsageType.UT_IGNORED)
			{
				if (c != null)
					input.InputColumnCollection.RemoveObjectByID(c.ID);
				return null;
			}
			if (c == null)
			{
				DtsInputColumn n = (DtsInputColumn)input.InputColumnCollection.New();
				n.Name = v.Name;
				n.LineageID = v.LineageID;
				n.UpstreamComponentName = v.UpstreamComponentName;
				n.SortKeyPosition = v.SortKeyPosition;
				n.CopyTypeFrom(v);
				c = n;
			}
			c.UsageType = usageType;
			return c;
		}
	}

	public class DtsInput : DtsObject, IDTSInput100
	{
		public DtsInput(DtsComponentMetaData component) : base(component)
		{
			InputColumnCollection = new DtsInputColumnCollection(component);
			CustomPropertyCollection = new DtsCustomPropertyCollection(component);
		}

		public DtsInputColumnCollection InputColumnCollection { get; }
		IDTSInputColumnCollection100 IDTSInput100.InputColumnCollection => InputColumnCollection;
		public DtsCustomPropertyCollection CustomPropertyCollection { get; }
		IDTSCustomPropertyCollection100 IDTSInput100.CustomPropertyCollection => CustomPropertyCollection;

		/// <summary>The columns of the upstream output attached to this input (the path).</summary>
		public List<DtsOutputColumn> UpstreamColumns { get; } = new List<DtsOutputColumn>();
		public bool IsAttached { get; set; }
		public int Buffer { get; set; }
		public bool HasSideEffects { get; set; }
		public bool IsSorted => UpstreamColumns.Exists(c => c.SortKeyPosition != 0);
		public DTSRowDisposition ErrorRowDisposition { get; set; }
		public DTSRowDisposition TruncationRowDisposition { get; set; }
		public IDTSComponentMetaData100 Component => Owner;
		public override DTSObjectType ObjectType => DTSObjectType.OT_INPUT;

		public IDTSVirtualInput100 GetVirtualInput() => new DtsVirtualInput(this);

		/// <summary>Adds a column of the upstream output, with a lineage ID new to the package.</summary>
		public DtsOutputColumn AddUpstreamColumn(string upstreamComponent, string name, DataType type, int length, int precision, int scale, int codePage)
		{
			DtsOutputColumn c = new DtsOutputColumn(Owner) { Name = name, UpstreamComponentName = upstreamComponent };
			c.SetDataTypeProperties(type, length, precision, scale, codePage);
			UpstreamColumns.Add(c);
			IsAttached = true;
			return c;
		}
	}

	public class DtsOutput : DtsObject, IDTSOutput100
	{
		public DtsOutput(DtsComponentMetaData component) : base(component)
		{
			OutputColumnCollection = new DtsOutputColumnCollection(component);
			CustomPropertyCollection = new DtsCustomPropertyCollection(component);
		}

		public DtsOutputColumnCollection OutputColumnCollection { get; }
		IDTSOutputColumnCollection100 IDTSOutput100.OutputColumnCollection => OutputColumnCollection;
		public DtsCustomPropertyCollection CustomPropertyCollection { get; }
		IDTSCustomPropertyCollection100 IDTSOutput100.CustomPropertyCollection => CustomPropertyCollection;
		public int SynchronousInputID { get; set; }
		public int ExclusionGroup { get; set; }
		public bool IsErrorOut { get; set; }
		public bool IsSorted { get; set; }
		/// <summary>The example host attaches every output to a CSV file it writes.</summary>
		public bool IsAttached { get; set; } = true;
		public int Buffer { get; set; }
		public bool HasSideEffects { get; set; }
		public bool Dangling { get; set; }
		public bool DeleteOutputOnPathDetached { get; set; }
		public DTSRowDisposition ErrorRowDisposition { get; set; }
		public DTSRowDisposition TruncationRowDisposition { get; set; }
		public IDTSComponentMetaData100 Component => Owner;
		public override DTSObjectType ObjectType => DTSObjectType.OT_OUTPUT;
	}

	public class DtsInputCollection : DtsCollection<IDTSInput100, DtsInput>, IDTSInputCollection100
	{
		public DtsInputCollection(DtsComponentMetaData component) : base(() => new DtsInput(component))
		{
		}
	}

	public class DtsOutputCollection : DtsCollection<IDTSOutput100, DtsOutput>, IDTSOutputCollection100
	{
		public DtsOutputCollection(DtsComponentMetaData component) : base(() => new DtsOutput(component))
		{
		}
	}

	public class DtsRuntimeConnection : DtsObject, IDTSRuntimeConnection100
	{
		public DtsRuntimeConnection(DtsComponentMetaData component) : base(component)
		{
		}

		public string ConnectionManagerID { get; set; } = "";
		public IDTSConnectionManager100 ConnectionManager { get; set; }
		public override DTSObjectType ObjectType => DTSObjectType.OT_RUNTIMECONNECTION;
	}

	public class DtsRuntimeConnectionCollection : DtsCollection<IDTSRuntimeConnection100, DtsRuntimeConnection>, IDTSRuntimeConnectionCollection100
	{
		public DtsRuntimeConnectionCollection(DtsComponentMetaData component) : base(() => new DtsRuntimeConnection(component))
		{
		}
	}

	/// <summary>One event a component fired, as the console shows it.</summary>
	public class DtsEvent
	{
		public string Kind;
		public int Code;
		public string SubComponent;
		public string Description;

		public override string ToString() => Kind + ": " + (string.IsNullOrEmpty(SubComponent) ? "" : SubComponent + ": ") + Description;
	}

	/// <summary>The metadata of one component in a package.</summary>
	public class DtsComponentMetaData : DtsObject, IDTSComponentMetaData100
	{
		public DtsComponentMetaData() : base(null)
		{
			ID = NewID();
			CustomPropertyCollection = new DtsCustomPropertyCollection(this);
			InputCollection = new DtsInputCollection(this);
			OutputCollection = new DtsOutputCollection(this);
			RuntimeConnectionCollection = new DtsRuntimeConnectionCollection(this);
		}

		/// <summary>The last ID handed out; the next object gets LastID + 1.</summary>
		public int LastID { get; set; }

		internal int NewID() => ++LastID;

		public string ContactInfo { get; set; } = "";
		public int Version { get; set; }
		/// <summary>The component class, as "Namespace.Class, Assembly".</summary>
		public string ComponentClassID { get; set; } = "";
		public int LocaleID { get; set; } = 1033;
		public bool UsesDispositions { get; set; }
		public bool ValidateExternalMetadata { get; set; } = true;
		public int PipelineVersion { get; set; }
		public DtsCustomPropertyCollection CustomPropertyCollection { get; }
		IDTSCustomPropertyCollection100 IDTSComponentMetaData100.CustomPropertyCollection => CustomPropertyCollection;
		public DtsInputCollection InputCollection { get; }
		IDTSInputCollection100 IDTSComponentMetaData100.InputCollection => InputCollection;
		public DtsOutputCollection OutputCollection { get; }
		IDTSOutputCollection100 IDTSComponentMetaData100.OutputCollection => OutputCollection;
		public DtsRuntimeConnectionCollection RuntimeConnectionCollection { get; }
		IDTSRuntimeConnectionCollection100 IDTSComponentMetaData100.RuntimeConnectionCollection => RuntimeConnectionCollection;
		public override DTSObjectType ObjectType => DTSObjectType.OT_COMPONENT;
		public override string IdentificationString => Name;

		/// <summary>The package's variables, handed to the component at run time.</summary>
		public IDTSVariableDispenser100 VariableDispenser { get; set; }

		/// <summary>Every event fired, in order (also written to the console).</summary>
		public List<DtsEvent> Events { get; } = new List<DtsEvent>();

		/// <summary>Creates the component class and wraps it for design-time calls.</summary>
		public IDTSDesigntimeComponent100 Instantiate()
		{
			PipelineComponent component = (PipelineComponent)Activator.CreateInstance(ComponentTypes.Resolve(ComponentClassID));
			component.ComponentMetaData = this;
			component.VariableDispenser = VariableDispenser;
			return new DesigntimeComponent(component);
		}

		/// <summary>False when an input column's lineage ID is no longer upstream.</summary>
		public bool AreInputColumnsValid
		{
			get
			{
				foreach (DtsInput input in InputCollection)
					foreach (DtsInputColumn c in input.InputColumnCollection)
						if (!input.UpstreamColumns.Exists(u => u.LineageID == c.LineageID))
							return false;
				return true;
			}
		}

		public void RemoveInvalidInputColumns()
		{
			foreach (DtsInput input in InputCollection)
				foreach (DtsInputColumn c in new List<DtsInputColumn>(input.InputColumnCollection))
					if (!input.UpstreamColumns.Exists(u => u.LineageID == c.LineageID))
						input.InputColumnCollection.RemoveObjectByID(c.ID);
		}

		void Fire(string kind, int code, string subComponent, string description)
		{
			DtsEvent e = new DtsEvent { Kind = kind, Code = code, SubComponent = subComponent, Description = description };
			lock (Events) Events.Add(e);
			Console.WriteLine(e);
		}

		/// <summary>
		/// cancel is always false in this stub, so a component is never asked to stop. In SSIS the
		/// runtime can set it to true to ask the component to cancel.
		/// </summary>
		public void FireError(int errorCode, string subComponent, string description, string helpFile, int helpContext, out bool cancel)
		{
			Fire("error", errorCode, subComponent, description);
			cancel = false;
		}

		public void FireWarning(int warningCode, string subComponent, string description, string helpFile, int helpContext)
		{
			Fire("warning", warningCode, subComponent, description);
		}

		public void FireInformation(int informationCode, string subComponent, string description, string helpFile, int helpContext, ref bool fireAgain)
		{
			Fire("information", informationCode, subComponent, description);
		}

		public void FireProgress(string progressDescription, int percentComplete, int progressCountLow, int progressCountHigh, string subComponent, ref bool fireAgain)
		{
			Fire("progress", percentComplete, subComponent, progressDescription + " " + percentComplete + "%");
		}

		public void FireCustomEvent(string eventName, string eventText, ref object[] arguments, string subComponent, ref bool fireAgain)
		{
			Fire("custom", 0, subComponent, eventName + ": " + eventText);
		}

		public void PostLogMessage(string eventName, string computerName, string operatorName, string sourceName, string sourceGuid, string executionGuid, string messageText, DateTime startTime, DateTime endTime, int dataCode, ref byte[] dataBytes)
		{
			Fire("log", dataCode, sourceName, eventName + ": " + messageText);
		}

		/// <summary>
		/// Does nothing in this stub. SSIS adds the value to the named pipeline performance
		/// counter.
		/// </summary>
		public void IncrementPipelinePerfCounter(uint counterID, uint incrementValue)
		{
		}
	}

	/// <summary>Instantiate()'s wrapper: each call goes to the component's own override.</summary>
	public class DesigntimeComponent : IDTSDesigntimeComponent100
	{
		public DesigntimeComponent(PipelineComponent component)
		{
			Component = component;
		}

		public PipelineComponent Component { get; }

		public void ProvideComponentProperties() => Component.ProvideComponentProperties();
		public DTSValidationStatus Validate() => Component.Validate();
		public void ReinitializeMetaData() => Component.ReinitializeMetaData();
		public void AcquireConnections(object transaction) => Component.AcquireConnections(transaction);
		public void ReleaseConnections() => Component.ReleaseConnections();
		public IDTSInputColumn100 SetUsageType(int inputID, IDTSVirtualInput100 virtualInput, int lineageID, DTSUsageType usageType) => Component.SetUsageType(inputID, virtualInput, lineageID, usageType);
		public IDTSOutputColumn100 InsertOutputColumnAt(int outputID, int outputColumnIndex, string name, string description) => Component.InsertOutputColumnAt(outputID, outputColumnIndex, name, description);
		public void DeleteOutputColumn(int outputID, int outputColumnID) => Component.DeleteOutputColumn(outputID, outputColumnID);
		public IDTSOutput100 InsertOutput(DTSInsertPlacement insertPlacement, int outputID) => Component.InsertOutput(insertPlacement, outputID);
		public IDTSInput100 InsertInput(DTSInsertPlacement insertPlacement, int inputID) => Component.InsertInput(insertPlacement, inputID);
		public void DeleteOutput(int outputID) => Component.DeleteOutput(outputID);
		public void DeleteInput(int inputID) => Component.DeleteInput(inputID);
		public IDTSCustomProperty100 SetComponentProperty(string propertyName, object propertyValue) => Component.SetComponentProperty(propertyName, propertyValue);
		public IDTSCustomProperty100 SetInputProperty(int inputID, string propertyName, object propertyValue) => Component.SetInputProperty(inputID, propertyName, propertyValue);
		public IDTSCustomProperty100 SetOutputProperty(int outputID, string propertyName, object propertyValue) => Component.SetOutputProperty(outputID, propertyName, propertyValue);
		public IDTSCustomProperty100 SetInputColumnProperty(int inputID, int inputColumnID, string propertyName, object propertyValue) => Component.SetInputColumnProperty(inputID, inputColumnID, propertyName, propertyValue);
		public IDTSCustomProperty100 SetOutputColumnProperty(int outputID, int outputColumnID, string propertyName, object propertyValue) => Component.SetOutputColumnProperty(outputID, outputColumnID, propertyName, propertyValue);
		public void SetOutputColumnDataTypeProperties(int outputID, int outputColumnID, DataType dataType, int length, int precision, int scale, int codePage) => Component.SetOutputColumnDataTypeProperties(outputID, outputColumnID, dataType, length, precision, scale, codePage);
		public void OnInputPathAttached(int inputID) => Component.OnInputPathAttached(inputID);
		public void OnInputPathDetached(int inputID) => Component.OnInputPathDetached(inputID);
		public void OnOutputPathAttached(int outputID) => Component.OnOutputPathAttached(outputID);
		public void OnOutputPathDetached(int outputID) => Component.OnOutputPathDetached(outputID);
		public void PerformUpgrade(int pipelineVersion) => Component.PerformUpgrade(pipelineVersion);
	}

	/// <summary>
	/// Finds a component or editor class from "Namespace.Class, Assembly[, Version=..., PublicKeyToken=...]"
	/// by its type name and simple assembly name: loaded assemblies first, then the stand-in's folder.
	/// </summary>
	public static class ComponentTypes
	{
		public static Type Resolve(string typeName)
		{
			string[] parts = typeName.Split(',');
			string name = parts[0].Trim();
			string assembly = parts.Length > 1 ? parts[1].Trim() : null;
			foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				if (assembly == null || string.Equals(a.GetName().Name, assembly, StringComparison.OrdinalIgnoreCase))
				{
					Type t = a.GetType(name, false);
					if (t != null)
						return t;
				}
			if (assembly != null)
			{
				string dir = System.IO.Path.GetDirectoryName(typeof(ComponentTypes).Assembly.Location);
				foreach (string ext in new[] { ".dll", ".exe" })
				{
					string path = System.IO.Path.Combine(dir, assembly + ext);
					if (System.IO.File.Exists(path))
					{
						Type t = System.Reflection.Assembly.LoadFrom(path).GetType(name, false);
						if (t != null)
							return t;
					}
				}
			}
			throw new TypeLoadException("Cannot find type " + typeName);
		}
	}
}
