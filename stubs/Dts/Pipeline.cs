// Stands in for SSIS: Microsoft.SqlServer.Dts.Pipeline (PipelineComponent with its default
// design-time and run-time behaviour, the DtsPipelineComponent attribute, PipelineBuffer over
// in-memory rows, BufferColumn and the buffer exceptions).
using System;
using System.Collections.Generic;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.StandIn;

namespace Microsoft.SqlServer.Dts.Pipeline
{
	public enum ComponentType
	{
		Transform = 0,
		SourceAdapter = 1,
		DestinationAdapter = 2
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class DtsPipelineComponentAttribute : Attribute
	{
		public string DisplayName { get; set; }
		public string Description { get; set; }
		public string IconResource { get; set; }
		public ComponentType ComponentType { get; set; }
		public string UITypeName { get; set; }
		public int CurrentVersion { get; set; }
		public bool NoEditor { get; set; }
		public string HelpKeyword { get; set; }
		public string SamplesTag { get; set; }
		public string HelpCollection { get; set; }
		public string ShapeProgID { get; set; }
		public string LocalizationType { get; set; }
	}

	public class PipelineComponent
	{
		public IDTSComponentMetaData100 ComponentMetaData { get; set; }
		public IDTSBufferManager100 BufferManager { get; set; }
		public IDTSVariableDispenser100 VariableDispenser { get; set; }

		// Design time.

		/// <summary>As SSIS: starts over with one input and one output synchronous to it.</summary>
		public virtual void ProvideComponentProperties()
		{
			RemoveAllInputsOutputsAndCustomProperties();
			IDTSInput100 input = ComponentMetaData.InputCollection.New();
			input.Name = "Input";
			IDTSOutput100 output = ComponentMetaData.OutputCollection.New();
			output.Name = "Output";
			output.SynchronousInputID = input.ID;
		}

		/// <summary>As SSIS: broken when an input column no longer has its upstream column.</summary>
		public virtual DTSValidationStatus Validate()
		{
			if (!ComponentMetaData.AreInputColumnsValid)
				return DTSValidationStatus.VS_NEEDSNEWMETADATA;
			return DTSValidationStatus.VS_ISVALID;
		}

		public virtual void ReinitializeMetaData()
		{
			if (!ComponentMetaData.AreInputColumnsValid)
				ComponentMetaData.RemoveInvalidInputColumns();
		}

		public virtual IDTSInputColumn100 SetUsageType(int inputID, IDTSVirtualInput100 virtualInput, int lineageID, DTSUsageType usageType)
		{
			return virtualInput.SetUsageType(lineageID, usageType);
		}

		public virtual IDTSOutputColumn100 InsertOutputColumnAt(int outputID, int outputColumnIndex, string name, string description)
		{
			IDTSOutputColumn100 column = ComponentMetaData.OutputCollection.GetObjectByID(outputID).OutputColumnCollection.NewAt(outputColumnIndex);
			column.Name = name;
			column.Description = description;
			return column;
		}

		public virtual void DeleteOutputColumn(int outputID, int outputColumnID)
		{
			ComponentMetaData.OutputCollection.GetObjectByID(outputID).OutputColumnCollection.RemoveObjectByID(outputColumnID);
		}

		public virtual IDTSOutput100 InsertOutput(DTSInsertPlacement insertPlacement, int outputID)
		{
			int index = ComponentMetaData.OutputCollection.GetObjectIndexByID(outputID);
			return ComponentMetaData.OutputCollection.NewAt(insertPlacement == DTSInsertPlacement.IP_AFTER ? index + 1 : index);
		}

		public virtual IDTSInput100 InsertInput(DTSInsertPlacement insertPlacement, int inputID)
		{
			int index = ComponentMetaData.InputCollection.GetObjectIndexByID(inputID);
			return ComponentMetaData.InputCollection.NewAt(insertPlacement == DTSInsertPlacement.IP_AFTER ? index + 1 : index);
		}

		public virtual void DeleteOutput(int outputID)
		{
			ComponentMetaData.OutputCollection.RemoveObjectByID(outputID);
		}

		public virtual void DeleteInput(int inputID)
		{
			ComponentMetaData.InputCollection.RemoveObjectByID(inputID);
		}

		public virtual IDTSCustomProperty100 SetComponentProperty(string propertyName, object propertyValue)
		{
			return SetProperty(ComponentMetaData.CustomPropertyCollection, propertyName, propertyValue);
		}

