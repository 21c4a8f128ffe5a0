/*
 * Drives the date calculator window. In one mode it measures the span between two picked dates in
 * a chosen unit; in the other it shifts a date forward or back by years, months, weeks and days.
 * All visible wording comes from a per-language text file whose lines fill the static lan array by
 * position, so every handler reads its labels and messages through fixed slot numbers. Form1_Load
 * picks that file from a saved choice or from the current culture, the language panel lets the
 * user switch it, and Form1_FormClosing saves the choice for the next start.
 * cmbType_SelectedIndexChanged swaps which inputs are shown, and cmdCalc_Click branches on the
 * same index.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Text;
using System.Diagnostics;

namespace DateCalculator
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Translated texts, one per line of the loaded language file, addressed by slot: 0-1
        /// add/subtract, 2-3 the two modes, 4-10 plural unit names, 11-14 and 22-24 singular unit
        /// names, 15-19 labels and hover hints, 20-21 the message box. It stays null until
        /// Form1_Load allocates it, and its slots stay null until a file is read; string
        /// concatenation then treats a missing word as empty.
        /// </summary>
        public static string[] lan;

        public Form1()
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Allocated before any call to updateLan, which writes into the array without creating
            // it.
            lan = new string[25];
            cmbAddSub.SelectedIndex = 0;
            // The designer leaves cmbType at -1, so setting 1 fires cmbType_SelectedIndexChanged,
            // which shows the year, month, week and day boxes.
            cmbType.SelectedIndex = 1;
            cmbUnit.SelectedIndex = 3;
            // Both pickers start at today with the time part at midnight, so a span between them
            // counts whole days.
            date1.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            date2.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            // Each file in the languages folder or its subfolders becomes one choice, named
            // without its extension; a missing folder or any other listing failure leaves the list
            // empty without an error.
            string destinationDirectory = Application.StartupPath + "\\languages";
            try
            {
                string[] filePaths = Directory.GetFiles(destinationDirectory, "*.*", SearchOption.AllDirectories);
                foreach (string str2 in filePaths)
                {
                    cmbLan.Items.Add(Path.GetFileNameWithoutExtension(str2));
                }
            }
            catch
            {
            }
            // A language saved by Form1_FormClosing wins over culture detection. Only the first
            // line is read, and it names a file under languages; if that file is missing or
            // unreadable, the catch closes the streams and the designer texts stay.
            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\calcdatelan.ini"))
            {
                FileStream input = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\calcdatelan.ini", FileMode.Open, FileAccess.Read, FileShare.None);
                StreamReader reader = new StreamReader(input, Encoding.UTF8);
                try
                {
                    string l = reader.ReadLine();
                    updateLan(Application.StartupPath + "\\languages\\" + l + ".ini");
                    cmbLan.Text = l;
                    reader.Close();
                    input.Close();
                }
                catch
                {
                    reader.Close();
                    input.Close();
                }
            }
            else
            {
                try
                {
                    // Without a saved choice, the current culture picks the file; if no file by
                    // that name exists, the exception is swallowed and the designer texts remain.
                    string str4 = DetectLanguage(CultureInfo.CurrentCulture);
                    updateLan(Application.StartupPath + "\\languages\\" + str4 + ".ini");
                    cmbLan.Text = str4;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Matching is on the whole culture name, so "pl" and "pl-PL" both match while "fr-CA" does
        /// not.
        /// </summary>
        private static string DetectLanguage(CultureInfo cultureInfo)
        {
            switch (cultureInfo.Name)
            {
                case "zh-CN":
                    return "简体中文";

                case "zh-TW":
                    return "繁體中文";

                case "pl":
                case "pl-PL":
                    return "Polski";

                case "ja":
                case "ja-JP":
                    return "日本語";

                case "fr":
                case "fr-FR":
                    return "Français";

                case "de":
                case "de-DE":
                    return "Deutsch";

                case "it":
                case "it-IT":
                    return "Italiano";

                case "es":
                case "es-ES":
                case "es-MX":
                    return "español";
            }
            // Any culture name not matched exactly above, such as "en-GB", falls back to English.
            return "English";
        }

        public void updateLan(string l)
        {
            // Lines are stored in file order from slot 0. A file with fewer lines leaves later
            // slots as they were, and one with more than 25 lines throws IndexOutOfRangeException
            // after filling all 25 slots, before any control text changes; both callers catch it.
            StreamReader reader = File.OpenText(l);
            string str = reader.ReadLine();

            for (int i = 0; str != null; i++)
            {
                lan[i] = str;
                str = reader.ReadLine();
            }
            reader.Close();
            // Items.Clear resets SelectedIndex to -1, so each combo's index is kept and restored,
            // which holds the current operation, mode and unit across a language switch.
            int selectedIndex = cmbAddSub.SelectedIndex;
            cmbAddSub.Items.Clear();
            cmbAddSub.Items.Add(lan[0]);
            cmbAddSub.Items.Add(lan[1]);
            cmbAddSub.SelectedIndex = selectedIndex;
            // Restoring cmbType's index runs cmbType_SelectedIndexChanged, so the shown inputs
            // match the mode again.
            selectedIndex = cmbType.SelectedIndex;
            cmbType.Items.Clear();
            cmbType.Items.Add(lan[2]);
            cmbType.Items.Add(lan[3]);
            cmbType.SelectedIndex = selectedIndex;
            selectedIndex = cmbUnit.SelectedIndex;
            cmbUnit.Items.Clear();
            cmbUnit.Items.Add(lan[4]);
            cmbUnit.Items.Add(lan[5]);
            cmbUnit.Items.Add(lan[6]);
            cmbUnit.Items.Add(lan[7]);
            cmbUnit.Items.Add(lan[8]);
            cmbUnit.Items.Add(lan[9]);
            cmbUnit.Items.Add(lan[10]);
            cmbUnit.SelectedIndex = selectedIndex;
            // Slot 17 also supplies the hover hint of picLan.
            lblLan.Text = lan[17];
            // Slots 4-7 serve both as unit choices and as the labels beside the year, month, week
            // and day boxes.
            lblYears.Text = lan[4];
            lblMonths.Text = lan[5];
            lblWeeks.Text = lan[6];
            lblDays.Text = lan[7];
            lblResult.Text = lan[15];
            cmdCalc.Text = lan[16];
            cmdOK.Text = lan[19];
        }

        /// <summary>
        /// Index 0 of cmbType measures from date2 to date1; any other index, including -1, shifts
        /// date1 by the typed amounts.
        /// </summary>
        private void cmdCalc_Click(object sender, EventArgs e)
        {
            if (cmbType.SelectedIndex == 0)
            {
                DateTime endDate = date1.Value;
                DateTime startDate = date2.Value;
                // date1 is the end and date2 the start; an end before the start only shows the
                // message from slots 20 and 21.
                if (endDate < startDate)
                {
                    MessageBox.Show(this, lan[20], lan[21]);
                }
                else if (cmbAddSub.SelectedIndex == 1)
                {
                    // The span is only computed with subtraction selected, which
                    // cmbType_SelectedIndexChanged forces in this mode. Each unit uses its
                    // singular word from slots 11-14 or 22-24 for counts below 2, so 0 and 1 both
                    // read as singular, and its plural from slots 4-10 otherwise.
                    if (cmbUnit.SelectedIndex == 0)
                    {
                        int years = GetYearsBetweenDates(endDate, startDate);
                        if (years < 2)
                        {
                            txtResult.Text = years + " " + lan[11];
                        }
                        else
                        {
                            txtResult.Text = years + " " + lan[4];
                        }
                    }
                    else if (cmbUnit.SelectedIndex == 1)
                    {
                        int months = GetMonthsBetweenDates(endDate, startDate);
                        if (months < 2)
                        {
                            txtResult.Text = months + " " + lan[12];
                        }
                        else
                        {
                            txtResult.Text = months + " " + lan[5];
                        }
                    }
                    else if (cmbUnit.SelectedIndex == 2)
                    {
                        int weeks = GetWeeksBetweenDates(endDate, startDate);
                        if (weeks < 2)
                        {
                            txtResult.Text = weeks + " " + lan[13];
                        }
                        else
                        {
                            txtResult.Text = weeks + " " + lan[6];
                        }
                    }
                    else
                    {
                        int days;
                        double total;
                        if (cmbUnit.SelectedIndex == 3)
                        {
                            // TimeSpan.Days keeps whole days only; 10 Mar to 13 Mar gives 3.
                            days = (endDate - startDate).Days;
                            if (days < 2)
                            {
                                txtResult.Text = days + " " + lan[14];
                            }
                            else
                            {
                                txtResult.Text = days + " " + lan[7];
                            }
                        }
                        else if (cmbUnit.SelectedIndex == 4)
                        {
                            // Totals are doubles and keep fractions; with both times at midnight,
                            // a 3-day span gives 72 hours, 4320 minutes or 259200 seconds.
                            total = (endDate - startDate).TotalHours;
                            if (total < 2.0)
                            {
                                txtResult.Text = total + " " + lan[22];
                            }
                            else
                            {
                                txtResult.Text = total + " " + lan[8];
                            }
                        }
                        else if (cmbUnit.SelectedIndex == 5)
                        {
                            total = (endDate - startDate).TotalMinutes;
                            if (total < 2.0)
                            {
                                txtResult.Text = total + " " + lan[23];
                            }
                            else
                            {
                                txtResult.Text = total + " " + lan[9];
                            }
                        }
                        else if (cmbUnit.SelectedIndex == 6)
                        {
                            total = (endDate - startDate).TotalSeconds;
                            if (total < 2.0)
                            {
                                txtResult.Text = total + " " + lan[24];
                            }
                            else
                            {
                                txtResult.Text = total + " " + lan[10];
                            }
                        }
                    }
                }
            }
            else
            {
                try
                {
                    // Each box is normalized in place: a value Int16 accepts is written back in
                    // plain form, so "007" becomes "7", while empty text, non-numbers or values
                    // outside -32768 to 32767 become "0". Negative entries stay, so a negative
                    // amount moves the date the other way.
                    txtYear.Text = Convert.ToInt16(txtYear.Text).ToString();
                }
                catch
                {
                    txtYear.Text = "0";
                }
                try
                {
                    txtMonth.Text = Convert.ToInt16(txtMonth.Text).ToString();
                }
                catch
                {
                    txtMonth.Text = "0";
                }
                try
                {
                    txtWeek.Text = Convert.ToInt16(txtWeek.Text).ToString();
                }
                catch
                {
                    txtWeek.Text = "0";
                }
                try
                {
                    txtDay.Text = Convert.ToInt16(txtDay.Text).ToString();
                }
                catch
                {
                    txtDay.Text = "0";
                }
                try
                {
                    if (cmbAddSub.SelectedIndex == 1)
                    {
                        // Years, then months, then days. AddMonths clips to the month's end, so the
                        // order matters. From 30 Jan 2023, adding 1 month then 1 day gives 1 Mar,
                        // while adding 1 day then 1 month gives 28 Feb. A result outside DateTime's
                        // range makes these calls throw, and the result box is then left empty.
                        DateTime result = date1.Value.AddYears(-Convert.ToInt16(txtYear.Text));
                        result = result.AddMonths(-Convert.ToInt16(txtMonth.Text));
                        // Weeks are applied as seven days each; even 32767 weeks is only 229369
                        // days, well within int.
                        result = result.AddDays(-(Convert.ToInt16(txtWeek.Text) * 7));
                        result = result.AddDays(-Convert.ToInt16(txtDay.Text));
                        CultureInfo currentCulture = CultureInfo.CurrentCulture;
                        // "d" and "D" give the current culture's short and long date patterns,
                        // shown on two lines of the multiline result box.
                        txtResult.Text = result.ToString("d", currentCulture) + "\r\n" + result.ToString("D", currentCulture);
                    }
                    else
                    {
                        // Same sequence as the subtract branch with the signs reversed, so the
                        // same month-end clipping applies.
                        DateTime result = date1.Value.AddYears(Convert.ToInt16(txtYear.Text));
                        result = result.AddMonths(Convert.ToInt16(txtMonth.Text));
                        result = result.AddDays(Convert.ToInt16(txtWeek.Text) * 7);
                        result = result.AddDays(Convert.ToInt16(txtDay.Text));
                        CultureInfo currentCulture = CultureInfo.CurrentCulture;
                        txtResult.Text = result.ToString("d", currentCulture) + "\r\n" + result.ToString("D", currentCulture);
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                    txtResult.Text = "";
                }
            }
        }

        /// <summary>
        /// Counts completed years: the year difference drops by one when the end's month and day
        /// fall before the start's. From 15 Mar 2020 to 14 Mar 2023, 3 becomes 2; to 15 Mar 2023 it
        /// stays 3. A start on 29 Feb completes a year on 1 Mar in a common year, since 28 &lt; 29.
        /// </summary>
        private static int GetYearsBetweenDates(DateTime endDate, DateTime startDate)
        {
            int year = endDate.Year - startDate.Year;
            if ((endDate.Month < startDate.Month) || ((endDate.Month == startDate.Month) && (endDate.Day < startDate.Day)))
            {
                year--;
            }

            return year;
        }

        /// <summary>
        /// Counts completed months: year and month differences combine with a borrow of 12, then
        /// one is dropped when the end's day is before the start's. From 20 Nov 2022 to 5 Feb 2023:
        /// year 1, month -9 becomes year 0, month 3, and 5 &lt; 20 gives 2. From 31 Jan to 28 Feb
        /// the result is 0.
        /// </summary>
        private static int GetMonthsBetweenDates(DateTime endDate, DateTime startDate)
        {
            int year = endDate.Year - startDate.Year;
            int num2 = endDate.Month - startDate.Month;
            if (num2 < 0)
            {
                year--;
                num2 += 12;
            }

            return (((year * 12) + num2) + ((endDate.Day < startDate.Day) ? -1 : 0));
        }

        /// <summary>
        /// Integer division truncates, so 13 days gives 1 week.
        /// </summary>
        private static int GetWeeksBetweenDates(DateTime endDate, DateTime startDate)
        {
            return ((endDate - startDate).Days / 7);
        }

        /// <summary>
        /// Mode 0 needs two dates and a unit, so the amount boxes hide and subtraction is locked
        /// in, matching what cmdCalc_Click reads. Any other index, including -1, shows the amount
        /// boxes in date2's place, since txtYear and date2 share one position.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbType.SelectedIndex == 0)
            {
                cmbAddSub.SelectedIndex = 1;
                cmbAddSub.Enabled = false;
                date2.Visible = true;
                txtDay.Visible = false;
                lblDays.Visible = false;
                txtMonth.Visible = false;
                lblMonths.Visible = false;
                txtYear.Visible = false;
                lblYears.Visible = false;
                lblWeeks.Visible = false;
                txtWeek.Visible = false;
                cmbUnit.Visible = true;
            }
            else
            {
                cmbAddSub.Enabled = true;
                date2.Visible = false;
                txtDay.Visible = true;
                lblDays.Visible = true;
                txtMonth.Visible = true;
                lblMonths.Visible = true;
                txtYear.Visible = true;
                lblYears.Visible = true;
                lblWeeks.Visible = true;
                txtWeek.Visible = true;
                cmbUnit.Visible = false;
            }
        }

        private void picLan_MouseMove(object sender, MouseEventArgs e)
        {
            lblIntro.Text = lan[17];
        }

        /// <summary>
        /// WinForms raises the form's own MouseMove only while the pointer is over the form
        /// surface, not over a child control, so the hint clears on leaving an icon and stays while
        /// over it.
        /// </summary>
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            lblIntro.Text = "";
        }

        private void picHome_MouseMove(object sender, MouseEventArgs e)
        {
            lblIntro.Text = lan[18];
        }

        private void picHome_MouseEnter(object sender, EventArgs e)
        {
            lblIntro.Text = lan[18];
        }

        private void picLan_MouseEnter(object sender, EventArgs e)
        {
            lblIntro.Text = lan[17];
        }

        /// <summary>
        /// Only shows the panel; the choice takes effect in cmdOK_Click and is dropped by
        /// lblX_Click.
        /// </summary>
        private void picLan_Click(object sender, EventArgs e)
        {
            panelLan.Visible = true;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // The name in cmbLan may be typed. It is used as a file name under languages; a name
            // with no file keeps the texts shown.
            try
            {
                this.updateLan(Application.StartupPath + "\\languages\\" + cmbLan.Text + ".ini");
            }
            catch
            {
            }
            // The panel closes whether or not the file loaded.
            panelLan.Visible = false;
        }

        /// <summary>
        /// Saves the trimmed language name as the first line of the file Form1_Load reads on the
        /// next start, including a typed name that matched no file.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            FileStream stream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\calcdatelan.ini", FileMode.OpenOrCreate, FileAccess.Write, FileShare.None);
            StreamWriter writer = new StreamWriter(stream);
            writer.WriteLine(cmbLan.Text.Trim());
            writer.Flush();
            writer.Close();
            stream.Close();
        }

        /// <summary>
        /// Hands a fixed web address to Process.Start; a failure to open it is ignored.
        /// </summary>
        private void picHome_Click(object sender, EventArgs e)
        {
            string path = "https://vendor.example/calcdate.html";
            try
            {
                Process.Start(path);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes the language panel without applying the current selection.
        /// </summary>
        private void lblX_Click(object sender, EventArgs e)
        {
            panelLan.Visible = false;
        }
    }
}
