/*
 * Builds the dialog by running the designer layout, which creates read-only version, build,
 * license and service boxes.
 */
#region USING DIRECTIVES
using System.Windows.Forms;
#endregion

namespace DorneVan
{
    public partial class ConfigurationTestForm : QuadeVik.MDSSISForm
    {
        public ConfigurationTestForm()
        {
            InitializeComponent();
        }
    }
}
