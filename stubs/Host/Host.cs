// The example host: does SSIS's part for one data-flow component, on the SSIS stand-in
// (stubs/Dts). A package holds one component, its inputs attached to CSV files, and the
// package's variables and connections. The steps are public so that tests can call them:
// New, Load/Save, Edit, Validate, Execute (Run = Validate, then Execute only when valid).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.StandIn;

namespace ExampleHost
{
	/// <summary>One component in a package, with the package's variables and connections.</summary>
	public class HostPackage
	{
		PipelineComponent component;

		public Package Package { get; } = new Package { Name = "Package" };
		public DtsComponentMetaData MetaData { get; set; }

		public Type ComponentType => ComponentTypes.Resolve(MetaData.ComponentClassID);

		/// <summary>The run-time instance of the component, shared by Validate and Execute as in SSIS.</summary>
		public PipelineComponent Component
		{
			get
			{
				if (component == null)
				{
					MetaData.VariableDispenser = Package.VariableDispenser;
					component = (PipelineComponent)Activator.CreateInstance(ComponentType);
					component.ComponentMetaData = MetaData;
					component.VariableDispenser = Package.VariableDispenser;
				}
				return component;
			}
		}

		/// <summary>A design-time wrapper over a new instance, as the designer gets from Instantiate().</summary>
		public IDTSDesigntimeComponent100 Design()
		{
			MetaData.VariableDispenser = Package.VariableDispenser;
			return MetaData.Instantiate();
		}
	}

	/// <summary>The rows an output produced, with its column names.</summary>
	public class OutputRows
	{
		public string Name;
		public string[] Columns;
		public List<object[]> Rows = new List<object[]>();
	}

	public static class Host
	{
		/// <summary>SSIS's default largest number of rows in one buffer.</summary>
		public const int BufferRows = 10000;

		/// <summary>The class of the assembly marked [DtsPipelineComponent].</summary>
		public static Type FindComponent(string assemblyFile)
		{
			Assembly assembly = Assembly.LoadFrom(assemblyFile);
			Type[] types;
			try
			{
				types = assembly.GetTypes();
			}
			catch (ReflectionTypeLoadException e)
			{
				types = e.Types.Where(t => t != null).ToArray();
			}
			Type type = types.FirstOrDefault(t => t.GetCustomAttributes(typeof(DtsPipelineComponentAttribute), false).Length > 0);
			if (type == null)
				throw new InvalidOperationException("No class marked [DtsPipelineComponent] in " + assemblyFile);
			return type;
		}

		/// <summary>Creates the component's metadata (ProvideComponentProperties) and attaches input i to the columns of CSV file i.</summary>
		public static HostPackage New(string assemblyFile, params string[] csvFiles)
		{
			Type type = FindComponent(assemblyFile);
			HostPackage package = new HostPackage();
			package.MetaData = new DtsComponentMetaData { ComponentClassID = type.FullName + ", " + type.Assembly.GetName().Name };
			IDTSDesigntimeComponent100 design = package.Design();
			design.ProvideComponentProperties();
			if (csvFiles.Length > package.MetaData.InputCollection.Count)
				throw new ArgumentException(package.MetaData.Name + " has " + package.MetaData.InputCollection.Count + " input(s), " + csvFiles.Length + " CSV files given.");
			for (int i = 0; i < csvFiles.Length; ++i)
			{
				DtsInput input = (DtsInput)package.MetaData.InputCollection[i];
				List<string[]> rows = Csv.Read(csvFiles[i]);
				string source = Path.GetFileNameWithoutExtension(csvFiles[i]);
				for (int c = 0; c < rows[0].Length; ++c)
				{
					int longest = rows.Skip(1).Select(r => c < r.Length ? r[c].Length : 0).DefaultIfEmpty(0).Max();
					// DT_WSTR allows at most 4000 characters, so that is the cap. Short columns
					// still get 255: a longest field of 12 gives 255, and one of 5000 gives 4000.
					input.AddUpstreamColumn(source, rows[0][c], DataType.DT_WSTR, Math.Min(4000, Math.Max(255, longest)), 0, 0, 0);
				}
				design.OnInputPathAttached(input.ID);
			}
			return package;
		}

		public static HostPackage Load(string packageFile) => PackageFile.Load(packageFile);

		public static void Save(HostPackage package, string packageFile) => PackageFile.Save(package, packageFile);

		/// <summary>Opens the component's editor (the class UITypeName names); true when the user pressed OK.</summary>
		public static bool Edit(HostPackage package)
		{
			DtsPipelineComponentAttribute attribute = (DtsPipelineComponentAttribute)package.ComponentType.GetCustomAttributes(typeof(DtsPipelineComponentAttribute), false)[0];
			if (string.IsNullOrEmpty(attribute.UITypeName))
				throw new InvalidOperationException(package.ComponentType.FullName + " names no editor (UITypeName).");
			IDtsComponentUI ui = (IDtsComponentUI)Activator.CreateInstance(ComponentTypes.Resolve(attribute.UITypeName), true);
			package.MetaData.VariableDispenser = package.Package.VariableDispenser;
			ui.Initialize(package.MetaData, new DesignServices(package.Package.Variables, package.Package.Connections));
			return ui.Edit(null, package.Package.Variables, package.Package.Connections);
		}

