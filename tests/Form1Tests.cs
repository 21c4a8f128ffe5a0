using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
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
        private readonly string config = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public Form1Tests()
        {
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

        // Raises an event through the control's protected On... method, as a user's action does.
        private static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        private static void ChooseLanguage(Form1 form, string name)
        {
            Raise(Find<PictureBox>(form, "picLan"), "OnClick", EventArgs.Empty);
            Find<ComboBox>(form, "cmbLan").Text = name;
            Raise(Find<Button>(form, "cmdOK"), "OnClick", EventArgs.Empty);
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
            Assert.Equal(
                new[] { "Deutsch", "English", "Français", "Italiano", "Polski", "español", "日本語", "简体中文", "繁體中文" },
                Find<ComboBox>(form, "cmbLan").Items.Cast<string>().OrderBy(name => name, StringComparer.Ordinal));
            ChooseLanguage(form, "Deutsch");
            Assert.False(panel.Visible);
            Assert.Equal("Jetzt berechnen", Find<Button>(form, "cmdCalc").Text);
            Assert.Equal("Tage", Find<Label>(form, "lblDays").Text);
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
            Assert.Equal(Form1.lan[17], hint.Text);
            Raise(Find<PictureBox>(form, "picHome"), "OnMouseMove", move);
            Assert.Equal(Form1.lan[18], hint.Text);
            Assert.NotEmpty(hint.Text);
            Raise(form, "OnMouseMove", move);
            Assert.Equal("", hint.Text);
            form.Close();
        }
    }
}
