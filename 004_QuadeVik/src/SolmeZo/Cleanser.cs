/*
 * Acts as a data-flow transform whose row work is all handed to one CleanserData instance. At
 * design time, ProvideComponentProperties rebuilds the metadata with one input and one output.
 * Validate loads CleanserSettings from package variables, checks for required DLLs and turns
 * Data.Validate findings into errors or warnings. At run time the calls go PreExecute,
 * PrimeOutput, ProcessInput per buffer, then PostExecute, and each one forwards to the matching
 * Data method.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;

using System.Resources;
using System.Reflection;

using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

using QuadeVik;
using TalriRex.Resources;

namespace SolmeZo
{
	[DtsPipelineComponentAttribute(
		DisplayName = "MD Generalized Cleanser",
		Description = "MD Generalized Cleanser",
		ComponentType = ComponentType.Transform,
		IconResource = "TalriRex.Resources.Cleanser.ico",
		UITypeName = "SolmeZo.CleanserUI, ixdaLinComponent, Version=1.0.0.0, Culture=neutral, PublicKeyToken=056a0e2fb1fc6b1d"
		)]
	public class Cleanser : PipelineComponent
	{
		/// <summary>
		/// Shared by every stage below; PreExecute loads it from the component metadata before the
		/// runtime calls that follow.
		/// </summary>
		CleanserData Data = new CleanserData();

		public override void ProvideComponentProperties()
		{
			base.ProvideComponentProperties();

			// Clear the default runtime connection.
			ComponentMetaData.RuntimeConnectionCollection.RemoveAll();
			// Wipes whatever the base call created, so the component starts with only the input
			// and output added below.
			RemoveAllInputsOutputsAndCustomProperties();

			MDForm.SingleAssemblyComponentResourceManager r = new MDForm.SingleAssemblyComponentResourceManager(typeof(CleanserLoc));
			ComponentMetaData.Name = r.GetString("DisplayName");
			ComponentMetaData.Description = r.GetString("Description");
			ComponentMetaData.ContactInfo = r.GetString("ContactInfo");

			// Add input
			ComponentMetaData.InputCollection.New().Name = "Generalized Cleanser Source Input";

			// Add outputs
			for (int i=0; i < 1; i++)
			{
				// The loop runs once, so the single output is named "Generalized Cleanser Output
				// 1".
				ComponentMetaData.OutputCollection.New().Name = String.Format("Generalized Cleanser Output {0}", i+1);
			}
		}

		public override void PreExecute()
		{
			Data.LoadFromMetaData(ComponentMetaData);
			Data.PreExecute(this, ComponentMetaData, BufferManager);

			base.PreExecute();
		}

		public override void PrimeOutput(Int32 outputs_, Int32[] outputIDs_, PipelineBuffer[] buffers_)
		{
			Data.PrimeOutput(ComponentMetaData, outputs_, outputIDs_, buffers_);
			
			base.PrimeOutput(outputs_, outputIDs_, buffers_);
		}

		public override void ProcessInput(int inputID_, PipelineBuffer buffer_)
		{
			base.ProcessInput(inputID_, buffer_);
			// Data.ProcessInput handles one row per call, with the buffer positioned on the
			// current row by NextRow.
			while (buffer_.NextRow())
			{
				Data.ProcessInput(ComponentMetaData, buffer_);
			}
			// FinalizeInput runs only on the buffer flagged as the end of the rowset, after that
			// buffer's own rows have been processed.
			if (buffer_.EndOfRowset)
			{
				Data.FinalizeInput(ComponentMetaData, buffer_);
			}
		}

		public override void PostExecute()
		{
			Data.PostExecute(ComponentMetaData);			
			base.PostExecute();
		}

		public override DTSValidationStatus Validate()
		{
            CleanserSettings Settings = new CleanserSettings();
			// A failed base status is returned unchanged, before any settings or DLL checks run.
			DTSValidationStatus status = base.Validate();
			if (status != DTSValidationStatus.VS_ISVALID)
			{
				return status;
			}

            Settings.Load(VariableDispenser);
			Data.LoadFromMetaData(ComponentMetaData);

            // A non-empty result lists the missing DLLs and marks the component corrupt without
            // running rule validation.
            string missing_dlls = Settings.CheckForRequiredDlls();
            if (!String.IsNullOrEmpty(missing_dlls))
            {
                bool cancel;
                ComponentMetaData.FireError(0, "Missing ixdaLin.dll", missing_dlls, "", 0, out cancel);
                return DTSValidationStatus.VS_ISCORRUPT;
            }

			MDSSISDataStore.ErrorInfo[] errors = Data.Validate(ComponentMetaData, Settings);
			bool bHandledError = false;
			// A null array means there are no findings. Only Error entries change the status.
			// Warning entries are reported but leave the status valid, and other types are
			// skipped.
			for (int i = 0; (errors != null) && i < errors.Length; ++i)
			{
				if (errors[i].Type == MDSSISDataStore.eErrorType.Error)
				{
					bool cancel;
					ComponentMetaData.FireError(0, errors[i].Tab, errors[i].LongMessage, "", 0, out cancel);
					bHandledError = true;
				}
				else if (errors[i].Type == MDSSISDataStore.eErrorType.Warning)
				{
					ComponentMetaData.FireWarning(0, errors[i].Tab, errors[i].LongMessage, "", 0);
				}
			}

			if (bHandledError)
			{
				status = DTSValidationStatus.VS_ISCORRUPT;
			}

			return status;
		}
	}

/// <summary>
/// Pairs a field name with a value of any type; the parameterless constructor leaves both null.
/// </summary>
public class RecField
{
	public string Field;
	public object Value;
	public RecField(){}
	public RecField(string fld, object val) { Field=fld; Value=val; }
}
}
