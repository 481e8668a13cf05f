/*
 * Checks the form's state right after start and the About and Exit menu commands. Each scenario
 * gets a fresh demo form from Driver.Run. Answers are queued with Press before the menu click,
 * because the dialog that click opens is modal.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Excel2vCard.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsAsTheDemoOnStepOne()
        {
            Driver.Run(d =>
            {
                Assert.Equal("PrinoVex Excel To vCard Converter  1.0- Demo Version", d.Form.Text);
                Assert.True(d.Get<Button>("btnOredrLicense").Visible);
                // Re-activation is unavailable in the demo form.
                Assert.False(d.Menu("reactivateLicenseToolStripMenuItem").Enabled);
                Assert.Equal("1. Select", d.Page.Text);
                Assert.Single(d.Get<TabControl>("tabControlMiddle").TabPages);
                Assert.False(d.Get<Button>("btnPrevious").Enabled);
                Assert.False(d.Get<Button>("btnNext").Enabled);
                var grid = d.Get<DataGridView>("dataGridView1");
                // The empty preview grid has 41 columns lettered like a spreadsheet. For example,
                // index 25 is Z, index 26 rolls over to AA, and index 40 is AO.
                Assert.Equal(41, grid.Columns.Count);
                Assert.Equal(new[] { "A", "Z", "AA", "AO" }, new[] { 0, 25, 26, 40 }.Select(i => grid.Columns[i].HeaderText));
                Assert.True(grid.Rows.Count >= 40);
            });
        }

        [Fact]
        public void AboutNamesTheProduct()
        {
            Driver.Run(d =>
            {
                d.Press("OK");
                d.Menu("aboutToolStripMenuItem1").PerformClick();
                Assert.Contains("Excel To vCard Converter", d.Alerts.Single());
                Assert.Contains("http://www.vendor.example", d.Alerts.Single());
            });
        }

        [Fact]
        public void ExitAsksBeforeClosing()
        {
            Driver.Run(d =>
            {
                // Answering No to the close question leaves the form open. The second attempt,
                // answered Yes, closes it.
                d.Press("No");
                d.Menu("exitToolStripMenuItem").PerformClick();
                Assert.True(d.Form.Visible);
                d.Press("Yes");
                d.Menu("exitToolStripMenuItem").PerformClick();
                d.WaitFor(() => d.Form.IsDisposed, "the window to close");
                Assert.Equal(new[] { Driver.CloseQuestion, Driver.CloseQuestion }, d.Alerts);
            });
        }
    }
}
