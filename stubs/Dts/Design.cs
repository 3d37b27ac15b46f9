// Stands in for SSIS: the designer's interfaces (Microsoft.SqlServer.Dts.Pipeline.Design,
// Microsoft.SqlServer.Dts.Design, Microsoft.SqlServer.Dts.Runtime.Design) and the services the
// example host offers an editor through its IServiceProvider.
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;

namespace Microsoft.SqlServer.Dts.Pipeline.Design
{
	/// <summary>A component's editor, created by the class the component's UITypeName names.</summary>
	public interface IDtsComponentUI
	{
		void Initialize(IDTSComponentMetaData100 dtsComponentMetadata, IServiceProvider serviceProvider);
		void New(IWin32Window parentWindow);
		bool Edit(IWin32Window parentWindow, Variables variables, Connections connections);
		void Delete(IWin32Window parentWindow);
		void Help(IWin32Window parentWindow);
	}
}

namespace Microsoft.SqlServer.Dts.Design
{
	/// <summary>Gives an editor the task that hosts the data flow, with the package's variables.</summary>
	public interface IDtsPipelineEnvironmentService
	{
		TaskHost PipelineTaskHost { get; }
	}
}

namespace Microsoft.SqlServer.Dts.Runtime.Design
{
	/// <summary>Gives an editor the package's connection managers.</summary>
	public interface IDtsConnectionService
	{
		ArrayList GetConnections();
		ArrayList GetConnectionsOfType(string connectionType);
	}
}

namespace Microsoft.SqlServer.Dts.Pipeline.Services
{
	/// <summary>Parts import this namespace but use nothing from it; declared so that it exists.</summary>
	public static class NamespaceMarker
	{
	}
}

namespace Microsoft.SqlServer.Dts.Design.AsyncUI
{
	/// <summary>Parts import this namespace but use nothing from it; declared so that it exists.</summary>
	public static class NamespaceMarker
	{
	}
}

namespace Microsoft.SqlServer.Dts.StandIn
{
	using Microsoft.SqlServer.Dts.Design;
	using Microsoft.SqlServer.Dts.Runtime.Design;

	/// <summary>The services an editor can ask the example host for.</summary>
	public class DesignServices : IServiceProvider, IDtsPipelineEnvironmentService, IDtsConnectionService
	{
		readonly Connections connections;

		public DesignServices(Variables variables, Connections connections)
		{
			PipelineTaskHost = new TaskHost(variables) { Name = "Data Flow Task" };
			this.connections = connections;
		}

		public TaskHost PipelineTaskHost { get; }

		public ArrayList GetConnections() => new ArrayList(new System.Collections.Generic.List<ConnectionManager>(connections));

		public ArrayList GetConnectionsOfType(string connectionType)
		{
			ArrayList list = new ArrayList();
			foreach (ConnectionManager c in connections)
				if (string.Equals(c.CreationName, connectionType, StringComparison.OrdinalIgnoreCase))
					list.Add(c);
			return list;
		}

		public object GetService(Type serviceType)
		{
			return serviceType.IsInstanceOfType(this) ? this : null;
		}
	}
}
