/*
 * Implements an SSIS data flow transform that hands every incoming row to one ProfilerData object
 * and exposes eleven named outputs for its results. ProvideComponentProperties rebuilds the
 * component's metadata with one input and one output per eOutputPins value. Validate checks that
 * the input is attached, then turns ProfilerData's messages into designer errors and warnings. At
 * run time the SSIS engine calls PreExecute, PrimeOutput, ProcessInput and PostExecute in that
 * order, and each forwards to the same Data instance, so per-run state lives there; the end of
 * input reaches Data through FinishProcessing.
 */
using System;
using System.Text;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using QuadeVik;

namespace PeldeVo
{
    [DtsPipelineComponent(DisplayName = "MD Profiler",
        Description = "MD Profiler", ComponentType = ComponentType.Transform,
        IconResource = "TalriRex.Resources.Profiler.ico",
        UITypeName = "PeldeVo.ProfilerUI, mdProfilerComponent, Version=1.0.0.0, Culture=neutral, PublicKeyToken=a21d021a586fb123")]
    public class Profiler : PipelineComponent
    {
        ProfilerData Data = new ProfilerData();

        /// <summary>
        /// ProvideComponentProperties reads entry (int)value for each eOutputPins value, so this
        /// array must keep the enum's order and have at least as many entries, or that loop throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string[] DefaultOutputPins = {
            "PassThru & Result Codes",
            "Profile Session",
            "Overall Record Counts",
            "Column-Based Counts",
            "Value Frequencies",
            "Length Frequencies",
            "Pattern & RegEx Frequencies",
            "Sound-Alike Frequencies",
            "Date-Time Frequencies",
            "Word Value Frequencies",
            "Word Length Frequencies"
        };

        /// <summary>
        /// Values run 0..10 by default and match positions in DefaultOutputPins. outputPinNone (0) is
        /// the first output created.
        /// </summary>
        public enum eOutputPins
        {
            outputPinNone,
            outputPinProfileSession,
            outputPinDataCounts,
            outputPinColumnCounts,
            outputPinValueFrequency,
            outputPinLengthFrequency,
            outputPinPatternFrequency,
            outputPinSoundAlikeFrequency,
            outputPinDateTimeFrequency,
            outputPinWordValueFrequency,
            outputPinWordLengthFrequency
        }

        public override void PreExecute()
        {
            Data.LoadFromMetaData(ComponentMetaData, VariableDispenser);
            Data.PreExecute(ComponentMetaData, BufferManager);
            base.PreExecute();
        }
        
        public override void PrimeOutput(int outputs_, 
            int[] outputIDs_, PipelineBuffer[] buffers_)
        {
            Data.PrimeOutput(ComponentMetaData, outputs_, outputIDs_, buffers_);
            base.PrimeOutput(outputs_, outputIDs_, buffers_);
        }
        
        /// <summary>
        /// Every row of a buffer goes to Data. The buffer flagged EndOfRowset may hold rows too;
        /// after its rows it triggers FinishProcessing.
        /// </summary>
        public override void ProcessInput(int inputID_, PipelineBuffer buffer)
        {
            // The first NextRow call moves to the first row, so every row in this buffer is passed
            // to Data, including rows in the final buffer.
            while (buffer.NextRow())
            {
                Data.ProcessInput(ComponentMetaData, buffer);
            }
            if (buffer.EndOfRowset)
            {
                // This runs only after the final buffer's own rows have been processed, so
                // whatever Data finishes with already includes them.
                Data.FinishProcessing();
            }
        }
        
        public override void PostExecute()
        {
            Data.PostExecute(ComponentMetaData);
            base.PostExecute();
        }

        public override void ProvideComponentProperties()
        {
            base.ProvideComponentProperties();

            // Connections, inputs, outputs and custom properties are cleared first, so repeated
            // calls still leave exactly one input and eleven outputs.
            ComponentMetaData.RuntimeConnectionCollection.RemoveAll();
            RemoveAllInputsOutputsAndCustomProperties();

            MDForm.SingleAssemblyComponentResourceManager componentResources = new MDForm.SingleAssemblyComponentResourceManager(typeof(TalriRex.Resources.ProfilerLoc));
            ComponentMetaData.Name = componentResources.GetString("proDisplayName");
            ComponentMetaData.Description = componentResources.GetString("proDescription");
            ComponentMetaData.ContactInfo = componentResources.GetString("proContactInfo");

            IDTSInput100 inputPin = ComponentMetaData.InputCollection.New();
            inputPin.Name = "Profiler Source Input";
            inputPin.Description = "This is what you see from the upstream component";

            // Enum.GetValues returns values in ascending order, so outputs are created 0 through
            // 10 and each output's index equals its enum value; for example
            // outputPinValueFrequency (4) becomes the output named "Value Frequencies".
            foreach (eOutputPins eOutputPin in Enum.GetValues(typeof(eOutputPins)))
            {
                IDTSOutput100 outputPin = ComponentMetaData.OutputCollection.New();
                outputPin.Name = DefaultOutputPins[(int)eOutputPin];
                outputPin.Description = "The default Profiler output pin name.";
            }
        }

        public override DTSValidationStatus Validate()
        {
            DTSValidationStatus status = base.Validate();

            // If base validation success, run my own validation
            if (status != DTSValidationStatus.VS_ISVALID)
                return status;

            // Make sure that I have something I can work with.
            bool cancel;
            // Count is tested first so that InputCollection[0] is never read from an empty
            // collection, and an unattached input stops validation before any settings are loaded.
            if (ComponentMetaData.InputCollection.Count < 1 || !ComponentMetaData.InputCollection[0].IsAttached)
            {
                ComponentMetaData.FireError(0, ComponentMetaData.Name, "No upstream source has been connected to the Input Source pin.\nThe Profiler Component cannot be configured until the Input Source pin has been connected to an upstream component.", "Input Source Not Connected", 0, out cancel);
                // This status asks the designer to refresh the metadata rather than marking the
                // component corrupt.
                return DTSValidationStatus.VS_NEEDSNEWMETADATA;
            }

            ProfilerSettings Settings = new ProfilerSettings();

            // Load my component meta data
            Settings.Load();
            Data.LoadFromMetaData(ComponentMetaData, VariableDispenser);

            // Run my validation routines stored in my Profiler Data class
            MDSSISDataStore.ErrorInfo[] errors = Data.Validate(ComponentMetaData, Settings);
            bool error = false;
            // A null result means there are no messages. Only Error entries set the status to
            // VS_ISCORRUPT, warnings are reported without changing it, and any other type is
            // ignored.
            for (int i = 0; errors != null && i < errors.Length; i++)
            {
                if (errors[i].Type == MDSSISDataStore.eErrorType.Error)
                {
                    // Every error is fired before returning, so the designer shows all problems at
                    // once rather than only the first.
                    ComponentMetaData.FireError(0, errors[i].Tab, errors[i].LongMessage, "", 0, out cancel);
                    error = true;
                }
                else if (errors[i].Type == MDSSISDataStore.eErrorType.Warning)
                {
                    ComponentMetaData.FireWarning(0, errors[i].Tab, errors[i].LongMessage, "", 0);
                }
            }

            // Return any error statuses encountered
            if (error) status = DTSValidationStatus.VS_ISCORRUPT;
            return status;
        }
    }
}
