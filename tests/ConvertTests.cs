/*
 * Runs end-to-end conversion tests. Each test drives the form through all three wizard pages on
 * sample data, exports into a fresh temporary folder, and checks the .vcf files written. Convert
 * does the shared walk and returns the single subfolder the export made, so each test only
 * supplies its mappings and option changes. xUnit builds a new instance per test, so each test
 * gets its own dest folder, and Dispose deletes it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Excel2vCard.Tests
{
    public class ConvertTests : IDisposable
    {
        /// <summary>
        /// The GUID in the folder name keeps test runs from sharing a folder.
        /// </summary>
        private readonly string dest = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "vcards-" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>
        /// Each entry is a sheet header and a vCard field joined by a colon; Convert splits them
        /// apart. The headers are the sample workbook's six columns.
        /// </summary>
        private static readonly string[] AllFields =
            { "FirstName:FirstName", "LastName:LastName", "Full Name:FullName", "E-mail:EmailAddress", "Company:Company", "Wedding:Anniversary" };

        /// <summary>
        /// Maps the workbook's sheet, chooses a new folder through Change..., sets the options and
        /// converts, answering the alerts as a user would. Returns the folder the export wrote.
        /// </summary>
        private string Convert(string workbook, Action<Driver> options, params string[] mappings)
        {
            Driver.Run(d =>
            {
                d.Open(WizardTests.Data(workbook));
                d.Click("btnNext");
                foreach (string[] pair in mappings.Select(m => m.Split(':')))
                    d.Map(pair[0], pair[1]);
                d.Click("btnNext");
                options(d);
                // This only queues the answer. The folder dialog opens when btnSave is clicked,
                // and the timer answers it, so this call has to come before that click.
                d.ChooseFolder(dest);
                d.Click("btnSave");
                Assert.Equal(dest, d.Get<TextBox>("textBoxDest").Text);
                // These answers are queued in the order the dialogs appear. OK dismisses the
                // 25-item demo notice, No declines opening the folder, and Yes confirms closing,
                // which the alert check below verifies.
                d.Press("OK").Press("No").Press("Yes");
                d.Click("btnNext");
                // Answering Yes to the close question disposes the form. Waiting for that makes
                // sure every dialog has been answered before the alerts are compared.
                d.WaitFor(() => d.Form.IsDisposed, "the program to close after the export");
                Assert.Equal(new[] { "This Demo Version will export only 25 items.",
                    "The Contacts have been exported successfully to vCard file. Would you like to open folder containing vCard file?",
                    Driver.CloseQuestion }, d.Alerts);
            });
            // Single fails the test if the export made no subfolder or more than one.
            return Directory.GetDirectories(dest).Single();
        }

        public void Dispose() => Directory.Delete(dest, true);

        /// <summary>
        /// Blank lines are dropped, so card comparisons ignore spacing between and after cards.
        /// </summary>
        private static string[] Lines(string file) => File.ReadAllLines(file).Where(l => l != "").ToArray();

        [Fact]
        public void ConvertsTheFirst25ContactsToOneCardEach()
        {
            // The sheet has 30 rows, but the demo export writes only the first 25. The 26th
            // contact's file is therefore absent.
            string folder = Convert("contacts.csv", d => { }, AllFields);
            Assert.StartsWith("PrinoVex_Excel_vCard_", Path.GetFileName(folder));
            var files = Directory.GetFiles(folder).Select(Path.GetFileName).ToArray();
            Assert.Equal(25, files.Length);
            // A second contact with the same first name gets "(1)" added to its file name instead
            // of overwriting the first file.
            Assert.Contains("Ann(1).vcf", files);
            Assert.Contains("Xia.vcf", files);
            Assert.DoesNotContain("Yan.vcf", files);

            // The default is version 2.1. A semicolon in the company name is escaped with a
            // backslash, and the anniversary date is written under two property names.
            Assert.Equal(new[] { "BEGIN:VCARD", "VERSION:2.1", "N:Lee;Ann;;;", "FN:Ann Lee", "ORG:Lee\\; Sons;",
                "X-MS-ANNIVERSARY:2020-03-05", "X-ABDATE:2020-03-05", "EMAIL;PREF;INTERNET:ann@example.com", "END:VCARD" },
                Lines(Path.Combine(folder, "Ann.vcf")));
            // This contact's e-mail cell is empty, so its card has no EMAIL line.
            Assert.Equal(new[] { "BEGIN:VCARD", "VERSION:2.1", "N:Park;Ann;;;", "FN:Ann Park", "ORG:Park Co;",
                "X-MS-ANNIVERSARY:2019-11-20", "X-ABDATE:2019-11-20", "END:VCARD" },
                Lines(Path.Combine(folder, "Ann(1).vcf")));
        }

        [Fact]
        public void WritesAllCardsIntoOneFileWithEmptyEmailsAllowed()
        {
            string folder = Convert("contacts.csv", d =>
            {
                d.Get<CheckBox>("chkBoxSinglevCardFile").Checked = true;
                d.Get<CheckBox>("chkBoxAllowEmptyEmailAddress").Checked = true;
                d.Get<RadioButton>("rdButtonVersion3").Checked = true;
            }, AllFields);
            // With the single-file option, all cards go into one file named Contact.vcf.
            string[] lines = Lines(Path.Combine(folder, "Contact.vcf"));
            Assert.Single(Directory.GetFiles(folder));
            Assert.Equal(25, lines.Count(l => l == "BEGIN:VCARD"));
            Assert.Equal(25, lines.Count(l => l == "VERSION:3.0"));
            // There are 25 cards but only 24 EMAIL lines. The contact with an empty e-mail is
            // still exported, but no EMAIL line is written for it.
            Assert.Equal(24, lines.Count(l => l.StartsWith("EMAIL")));
            Assert.Contains("FN:Ann Park", lines);
        }

        [Fact]
        public void WritesVersion4OnlyTheFieldsStillMapped()
        {
            string folder = Convert("contacts.csv", d =>
            {
                // Going back from the export page swaps LastName from NickName to LastName. The
                // card then shows that only the current mapping is used.
                d.Click("btnPrevious");
                d.Get<ListBox>("mappedbox").SelectedItem = "LastName     --------->     NickName";
                d.Click("btnRemove");
                d.Map("LastName", "LastName");
                d.Click("btnNext");
                d.Get<RadioButton>("rdButtonVersion4").Checked = true;
            }, "FirstName:FirstName", "LastName:NickName");
            // FullName is unmapped here, so FN falls back to "No name" even though first and last
            // names are set.
            Assert.Equal(new[] { "BEGIN:VCARD", "VERSION:4.0", "N:Lee;Ann;;;", "FN:No name", "END:VCARD" },
                Lines(Path.Combine(folder, "Ann.vcf")));
        }

        [Fact]
        public void WritesTheBusinessFieldsTheOtherPostalCodeAndOnlyFilledBirthdays()
        {
            // Uses a second workbook to map business address, street, department, the
            // other-address postal code and birthday.
            string folder = Convert("addresses.csv", d => { }, "First Name:FirstName", "Work Address:BusinessAddress",
                "Street:BusinessAddressStreet", "Zip:OtherAddressPostalCode", "Birth:Birthday", "Dept:Department");
            // Department follows an empty company slot in ORG. The street alone fills the work
            // ADR, while the whole work address becomes the LABEL. The postal code lands in its
            // ADR slot under item3.
            Assert.Equal(new[] { "BEGIN:VCARD", "VERSION:2.1", "N:;Ann;;;", "FN:No name", "ORG:;Sales", "BDAY;VALUE=date:2001-02-03",
                "item1.ADR;TYPE=WORK:;;1 Main St;;;;", "item1.X-ABADR:", "LABEL;WORK;ENCODING=QUOTED-PRINTABLE:1 Main St, Springfield",
                "item3.ADR;TYPE=OTHER:;;;;;12345;", "item3.X-ABADR:", "END:VCARD" },
                Lines(Path.Combine(folder, "Ann.vcf")));
            // A contact with an empty birthday cell gets no BDAY line at all.
            Assert.DoesNotContain(Lines(Path.Combine(folder, "Bob.vcf")), l => l.StartsWith("BDAY"));
        }
    }
}
