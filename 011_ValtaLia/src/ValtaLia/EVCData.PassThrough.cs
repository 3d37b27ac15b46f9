/*
 * Copies pass-through columns into an output buffer for one output pin, either straight from the
 * live input buffer or from rows saved earlier per thread in WSBuffer. OutputMappings links each
 * pass-through field to a column on each pin, and a negative entry means that field is not sent to
 * that pin. PassThroughRow takes a copy of one buffer row's pass-through columns, which
 * WSProcessOutput later writes out and WSClearBuffer throws away.
 */
using System.Data.OleDb;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline;
using System.Web;
using System.Web.Services;
using QuadeVik;
using System.Web.Script.Serialization;

namespace ValtaLia
{
    public partial class EVCData
    {
        public partial class PassThrough : QuadeVik.MDSSISDataStore
        {
			public bool ProcessOutput(IDTSComponentMetaData100 componentMetaData_, PipelineBuffer inBuffer_, int outPin_, PipelineBuffer outBuffer_)
			{
				// Just pass all the data through.
				for(int c = 0; c < PassThroughFields.Length; c++)
				{
					// OutputMappings can be null.
					if((OutputMappings != null) && (OutputMappings[outPin_, c] >= 0)) {
						// The column's data type is read from the input buffer so that
						// PassThroughField knows how to move the value, whatever type the column
						// has.
						BufferColumn col = inBuffer_.GetColumnInfo(PassThroughFields[c].Position);
						PassThroughField(col.DataType, inBuffer_, PassThroughFields[c].Position, outBuffer_, OutputMappings[outPin_, c]);
					}
				}
				return true;
			}
			public bool WSProcessOutput(IDTSComponentMetaData100 componentMetaData_, int outPin_, PipelineBuffer outBuffer_, int row_, int thread_)
			{
				// Just pass all the data through.
				for(int c = 0; c < PassThroughFields.Length; c++) {
					if((OutputMappings != null) && (OutputMappings[outPin_, c] >= 0)) {
						// Reads the stored copy of the row instead of a buffer, so row_ must index
						// a row already saved in this thread's WSBuffer list, and column c lines
						// up with PassThroughFields[c].
						PassThroughField(((PassThroughRow)WSBuffer[thread_][row_]).Columns[c], outBuffer_, OutputMappings[outPin_, c]);
					}
				}
				return true;
			}
			public bool WSClearBuffer(int thread_)
			{
				// Empties only this thread's saved rows, so row indices given to WSProcessOutput
				// for this thread are no longer valid afterwards.
				WSBuffer[thread_].Clear();
				return true;
			}

			public bool PostExecute(IDTSComponentMetaData100 componentMetaData_)
			{
				return true;
			}

			#region Validation

			public ErrorInfo[] Validate(IDTSComponentMetaData100 metaData_, EVCSettings settings_)
			{
				// The settings argument is ignored and all checks come from the base class.
				return base.Validate(metaData_);
			}

			#endregion

			private class PassThroughJSON
			{
				public PropertyField[] PropertyFlds { get; set; }
				public InputField[] PassThroughFlds { get; set; }
			}

			private class PassThroughRow
			{
				public PassThroughColumn[] Columns;

				public PassThroughRow(PipelineBuffer buffer_, InputField[] inputFields_)
				{
					Columns = new PassThroughColumn[inputFields_.Length];
					for(int c = 0; c < inputFields_.Length; c++) {
						// Each column is copied at the position its input field was mapped to, so
						// Columns[c] matches inputFields_[c].
						Columns[c] = new PassThroughColumn(buffer_, inputFields_[c].Position);
					}
				}
			}
		}
	}
}
