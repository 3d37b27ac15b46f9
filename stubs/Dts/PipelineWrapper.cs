// Stands in for SSIS: the interfaces and enums of Microsoft.SqlServer.Dts.Pipeline.Wrapper
// (component metadata, inputs, outputs, columns, custom properties, the buffer manager).
// The in-memory classes behind them are in MetaData.cs.
using System;
using System.Collections;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace Microsoft.SqlServer.Dts.Pipeline.Wrapper
{
	public enum DTSUsageType
	{
		UT_READONLY = 0,
		UT_READWRITE = 1,
		UT_IGNORED = 2
	}

	public enum DTSValidationStatus
	{
		VS_ISVALID = 0,
		VS_ISBROKEN = 1,
		VS_NEEDSNEWMETADATA = 2,
		VS_ISCORRUPT = 3
	}

	public enum DTSRowDisposition
	{
		RD_NotUsed = 0,
		RD_IgnoreFailure = 1,
		RD_RedirectRow = 2,
		RD_FailComponent = 3
	}

	public enum DTSCustomPropertyExpressionType
	{
		CPET_NONE = 0,
		CPET_NOTIFY = 1
	}

	public enum DTSPersistState
	{
		PS_DEFAULT = 0,
		PS_PERSISTASHEX = 1,
		PS_PERSISTASCDATA = 2
	}

	public enum DTSObjectType
	{
		OT_COMPONENT = 1,
		OT_INPUT = 2,
		OT_OUTPUT = 3,
		OT_INPUTCOLUMN = 4,
		OT_OUTPUTCOLUMN = 5,
		OT_VIRTUALINPUT = 6,
		OT_VIRTUALINPUTCOLUMN = 7,
		OT_CUSTOMPROPERTY = 8,
		OT_RUNTIMECONNECTION = 9
	}

	public enum DTSInsertPlacement
	{
		IP_BEFORE = 0,
		IP_AFTER = 1
	}

	public interface IDTSObject100
	{
		int ID { get; set; }
		string Name { get; set; }
		string Description { get; set; }
		string IdentificationString { get; }
		DTSObjectType ObjectType { get; }
	}

	public interface IDTSCustomProperty100 : IDTSObject100
	{
		object Value { get; set; }
		string TypeConverter { get; set; }
		string UITypeEditor { get; set; }
		DTSCustomPropertyExpressionType ExpressionType { get; set; }
		bool EncryptionRequired { get; set; }
		bool ContainsID { get; set; }
		DTSPersistState State { get; set; }
	}

	public interface IDTSCustomPropertyCollection100 : IEnumerable
	{
		IDTSCustomProperty100 this[object index] { get; }
		int Count { get; }
		IDTSCustomProperty100 New();
		void RemoveObjectByIndex(object index);
		void RemoveObjectByID(int id);
		void RemoveAll();
		IDTSCustomProperty100 GetObjectByID(int id);
		int GetObjectIndexByID(int id);
		IDTSCustomProperty100 FindObjectByID(int id);
	}

	public interface IDTSColumn100 : IDTSObject100
	{
		int LineageID { get; set; }
		DataType DataType { get; }
		int Length { get; }
		int Precision { get; }
		int Scale { get; }
		int CodePage { get; }
		int SortKeyPosition { get; set; }
		int ComparisonFlags { get; set; }
		int MappedColumnID { get; set; }
		IDTSCustomPropertyCollection100 CustomPropertyCollection { get; }
		DTSRowDisposition ErrorRowDisposition { get; set; }
		DTSRowDisposition TruncationRowDisposition { get; set; }
		int ErrorOrTruncationOperation { get; set; }
		int ExternalMetadataColumnID { get; set; }
		int SpecialFlags { get; set; }
	}

	public interface IDTSOutputColumn100 : IDTSColumn100
	{
		void SetDataTypeProperties(DataType eDataType, int lLength, int lPrecision, int lScale, int lCodePage);
	}

	public interface IDTSInputColumn100 : IDTSColumn100
	{
		DTSUsageType UsageType { get; set; }
		string UpstreamComponentName { get; }
	}

	public interface IDTSVirtualInputColumn100 : IDTSColumn100
	{
		DTSUsageType UsageType { get; }
		string UpstreamComponentName { get; }
	}

	public interface IDTSOutputColumnCollection100 : IEnumerable
	{
		IDTSOutputColumn100 this[object index] { get; }
		int Count { get; }
		IDTSOutputColumn100 New();
		IDTSOutputColumn100 NewAt(int index);
		void RemoveObjectByIndex(object index);
		void RemoveObjectByID(int id);
		void RemoveAll();
		IDTSOutputColumn100 GetObjectByID(int id);
		int GetObjectIndexByID(int id);
		IDTSOutputColumn100 FindObjectByID(int id);
	}

	public interface IDTSInputColumnCollection100 : IEnumerable
	{
		IDTSInputColumn100 this[object index] { get; }
		int Count { get; }
		IDTSInputColumn100 New();
		IDTSInputColumn100 NewAt(int index);
		void RemoveObjectByIndex(object index);
		void RemoveObjectByID(int id);
		void RemoveAll();
		IDTSInputColumn100 GetObjectByID(int id);
		int GetObjectIndexByID(int id);
		IDTSInputColumn100 FindObjectByID(int id);
		IDTSInputColumn100 GetInputColumnByLineageID(int lineageID);
		IDTSInputColumn100 GetInputColumnByName(string componentName, string columnName);
	}

	public interface IDTSVirtualInputColumnCollection100 : IEnumerable
	{
		IDTSVirtualInputColumn100 this[object index] { get; }
		int Count { get; }
		IDTSVirtualInputColumn100 GetObjectByID(int id);
		int GetObjectIndexByID(int id);
		IDTSVirtualInputColumn100 FindObjectByID(int id);
		IDTSVirtualInputColumn100 GetVirtualInputColumnByLineageID(int lineageID);
		IDTSVirtualInputColumn100 GetVirtualInputColumnByName(string componentName, string columnName);
	}

	public interface IDTSVirtualInput100 : IDTSObject100
	{
		IDTSVirtualInputColumnCollection100 VirtualInputColumnCollection { get; }
		IDTSInputColumn100 SetUsageType(int lineageID, DTSUsageType usageType);
	}

	public interface IDTSInput100 : IDTSObject100
	{
		IDTSInputColumnCollection100 InputColumnCollection { get; }
		IDTSCustomPropertyCollection100 CustomPropertyCollection { get; }
		IDTSVirtualInput100 GetVirtualInput();
		bool IsAttached { get; }
		int Buffer { get; }
		bool HasSideEffects { get; set; }
		bool IsSorted { get; }
		DTSRowDisposition ErrorRowDisposition { get; set; }
		DTSRowDisposition TruncationRowDisposition { get; set; }
		IDTSComponentMetaData100 Component { get; }
	}

	public interface IDTSOutput100 : IDTSObject100
	{
		IDTSOutputColumnCollection100 OutputColumnCollection { get; }
		IDTSCustomPropertyCollection100 CustomPropertyCollection { get; }
		int SynchronousInputID { get; set; }
		int ExclusionGroup { get; set; }
		bool IsErrorOut { get; set; }
		bool IsSorted { get; set; }
		bool IsAttached { get; }
		int Buffer { get; }
		bool HasSideEffects { get; set; }
		bool Dangling { get; set; }
		bool DeleteOutputOnPathDetached { get; set; }
		DTSRowDisposition ErrorRowDisposition { get; set; }
		DTSRowDisposition TruncationRowDisposition { get; set; }
		IDTSComponentMetaData100 Component { get; }
	}

	public interface IDTSInputCollection100 : IEnumerable
	{
		IDTSInput100 this[object index] { get; }
		int Count { get; }
		IDTSInput100 New();
		IDTSInput100 NewAt(int index);
		void RemoveObjectByIndex(object index);
		void RemoveObjectByID(int id);
		void RemoveAll();
		IDTSInput100 GetObjectByID(int id);
		int GetObjectIndexByID(int id);
		IDTSInput100 FindObjectByID(int id);
	}

	public interface IDTSOutputCollection100 : IEnumerable
	{
		IDTSOutput100 this[object index] { get; }
		int Count { get; }
		IDTSOutput100 New();
		IDTSOutput100 NewAt(int index);
		void RemoveObjectByIndex(object index);
		void RemoveObjectByID(int id);
		void RemoveAll();
		IDTSOutput100 GetObjectByID(int id);
		int GetObjectIndexByID(int id);
		IDTSOutput100 FindObjectByID(int id);
	}

	public interface IDTSRuntimeConnection100 : IDTSObject100
	{
		string ConnectionManagerID { get; set; }
		IDTSConnectionManager100 ConnectionManager { get; set; }
	}

	public interface IDTSRuntimeConnectionCollection100 : IEnumerable
	{
		IDTSRuntimeConnection100 this[object index] { get; }
		int Count { get; }
		IDTSRuntimeConnection100 New();
		void RemoveObjectByIndex(object index);
		void RemoveObjectByID(int id);
		void RemoveAll();
		IDTSRuntimeConnection100 GetObjectByID(int id);
		int GetObjectIndexByID(int id);
		IDTSRuntimeConnection100 FindObjectByID(int id);
	}

	public interface IDTSComponentMetaData100 : IDTSObject100
	{
		string ContactInfo { get; set; }
		int Version { get; set; }
		string ComponentClassID { get; set; }
		int LocaleID { get; set; }
		bool UsesDispositions { get; set; }
		bool ValidateExternalMetadata { get; set; }
		int PipelineVersion { get; set; }
		IDTSCustomPropertyCollection100 CustomPropertyCollection { get; }
		IDTSInputCollection100 InputCollection { get; }
		IDTSOutputCollection100 OutputCollection { get; }
		IDTSRuntimeConnectionCollection100 RuntimeConnectionCollection { get; }
		IDTSDesigntimeComponent100 Instantiate();
		bool AreInputColumnsValid { get; }
		void RemoveInvalidInputColumns();
		void FireError(int errorCode, string subComponent, string description, string helpFile, int helpContext, out bool cancel);
		void FireWarning(int warningCode, string subComponent, string description, string helpFile, int helpContext);
		void FireInformation(int informationCode, string subComponent, string description, string helpFile, int helpContext, ref bool fireAgain);
		void FireProgress(string progressDescription, int percentComplete, int progressCountLow, int progressCountHigh, string subComponent, ref bool fireAgain);
		void FireCustomEvent(string eventName, string eventText, ref object[] arguments, string subComponent, ref bool fireAgain);
		void PostLogMessage(string eventName, string computerName, string operatorName, string sourceName, string sourceGuid, string executionGuid, string messageText, DateTime startTime, DateTime endTime, int dataCode, ref byte[] dataBytes);
		void IncrementPipelinePerfCounter(uint counterID, uint incrementValue);
	}

	/// <summary>What a designer calls on a component: each call reaches the component's own override.</summary>
	public interface IDTSDesigntimeComponent100
	{
		void ProvideComponentProperties();
		DTSValidationStatus Validate();
		void ReinitializeMetaData();
		void AcquireConnections(object transaction);
		void ReleaseConnections();
		IDTSInputColumn100 SetUsageType(int inputID, IDTSVirtualInput100 virtualInput, int lineageID, DTSUsageType usageType);
		IDTSOutputColumn100 InsertOutputColumnAt(int outputID, int outputColumnIndex, string name, string description);
		void DeleteOutputColumn(int outputID, int outputColumnID);
		IDTSOutput100 InsertOutput(DTSInsertPlacement insertPlacement, int outputID);
		IDTSInput100 InsertInput(DTSInsertPlacement insertPlacement, int inputID);
		void DeleteOutput(int outputID);
		void DeleteInput(int inputID);
		IDTSCustomProperty100 SetComponentProperty(string propertyName, object propertyValue);
		IDTSCustomProperty100 SetInputProperty(int inputID, string propertyName, object propertyValue);
		IDTSCustomProperty100 SetOutputProperty(int outputID, string propertyName, object propertyValue);
		IDTSCustomProperty100 SetInputColumnProperty(int inputID, int inputColumnID, string propertyName, object propertyValue);
		IDTSCustomProperty100 SetOutputColumnProperty(int outputID, int outputColumnID, string propertyName, object propertyValue);
		void SetOutputColumnDataTypeProperties(int outputID, int outputColumnID, DataType dataType, int length, int precision, int scale, int codePage);
		void OnInputPathAttached(int inputID);
		void OnInputPathDetached(int inputID);
		void OnOutputPathAttached(int outputID);
		void OnOutputPathDetached(int outputID);
		void PerformUpgrade(int pipelineVersion);
	}

	public interface IDTSBufferManager100
	{
		int FindColumnByLineageID(int hBufferType, int nLineageID);
		int GetColumnCount(int hBufferType);
	}
}
