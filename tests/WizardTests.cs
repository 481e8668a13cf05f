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
        internal static readonly string Contacts = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "contacts.csv");

        [Fact]
        public void OpensAWorkbookIntoThePreview()
        {
            Driver.Run(d =>
            {
                d.Press("Cancel");
                d.Click("btnFileBrowse");
                Assert.Equal("", d.Get<TextBox>("textBoxSourcePath").Text);
                Assert.False(d.Get<Button>("btnNext").Enabled);

                d.Open(Contacts);
                var table = (DataTable)d.Get<DataGridView>("dataGridView1").DataSource;
                Assert.Equal(new[] { "FirstName", "LastName", "Full Name", "E-mail", "Company", "Wedding" },
                    table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                Assert.Equal("Lee; Sons", table.Rows[0]["Company"]);
                Assert.Equal("Item Found:  30", d.Get<Label>("lblRowCount").Text);
            });
        }

        [Fact]
        public void MapsColumnsOnStepTwo()
        {
            Driver.Run(d =>
            {
                d.Open(Contacts);
                d.Click("btnNext");
                var page = d.Get<TabControl>("tabControlMiddle").SelectedTab;
                Assert.Equal("2. Map Columns", page.Text);
                Assert.True(d.Get<ComboBox>("comboBoxVcardFields").Visible);
            });
        }
    }
}
