/*
 * Tests the first two wizard pages and the move to the third. These cover opening a workbook into
 * the preview, adding and removing column mappings, and the rule that the export page needs at
 * least one mapping. Each test opens sample data through Driver.Open, which waits until Next is
 * enabled after the workbook is read. Both the xlsx and csv samples have the same six headers.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Excel2vCard.Tests
{
    public class WizardTests
    {
        /// <summary>
        /// Sample files are looked up in a data folder next to the test assembly.
        /// </summary>
        internal static string Data(string file) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", file);

        [Fact]
        public void OpensAWorkbookIntoThePreview()
        {
            Driver.Run(d =>
            {
                d.Open(Data("contacts.xlsx"));
                // The preview grid is bound to a DataTable whose column names are the sheet's
                // header row.
                var table = (DataTable)d.Get<DataGridView>("dataGridView1").DataSource;
                Assert.Equal(new[] { "FirstName", "LastName", "Full Name", "E-mail", "Company", "Wedding" },
                    table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                // Every cell comes back as a string. An empty e-mail is an empty string, and the
                // date cell shows its serial number: 43789 is 2019-11-20, the anniversary this
                // contact's card carries.
                Assert.Equal(new object[] { "Ann", "Park", "Ann Park", "", "Park Co", "43789" }, table.Rows[1].ItemArray);
                // The label counts the 30 data rows, not the header row.
                Assert.Equal("Item Found:  30", d.Get<Label>("lblRowCount").Text);

                // The open-file menu shows the file dialog again. Cancelling it leaves the chosen
                // path unchanged.
                d.Press("Cancel");
                d.Menu("addFileToolStripMenuItem").PerformClick();
                Assert.Equal(Data("contacts.xlsx"), d.Get<TextBox>("textBoxSourcePath").Text);
                d.Click("btnNext");
                Assert.Equal(6, d.Get<ComboBox>("comboBoxExcelFileds").Items.Count);
            });
        }

        [Fact]
        public void MapsColumnsOnStepTwo()
        {
            Driver.Run(d =>
            {
                d.Open(Data("contacts.csv"));
                d.Click("btnNext");
                Assert.Equal("2. Map Columns", d.Page.Text);
                var excel = d.Get<ComboBox>("comboBoxExcelFileds");
                var vCard = d.Get<ComboBox>("comboBoxVcardFields");
                var mapped = d.Get<ListBox>("mappedbox");
                Assert.True(vCard.Visible);
                Assert.Equal(6, excel.Items.Count);
                Assert.Contains("FullName", vCard.Items.Cast<string>());

                d.Map("Full Name", "FullName");
                // A mapping is listed in this arrow form. ConvertTests selects an entry by this
                // exact text to remove it.
                Assert.Equal(new[] { "Full Name     --------->     FullName" }, mapped.Items.Cast<string>());
                // Adding a mapping takes both names out of their lists, so neither can be mapped
                // twice.
                Assert.DoesNotContain("Full Name", excel.Items.Cast<string>());
                Assert.DoesNotContain("FullName", vCard.Items.Cast<string>());

                // With no sheet field selected, Add shows an alert. With no mapping selected,
                // Remove shows an alert too, and the list stays unchanged.
                d.Press("OK").Press("OK");
                d.Click("btnAddItem");
                d.Click("btnRemove");
                Assert.Equal(new[] { "Please select excel field.", "Please select item to remove from the list." }, d.Alerts);
                Assert.Single(mapped.Items);

                mapped.SelectedIndex = 0;
                d.Click("btnRemove");
                Assert.Empty(mapped.Items);
                // Removing a mapping puts both names back into their lists.
                Assert.Contains("Full Name", excel.Items.Cast<string>());
                Assert.Contains("FullName", vCard.Items.Cast<string>());

                d.Click("btnPrevious");
                Assert.Equal("1. Select", d.Page.Text);
                Assert.True(d.Get<DataGridView>("dataGridView1").Visible);
            });
        }

        [Fact]
        public void GoesToTheExportStepOnlyWithAMapping()
        {
            Driver.Run(d =>
            {
                d.Open(Data("contacts.csv"));
                d.Click("btnNext");
                // Next with no mapping is refused with an alert, and the page stays on step two.
                d.Press("OK");
                d.Click("btnNext");
                Assert.Equal("Please Map Excel Column to vCard Attribute.", d.Alerts.Single());
                Assert.Equal("2. Map Columns", d.Page.Text);

                d.Map("FirstName", "FirstName");
                d.Click("btnNext");
                Assert.Equal("3. Export", d.Page.Text);
                Assert.True(d.Get<TextBox>("textBoxDest").Visible);
                // The destination defaults to the desktop, and version 2.1 is preselected.
                Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), d.Get<TextBox>("textBoxDest").Text);
                Assert.True(d.Get<RadioButton>("rdButtonVersion2").Checked);
                // On the last page, Next is relabelled Convert. Going back restores its label.
                Assert.Equal("Convert", d.Get<Button>("btnNext").Text);

                d.Click("btnPrevious");
                Assert.Equal("2. Map Columns", d.Page.Text);
                Assert.Equal("Next", d.Get<Button>("btnNext").Text);
            });
        }
    }
}
