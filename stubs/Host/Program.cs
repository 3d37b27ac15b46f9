// The example host's command line:
//   ExampleHost new <part assembly> <package file> <input.csv>...
//   ExampleHost edit <package file>
//   ExampleHost run <package file> <input.csv>... <output folder>
using System;
using System.Linq;
using System.Windows.Forms;

namespace ExampleHost
{
	static class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			try
			{
				if (args.Length >= 2 && args[0] == "new")
				{
					HostPackage package = Host.New(args[1], args.Skip(3).ToArray());
					Host.Save(package, args[2]);
					Console.WriteLine("new: " + package.MetaData.Name + " saved to " + args[2]);
					return 0;
				}
				if (args.Length == 2 && args[0] == "edit")
				{
					Application.EnableVisualStyles();
					HostPackage package = Host.Load(args[1]);
					if (!Host.Edit(package))
					{
						Console.WriteLine("edit: cancelled, package not saved");
						return 1;
					}
					Host.Save(package, args[1]);
					Console.WriteLine("edit: saved " + args[1]);
					return 0;
				}
				if (args.Length >= 3 && args[0] == "run")
					return Host.Run(Host.Load(args[1]), args.Skip(2).Take(args.Length - 3).ToArray(), args[args.Length - 1]);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e);
				return 2;
			}
			Console.WriteLine("usage: ExampleHost new <part assembly> <package file> <input.csv>...");
			Console.WriteLine("       ExampleHost edit <package file>");
			Console.WriteLine("       ExampleHost run <package file> <input.csv>... <output folder>");
			return 2;
		}
	}
}
