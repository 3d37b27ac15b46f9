/*
 * An SSIS transform pipeline component that exposes two inputs (Source, Compare) and three outputs
 * (Match, PossibleMatch, NonMatch), and passes most runtime work to a FuzzyMatchingData instance.
 * Validate and PreExecute both reload Data from ComponentMetaData before using it. After
 * PreExecute, the runtime calls PrimeOutput to hand Data its output buffers, ProcessInput for each
 * input buffer, and PostExecute at the end.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data.OleDb;
using Microsoft.SqlServer.Dts.Design;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

using QuadeVik;

namespace DorriRex
	{
	[DtsPipelineComponent(DisplayName = "MD Fuzzy Match",
		Description = "MD Fuzzy Match",
		IconResource = "TalriRex.Resources.FuzzyMatching.ico",
		ComponentType = ComponentType.Transform,
		UITypeName = "DorriRex.FuzzyMatchingUI, mdFuzzyMatching, Version=2.0.0.0, Culture=neutral, PublicKeyToken=88bdfdc1a6d15406")]
	public class FuzzyMatching : PipelineComponent
		{
		//
		// the data
		//
		private FuzzyMatchingData Data = new FuzzyMatchingData();
		private FuzzyMatchingSettings Settings = new FuzzyMatchingSettings();
		//
		// constructor
		//	
		public FuzzyMatching( )
			{
			}

		public override DTSValidationStatus Validate()
			{
			// A fresh settings object is loaded on every validation and passed to Data.Validate.
			FuzzyMatchingSettings settings = new FuzzyMatchingSettings();

			DTSValidationStatus base_status = base.Validate();
			// If base validation fails, that status is returned as is and the custom checks are
			// skipped.
			if( base_status != DTSValidationStatus.VS_ISVALID )
				{
				return( base_status );
				}
			// Data is reloaded here so the checks see the current property values.
			Data.LoadFromMetaData( ComponentMetaData );
			settings.Load();

			MDSSISDataStore.ErrorInfo[] errors = Data.Validate( ComponentMetaData, settings );
			bool cancel = false;
			// A null array means no errors. Each Error is reported through FireError and marks the
			// component broken, whatever FireError returns in cancel. Each Warning is reported
			// through FireWarning and leaves the status unchanged. Entries of any other type are
			// ignored.
			for( int i = 0; errors != null && i < errors.Length; ++i )
				{
				if( errors[i].Type == MDSSISDataStore.eErrorType.Error )
					{
					ComponentMetaData.FireError( 0, errors[i].Tab, errors[i].LongMessage, "", 0, out cancel );
					cancel = true;
					}
				else if( errors[i].Type == MDSSISDataStore.eErrorType.Warning )
					{
					ComponentMetaData.FireWarning( 0, errors[i].Tab, errors[i].LongMessage, "", 0 );
					}
				}
			// For example, two warnings and no errors still return VS_ISVALID, while a single
			// error returns VS_ISBROKEN.
			if( cancel )
				{
				base_status = DTSValidationStatus.VS_ISBROKEN;
				}
			return( base_status );
			}
		//
		// called by ssis when the package is built
		//		will remove any existing metadata
		// 
		// create the component MetaData here
		//
		public override void ProvideComponentProperties( )
			{
			// Existing connections, inputs, outputs and custom properties are removed first, so
			// calling this again rebuilds the layout instead of adding duplicates.
			base.ProvideComponentProperties( );
			ComponentMetaData.RuntimeConnectionCollection.RemoveAll( );
			RemoveAllInputsOutputsAndCustomProperties( );
			ComponentMetaData.Name = "Fuzzy Match";
			ComponentMetaData.Description = "Fuzzy match records.";
			ComponentMetaData.ContactInfo = "Example Vendor, 555-0100, www.vendor.example";

			// add the input and outputs:
			IDTSInput100 sourceInput = ComponentMetaData.InputCollection.New( );
			sourceInput.Name = "Source";

			IDTSInput100 compareInput = ComponentMetaData.InputCollection.New( );
			compareInput.Name = "Compare";
   
			IDTSOutput100 outputMatch = ComponentMetaData.OutputCollection.New( );
			outputMatch.Name = "Match";

			IDTSOutput100 outputPossible = ComponentMetaData.OutputCollection.New( );
			outputPossible.Name = "PossibleMatch";

			IDTSOutput100 outputNon = ComponentMetaData.OutputCollection.New( );
			outputNon.Name = "NonMatch";
			}
		//
		// called when the component starts
		//
		public override void PreExecute( )
			{
			// Metadata must be loaded before Data.PreExecute, which also receives the
			// BufferManager.
			Data.LoadFromMetaData( ComponentMetaData );
			Data.PreExecute( ComponentMetaData, BufferManager );
			base.PreExecute( );
			}

		public override void PrimeOutput( int outputs_, int[] outputIDs_, PipelineBuffer[] buffers_ )
			{
			// Data receives the output IDs and buffers before the base class handles them.
			Data.PrimeOutput( ComponentMetaData, outputs_, outputIDs_, buffers_ );
			base.PrimeOutput( outputs_, outputIDs_, buffers_ );
			}
		//
		// process a row
		//
		public override void ProcessInput( int inputID_, PipelineBuffer buffer_ )
			{
			base.ProcessInput( inputID_, buffer_ );
			// Every buffer's rows are passed to Data one row at a time; the end-of-rowset buffer,
			// which can hold rows too, then finalizes that input.
			while( buffer_.NextRow( ) )
				{
				Data.ProcessInput( ComponentMetaData, inputID_, buffer_ );
				}
			// FinalizeInput runs only once the end-of-rowset buffer for an input arrives, after
			// that buffer's own rows were processed.
			if( buffer_.EndOfRowset )
				{
				Data.FinalizeInput( inputID_, ComponentMetaData, buffer_ );
				}
			}
		//
		// on shutdown
		//
		public override void PostExecute( )
			{
			Data.PostExecute( ComponentMetaData );
			base.PostExecute( );
			}
		}
	}
