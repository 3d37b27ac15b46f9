/*
 * Defines an SSIS transform that runs each incoming row through EVCData and sends it to one of
 * four outputs according to a result code. The pipeline calls ProvideComponentProperties at design
 * time to create one input and four outputs. At run time it calls PreExecute, then PrimeOutput,
 * then ProcessInput for each input buffer, then PostExecute. At each of these stages EVCSettings
 * decides whether EVCData's local routines or its WS routines handle the rows. PrimeOutput fills
 * the shared OutputPins and OutputBuffers arrays that ProcessInput and the WS routines use to
 * place rows, and Validate passes EVCData's errors and warnings to the designer.
 */
using System;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;

namespace ValtaLia
{
    /// <summary>
    /// UITypeName names the editor class that the designer loads for this component.
    /// </summary>
    [DtsPipelineComponent(DisplayName = "MD Contact Verify", Description = "MD Contact Verify", ComponentType = ComponentType.Transform,
    IconResource = "TalriRex.Resources.EVC.ico",
    UITypeName = "ValtaLia.EVCUI, elveTro, Version=1.0.0.0, Culture=neutral, PublicKeyToken=b655cf4ae65bf1d0" )]
    public class EVC:
    PipelineComponent
    {
        /// <summary>
        /// Maps a result code (0-3) to the index of its output in the output collection, which is
        /// also its slot in OutputBuffers; -1 means that output is not attached, so rows with that
        /// code are dropped.
        /// </summary>
        int[] OutputPins = new int[4];
        /// <summary>
        /// Primed output buffers, indexed by the output's position in the metadata collection. An
        /// entry stays null when the pipeline did not prime that output, which is why the
        /// end-of-rowset loops check for null.
        /// </summary>
        PipelineBuffer[] OutputBuffers = new PipelineBuffer[4];
        /// <summary>
        /// Holds the column mappings, output names and per-row work. It is loaded from metadata
        /// both in PreExecute and in Validate.
        /// </summary>
        EVCData Data = new EVCData();
        /// <summary>
        /// Loaded in PreExecute and read again in ProcessInput and PostExecute; Validate loads its
        /// own instance instead.
        /// </summary>
        EVCSettings Settings = new EVCSettings();

        public override void ProvideComponentProperties()
        {
            base.ProvideComponentProperties();

            //reset the component
            // remove all inputs, outputs, connection managers
            ComponentMetaData.RuntimeConnectionCollection.RemoveAll();

            // remove all stuff since we're starting from scratch
            base.RemoveAllInputsOutputsAndCustomProperties();

            // give this a meaningful name
            ComponentMetaData.Name = "Contact Verify";
            ComponentMetaData.Description = "Verify, correct & enhance contact information.";
            ComponentMetaData.ContactInfo = "Example Vendor, 800-555-0100, www.vendor.example";

            // Creates exactly one input, named "Contact Verification Input 1".
            for ( int c = 0; c < 1; c++ )
            {
                IDTSInput100 input = ComponentMetaData.InputCollection.New();
                 input.Name = string.Format( "Contact Verification Input {0}", c + 1 );
            }

            // Creates four outputs, one for each result code 0-3, named "Contact Verification
            // Output 1" to "Contact Verification Output 4". PrimeOutput matches them to result
            // codes by name, not by position.
            for ( int c = 0; c < 4; c++ )
            {
                IDTSOutput100 output = ComponentMetaData.OutputCollection.New();
                output.Name = string.Format( "Contact Verification Output {0}", c + 1 );
            }

         }

        public override void PreExecute()
        {
            // Settings must be loaded before the mode test below, and Data must be loaded from
            // metadata before either PreExecute variant runs.
            Settings.Load( VariableDispenser );
            Data.LoadFromMetaData( ComponentMetaData, VariableDispenser );
            // Dlls mode or community mode processes rows locally, and any other mode uses the WS
            // routines. ProcessInput and PostExecute repeat this same test, so all three stages
            // take the same branch.
            if ( Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls || Settings.IsCommunityMode() )
            {
                Data.PreExecute( VariableDispenser, ComponentMetaData, BufferManager );
            }
            else
            {
                Data.WSPreExecute( VariableDispenser, ComponentMetaData, BufferManager );
            }

            base.PreExecute();
        }

        public override void PrimeOutput( int outputs_, int[] outputIDs_, PipelineBuffer[] buffers_ )
        {
            // Every result code starts unrouted, so a code whose output is not primed in this call
            // stays at -1 and its rows are dropped.
            for ( int i = 0; i < OutputPins.Length; i++ )
            {
                OutputPins[i] = -1;
            }
                        
            // At most four primed outputs are handled, matching the size of OutputBuffers.
            for ( int i = 0; i < outputs_ && i < OutputBuffers.Length; i++ )
            {
                for ( int c = 0; c < ComponentMetaData.OutputCollection.Count; c++ )
                {
                    if ( ComponentMetaData.OutputCollection[c].ID == outputIDs_[i] )
                    {
                        // Stored under the metadata index c; OutputPins holds the same index, so
                        // ProcessInput finds this buffer through it.
                        OutputBuffers[c] = buffers_[i];

                        // For example, if Data.OutputPinNames[2] equals the name of the output at
                        // metadata index 1, then OutputPins[2] becomes 1 and rows with result code
                        // 2 go to OutputBuffers[1].
                        for ( int o = 0; o < OutputPins.Length; o++ )
                        {
                            if ( ComponentMetaData.OutputCollection[c].Name == Data.OutputPinNames[o] )
                            {
                                OutputPins[o] = c;
                            }
                        }
                    }
                }
            }

            base.PrimeOutput( outputs_, outputIDs_, buffers_ );
        }

        public override void ProcessInput( int inputID_, PipelineBuffer buffer_ )
        {
            base.ProcessInput( inputID_, buffer_ );

            if ( Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls || Settings.IsCommunityMode() )
            {
                // The last buffer can still hold rows, so its rows are processed before the
                // outputs are closed.
                {
                    while ( buffer_.NextRow() )
                    {
                        Data.ProcessInput( ComponentMetaData, inputID_, buffer_ );

                        // The filtered code indexes OutputPins directly, so it must fall in 0-3.
                        int ResultCode = Data.FilterOutput( Data.GetResultCode() );

                        if ( OutputPins[ResultCode] >= 0 )
                        {
                            // AddRow must come first, because ProcessOutput writes into the output
                            // buffer's newly added current row.
                            OutputBuffers[OutputPins[ResultCode]].AddRow();

                            Data.ProcessOutput( ComponentMetaData, buffer_, OutputPins[ResultCode], OutputBuffers[OutputPins[ResultCode]] );
                        }
                    }
                }
                if ( buffer_.EndOfRowset )
                {
                    // Closes every primed output; null slots belong to outputs the pipeline did
                    // not prime.
                    for ( int i = 0; i < OutputBuffers.Length; i++ )
                    {
                        if ( OutputBuffers[i] != null )
                        {
                            OutputBuffers[i].SetEndOfRowset();
                        }
                    }
                }
            }
            else
            {
                {
                    while ( buffer_.NextRow() )
                    {
                        // The WS routine receives the buffers and the pin map, so it adds and
                        // routes output rows itself.
                        Data.WSProcessInput( ComponentMetaData, inputID_, buffer_, OutputBuffers, OutputPins );
                    }
                }
                if ( buffer_.EndOfRowset )
                {
                    // Gives the WS routine a last chance to write rows to the outputs before they
                    // are marked finished, since no rows can be added after SetEndOfRowset.
                    Data.WSSubmitFinalTransaction( ComponentMetaData, buffer_, OutputBuffers, OutputPins );
                    
                    for ( int i = 0; i < OutputBuffers.Length; i++ )
                    {
                        if ( OutputBuffers[i] != null )
                        {
                            OutputBuffers[i].SetEndOfRowset();
                        }
                    }
                }
            }
        }

        public override void PostExecute()
        {
            // Uses the same mode test as PreExecute, so the cleanup routine matches the set-up
            // routine that ran.
            if ( Settings.ProcessingMode == EVCSettings.eProcessingMode.Dlls || Settings.IsCommunityMode() )
            {
                Data.PostExecute( ComponentMetaData );
            }
            else
            {
                Data.WSPostExecute( ComponentMetaData );
            }

            base.PostExecute();
        }

        public override DTSValidationStatus Validate()
        {
            bool cancel;
            // A fresh settings instance is used here, so validation does not depend on PreExecute
            // having run.
            EVCSettings settings = new EVCSettings();

            DTSValidationStatus status = base.Validate();
            if ( status != DTSValidationStatus.VS_ISVALID )
            {
                return status;
            }

            Data.LoadFromMetaData( ComponentMetaData, VariableDispenser );
            settings.Load( VariableDispenser );
            QuadeVik.MDSSISDataStore.ErrorInfo[] errors = Data.Validate( ComponentMetaData, settings );

            bool isError = false;
            // A null error array counts as no errors. Entries that are neither Error nor Warning
            // are ignored.
            for ( int i = 0; errors != null && i < errors.Length; i++ )
            {
                if ( errors[i].Type == QuadeVik.MDSSISDataStore.eErrorType.Error )
                {
                    ComponentMetaData.FireError( 0, errors[i].Tab, errors[i].LongMessage, "", 0, out cancel );
                    isError = true;
                }
                else if ( errors[i].Type == QuadeVik.MDSSISDataStore.eErrorType.Warning )
                {
                    ComponentMetaData.FireWarning( 0, errors[i].Tab, errors[i].LongMessage, "", 0 );
                }
            }

            // Warnings alone leave the base status unchanged; only an Error entry marks the
            // component broken.
            if ( isError )
            {
                status = DTSValidationStatus.VS_ISBROKEN;
            }

            return status;
        }
    }
}
