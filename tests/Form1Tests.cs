using System;
using System.IO;
using System.Windows.Forms;
using DateCalculator;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DateCalculator.Tests
{
    public class Form1Tests
    {
        // Each test gets its own empty application data folder, where closing the form writes
        // calcdatelan.ini.
        public Form1Tests()
        {
            string config = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(config);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
        }

        private static Form1 Open()
        {
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void StartShowsTimeUnitsAddTodayAndDays()
        {
            Form1 form = Open();
            Assert.Equal(1, Find<ComboBox>(form, "cmbType").SelectedIndex);
            Assert.Equal(0, Find<ComboBox>(form, "cmbAddSub").SelectedIndex);
            Assert.Equal(3, Find<ComboBox>(form, "cmbUnit").SelectedIndex);
            foreach (string box in new[] { "txtYear", "txtMonth", "txtWeek", "txtDay" })
            {
                Assert.True(Find<TextBox>(form, box).Visible);
            }
            Assert.False(Find<DateTimePicker>(form, "date2").Visible);
            Assert.Equal(DateTime.Today, Find<DateTimePicker>(form, "date1").Value);
            form.Close();
        }
    }
}
