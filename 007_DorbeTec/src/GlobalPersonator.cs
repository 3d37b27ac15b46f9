/*
 * Registers an SSIS transform component and passes each stage of its design-time and run-time
 * lifecycle to one GlobalPersonatorData instance. ProvideComponentProperties builds one input and
 * four outputs. Validate loads metadata and settings and turns the data object's findings into
 * SSIS errors and warnings. At run time, PreExecute, PrimeOutput, ProcessInput and PostExecute
 * each hand the component metadata and buffers on to Data.
 */
using System;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using SR = TalriRex.Resources.GlobalPersonatorLoc;

namespace DorbeTec
{
    /// <summary>
    /// UITypeName names the editor type by its full assembly name, so the name, version and public
    /// key token there must match the deployed editor assembly for the designer to load it.
    /// </summary>
    [DtsPipelineComponent(
        DisplayName = "MD Personator World",
        Description = "MD Personator World",
        ComponentType = ComponentType.Transform,
        IconResource = "TalriRex.Resources.GlobalPersonator.ico",
        UITypeName = "DorbeTec.GlobalPersonatorUI, cyroVia, Version=1.0.0.0, Culture=neutral, PublicKeyToken=e6bf39a0e8af5410")
    ]

    public class GlobalPersonator : PipelineComponent
    {
        /// <summary>
        /// There is one instance per component object, so state set in PreExecute is what
        /// PrimeOutput, ProcessInput and PostExecute see.
        /// </summary>
        private GlobalPersonatorData Data = new GlobalPersonatorData();
        public override void ProvideComponentProperties()
        {
            base.ProvideComponentProperties();

            // Clearing connections, inputs, outputs and custom properties first makes a repeated
            // call rebuild the layout instead of adding to it.
            ComponentMetaData.RuntimeConnectionCollection.RemoveAll();

            RemoveAllInputsOutputsAndCustomProperties();

            QuadeVik.MDForm.SingleAssemblyComponentResourceManager Localized = new QuadeVik.MDForm.SingleAssemblyComponentResourceManager(typeof(SR));
            ComponentMetaData.Name = Localized.GetString("gvcDisplayName");
            ComponentMetaData.Description = Localized.GetString("gvcDescription");
            ComponentMetaData.ContactInfo = Localized.GetString("gvcContactInfo");

            // This loop runs once, so the component has a single input, named Personator World
            // Input 1.
            for (int num = 0; num < 1; num++)
            {
                Microsoft.SqlServer.Dts.Pipeline.Wrapper.IDTSInput100 input = ComponentMetaData.InputCollection.New();
                string str = $"Personator World Input {num + 1}";
                input.Name = str;
            }

            // The outputs are named Personator World Output 1 to Personator World Output 4.
            for (int num2 = 0; num2 < 4; num2++)
            {
                ComponentMetaData.OutputCollection.New().Name = $"Personator World Output {num2 + 1}";
            }
        }

        public override void PreExecute()
        {
            // LoadFromMetaData runs first, so Data.PreExecute follows a fresh read of the metadata
            // and variables.
            Data.LoadFromMetaData(ComponentMetaData, VariableDispenser);
            Data.PreExecute(this, ComponentMetaData, BufferManager);
            base.PreExecute();
        }

        public override void PrimeOutput(int outputs_, int[] outputIDs_, PipelineBuffer[] buffers_)
        {
            Data.PrimeOutput(ComponentMetaData, outputs_, outputIDs_, buffers_);
            base.PrimeOutput(outputs_, outputIDs_, buffers_);
        }

        public override void PostExecute()
        {
            Data.PostExecute(ComponentMetaData);
            base.PostExecute();
        }

        public override Microsoft.SqlServer.Dts.Pipeline.Wrapper.DTSValidationStatus Validate()
        {
            GlobalPersonatorSettings GlobalPersonatorSettings = new GlobalPersonatorSettings();
            // The base checks run first, and any status other than VS_ISVALID is returned without
            // the component's own checks.
            Microsoft.SqlServer.Dts.Pipeline.Wrapper.DTSValidationStatus status = base.Validate();
            if (status != Microsoft.SqlServer.Dts.Pipeline.Wrapper.DTSValidationStatus.VS_ISVALID)
            {
                return status;
            }
            Data.LoadFromMetaData(ComponentMetaData, VariableDispenser);
            // Settings are read from package variables into a new object on every validation.
            GlobalPersonatorSettings.Load(VariableDispenser);
            QuadeVik.MDSSISDataStore.ErrorInfo[] ErrorInfoArray = Data.Validate(ComponentMetaData, GlobalPersonatorSettings);
            bool flag = false;
            bool cancel;
            // A null array counts as no findings. Any Error entry marks the component broken,
            // while warnings are fired but leave the status as it was.
            for (int num = 0; ErrorInfoArray != null && num < ErrorInfoArray.Length; num++)
            {
                if (ErrorInfoArray[num].Type == QuadeVik.MDSSISDataStore.eErrorType.Error)
                {
                    // The entry's Tab text is passed as the event's sub-component name.
                    ComponentMetaData.FireError(0, ErrorInfoArray[num].Tab, ErrorInfoArray[num].LongMessage, "", 0, out cancel);
                    flag = true;
                }
                else if (ErrorInfoArray[num].Type == QuadeVik.MDSSISDataStore.eErrorType.Warning)
                {
                    ComponentMetaData.FireWarning(0, ErrorInfoArray[num].Tab, ErrorInfoArray[num].LongMessage, "", 0);
                }
            }
            if (flag)
            {
                status = Microsoft.SqlServer.Dts.Pipeline.Wrapper.DTSValidationStatus.VS_ISBROKEN;
            }
            return status;
        }

        public override void ProcessInput(int inputID_, PipelineBuffer buffer_)
        {
            base.ProcessInput(inputID_, buffer_);
            // Every buffer's rows are queued, the last one's too; the buffer flagged end-of-rowset
            // then goes to FinalizeInput, so a partly filled last batch can still be sent.
            while (buffer_.NextRow())
            {
                // Called once per row while NextRow moves the buffer's current row.
                Data.ProcessInput(ComponentMetaData, inputID_, buffer_);
            }
            if (buffer_.EndOfRowset)
            {
                Data.FinalizeInput(ComponentMetaData, buffer_);
            }
        }
    }
}