		public virtual IDTSCustomProperty100 SetInputProperty(int inputID, string propertyName, object propertyValue)
		{
			return SetProperty(ComponentMetaData.InputCollection.GetObjectByID(inputID).CustomPropertyCollection, propertyName, propertyValue);
		}

		public virtual IDTSCustomProperty100 SetOutputProperty(int outputID, string propertyName, object propertyValue)
		{
			return SetProperty(ComponentMetaData.OutputCollection.GetObjectByID(outputID).CustomPropertyCollection, propertyName, propertyValue);
		}

		public virtual IDTSCustomProperty100 SetInputColumnProperty(int inputID, int inputColumnID, string propertyName, object propertyValue)
		{
			return SetProperty(ComponentMetaData.InputCollection.GetObjectByID(inputID).InputColumnCollection.GetObjectByID(inputColumnID).CustomPropertyCollection, propertyName, propertyValue);
		}

		public virtual IDTSCustomProperty100 SetOutputColumnProperty(int outputID, int outputColumnID, string propertyName, object propertyValue)
		{
			return SetProperty(ComponentMetaData.OutputCollection.GetObjectByID(outputID).OutputColumnCollection.GetObjectByID(outputColumnID).CustomPropertyCollection, propertyName, propertyValue);
		}

		static IDTSCustomProperty100 SetProperty(IDTSCustomPropertyCollection100 properties, string name, object value)
		{
			IDTSCustomProperty100 property = properties[name];
			property.Value = value;
			return property;
		}

		public virtual void SetOutputColumnDataTypeProperties(int outputID, int outputColumnID, DataType dataType, int length, int precision, int scale, int codePage)
		{
			ComponentMetaData.OutputCollection.GetObjectByID(outputID).OutputColumnCollection.GetObjectByID(outputColumnID).SetDataTypeProperties(dataType, length, precision, scale, codePage);
		}

		public virtual void OnInputPathAttached(int inputID)
		{
		}

		public virtual void OnInputPathDetached(int inputID)
		{
		}

		public virtual void OnOutputPathAttached(int outputID)
		{
		}

		public virtual void OnOutputPathDetached(int outputID)
		{
		}

		public virtual void PerformUpgrade(int pipelineVersion)
		{
		}

		public virtual void AcquireConnections(object transaction)
		{
		}

		public virtual void ReleaseConnections()
		{
		}

		public void RemoveAllInputsOutputsAndCustomProperties()
		{
			ComponentMetaData.InputCollection.RemoveAll();
			ComponentMetaData.OutputCollection.RemoveAll();
			ComponentMetaData.CustomPropertyCollection.RemoveAll();
		}

		// Run time.

		public virtual void PreExecute()
		{
		}

		public virtual void PrimeOutput(int outputs, int[] outputIDs, PipelineBuffer[] buffers)
		{
		}

		public virtual void ProcessInput(int inputID, PipelineBuffer buffer)
		{
		}

		public virtual void PostExecute()
		{
		}

		public virtual void Cleanup()
		{
		}

		/// <summary>The .NET type a buffer column of the SSIS type holds.</summary>
		public static Type BufferTypeToDataRecordType(DataType type) => PipelineBuffer.ClrType(type);
	}

	/// <summary>What a buffer knows of one of its columns.</summary>
	public class BufferColumn
	{
		public DataType DataType { get; set; }
		public int MaxLength { get; set; }
		public int Precision { get; set; }
		public int Scale { get; set; }
		public int CodePage { get; set; }
		public int LineageID { get; set; }
		public int SortKeyPosition { get; set; }
		public int ComparisonFlags { get; set; }
		public int Flags { get; set; }
		/// <summary>The column's name in the metadata (stand-in only, for writing outputs).</summary>
		public string Name { get; set; }
	}

	public class DoesNotFitBufferException : Exception
	{
		public DoesNotFitBufferException(string message) : base(message)
		{
		}
	}

	public class UnsupportedBufferDataTypeException : Exception
	{
		public UnsupportedBufferDataTypeException(string message) : base(message)
		{
		}
	}

	public class ColumnIsNullException : Exception
	{
		public ColumnIsNullException(string message) : base(message)
		{
		}
	}

	public enum PipelineBufferMode
	{
		Normal = 0,
		Output = 1
	}

