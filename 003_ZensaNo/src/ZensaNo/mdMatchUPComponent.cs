using System;

using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

using QuadeVik;

namespace ZensaNo
{
    /// <summary>
    /// The pipeline component: two inputs (source and lookup) and five asynchronous outputs (four
    /// filtered source outputs and the lookup output). The work is MatchUPData's.
    /// </summary>
    [DtsPipelineComponent(
        DisplayName = MatchUPConstants.DISPLAY_NAME,
        Description = MatchUPConstants.DISPLAY_NAME,
        ComponentType = ComponentType.Transform,
        UITypeName = "ZensaNo.MatchUPUI, mdMatchUPComponent"
        )]
    public partial class mdMatchUPComponent : PipelineComponent
    {
        /// <summary>
        /// Validate and PreExecute replace this with a fresh instance loaded from the metadata, so
        /// no state carries over from one to the other.
        /// </summary>
        MatchUPData Data = new MatchUPData();

        public override void ProvideComponentProperties()
        {
            // Everything is cleared first, so calling this again rebuilds exactly two inputs and
            // the fixed set of outputs.
            RemoveAllInputsOutputsAndCustomProperties();
            ComponentMetaData.Name = MatchUPConstants.DISPLAY_NAME;

            ComponentMetaData.InputCollection.New().Name = MatchUPConstants.INPUT_PIN_SOURCE;
            ComponentMetaData.InputCollection.New().Name = MatchUPConstants.INPUT_PIN_LOOKUP;

            for (int i = 0; i < MatchUPConstants.OUTPUT_SOURCE_PIN_NO; i++)
            {
                IDTSOutput100 output = ComponentMetaData.OutputCollection.New();
                output.Name = string.Format(MatchUPConstants.OUTPUT_SOURCE_PIN, i + 1);
                // SynchronousInputID 0 makes the output asynchronous. Rows reach it through the
                // buffers handed to PrimeOutput, not by passing input buffers through.
                output.SynchronousInputID = 0;
            }
            // The lookup output is created after the OUTPUT_SOURCE_PIN_NO source outputs, so it
            // comes after them in the collection.
            IDTSOutput100 lookup = ComponentMetaData.OutputCollection.New();
            lookup.Name = MatchUPConstants.OUTPUT_LOOKUP_PIN;
            lookup.SynchronousInputID = 0;
        }

        public override DTSValidationStatus Validate()
        {
            // The base checks run first. A result other than valid is returned before any settings
            // are read.
            DTSValidationStatus status = base.Validate();
            if (status != DTSValidationStatus.VS_ISVALID)
            {
                return status;
            }

            MatchUPSettings settings = new MatchUPSettings();
            settings.Load();
            // A fresh instance is used, so nothing loaded by an earlier validation is kept.
            Data = new MatchUPData();
            // When the metadata cannot be read, the component is reported as corrupt and
            // Data.Validate is not run.
            if (!Data.LoadFromMetaData(ComponentMetaData))
            {
                bool cancel;
                ComponentMetaData.FireError(0, ComponentMetaData.Name, "The MatchUP settings could not be read.", "", 0, out cancel);
                return DTSValidationStatus.VS_ISCORRUPT;
            }

            MDSSISDataStore.ErrorInfo[] errors = Data.Validate(ComponentMetaData, settings, VariableDispenser);
            // A null array means there is nothing to report. Warnings leave the status alone. Any
            // error makes it VS_ISCORRUPT, but every message is still fired.
            for (int i = 0; errors != null && i < errors.Length; ++i)
            {
                if (errors[i].Type == MDSSISDataStore.eErrorType.Error)
                {
                    bool cancel;
                    ComponentMetaData.FireError(0, errors[i].Tab, errors[i].LongMessage, "", 0, out cancel);
                    status = DTSValidationStatus.VS_ISCORRUPT;
                }
                else if (errors[i].Type == MDSSISDataStore.eErrorType.Warning)
                {
                    ComponentMetaData.FireWarning(0, errors[i].Tab, errors[i].LongMessage, "", 0);
                }
            }
            return status;
        }

        public override void PreExecute()
        {
            Data = new MatchUPData();
            Data.LoadFromMetaData(ComponentMetaData);
            if (!Data.PreExecute(ComponentMetaData, BufferManager, VariableDispenser))
            {
                bool cancel;
                ComponentMetaData.FireError(0, ComponentMetaData.Name, "MatchUP could not be started.", "", 0, out cancel);
                // FireError reports the failure to the log. The throw is what stops the run.
                throw new Exception("MatchUP could not be started.");
            }
        }

        public override void PrimeOutput(int outputs, int[] outputIDs, PipelineBuffer[] buffers)
        {
            // This uses the Data instance that PreExecute set up.
            Data.PrimeOutput(ComponentMetaData, outputs, outputIDs, buffers);
        }

        public override void ProcessInput(int inputID, PipelineBuffer buffer)
        {
            // Every row of this buffer is handed over before the end-of-rowset check.
            while (buffer.NextRow())
            {
                Data.ProcessInput(ComponentMetaData, inputID, buffer);
            }
            // A buffer flagged EndOfRowset may also carry rows, so FinalizeInput runs after the
            // loop, once per input.
            if (buffer.EndOfRowset)
            {
                Data.FinalizeInput(inputID, ComponentMetaData, buffer);
            }
        }

        public override void PostExecute()
        {
            Data.PostExecute(ComponentMetaData);
        }
    }
}
