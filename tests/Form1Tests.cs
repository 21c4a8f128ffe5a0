using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DateCalculator.Tests
{
    public class Form1Tests
    {
        // Each test gets its own empty application data folder, where closing the form writes
        // calcdatelan.ini.
        private readonly string config = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public Form1Tests()
        {
            Directory.CreateDirectory(config);
            // Mono resolves the application data folder from this variable, so each test starts
            // with no saved language. The first-start tests depend on this.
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
            // Find searches nested controls too. A missing name throws here instead of failing an
            // assertion.
            return (T)form.Controls.Find(name, true)[0];
        }

        // Raises an event through the control's protected On... method, as a user's action does.
        private static void Raise(Control control, string method, EventArgs e)
        {
            // The method is looked up on Control, so one call serves buttons, labels, picture
            // boxes and the form itself. The argument must be the EventArgs type the named method
            // takes.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        private static void ChooseLanguage(Form1 form, string name)
        {
            Raise(Find<PictureBox>(form, "picLan"), "OnClick", EventArgs.Empty);
            // Setting Text also accepts names that are not in the list.
            Find<ComboBox>(form, "cmbLan").Text = name;
            Raise(Find<Button>(form, "cmdOK"), "OnClick", EventArgs.Empty);
        }

        private static string[] Calculate(Form1 form)
        {
            Raise(Find<Button>(form, "cmdCalc"), "OnClick", EventArgs.Empty);
            return Find<TextBox>(form, "txtResult").Lines;
        }

        private static string[] ShortAndLong(DateTime date)
        {
            return new[] { date.ToString("d", CultureInfo.CurrentCulture), date.ToString("D", CultureInfo.CurrentCulture) };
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

        [Fact]
        public void LanguagePanelListsTheFilesAppliesTheChoiceAndCloses()
        {
            Form1 form = Open();
            Panel panel = Find<Panel>(form, "panelLan");
            Raise(Find<PictureBox>(form, "picLan"), "OnClick", EventArgs.Empty);
            Assert.True(panel.Visible);
            // Ordinal order is independent of culture. Uppercase Latin sorts before lowercase
            // "español", and the CJK names sort last.
            Assert.Equal(
                new[] { "Deutsch", "English", "Français", "Italiano", "Polski", "español", "日本語", "简体中文", "繁體中文" },
                Find<ComboBox>(form, "cmbLan").Items.Cast<string>().OrderBy(name => name, StringComparer.Ordinal));
            ChooseLanguage(form, "Deutsch");
            Assert.False(panel.Visible);
            Assert.Equal("Jetzt berechnen", Find<Button>(form, "cmdCalc").Text);
            Assert.Equal("Tage", Find<Label>(form, "lblDays").Text);
            // A typed name with no file keeps the texts shown.
            ChooseLanguage(form, "Esperanto");
            Assert.False(panel.Visible);
            Assert.Equal("Jetzt berechnen", Find<Button>(form, "cmdCalc").Text);
            Raise(Find<PictureBox>(form, "picLan"), "OnClick", EventArgs.Empty);
            Raise(Find<Label>(form, "lblX"), "OnClick", EventArgs.Empty);
            Assert.False(panel.Visible);
            form.Close();
        }

        [Fact]
        public void ClosingSavesTheLanguageAndTheNextStartLoadsIt()
        {
            Form1 form = Open();
            ChooseLanguage(form, "Français");
            form.Close();
            // The first line of the file holds the language name.
            Assert.Equal("Français", File.ReadAllLines(Path.Combine(config, "calcdatelan.ini"))[0]);
            form = Open();
            Assert.Equal("Calculer maintenant", Find<Button>(form, "cmdCalc").Text);
            Assert.Equal("Français", Find<ComboBox>(form, "cmbLan").Text);
            form.Close();
        }

        [Theory]
        [InlineData("de-DE", "Deutsch", "Jetzt berechnen")]
        [InlineData("pl-PL", "Polski", "Oblicz teraz")]
        public void FirstStartTakesTheCultureLanguageAndSavesIt(string culture, string language, string calculate)
        {
            CultureInfo before = CultureInfo.CurrentCulture;
            // The culture is set before the form opens because, with no saved file, the language
            // is chosen at construction. It is restored in finally so later tests in this
            // sequential run keep the old culture.
            CultureInfo.CurrentCulture = new CultureInfo(culture);
            try
            {
                Form1 form = Open();
                Assert.Equal(calculate, Find<Button>(form, "cmdCalc").Text);
                form.Close();
                Assert.Equal(language, File.ReadAllLines(Path.Combine(config, "calcdatelan.ini"))[0]);
            }
            finally
            {
                CultureInfo.CurrentCulture = before;
            }
        }

        [Fact]
        public void HoverShowsTheIconHintsAndTheFormClearsThem()
        {
            Form1 form = Open();
            Label hint = Find<Label>(form, "lblIntro");
            MouseEventArgs move = new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0);
            Raise(Find<PictureBox>(form, "picLan"), "OnMouseEnter", EventArgs.Empty);
            // Indexes 17 and 18 of Form1.lan are these two icons' hints in the current language.
            Assert.Equal(Form1.lan[17], hint.Text);
            Raise(Find<PictureBox>(form, "picHome"), "OnMouseMove", move);
            Assert.Equal(Form1.lan[18], hint.Text);
            Assert.NotEmpty(hint.Text);
            Raise(form, "OnMouseMove", move);
            Assert.Equal("", hint.Text);
            form.Close();
        }

        [Fact]
        public void AddTakesMonthsBeforeDaysAndShowsShortAndLongDate()
        {
            Form1 form = Open();
            Find<DateTimePicker>(form, "date1").Value = new DateTime(2023, 1, 30);
            Find<TextBox>(form, "txtMonth").Text = "1";
            Find<TextBox>(form, "txtDay").Text = "1";
            // Jan 30 plus one month clamps to Feb 28 in 2023, then one day gives Mar 1. Adding the
            // day first would end at Feb 28.
            Assert.Equal(ShortAndLong(new DateTime(2023, 3, 1)), Calculate(form));
            // A result past year 9999 leaves the result box empty.
            Find<TextBox>(form, "txtYear").Text = "9000";
            // 2023 + 9000 = 11023, beyond DateTime's last year.
            Assert.Empty(Calculate(form));
            form.Close();
        }

        [Fact]
        public void SubtractTakesYearsWeeksAndDaysAway()
        {
            Form1 form = Open();
            Find<ComboBox>(form, "cmbAddSub").SelectedIndex = 1;
            Find<DateTimePicker>(form, "date1").Value = new DateTime(2024, 3, 20);
            Find<TextBox>(form, "txtYear").Text = "1";
            Find<TextBox>(form, "txtWeek").Text = "2";
            Find<TextBox>(form, "txtDay").Text = "3";
            // Mar 20, 2024 minus one year is Mar 20, 2023. Minus two weeks is Mar 6, and minus
            // three days is Mar 3.
            Assert.Equal(ShortAndLong(new DateTime(2023, 3, 3)), Calculate(form));
            form.Close();
        }

        [Fact]
        public void EntryCheckTurnsBadTextToZeroAndRewritesNumbers()
        {
            Form1 form = Open();
            Find<DateTimePicker>(form, "date1").Value = new DateTime(2024, 3, 20);
            string[] boxes = { "txtYear", "txtMonth", "txtWeek", "txtDay" };
            string[] typed = { "", "abc", "40000", "007" };
            for (int i = 0; i < boxes.Length; i++)
            {
                Find<TextBox>(form, boxes[i]).Text = typed[i];
            }
            // "40000" weeks counts as zero, the same as empty or non-numeric text. "007" is read
            // as 7, giving Mar 20 + 7 days = Mar 27.
            Assert.Equal(ShortAndLong(new DateTime(2024, 3, 27)), Calculate(form));
            Assert.Equal(new[] { "0", "0", "0", "7" }, boxes.Select(box => Find<TextBox>(form, box).Text));
            form.Close();
        }

        /// <summary>
        /// Unit indexes run 0 to 6, from years to seconds. A unit counts only once reached: 2021
        /// has no Feb 29, so a year from Feb 29 is complete only on Mar 1. From Nov 20, Feb 10
        /// falls short of a third month, and 13 days is one week.
        /// </summary>
        [Theory]
        [InlineData("2020-02-29", "2021-02-28", 0, "0 Year")]
        [InlineData("2020-02-29", "2021-03-01", 0, "1 Year")]
        [InlineData("2023-11-20", "2024-02-10", 1, "2 Months")]
        [InlineData("2024-01-01", "2024-01-14", 2, "1 Week")]
        [InlineData("2024-01-01", "2024-01-03", 3, "2 Days")]
        [InlineData("2024-01-01", "2024-01-01T01:00", 4, "1 Hour")]
        [InlineData("2024-01-01", "2024-01-02", 4, "24 Hours")]
        [InlineData("2024-01-01", "2024-01-01T00:01", 5, "1 Minute")]
        [InlineData("2024-01-01", "2024-01-01T00:00:02", 6, "2 Seconds")]
        public void MeasureCountsWholeUnitsWithSingularBelowTwo(string from, string to, int unit, string expected)
        {
            Form1 form = Open();
            ChooseLanguage(form, "English");
            Find<ComboBox>(form, "cmbType").SelectedIndex = 0;
            Find<ComboBox>(form, "cmbUnit").SelectedIndex = unit;
            // date2 holds the earlier date and date1 the later. Swapping them brings up the order
            // message.
            Find<DateTimePicker>(form, "date2").Value = DateTime.Parse(from, CultureInfo.InvariantCulture);
            Find<DateTimePicker>(form, "date1").Value = DateTime.Parse(to, CultureInfo.InvariantCulture);
            Assert.Equal(new[] { expected }, Calculate(form));
            form.Close();
        }

        [Fact]
        public void EarlierFirstDateShowsTheOrderMessageAndNoResult()
        {
            Form1 form = Open();
            ChooseLanguage(form, "English");
            Find<ComboBox>(form, "cmbType").SelectedIndex = 0;
            Find<DateTimePicker>(form, "date1").Value = new DateTime(2024, 1, 1);
            Find<DateTimePicker>(form, "date2").Value = new DateTime(2024, 1, 2);
            // The message box is modal: a timer closes it and keeps its caption.
            string caption = null;
            // A WinForms timer ticks on the UI thread. The message box's modal loop keeps pumping
            // messages, so the tick fires while Calculate is still blocked inside it.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // Any open form other than Form1 is taken to be the message box.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => !(open is Form1));
                if (box != null)
                {
                    caption = box.Text;
                    box.Close();
                }
            };
            timer.Start();
            Calculate(form);
            timer.Stop();
            Assert.Equal("Date Order", caption);
            Assert.Equal("", Find<TextBox>(form, "txtResult").Text);
            form.Close();
        }

        [Fact]
        public void HomeIconHandsTheLinkToTheSystem()
        {
            // Mono runs an executable found on PATH at the link's own path: this one records that
            // it was started.
            string bin = Path.Combine(config, "bin");
            // The link's slash-separated parts become folder levels under bin.
            string script = Path.Combine(bin, "https:", "vendor.example", "calcdate.html");
            string record = Path.Combine(config, "opened");
            Directory.CreateDirectory(Path.GetDirectoryName(script));
            File.WriteAllText(script, "#!/bin/sh\ntouch '" + record + "'\n");
            // The script must be executable before the click. Waiting for chmod ensures that.
            Process.Start("chmod", "+x " + script).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Prepended so this script is found first. Restored in finally because PATH is shared
            // by the whole process.
            Environment.SetEnvironmentVariable("PATH", bin + Path.PathSeparator + path);
            try
            {
                Form1 form = Open();
                Raise(Find<PictureBox>(form, "picHome"), "OnClick", EventArgs.Empty);
                // The link is opened asynchronously, so this polls for up to 50 × 100 ms = 5 s.
                for (int wait = 0; wait < 50 && !File.Exists(record); wait++)
                {
                    Thread.Sleep(100);
                }
                Assert.True(File.Exists(record));
                form.Close();
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
