using System;

using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using QuadeVik;

namespace TellaTor
{
    /// <summary>
    /// The pipeline component: one input, four filtered outputs; the run-time work is done by
    /// SmartMoverData.
    /// </summary>
    [DtsPipelineComponent(
        DisplayName = "SmartMover", ComponentType = ComponentType.Transform,
        IconResource = "TalriRex.Resources.SmartMover.ico",
        UITypeName = "TellaTor.SmartMoverUI, mdSmartMoverComponent, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null",
        Description = "SmartMover")]
    public class SmartMover : PipelineComponent
    {
        /// <summary>
        /// One SmartMoverData per component instance, shared by validation and every run-time
        /// phase.
        /// </summary>
        SmartMoverData Data = new SmartMoverData();

        /// <summary>
        /// Runs the base checks, then the licence, service and mapping checks of SmartMoverData;
        /// errors make the component broken, warnings are only reported.
        /// </summary>
        public override DTSValidationStatus Validate()
        {
            SmartMoverSettings settings = new SmartMoverSettings();
            DTSValidationStatus status = base.Validate();
            // Base failures return before the metadata is loaded, so Data.Validate only runs on a
            // structurally valid component.
            if (status != DTSValidationStatus.VS_ISVALID)
            {
                return status;
            }
            Data.LoadFromMetaData(this.ComponentMetaData, this.VariableDispenser);
            // Settings are reloaded from the package variables on every validation.
            settings.Load(this.VariableDispenser);
            MDSSISDataStore.ErrorInfo[] ret = Data.Validate(this.ComponentMetaData, settings);
            bool cancel = false;
            // A null result means there is nothing to report.
            for (int i = 0; ret != null && i < ret.Length; i++)
            {
                if (ret[i].Type == MDSSISDataStore.eErrorType.Error)
                {
                    this.ComponentMetaData.FireError(0, ret[i].Tab, ret[i].LongMessage, "", 0, out cancel);
                    // Any single error makes the component broken. Warnings leave the status
                    // unchanged.
                    status = DTSValidationStatus.VS_ISBROKEN;
                }
                else if (ret[i].Type == MDSSISDataStore.eErrorType.Warning)
                {
                    this.ComponentMetaData.FireWarning(0, ret[i].Tab, ret[i].LongMessage, "", 0);
                }
            }
            return status;
        }

        /// <summary>
        /// One input and four outputs, named as SmartMoverData names its pins.
        /// </summary>
        public override void ProvideComponentProperties()
        {
            base.ProvideComponentProperties();

            // This component uses no runtime connections.
            this.ComponentMetaData.RuntimeConnectionCollection.RemoveAll();

            MDForm.SingleAssemblyComponentResourceManager rm = new MDForm.SingleAssemblyComponentResourceManager(typeof(TalriRex.Resources.SmartMoverLoc));
            this.ComponentMetaData.Name = rm.GetString("smDisplayName");
            this.ComponentMetaData.Description = rm.GetString("smDescription");
            this.ComponentMetaData.ContactInfo = rm.GetString("smContactInfo");

            // Everything is cleared before the pins are rebuilt, so calling this again does not
            // duplicate inputs or outputs.
            this.RemoveAllInputsOutputsAndCustomProperties();

            for (int i = 0; i < Data.InputPinNames.Length; ++i)
            {
                IDTSInput100 input = this.ComponentMetaData.InputCollection.New();
                input.Name = Data.InputPinNames[i];
            }

            for (int i = 0; i < Data.OutputPinNames.Length; ++i)
            {
                IDTSOutput100 output = this.ComponentMetaData.OutputCollection.New();
                output.Name = Data.OutputPinNames[i];
            }
        }

        public override void PreExecute()
        {
            Data.LoadFromMetaData(this.ComponentMetaData, this.VariableDispenser);
            // On failure the run stops here, and base.PreExecute is never called.
            if (!Data.PreExecute(this, this.ComponentMetaData, this.BufferManager))
            {
                throw new Exception("SmartMover PreExecute failed");
            }
            base.PreExecute();
        }

        public override void PrimeOutput(int outputs_, int[] outputIDs_, PipelineBuffer[] buffers_)
        {
            // Data receives the output buffers before the base class handles them.
            Data.PrimeOutput(this.ComponentMetaData, outputs_, outputIDs_, buffers_);
            base.PrimeOutput(outputs_, outputIDs_, buffers_);
        }

        /// <summary>
        /// Every row of every buffer is sent, the end-of-rowset buffer's too; that buffer then
        /// submits what is left and closes the outputs.
        /// </summary>
        public override void ProcessInput(int inputID_, PipelineBuffer buffer_)
        {
            while (buffer_.NextRow())
            {
                Data.ProcessInput(this.ComponentMetaData, inputID_, buffer_);
            }
            // Checked after the row loop, so the last buffer's rows are processed before the
            // remainder is submitted and the outputs are closed.
            if (buffer_.EndOfRowset)
            {
                Data.FinalizeInput(this.ComponentMetaData, buffer_);
            }
        }

        public override void PostExecute()
        {
            Data.PostExecute(this.ComponentMetaData);
            base.PostExecute();
        }
    }
}
