// Stands in for SSIS: the data flow's buffer manager (IDTSBufferManager100). It lays out one
// buffer type per input (the upstream columns, then the columns of the outputs synchronous to
// it) and one per asynchronous output (its columns), and finds a column by lineage ID.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

namespace Microsoft.SqlServer.Dts.StandIn
{
	public class DtsBufferManager : IDTSBufferManager100
	{
		readonly Dictionary<int, List<BufferColumn>> handles = new Dictionary<int, List<BufferColumn>>();

		/// <summary>Lays out the buffers of the component and sets each input's and output's Buffer.</summary>
		public DtsBufferManager(DtsComponentMetaData component)
		{
			foreach (DtsInput input in component.InputCollection)
			{
				List<BufferColumn> columns = new List<BufferColumn>();
				foreach (DtsOutputColumn c in input.UpstreamColumns)
					columns.Add(Describe(c));
				input.Buffer = Add(columns);
				foreach (DtsOutput output in component.OutputCollection)
					if (output.SynchronousInputID == input.ID)
					{
						foreach (DtsOutputColumn c in output.OutputColumnCollection)
							columns.Add(Describe(c));
						output.Buffer = input.Buffer;
					}
			}
			foreach (DtsOutput output in component.OutputCollection)
				if (output.SynchronousInputID == 0)
				{
					List<BufferColumn> columns = new List<BufferColumn>();
					foreach (DtsOutputColumn c in output.OutputColumnCollection)
						columns.Add(Describe(c));
					output.Buffer = Add(columns);
				}
		}

		int Add(List<BufferColumn> columns)
		{
			int handle = handles.Count + 1;
			// The list grows while synchronous outputs are added, so it is read back when asked for.
			handles[handle] = columns;
			return handle;
		}

		static BufferColumn Describe(DtsOutputColumn c)
		{
			return new BufferColumn
			{
				Name = c.Name,
				DataType = c.DataType,
				MaxLength = c.Length,
				Precision = c.Precision,
				Scale = c.Scale,
				CodePage = c.CodePage,
				LineageID = c.LineageID,
				SortKeyPosition = c.SortKeyPosition,
				ComparisonFlags = c.ComparisonFlags
			};
		}

		/// <summary>The columns of a buffer type.</summary>
		public BufferColumn[] Columns(int hBufferType) => handles[hBufferType].ToArray();

		public int GetColumnCount(int hBufferType) => handles[hBufferType].Count;

		public int FindColumnByLineageID(int hBufferType, int nLineageID)
		{
			List<BufferColumn> columns = handles[hBufferType];
			int i = columns.FindIndex(c => c.LineageID == nLineageID);
			if (i < 0)
				throw new COMException("No column with lineage ID " + nLineageID + " in buffer type " + hBufferType + ".", unchecked((int)0xC0047022));
			return i;
		}

		/// <summary>A new empty buffer of the type, for reading (Normal) or for a component to fill (Output).</summary>
		public PipelineBuffer CreateBuffer(int hBufferType, PipelineBufferMode mode) => new PipelineBuffer(Columns(hBufferType), mode);
	}
}