	/// <summary>
	/// Rows of one buffer type. An input buffer is read with NextRow; an output buffer is filled
	/// with AddRow. Typed getters and setters require the column's own type, as SSIS's do.
	/// </summary>
	public class PipelineBuffer
	{
		readonly BufferColumn[] columns;
		int current = -1;

		public PipelineBuffer(BufferColumn[] columns, PipelineBufferMode mode)
		{
			this.columns = columns;
			Mode = mode;
		}

		/// <summary>The buffer's rows, one value per column; null stands for NULL.</summary>
		public List<object[]> Rows { get; } = new List<object[]>();
		/// <summary>For each row, the outputs it was directed to (DirectRow), if any.</summary>
		public List<List<int>> Directions { get; } = new List<List<int>>();
		public PipelineBufferMode Mode { get; }
		public bool EndOfRowset { get; set; }
		public int ColumnCount => columns.Length;
		public int RowCount => Rows.Count;
		public int CurrentRow => current;

		public BufferColumn GetColumnInfo(int columnIndex) => columns[columnIndex];

		public bool NextRow()
		{
			if (current < Rows.Count)
				current++;
			return current < Rows.Count;
		}

		public void AddRow()
		{
			Rows.Add(new object[columns.Length]);
			Directions.Add(new List<int>());
			current = Rows.Count - 1;
		}

		public void SetEndOfRowset()
		{
			EndOfRowset = true;
		}

		public void DirectRow(int outputID)
		{
			Directions[current].Add(outputID);
		}

		/// <summary>
		/// This stub drops errorCode and errorColumn and only records the output. SSIS also writes
		/// them into the error output's ErrorCode and ErrorColumn columns of the row.
		/// </summary>
		public void DirectErrorRow(int outputID, int errorCode, int errorColumn)
		{
			Directions[current].Add(outputID);
		}

		public bool IsNull(int columnIndex) => Row[columnIndex] == null;

		public void SetNull(int columnIndex)
		{
			Row[columnIndex] = null;
		}

		object[] Row
		{
			get
			{
				if (current < 0 || current >= Rows.Count)
					throw new InvalidOperationException("The buffer has no current row.");
				return Rows[current];
			}
		}

		/// <summary>The value of a column of the current row (null for NULL); set converts to the column's type.</summary>
		public object this[int columnIndex]
		{
			get => Row[columnIndex];
			set
			{
				if (value == null || value is DBNull)
					SetNull(columnIndex);
				else
					Put(columnIndex, Convert.ChangeType(value, ClrType(columns[columnIndex].DataType), System.Globalization.CultureInfo.InvariantCulture));
			}
		}

		/// <summary>The .NET type that holds values of an SSIS type in a buffer.</summary>
		public static Type ClrType(DataType type)
		{
			switch (type)
			{
				case DataType.DT_BOOL: return typeof(bool);
				case DataType.DT_I1: return typeof(sbyte);
				case DataType.DT_I2: return typeof(short);
				case DataType.DT_I4: return typeof(int);
				case DataType.DT_I8: return typeof(long);
				case DataType.DT_UI1: return typeof(byte);
				case DataType.DT_UI2: return typeof(ushort);
				case DataType.DT_UI4: return typeof(uint);
				case DataType.DT_UI8: return typeof(ulong);
				case DataType.DT_R4: return typeof(float);
				case DataType.DT_R8: return typeof(double);
				case DataType.DT_CY:
				case DataType.DT_DECIMAL:
				case DataType.DT_NUMERIC: return typeof(decimal);
				case DataType.DT_DATE:
				case DataType.DT_DBDATE:
				case DataType.DT_DBTIMESTAMP:
				case DataType.DT_DBTIMESTAMP2:
				case DataType.DT_FILETIME: return typeof(DateTime);
				case DataType.DT_DBTIME:
				case DataType.DT_DBTIME2: return typeof(TimeSpan);
				case DataType.DT_DBTIMESTAMPOFFSET: return typeof(DateTimeOffset);
				case DataType.DT_GUID: return typeof(Guid);
				case DataType.DT_BYTES:
				case DataType.DT_IMAGE: return typeof(byte[]);
				default: return typeof(string);
			}
		}

