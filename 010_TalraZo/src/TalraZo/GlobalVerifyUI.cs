/*
 * Connects an SSIS data flow component to its editor dialog. Initialize stores the component
 * metadata and service provider, and Edit later passes that metadata, with the package's
 * connections and variables, to GlobalVerifyForm. Edit returns true only when the dialog closes
 * with OK; any exception is shown in a message box and gives false.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using QuadeVik;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using IServiceProvider = System.IServiceProvider;

namespace TalraZo
{
	internal class GlobalVerifyUI : IDtsComponentUI
	{
		IDTSComponentMetaData100 ComponentMetaData;
		IServiceProvider ServiceProvider;

		public void Initialize(IDTSComponentMetaData100 componentMetaData_, IServiceProvider serviceProvider_)
		{
			ComponentMetaData = componentMetaData_;
			ServiceProvider = serviceProvider_;
		}

		/// <summary>
		/// New, Delete and Help take no action.
		/// </summary>
		public void New(IWin32Window parentWindow_)
		{
		}

		public void Delete(IWin32Window parentWindow_)
		{
		}

		public bool Edit(IWin32Window parentWindow_, Variables variables_, Connections connections_)
		{
			try
			{
				GlobalVerifyForm form = new GlobalVerifyForm(ComponentMetaData, connections_, variables_);

				if (form.ShowDialog(parentWindow_) == DialogResult.OK)
				{
					return true;
				}
			}
			catch (Exception err)
			{
				MDMessageBox.Show("Error in configuration control: \"" + err.Message + "\"", "Unexpected Error");
			}

			return false;
		}

		public void Help(IWin32Window parentWindow_)
		{}
	}
}
