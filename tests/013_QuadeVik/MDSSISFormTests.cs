using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using QuadeVik;
using Xunit;

namespace Tests.QuadeVik013
{
    // The shared MDSSISForm (built from 013's copy): the field set-up that the editor runs on load.
    public class MDSSISFormTests
    {
        class FieldForm : MDSSISForm
        {
            public void Setup(MDFieldComboBox field, ComboBox type, NumericUpDown size, List<FieldColumns> fields)
            {
                // Size 20 is passed for the field, and the test expects the size control to end up
                // at 20.
                InitializeFieldObjects(new[] { new FieldInfo(field, type, size, 20) }, fields);
            }
        }

        [Fact]
        public void InitializeFieldObjects_SetsTheFieldControlsOnTheFormsThread()
        {
            using (FieldForm form = new FieldForm())
            {
                MDFieldComboBox field = new MDFieldComboBox();
                ComboBox type = new ComboBox();
                NumericUpDown size = new NumericUpDown();
                List<int> threads = new List<int>();
                // Records the thread of every change. Exactly one change is expected, on the
                // thread that made the form.
                size.ValueChanged += (s, e) => threads.Add(Thread.CurrentThread.ManagedThreadId);
                form.Controls.AddRange(new Control[] { field, type, size });

                form.Setup(field, type, size, new List<FieldColumns> { new FieldColumns("Company", DataType.DT_STR, 50) });

                Assert.Equal("Company", field.Items[0]);
                Assert.Equal(20, (int)size.Value);
                Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId }, threads);
            }
        }
    }
}
