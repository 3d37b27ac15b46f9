using System;

using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using QuadeVik;

namespace TelviRel
{
    /// <summary>
    /// The pipeline component: one input, four outputs routed by the result-code filters; the
    /// run-time work is PersonatorData's.
    /// </summary>
    [DtsPipelineComponent(
        DisplayName = "Personator", ComponentType = ComponentType.Transform,
        IconResource = "TalriRex.Resources.Personator.ico",
        UITypeName = "TelviRel.PersonatorUI, mdPersonatorComponent",
        Description = "Personator")]
    public class Personator : PipelineComponent
    {
        PersonatorData Data = new PersonatorData();

        public override void ProvideComponentProperties()
        {
            base.ProvideComponentProperties();

            // The component declares no run-time connections, and any left from an earlier call
            // are cleared.
            this.ComponentMetaData.RuntimeConnectionCollection.RemoveAll();

            MDForm.SingleAssemblyComponentResourceManager rm = new MDForm.SingleAssemblyComponentResourceManager(typeof(TalriRex.Resources.PersonatorLoc));
            this.ComponentMetaData.Name = rm.GetString("perDisplayName");
            this.ComponentMetaData.Description = rm.GetString("perDescription");
            this.ComponentMetaData.ContactInfo = rm.GetString("perContactInfo");

            // Clearing everything first means a repeated call rebuilds exactly one input and one
            // output per name in OutputPinNames, dropping columns and properties added since.
            this.RemoveAllInputsOutputsAndCustomProperties();

            IDTSInput100 input = this.ComponentMetaData.InputCollection.New();
            input.Name = Data.InputPinNames[0];

            for (int i = 0; i < Data.OutputPinNames.Length; ++i)
            {
                IDTSOutput100 output = this.ComponentMetaData.OutputCollection.New();
                output.Name = Data.OutputPinNames[i];
            }
        }

        /// <summary>
        /// Every error of Data.Validate breaks the component; warnings are only reported.
        /// </summary>
        public override DTSValidationStatus Validate()
        {
            DTSValidationStatus status = base.Validate();
            // A failure from the base validation is returned as it is, before settings or metadata
            // are loaded.
            if (status != DTSValidationStatus.VS_ISVALID)
                return status;

            PersonatorSettings settings = new PersonatorSettings();
            settings.Load(this.VariableDispenser);
            Data.LoadFromMetaData(this.ComponentMetaData);
            MDSSISDataStore.ErrorInfo[] ret = Data.Validate(this.ComponentMetaData, settings);
            bool cancel;
            // A null result means nothing to report. Every message is fired, and once an error has
            // set VS_ISBROKEN no warning can reset it.
            for (int i = 0; ret != null && i < ret.Length; i++)
            {
                if (ret[i].Type == MDSSISDataStore.eErrorType.Error)
                {
                    this.ComponentMetaData.FireError(0, ret[i].Tab, ret[i].LongMessage, "", 0, out cancel);
                    status = DTSValidationStatus.VS_ISBROKEN;
                }
                else if (ret[i].Type == MDSSISDataStore.eErrorType.Warning)
                {
                    this.ComponentMetaData.FireWarning(0, ret[i].Tab, ret[i].LongMessage, "", 0);
                }
            }
            return status;
        }

        public override void PreExecute()
        {
            Data.LoadFromMetaData(this.ComponentMetaData);
            // The error is fired so it reaches the log, and the throw then stops execution;
            // base.PreExecute is not reached on failure.
            if (!Data.PreExecute(this, this.ComponentMetaData, this.BufferManager))
            {
                bool cancel;
                this.ComponentMetaData.FireError(0, this.ComponentMetaData.Name, Data.GetLocalizedString("prcError1"), "", 0, out cancel);
                throw new Exception(Data.GetLocalizedString("prcError1"));
            }
            base.PreExecute();
        }

        public override void PrimeOutput(int outputs_, int[] outputIDs_, PipelineBuffer[] buffers_)
        {
            Data.PrimeOutput(this.ComponentMetaData, outputs_, outputIDs_, buffers_);
            base.PrimeOutput(outputs_, outputIDs_, buffers_);
        }

        /// <summary>
        /// The rows of every buffer are sent, the end-of-rowset buffer's too; that buffer then
        /// flushes the last batch and waits for the others.
        /// </summary>
        public override void ProcessInput(int inputID_, PipelineBuffer buffer_)
        {
            while (buffer_.NextRow())
            {
                Data.ProcessInput(this.ComponentMetaData, inputID_, buffer_);
            }
            if (buffer_.EndOfRowset)
            {
                Data.FinalizeInput(this.ComponentMetaData, buffer_);
            }
        }

        public override void PostExecute()
        {
            // The data side finishes its work before the base class is told execution has ended.
            Data.PostExecute(this.ComponentMetaData);
            base.PostExecute();
        }
    }
}