		void Put(int columnIndex, object value)
		{
			BufferColumn c = columns[columnIndex];
			if (value.GetType() != ClrType(c.DataType))
				throw new UnsupportedBufferDataTypeException("Column " + columnIndex + " (" + c.Name + ") is " + c.DataType + ", not " + value.GetType().Name + ".");
			if ((value is string s && (c.DataType == DataType.DT_STR || c.DataType == DataType.DT_WSTR) && s.Length > c.MaxLength)
				|| (value is byte[] b && c.DataType == DataType.DT_BYTES && b.Length > c.MaxLength))
				throw new DoesNotFitBufferException("The value is too large to fit in column " + columnIndex + " (" + c.Name + ").");
			Row[columnIndex] = value;
		}

		T Get<T>(int columnIndex)
		{
			object value = Row[columnIndex];
			if (value == null)
				throw new ColumnIsNullException("Column " + columnIndex + " (" + columns[columnIndex].Name + ") is NULL.");
			if (!(value is T))
				throw new UnsupportedBufferDataTypeException("Column " + columnIndex + " (" + columns[columnIndex].Name + ") is " + columns[columnIndex].DataType + ", not " + typeof(T).Name + ".");
			return (T)value;
		}

		public string GetString(int columnIndex) => Get<string>(columnIndex);
		public bool GetBoolean(int columnIndex) => Get<bool>(columnIndex);
		public sbyte GetSByte(int columnIndex) => Get<sbyte>(columnIndex);
		public byte GetByte(int columnIndex) => Get<byte>(columnIndex);
		public short GetInt16(int columnIndex) => Get<short>(columnIndex);
		public ushort GetUInt16(int columnIndex) => Get<ushort>(columnIndex);
		public int GetInt32(int columnIndex) => Get<int>(columnIndex);
		public uint GetUInt32(int columnIndex) => Get<uint>(columnIndex);
		public long GetInt64(int columnIndex) => Get<long>(columnIndex);
		public ulong GetUInt64(int columnIndex) => Get<ulong>(columnIndex);
		public float GetSingle(int columnIndex) => Get<float>(columnIndex);
		public double GetDouble(int columnIndex) => Get<double>(columnIndex);
		public decimal GetDecimal(int columnIndex) => Get<decimal>(columnIndex);
		public DateTime GetDateTime(int columnIndex) => Get<DateTime>(columnIndex);
		public DateTime GetDate(int columnIndex) => Get<DateTime>(columnIndex);
		public TimeSpan GetTime(int columnIndex) => Get<TimeSpan>(columnIndex);
		public DateTimeOffset GetDateTimeOffset(int columnIndex) => Get<DateTimeOffset>(columnIndex);
		public Guid GetGuid(int columnIndex) => Get<Guid>(columnIndex);
		public byte[] GetBytes(int columnIndex) => Get<byte[]>(columnIndex);

		public void SetString(int columnIndex, string value) => Put(columnIndex, value);
		public void SetBoolean(int columnIndex, bool value) => Put(columnIndex, value);
		public void SetSByte(int columnIndex, sbyte value) => Put(columnIndex, value);
		public void SetByte(int columnIndex, byte value) => Put(columnIndex, value);
		public void SetInt16(int columnIndex, short value) => Put(columnIndex, value);
		public void SetUInt16(int columnIndex, ushort value) => Put(columnIndex, value);
		public void SetInt32(int columnIndex, int value) => Put(columnIndex, value);
		public void SetUInt32(int columnIndex, uint value) => Put(columnIndex, value);
		public void SetInt64(int columnIndex, long value) => Put(columnIndex, value);
		public void SetUInt64(int columnIndex, ulong value) => Put(columnIndex, value);
		public void SetSingle(int columnIndex, float value) => Put(columnIndex, value);
		public void SetDouble(int columnIndex, double value) => Put(columnIndex, value);
		public void SetDecimal(int columnIndex, decimal value) => Put(columnIndex, value);
		public void SetDateTime(int columnIndex, DateTime value) => Put(columnIndex, value);
		public void SetDate(int columnIndex, DateTime value) => Put(columnIndex, value);
		public void SetTime(int columnIndex, TimeSpan value) => Put(columnIndex, value);
		public void SetDateTimeOffset(int columnIndex, DateTimeOffset value) => Put(columnIndex, value);
		public void SetGuid(int columnIndex, Guid value) => Put(columnIndex, value);
		public void SetBytes(int columnIndex, byte[] value) => Put(columnIndex, value);
	}
}
