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
                Assert.False(d.Menu("reactivateLicenseToolStripMenuItem").Enabled);
                Assert.Equal(new[] { "1. Select" }, TabTexts(d));
                Assert.False(d.Get<Button>("btnPrevious").Enabled);
                Assert.False(d.Get<Button>("btnNext").Enabled);
                var grid = d.Get<DataGridView>("dataGridView1");
                Assert.Equal(41, grid.Columns.Count);
                Assert.True(grid.Rows.Count >= 40);
            });
        }

        internal static string[] TabTexts(Driver d)
        {
            var pages = d.Get<TabControl>("tabControlMiddle").TabPages;
            var texts = new string[pages.Count];
            for (int i = 0; i < pages.Count; i++)
                texts[i] = pages[i].Text;
            return texts;
        }
    }
}