		/// <summary>The component's Validate, as SSIS calls it before a run (connections acquired around it).</summary>
		public static DTSValidationStatus Validate(HostPackage package)
		{
			PipelineComponent component = package.Component;
			component.AcquireConnections(null);
			try
			{
				return component.Validate();
			}
			finally
			{
				component.ReleaseConnections();
			}
		}

		/// <summary>
		/// Runs the component: PreExecute, PrimeOutput (asynchronous outputs), ProcessInput with the
		/// rows of CSV file i for input i in buffers of BufferRows rows (the last buffer carries
		/// EndOfRowset), PostExecute. Writes each output to &lt;output folder&gt;/&lt;output name&gt;.csv
		/// when a folder is given.
		/// </summary>
		public static List<OutputRows> Execute(HostPackage package, string[] csvFiles, string outputFolder)
		{
			DtsComponentMetaData meta = package.MetaData;
			PipelineComponent component = package.Component;
			DtsBufferManager buffers = new DtsBufferManager(meta);
			component.BufferManager = buffers;
			List<DtsOutput> asyncOutputs = meta.OutputCollection.Where(o => o.SynchronousInputID == 0).ToList();
			PipelineBuffer[] outputBuffers = asyncOutputs.Select(o => buffers.CreateBuffer(o.Buffer, PipelineBufferMode.Output)).ToArray();
			Dictionary<DtsOutput, OutputRows> results = new Dictionary<DtsOutput, OutputRows>();
			foreach (DtsOutput output in meta.OutputCollection)
				results[output] = new OutputRows { Name = output.Name, Columns = buffers.Columns(output.Buffer).Select(c => c.Name).ToArray() };

			component.AcquireConnections(null);
			component.PreExecute();
			if (asyncOutputs.Count > 0)
				component.PrimeOutput(asyncOutputs.Count, asyncOutputs.Select(o => o.ID).ToArray(), outputBuffers);
			List<DtsInput> inputs = meta.InputCollection.Where(i => i.IsAttached).ToList();
			if (csvFiles.Length != inputs.Count)
				throw new ArgumentException(meta.Name + " has " + inputs.Count + " attached input(s), " + csvFiles.Length + " CSV files given.");
			for (int i = 0; i < inputs.Count; ++i)
			{
				DtsInput input = inputs[i];
				List<string[]> rows = Csv.Read(csvFiles[i]);
				int[] positions = input.UpstreamColumns.Select(c => Array.IndexOf(rows[0], c.Name)).ToArray();
				BufferColumn[] layout = buffers.Columns(input.Buffer);
				int count = rows.Count - 1, sent = 0;
				do
				{
					PipelineBuffer buffer = buffers.CreateBuffer(input.Buffer, PipelineBufferMode.Normal);
					for (int r = sent; r < Math.Min(count, sent + BufferRows); ++r)
					{
						object[] row = new object[layout.Length];
						for (int c = 0; c < positions.Length; ++c)
							row[c] = positions[c] >= 0 && positions[c] < rows[r + 1].Length ? rows[r + 1][positions[c]] : null;
						buffer.Rows.Add(row);
						buffer.Directions.Add(new List<int>());
					}
					sent += buffer.RowCount;
					buffer.EndOfRowset = sent >= count;
					component.ProcessInput(input.ID, buffer);
					foreach (DtsOutput output in meta.OutputCollection.Where(o => o.SynchronousInputID == input.ID))
						for (int r = 0; r < buffer.RowCount; ++r)
							if (output.ExclusionGroup == 0 || buffer.Directions[r].Contains(output.ID))
								results[output].Rows.Add(buffer.Rows[r]);
				} while (sent < count);
				Console.WriteLine("input " + input.Name + ": " + count + " rows");
			}
			component.PostExecute();
			component.ReleaseConnections();
			component.Cleanup();

			for (int i = 0; i < asyncOutputs.Count; ++i)
				results[asyncOutputs[i]].Rows.AddRange(outputBuffers[i].Rows);
			foreach (OutputRows output in results.Values)
			{
				Console.WriteLine("output " + output.Name + ": " + output.Rows.Count + " rows");
				if (outputFolder != null)
				{
					Directory.CreateDirectory(outputFolder);
					Csv.Write(Path.Combine(outputFolder, output.Name + ".csv"), output.Columns, output.Rows);
				}
			}
			return results.Values.ToList();
		}

		/// <summary>Validate and, only when the component is valid, Execute. Returns the exit code.</summary>
		public static int Run(HostPackage package, string[] csvFiles, string outputFolder)
		{
			DTSValidationStatus status = Validate(package);
			Console.WriteLine("validate: " + status);
			if (status != DTSValidationStatus.VS_ISVALID)
				return 1;
			Execute(package, csvFiles, outputFolder);
			return 0;
		}
	}
}
