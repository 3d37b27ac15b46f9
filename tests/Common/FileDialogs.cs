using System;
using System.Reflection;
using System.Windows.Forms;

namespace Tests.Common
{
    /// <summary>Answers Mono's file dialog, which a part's Save / Open configuration command shows.</summary>
    public static class FileDialogs
    {
        /// <summary>When form is Mono's file dialog: types the file name in, presses its Save / Open button and returns true.</summary>
        public static bool PickFile(Form form, string file)
        {
            if (form.GetType().Name != "DialogForm")
                return false;
            object dialog = Reflect.Field<object>(form, "owner");
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = file;
            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
            return true;
        }
    }
}
