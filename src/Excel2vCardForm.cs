/*
 * Runs a three-step wizard that reads the first worksheet of a workbook through Excel automation,
 * lets the user pair its header names with vCard field names, and writes one vCard per data row. A
 * background worker opens the workbook, fills the preview grid with up to 99 rows and collects the
 * header texts. The Map step stores each pairing in dicMapPropertyValue, keyed by header text. On
 * Convert a second worker walks every data row, looks each column's header up in that dictionary,
 * fills a ContactItem through a switch on the vCard field name and hands it to WriteToVcard, which
 * builds the card text and passes it to SavevCard. The Excel application, workbook, sheet and
 * range stay in fields from the read until export completion or form closing, so both workers and
 * the UI thread share them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Excel = Microsoft.Office.Interop.Excel;

using SysFramework.Tools;
using SysStartUpHelper;

namespace PrinoVex.Excel2vCard
{
    public partial class Excel2vCardForm : Form
    {
        #region "Global Declaration"

        /// <summary>
        /// COM objects for the running Excel instance, its workbook, the first sheet and that
        /// sheet's used range. The file-read worker sets them, the export worker reads the sheet
        /// cell by cell through them, and export completion or form closing releases them; reading
        /// another workbook closes the previous one first.
        /// </summary>
        private Excel._Worksheet excelWorksheet = null;
        private Excel.Application excelApp = null;
        private Excel.Workbook excelWorkbook = null;
        private Excel.Range excelRange = null;

        /// <summary>
        /// Target column index inside the DataRow the file-read worker is filling; it is reset to 0
        /// at the start of each row and advances only after a cell was stored.
        /// </summary>
        private int rowCounter;
        /// <summary>
        /// Timestamped export folder built by the export worker; the completion handler reads it
        /// again to open that folder in the shell.
        /// </summary>
        private string f_DestinationFolderPath = null;
        /// <summary>
        /// Number of data rows, taken as used-range rows minus the header row: a used range of 101
        /// rows gives 100 contacts. It drives the export percentage and the count shown after
        /// reading.
        /// </summary>
        private int TotalItemCount = 0;
        /// <summary>
        /// Shared logger named "Excel2vCard" that every catch block in this class writes to; the
        /// constructor configures log4net before most of them can run.
        /// </summary>
        public static ILog m_objLogFile = LogManager.GetLogger("Excel2vCard");

        /// <summary>
        /// Header texts from row 1, in column order. It is replaced by an empty list each time a
        /// file is chosen, filled by the read worker and copied into the Excel combo box when the
        /// Map step opens.
        /// </summary>
        private List<string> lstExcelItems = null;
        /// <summary>
        /// Maps Excel header text to vCard field name. btnAddItem adds entries, btnRemove drops
        /// them and getOutlookProp reads them for every cell during export; the key is checked
        /// before adding, so one header holds one vCard field.
        /// </summary>
        private Dictionary<string, string> dicMapPropertyValue = new Dictionary<string, string>();

        /// <summary>
        /// Wizard position: 1 is file selection, 2 column mapping, 3 export. Load sets it to 1, and
        /// btnNext and btnPrevious move it one step at a time.
        /// </summary>
        public int stepCount = 0;
        /// <summary>
        /// Set by the email checkbox handler and read by the three email cases in ExportStart.
        /// </summary>
        public bool bl_AllowEmptyEmailAddress = false;
        /// <summary>
        /// Set by the single-file checkbox; when true WriteToVcard names every card "Contact" and
        /// SavevCard appends each card to one file.
        /// </summary>
        public bool bl_SinglevCardFile = false;
        /// <summary>
        /// Mirror the three version radio buttons through their CheckedChanged handlers.
        /// </summary>
        public bool bl_Version2 = false;
        /// <summary>
        /// Class label used in the re-activation handler's log message.
        /// </summary>
        private string CLASS_NAME = "MainForm";
        public bool bl_Version3 = false;
        public bool bl_Version4 = false;
        /// <summary>
        /// Filled by decryptConfigSection with the appSettings entries and read by GetSettingValue;
        /// being static, it is shared by every caller in the process.
        /// </summary>
        public static KeyValueConfigurationCollection m_keyValueCollection = new KeyValueConfigurationCollection();
        /// <summary>
        /// True for the "DEMO" license type; it limits export to the first 25 data rows and
        /// switches the title and the Order License button in Load.
        /// </summary>
        public bool m_IsDemoVersion = false;
        /// <summary>
        /// Read from appSettings in Load and passed to every alert and the About box; these stay
        /// null until Load runs.
        /// </summary>
        public string strCompany = null;
        public string strProductName = null;
        public string strVersion = null;
        /// <summary>
        /// Set when a full license starts with activation code "101"; it keeps the re-activation
        /// menu item disabled. Being static, it stays set for any later form created in the same
        /// process.
        /// </summary>
        public static Boolean PreActivatedbtn=false;
        #endregion


        /// <summary>
        /// p_LicType chooses demo or full mode; for "FULL", p_actCode then decides what happens to
        /// the re-activation menu item.
        /// </summary>
        public Excel2vCardForm(string p_LicType, string p_actCode)
        {
            // The designer controls must exist before the owner-draw setup and the menu item
            // changes below touch them.
            InitializeComponent();

            // Blocks the constructor for the splash's four-second pause, so the main window
            // appears only after the splash has closed.
            doSplash();

            // Owner-draw mode hands caption painting to tabControlMiddle_DrawItem, which marks the
            // current step by drawing its tab in bold.
            tabControlMiddle.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlMiddle.DrawItem += new DrawItemEventHandler(tabControlMiddle_DrawItem);

            // Configures log4net from the application's configuration file, which m_objLogFile and
            // every other logger then follow.
            log4net.Config.XmlConfigurator.Configure();

            //============= Get Version and Full version ============
            if (p_LicType.ToUpper() == "DEMO")
            {
                // Demo mode; the check at the end of the constructor then always disables
                // re-activation.
                m_IsDemoVersion = true;
            }
            else if (p_LicType.ToUpper() == "FULL")
            {
                // Full mode; the activation code below decides whether re-activation may be
                // offered.
                m_IsDemoVersion = false;

                // Code "100" changes nothing here and falls through to the final check. Any code
                // other than "100" or "101" returns at once, so the final check never runs and the
                // menu item keeps its designer state.
                if (p_actCode == "100")
                {
                }
                else if (p_actCode == "101")
                {
                    // Code "101" disables re-activation and records that in PreActivatedbtn, which
                    // also stops the final check from enabling it again.
                    reactivateLicenseToolStripMenuItem.Enabled = false;
                    PreActivatedbtn=true;
                }
                else
                    return;
            }
            // Re-activation is offered only for a non-demo license with CustomerDetails.pcf beside
            // the executable and no "101" code. Example: full with code "100" and the file present
            // gives an enabled item; demo gives a disabled item whether or not the file exists.
            if (!m_IsDemoVersion && File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
                                                                                    "\\CustomerDetails.pcf") && !PreActivatedbtn)
                reactivateLicenseToolStripMenuItem.Enabled = true;
            else
                reactivateLicenseToolStripMenuItem.Enabled = false;
               
        }
        //-------------------------------------
        public void doSplash()
        {
            // Name used only to label a logged failure of the splash.
            string funName = "doSplash";
            try
            {
                //-------Splash----------------------
                Splash splash = new Splash();
                // Show, a full opacity, Update and DoEvents get the splash painted before the UI
                // thread sleeps; while it sleeps no messages are processed, so anything not yet
                // drawn would stay undrawn.
                splash.Show();
                splash.Opacity = 1;
                splash.Update();
                Application.DoEvents();
                // The UI thread sleeps for four seconds; nothing else on this thread runs during
                // the pause.
                Thread.Sleep(4000);
                // The splash is closed before the main form finishes construction.
                splash.Close();
            }
            catch (Exception ex)
            {
                // A splash failure is only logged; the form still builds.
                m_objLogFile.Error("PrinoVex Excel Contacts Converter " + funName, ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }
        //-------------------------------------
        #region "Form Designer"

        private void tabControlMiddle_DrawItem(Object sender, DrawItemEventArgs e)
        {
            // Draws only the caption text, offset three pixels into the tab's bounds; the selected
            // tab uses a bold copy of the control's font and the others the plain font.
            if (e.Index == tabControlMiddle.SelectedIndex)
            {
                e.Graphics.DrawString(tabControlMiddle.TabPages[e.Index].Text, new Font(tabControlMiddle.Font, FontStyle.Bold), Brushes.Black, new PointF(e.Bounds.X + 3, e.Bounds.Y + 3));
            }
            else
            {
                e.Graphics.DrawString(tabControlMiddle.TabPages[e.Index].Text, tabControlMiddle.Font, Brushes.Black, new PointF(e.Bounds.X + 3, e.Bounds.Y + 3));
            }
        }

        #endregion



        #region "Button Events"

        private void btnFileBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // Any path Excel itself can open works, since the read worker hands the chosen
                // path straight to Workbooks.Open.
                OpenFileDialog openFile = new OpenFileDialog();

                // Set filter options.
                openFile.Filter = "Excel File|*.xlsx;*.xls;*.csv;*.xla;*.xlam;*.xlsb;*.xlsm";
                // Only one workbook is read at a time.
                openFile.Multiselect = false;
                // Call the ShowDialog method to show the dialog box.
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    // Starting a new file resets both field lists and the header list that the
                    // read worker fills; a cancelled dialog leaves them as they are.
                    comboBoxVcardFields.Items.Clear();
                    comboBoxExcelFileds.Items.Clear();
                    lstExcelItems = new List<string>();

                    // The read worker takes its path from this text box, so the text must be set
                    // before RunWorkerAsync.
                    textBoxSourcePath.Text = openFile.FileName;
                    // The bar stays visible until reportComplete hides it.
                    progressBarFileRead.Visible = true;
                    // Starts the read on a thread-pool thread. Starting while a previous read is
                    // still running makes BackgroundWorker throw, and the catch below logs that.
                    backgroundWorkerFileRead.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel2vCard -> btnFileBrowse_Click()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Drops one COM reference and forces a garbage collection. A failure is logged and
        /// swallowed, so callers can release several objects in a row without one failure stopping
        /// the rest.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                // Decrements the runtime wrapper's reference count on the COM object.
                Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel2vCard -> releaseObject()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
            finally
            {
                // Runs even when the release threw.
                GC.Collect();
            }
        }

        /// <summary>
        /// Reads product details for the title and alerts, leaves only the Select page visible, and
        /// disables both navigation buttons; reportComplete enables Next once a file has been read.
        /// </summary>
        private void Excel2vCard_Load(object sender, EventArgs e)
        {
            try
            {
                //============= get the company name and product details ============
                strCompany = ConfigurationManager.AppSettings["Company"];
                // Each of these is null when its appSettings key is missing, and string
                // concatenation then treats it as empty.
                strProductName = ConfigurationManager.AppSettings["Product"];
                strVersion = ConfigurationManager.AppSettings["Version"];

                // Title example: Company "C", Product "P" and Version "V" give "C P  V- Demo
                // Version" here, or "- Full Version" below.
                if (m_IsDemoVersion)
                {
                    this.Text = strCompany + " " + strProductName + "  " + strVersion + "- Demo Version";
                    btnOredrLicense.Visible = true;
                }
                else
                {
                    btnOredrLicense.Visible = false;
                    this.Text = strCompany + " " + strProductName + "  " + strVersion + "- Full Version";
                }

                // There is no earlier step yet, and Next waits for a successful read.
                btnPrevious.Enabled = false;
                btnNext.Enabled = false;

                // Pages 2 and 3 are removed rather than hidden; the step handlers add them back
                // one at a time, so only the current step's tab is ever shown.
                tabControlMiddle.TabPages.Remove(tabPageExport);
                tabControlMiddle.TabPages.Remove(tabPageMapColumns);

                // Fills an empty placeholder grid of 41 columns and 40 rows before any file is
                // loaded. Headers are lettered as in Excel: A to Z, then AA, AB and so on.
                for (int cnt = 0; cnt <= 40; cnt++)
                    AddColumn(cnt);

                // Forty empty rows under the 41 placeholder columns make the grid look like a
                // blank sheet; the read worker clears both.
                dataGridView1.Rows.Add(40);
                // The wizard starts on the Select step.
                stepCount = 1;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel2vCard -> Excel2vCard_Load()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Adds one placeholder column: fixed 60-pixel width, not sortable, with light cyan cells.
        /// </summary>
        private void AddColumn(int cnt)
        {
            try
            {
                DataGridViewColumn column = new DataGridViewColumn();
                // Example: cnt 3 gives "D". For cnt 40, 40/26 = 1, so 'A'+0 = "A", and 40%26 = 14,
                // so 'A'+14 = "O", giving "AO". The two-letter form stays within letters up to cnt
                // 701, which gives "ZZ"; Load stops at 40.
                column.HeaderText = (cnt < 26 ? "" : ((char)('A' + cnt / 26 - 1)).ToString()) + (char)('A' + cnt % 26);
                // Column names are unique per index, as the grid's column collection expects.
                column.Name = "Column" + cnt.ToString();
                column.Width = 60;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;

                // The template cell gives every new cell in this column its background and
                // selection colours.
                DataGridViewCell cell = new DataGridViewTextBoxCell();
                cell.Style.BackColor = Color.LightCyan;
                cell.Style.SelectionBackColor = Color.FromArgb(128, 255, 255);
                column.CellTemplate = cell;
                dataGridView1.Columns.Add(column);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel2vCard -> AddColumn()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Does double duty: while its caption reads "Convert" it starts the export; with any other
        /// caption it advances stepCount and rebuilds the tab control for the new step.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                //======= Convert to vCard =======
                if (btnNext.Text == "Convert")
                {
                    // Only an empty destination stops the export here; the path is not checked
                    // further.
                    if (checkforDestPath())
                    {
                        // Navigation is disabled while the worker runs; completion closes the form
                        // rather than re-enabling it.
                        btnPrevious.Enabled = false;
                        progressBarExport.Visible = true;
                        btnNext.Enabled = false;
                        // Demo users are told about the 25-contact limit before the run starts.
                        if (m_IsDemoVersion)
                            SysUtil.ShowAlert(strCompany, strProductName, "This Demo Version will export only 25 items.", Choice.OK, IconType.Information);
                        // ExportStart runs on the worker thread from here; this handler returns at
                        // once.
                        backgroundWorkerExport.RunWorkerAsync();
                    }
                }
                else
                {
                    // Incremented first; a failed check at step 3 undoes it, so the counter keeps
                    // matching the visible page.
                    stepCount++;

                    // Going to the Map page: it is added and selected before the Select page is
                    // removed, so a page stays visible throughout the switch.
                    if (stepCount == 2)
                    {
                        btnPrevious.Enabled = true;
                        tabControlMiddle.TabPages.Remove(tabPageExport);
                        tabControlMiddle.TabPages.Add(tabPageMapColumns);
                        tabControlMiddle.SelectedTab = tabPageMapColumns;
                        tabControlMiddle.TabPages.Remove(tabPageSelect);
                        // Fills the combo boxes only while the vCard list is empty, which holds on
                        // the first visit after a file is chosen; returning from step 3 keeps the
                        // choices still left.
                        addValuesToComboBox();
                    }
                    else if (stepCount == 3)
                    {
                        btnPrevious.Enabled = true;
                        // At least one mapping is required before the Export page opens.
                        if (mappedbox.Items.Count > 0)
                        {
                            // The destination box is read-only; btnSave's folder dialog is the
                            // only way to change it, and the desktop is the starting value.
                            textBoxDest.Enabled = false;
                            textBoxDest.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                            tabControlMiddle.TabPages.Remove(tabPageMapColumns);
                            tabControlMiddle.TabPages.Add(tabPageExport);
                            tabControlMiddle.SelectedTab = tabPageExport;
                            tabControlMiddle.TabPages.Remove(tabPageSelect);
                            // Checking this radio fires its CheckedChanged handler; each arrival
                            // at this step resets the choice to version 2.1.
                            rdButtonVersion2.Checked = true;
                            // The caption switch is what makes the next click export instead of
                            // navigating.
                            btnNext.Text = "Convert";
                        }
                        else
                        {
                            SysUtil.ShowAlert(strCompany, strProductName, "Please Map Excel Column to vCard Attribute.", Choice.OK, IconType.Information);
                            // Stays on the Map page by undoing the increment above.
                            stepCount--;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel2vCard -> btnNext_Click()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        #region "Export"

        /// <summary>
        /// Runs on the export worker thread. Reads each data row from row 2 to the end of the used
        /// range, builds a ContactItem from the mapped columns, writes it through WriteToVcard and
        /// reports progress only when the whole-number percentage rises.
        /// </summary>
        private void ExportStart(string f_DestinationFolderPath)
        {
            ContactItem contactItem = null;
            int prevCount = 0;
            string outlookProp = null;
            string value = string.Empty;

            try
            {
                // The used range's row count is treated as the last row number, which assumes the
                // range starts at row 1 with the headers.
                Excel.Range excelWorksheetRange = excelWorksheet.UsedRange;
                for (int row = 2; row <= excelWorksheetRange.Rows.Count; row++)
                {
                    contactItem = new ContactItem();
                    if (m_IsDemoVersion)
                    {
                        // The loop stops on reaching row 27, so rows 2 to 26 give at most 25
                        // contacts, matching the demo alert.
                        if (row == 27)
                        {
                            break;
                        }
                    }

                    // getOutlookProp returns false for any column whose header is empty or not in
                    // the mapping, so only mapped columns reach the switch.
                    for (int columnCount = 1; columnCount <= excelWorksheetRange.Columns.Count + 1; columnCount++)
                    {
                        // On true, outlookProp holds the vCard field name mapped to this column's
                        // header.
                        if (getOutlookProp(out outlookProp, columnCount))
                        {
                            try
                            {
                                // Reset before the read, so a cell that cannot be read yields an
                                // empty string instead of the previous column's value.
                                value = "";
                                // Convert.ToString turns the cell's value into text using the
                                // current culture; an empty cell gives null from get_Value, which
                                // Convert.ToString turns into an empty string.
                                value = Convert.ToString((excelWorksheet.Cells[row, columnCount] as Excel.Range).get_Value(Type.Missing));
                            }
                            catch (Exception)
                            {
                            }

                            // Each case label is one of the names addValuesToComboBox offers; a
                            // name offered there without a case here is mapped but never written.
                            // Several names differ from their property, e.g. "Company" fills
                            // CompanyName and "MobileNumber" fills MobileTelephoneNumber.
                            switch (outlookProp)
                            {
                                #region "SWITCH"
                                case "FullName":
                                    contactItem.FullName = value;
                                    break;
                                case "EmailAddress":
                                    // With the option on, an empty cell still assigns the empty
                                    // string; with it off, an empty cell leaves Email1Address as
                                    // it was and only non-empty text is stored. WriteToVcard skips
                                    // null and empty addresses alike.
                                    if (bl_AllowEmptyEmailAddress && string.IsNullOrEmpty(value))
                                    {
                                        contactItem.Email1Address = value;
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(value))
                                            contactItem.Email1Address = value;
                                    }
                                    break;
                                case "EmailAddress2":
                                    // Same rule as the first address, applied to the second.
                                    if (bl_AllowEmptyEmailAddress && string.IsNullOrEmpty(value))
                                    {
                                        contactItem.Email2Address = value;
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(value))
                                            contactItem.Email2Address = value;
                                    }
                                    break;
                                case "EmailAddress3":
                                    // Same rule again, for the third address.
                                    if (bl_AllowEmptyEmailAddress && string.IsNullOrEmpty(value))
                                    {
                                        contactItem.Email3Address = value;
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(value))
                                            contactItem.Email3Address = value;
                                    }
                                    break;
                                case "FirstName":
                                    contactItem.FirstName = value;
                                    break;
                                case "LastName":
                                    contactItem.LastName = value;
                                    break;
                                case "NickName":
                                    contactItem.NickName = value;
                                    break;
                                case "OtherAddress":
                                    contactItem.OtherAddress = value;
                                    break;
                                case "JobTitle":
                                    contactItem.JobTitle = value;
                                    break;
                                case "Company":
                                    contactItem.CompanyName = value;
                                    break;
                                case "Birthday":
                                    // Kept as the cell's text and written unchanged on the BDAY
                                    // line.
                                    contactItem.Birthday = value;
                                    break;
                                case "BusinessAddress":
                                    contactItem.BusinessAddress = value;
                                    break;
                                case "BusinessAddressCity":
                                    contactItem.BusinessAddressCity = value;
                                    break;
                                case "BusinessAddressCountry":
                                    contactItem.BusinessAddressCountry = value;
                                    break;
                                case "BusinessAddressPostalCode":
                                    contactItem.BusinessAddressPostalCode = value;
                                    break;
                                case "BusinessAddressState":
                                    contactItem.BusinessAddressState = value;
                                    break;
                                case "BusinessAddressStreet":
                                    contactItem.BusinessAddressStreet = value;
                                    break;
                                case "BusinessFaxNumber":
                                    contactItem.BusinessFaxNumber = value;
                                    break;
                                case "BusinessHomePage":
                                    contactItem.BusinessHomePage = value;
                                    break;
                                case "BusinessTelephoneNumber":
                                    contactItem.BusinessTelephoneNumber = value;
                                    break;
                                case "BusinessTelephoneNumber2":
                                    // The combo box name ends in 2 while the property puts the 2
                                    // after "Business".
                                    contactItem.Business2TelephoneNumber = value;
                                    break;
                                case "Department":
                                    contactItem.Department = value;
                                    break;
                                case "EmailDisplayName":
                                    contactItem.Email1DisplayName = value;
                                    break;
                                case "Gender":
                                    contactItem.Gender = value;
                                    break;
                                case "Hobby":
                                    contactItem.Hobby = value;
                                    break;
                                case "HomeAddress":
                                    contactItem.HomeAddress = value;
                                    break;
                                case "HomeAddressCity":
                                    contactItem.HomeAddressCity = value;
                                    break;
                                case "HomeAddressCountry":
                                    contactItem.HomeAddressCountry = value;
                                    break;
                                case "HomeAddressPostalCode":
                                    contactItem.HomeAddressPostalCode = value;
                                    break;
                                case "HomeAddressState":
                                    contactItem.HomeAddressState = value;
                                    break;
                                case "HomeAddressStreet":
                                    contactItem.HomeAddressStreet = value;
                                    break;
                                case "HomeFaxNumber":
                                    contactItem.HomeFaxNumber = value;
                                    break;
                                case "HomeTelephoneNumber":
                                    contactItem.HomeTelephoneNumber = value;
                                    break;
                                case "HomeTelephoneNumber2":
                                    contactItem.Home2TelephoneNumber = value;
                                    break;
                                case "IMAddress":
                                    contactItem.IMAddress = value;
                                    break;
                                case "Initials":
                                    contactItem.Initials = value;
                                    break;
                                case "ISDNNumber":
                                    contactItem.ISDNNumber = value;
                                    break;
                                case "MailingAddress":
                                    contactItem.MailingAddress = value;
                                    break;
                                case "MiddleName":
                                    contactItem.MiddleName = value;
                                    break;
                                case "MobileNumber":
                                    contactItem.MobileTelephoneNumber = value;
                                    break;
                                case "Profession":
                                    contactItem.Profession = value;
                                    break;
                                case "TelexNumber":
                                    contactItem.TelexNumber = value;
                                    break;
                                case "Title":
                                    contactItem.Title = value;
                                    break;
                                case "WebPage":
                                    contactItem.WebPage = value;
                                    break;

                                case "Categories":
                                    contactItem.Categories = value;
                                    break;
                                case "OtherAddressCity":
                                    contactItem.OtherAddressCity = value;
                                    break;
                                case "OtherAddressCountry":
                                    contactItem.OtherAddressCountry = value;
                                    break;
                                // "OtherPostalCode" further down fills this same property, so when
                                // both are mapped the column that comes later in the row wins.
                                case "OtherAddressPostalCode":
                                    contactItem.OtherAddressPostalCode = value;
                                    break;
                                case "OtherAddressState":
                                    contactItem.OtherAddressState = value;
                                    break;
                                case "OtherAddressStreet":
                                    contactItem.OtherAddressStreet = value;
                                    break;
                                case "OtherFaxNumber":
                                    contactItem.OtherFaxNumber = value;
                                    break;
                                case "OtherTelephoneNumber":
                                    contactItem.OtherTelephoneNumber = value;
                                    break;
                                case "Suffix":
                                    contactItem.Suffix = value;
                                    break;
                                case "Notes":
                                    contactItem.Notes = value;
                                    break;
                                case "ManagerName":
                                    contactItem.ManagerName = value;
                                    break;
                                case "AssistantName":
                                    contactItem.AssistantName = value;
                                    break;
                                case "RadioNumber":
                                    contactItem.RadioTelephoneNumber = value;
                                    break;
                                // The label carries spaces and a slash because it must match the
                                // display text offered in the vCard combo box exactly.
                                case "Spouse / Partner Name":
                                    contactItem.Spouse = value;
                                    break;
                                case "Anniversary":
                                    try
                                    {
                                        // Parses with the current culture; text it cannot parse
                                        // leaves Anniversary unchanged. WriteToVcard writes
                                        // anniversary lines only when the value differs from
                                        // DateTime.MinValue.
                                        contactItem.Anniversary = Convert.ToDateTime(value);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    break;
                                case "PrimaryNumber":
                                    contactItem.PrimaryTelephoneNumber = value;
                                    break;
                                case "CallBackNumber":
                                    contactItem.CallbackTelephoneNumber = value;
                                    break;
                                case "OtherPostalCode":
                                    contactItem.OtherAddressPostalCode = value;
                                    break;
                                case "CompanyTelephoneNumber":
                                    contactItem.CompanyMainTelephoneNumber = value;
                                    break;
                                case "AssistantNumber":
                                    contactItem.AssistantTelephoneNumber = value;
                                    break;
                                case "CarNumber":
                                    contactItem.CarTelephoneNumber = value;
                                    break;
                                case "TTY/TTDNumber":
                                    contactItem.TTYTDDTelephoneNumber = value;
                                    break;
                                case "Prefix":
                                    contactItem.Prefix = value;
                                    break;
                                case "PageNumber":
                                    // "PageNumber" fills PagerNumber, which WriteToVcard writes as
                                    // a TYPE=PAGER telephone line.
                                    contactItem.PagerNumber = value;
                                    break;
                                    #endregion
                            }
                        }
                    }

                    // The version comes from the Export page's radio buttons, read again for each
                    // contact.
                    setvCardVersion(ref contactItem);
                    // Each contact is written as soon as its row is read, so a failure later in
                    // the sheet leaves earlier cards on disk.
                    WriteToVcard(contactItem, bl_SinglevCardFile, f_DestinationFolderPath);
                    // Progress is the share of contacts written: row 2 holds the first contact, so
                    // with TotalItemCount 100, row 51 reports 50% and the last row 100%.
                    int percentComplete = CalculatePercentComplete(TotalItemCount, row - 1);

                    // Reports only when the integer percentage grows: with 1000 contacts, ten rows
                    // share each point, so about 100 reports reach the UI instead of 1000.
                    if (prevCount < percentComplete)
                    {
                        prevCount = percentComplete;
                        backgroundWorkerExport.ReportProgress(percentComplete);
                    }
                }
                // A final 100% fills the bar even when the demo limit stops the loop early, e.g.
                // after 25 of 100 contacts the last report from the loop is 25.
                backgroundWorkerExport.ReportProgress(100);
            }
            catch (Exception ex)
            {
                // An exception here ends the whole export; cards already written stay on disk and
                // the completion handler still runs.
                m_objLogFile.Error("Excel2vCard -> ExportStart()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Copies the checked radio button into OutlookVersion as "2.1", "3.0" or "4.0"; with none
        /// checked the property is left alone, and WriteToVcard writes 2.1 if it is empty.
        /// </summary>
        private void setvCardVersion(ref ContactItem contactItem)
        {
            try
            {
                if (rdButtonVersion2.Checked)
                    contactItem.OutlookVersion = GetVersion(VCardVersion.V2_1);
                else if (rdButtonVersion3.Checked)
                    contactItem.OutlookVersion = GetVersion(VCardVersion.V3);
                else if (rdButtonVersion4.Checked)
                    contactItem.OutlookVersion = GetVersion(VCardVersion.V4);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel2vCard -> setvCardVersion()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Maps the enum to the text written after "VERSION:"; any other value gives an empty
        /// string.
        /// </summary>
        public static string GetVersion(VCardVersion vCardVersion)
        {
            switch (vCardVersion)
            {
                case VCardVersion.V2_1:
                    return "2.1";
                case VCardVersion.V3:
                    return "3.0";
                case VCardVersion.V4:
                    return "4.0";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Reads the cell at row 1 of the given column and looks its text up in
        /// dicMapPropertyValue. Returns true only when a non-empty vCard field name is found; an
        /// empty header cell makes Value2.ToString throw, which is logged and yields false.
        /// </summary>
        private bool getOutlookProp(out string outlookProp, int columnCount)
        {
            outlookProp = null;
            bool isMapped = false;
            try
            {
                Excel.Range headerRange = (Excel.Range)excelWorksheet.Columns.Cells[1, columnCount];
                // The lookup repeats for every row of the export. Keys were built from the same
                // Value2 text the read worker collected, and the dictionary's default comparer
                // makes the match exact and case-sensitive.
                string excelProp = headerRange.Value2.ToString();
                if (!string.IsNullOrEmpty(excelProp))
                    dicMapPropertyValue.TryGetValue(excelProp, out outlookProp);
                if (string.IsNullOrEmpty(outlookProp))
                    isMapped = false;
                else
                    isMapped = true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel2vCard -> getOutlookProp()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
            return isMapped;
        }

        /// <summary>
        /// Builds one vCard as text for a single contact and hands it to SavevCard. Lines are
        /// joined with Environment.NewLine; most values have trailing NUL characters trimmed and
        /// semicolons escaped as \; because the semicolon separates components in structured values
        /// such as N, ORG and ADR.
        /// </summary>
        private void WriteToVcard(ContactItem f_Contact, bool p_SingleVcardFile, string f_DestinationFolderPath)
        {
            string[] messengerProp = null;

            string f_strVcardData = null;
            string strFromPropFile = null;
            string value = "";
            string fileTosave = null;

            try
            {
                // The per-export folder is created by the first contact written; later calls find
                // it already there.
                if (!Directory.Exists(f_DestinationFolderPath))
                    Directory.CreateDirectory(f_DestinationFolderPath);

                // Guarantees a name for the file: an unmapped FirstName becomes "No name"; if
                // FirstName is set, even to an empty string, a missing FullName becomes "No name"
                // instead. Example: FirstName "" with no FullName column gives FullName "No name",
                // so the file is "No name.vcf".
                if (f_Contact.FirstName == null)
                { f_Contact.FirstName = "No name"; }
                else if (f_Contact.FullName == null)
                    f_Contact.FullName = "No name";

                // Single-file mode always targets Contact.vcf; otherwise the first name names the
                // file, with the full name used when the first name is empty.
                if (p_SingleVcardFile)
                    fileTosave = "Contact";
                else if (!string.IsNullOrEmpty(f_Contact.FirstName))
                    fileTosave = f_Contact.FirstName;
                else fileTosave = f_Contact.FullName;

                // f_strVcardData starts as null, and concatenating with null gives just the added
                // text.
                f_strVcardData += "BEGIN:VCARD";

                // An empty version falls back to 2.1.
                if (!string.IsNullOrEmpty(f_Contact.OutlookVersion))
                {
                    f_strVcardData = f_strVcardData + Environment.NewLine + "VERSION:" + f_Contact.OutlookVersion;
                }
                else
                    f_strVcardData = f_strVcardData + Environment.NewLine + "VERSION:2.1";

                // N is built as LastName;FirstName;MiddleName;Title; then Prefix and Suffix, each
                // escaped, with each of the first four parts followed by ';' whether present or
                // not. Example: only LastName "L" and FirstName "F" give "L;F;;;".
                if (!string.IsNullOrEmpty(f_Contact.LastName))
                {
                    strFromPropFile = strFromPropFile + f_Contact.LastName.TrimEnd('\0').Replace(";", @"\;") + ";";
                }
                else
                {
                    strFromPropFile = strFromPropFile + ";";
                }
                if (!string.IsNullOrEmpty(f_Contact.FirstName))
                {
                    strFromPropFile = strFromPropFile + f_Contact.FirstName.TrimEnd('\0').Replace(";", @"\;") + ";";
                }
                else
                {
                    strFromPropFile = strFromPropFile + ";";
                }
                if (!string.IsNullOrEmpty(f_Contact.MiddleName))
                {
                    strFromPropFile = strFromPropFile + f_Contact.MiddleName.TrimEnd('\0').Replace(";", @"\;") + ";";
                }
                else
                {
                    strFromPropFile = strFromPropFile + ";";
                }
                if (!string.IsNullOrEmpty(f_Contact.Title))
                {
                    strFromPropFile = strFromPropFile + f_Contact.Title.TrimEnd('\0').Replace(";", @"\;") + ";";
                }
                else
                {
                    strFromPropFile = strFromPropFile + ";";
                }
                // Prefix and Suffix, when present, follow directly after the fourth separator with
                // nothing between them.
                if (!string.IsNullOrEmpty(f_Contact.Prefix))
                {
                    strFromPropFile = strFromPropFile + f_Contact.Prefix.TrimEnd('\0').Replace(";", @"\;");
                }
                if (!string.IsNullOrEmpty(f_Contact.Suffix))
                {
                    strFromPropFile = strFromPropFile + f_Contact.Suffix.TrimEnd('\0').Replace(";", @"\;");
                }
                // The built value is used only when a last, first or middle name exists; otherwise
                // the line stays "N:" with no components.
                if (!string.IsNullOrEmpty(f_Contact.LastName) || !string.IsNullOrEmpty(f_Contact.FirstName) || !string.IsNullOrEmpty(f_Contact.MiddleName))
                {
                    f_strVcardData = f_strVcardData + Environment.NewLine + "N:" + strFromPropFile;
                }
                else
                {
                    f_strVcardData = f_strVcardData + Environment.NewLine + "N:";
                }

                // FN carries the full name alone; without one the line is written empty.
                if (!string.IsNullOrEmpty(f_Contact.FullName))
                {
                    strFromPropFile = f_Contact.FullName.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "FN:" + strFromPropFile;
                }
                else
                {
                    f_strVcardData = f_strVcardData + Environment.NewLine + "FN:";
                }

                // ORG ends with ';' so the department can follow on the same line as its second
                // component. Example: company "Co" and department "D" give "ORG:Co;D".
                if (!string.IsNullOrEmpty(f_Contact.CompanyName))
                {
                    strFromPropFile = f_Contact.CompanyName.TrimEnd('\0').Replace(";", @"\;") + ";";
                    f_strVcardData = f_strVcardData + Environment.NewLine + "ORG:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.Department))
                {
                    strFromPropFile = f_Contact.Department.TrimEnd('\0').Replace(";", @"\;");
                    // The department follows the company on its ORG line; without a company it
                    // starts that line itself, after an empty company name.
                    if (string.IsNullOrEmpty(f_Contact.CompanyName))
                        f_strVcardData = f_strVcardData + Environment.NewLine + "ORG:;";
                    f_strVcardData += strFromPropFile;
                }
                // URL comes from the WebPage field; the personal and business home pages get their
                // own URL lines further down.
                if (!string.IsNullOrEmpty(f_Contact.WebPage))
                {
                    strFromPropFile = f_Contact.WebPage.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "URL:" + strFromPropFile;
                }

                // None of the properties from here through the messenger block is assigned by the
                // switch in ExportStart.
                if (!string.IsNullOrEmpty(f_Contact.XSKYPE_USERNAME))
                {
                    strFromPropFile = f_Contact.XSKYPE_USERNAME.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-SKYPE-USERNAME:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.XSKYPE_SEX))
                {
                    strFromPropFile = f_Contact.XSKYPE_SEX.TrimEnd('\0').Replace(";", @"\;");
                    // Any value other than exactly "Male" is written as "2".
                    if (strFromPropFile.Equals("Male"))
                        strFromPropFile = "1";
                    else
                        strFromPropFile = "2";

                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-SKYPE-SEX:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.Language))
                {
                    strFromPropFile = f_Contact.Language.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-SKYPE-LANGUAGE:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.XSKYPE_COUNTRY))
                {
                    strFromPropFile = f_Contact.XSKYPE_COUNTRY.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-SKYPE-COUNTRY:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.XTimeZone))
                {
                    strFromPropFile = f_Contact.XTimeZone.TrimEnd('\0').Replace(";", @"\;");
                    // The time zone text goes out as a TZ line.
                    f_strVcardData = f_strVcardData + Environment.NewLine + "TZ:" + strFromPropFile;
                }

                if (!string.IsNullOrEmpty(f_Contact.YomiFirstName))
                {
                    strFromPropFile = f_Contact.YomiFirstName.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-PHONETIC-FIRST-NAME:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.YomiLastName))
                {
                    strFromPropFile = f_Contact.YomiLastName.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-PHONETIC-LAST-NAME:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.YomiCompanyName))
                {
                    strFromPropFile = f_Contact.YomiCompanyName;
                    // The phonetic company name is written without trimming or escaping, on a
                    // separate ORG line of its own.
                    f_strVcardData = f_strVcardData + Environment.NewLine + "ORG:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.Fax1OriginalDisplayName))
                {
                    strFromPropFile = f_Contact.Fax1OriginalDisplayName.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-PHONETIC-ORG:" + strFromPropFile;
                }

                if (!string.IsNullOrEmpty(f_Contact.NickName))
                {
                    // Escaping runs before the NUL trim here; the result is the same since the two
                    // steps touch different characters.
                    strFromPropFile = f_Contact.NickName.Replace(";", @"\;").TrimEnd('\0');
                    f_strVcardData = f_strVcardData + Environment.NewLine + "NICKNAME:" + strFromPropFile;
                }

                if (!string.IsNullOrEmpty(f_Contact.Birthday))
                {
                    // Only NULs are trimmed; semicolons stay as typed, and the text is written as
                    // given after VALUE=date, so the cell's text format decides what readers see.
                    strFromPropFile = f_Contact.Birthday.TrimEnd('\0');
                    f_strVcardData = f_strVcardData + Environment.NewLine + "BDAY;VALUE=date:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.JobTitle))
                {
                    strFromPropFile = f_Contact.JobTitle.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "TITLE:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.Notes))
                {
                    // Line breaks become spaces so the note stays on its single NOTE line; a raw
                    // line break would start what a reader takes as a new property.
                    strFromPropFile = f_Contact.Notes.TrimEnd('\0').Replace(";", @"\;").Replace('\n', ' ').Replace('\r', ' ');
                    f_strVcardData = f_strVcardData + Environment.NewLine + "NOTE:" + strFromPropFile;
                }

                if (!string.IsNullOrEmpty(f_Contact.GoogleTalk))
                {
                    strFromPropFile = f_Contact.GoogleTalk.TrimEnd('\0').Replace(";", @"\;");
                    // The contact type picks the form: one type writes an X-GTALK line, the Icloud
                    // type an X-IMPP line, and other types write nothing for this property.
                    if (f_Contact.m_enumContactType.Equals(ContactItem.ContactType.Gsuit))
                        f_strVcardData = f_strVcardData + Environment.NewLine + "X-GTALK:" + strFromPropFile;
                    if (f_Contact.m_enumContactType.Equals(ContactItem.ContactType.Icloud))
                    {
                        // The Icloud form expects a value with at least two colons and writes its
                        // second and third parts: "a:b:c" gives "googletalk: b:c". A value with
                        // fewer parts throws, the outer catch logs it and no file is written for
                        // this contact.
                        messengerProp = strFromPropFile.Split(':');
                        f_strVcardData = f_strVcardData + Environment.NewLine + "X-IMPP;X-SERVICE-TYPE=googletalk: " + messengerProp[1] + ":" + messengerProp[2];
                    }
                }
                if (!string.IsNullOrEmpty(f_Contact.AIM))
                {
                    strFromPropFile = f_Contact.AIM.TrimEnd('\0').Replace(";", @"\;");
                    // The messenger properties below follow one pattern: an IMPP line built from
                    // the split parts for the Icloud type, otherwise an X- line with the escaped
                    // value.
                    if (f_Contact.m_enumContactType.Equals(ContactItem.ContactType.Icloud))
                    {
                        messengerProp = strFromPropFile.Split(':');
                        f_strVcardData = f_strVcardData + Environment.NewLine + "IMPP;X-SERVICE-TYPE=aim: " + messengerProp[1] + ":" + messengerProp[2];
                    }
                    else
                        f_strVcardData = f_strVcardData + Environment.NewLine + "X-AIM:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.Yahoo))
                {
                    strFromPropFile = f_Contact.Yahoo.TrimEnd('\0').Replace(";", @"\;");
                    if (f_Contact.m_enumContactType.Equals(ContactItem.ContactType.Icloud))
                    {
                        messengerProp = strFromPropFile.Split(':');
                        f_strVcardData = f_strVcardData + Environment.NewLine + "IMPP;X-SERVICE-TYPE=yahoo: " + messengerProp[1] + ":" + messengerProp[2];
                    }
                    else
                        f_strVcardData = f_strVcardData + Environment.NewLine + "X-YAHOO:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.QQ))
                {
                    strFromPropFile = f_Contact.QQ.TrimEnd('\0').Replace(";", @"\;");
                    if (f_Contact.m_enumContactType.Equals(ContactItem.ContactType.Icloud))
                    {
                        messengerProp = strFromPropFile.Split(':');
                        f_strVcardData = f_strVcardData + Environment.NewLine + "IMPP;X-SERVICE-TYPE=qq: " + messengerProp[1] + ":" + messengerProp[2];
                    }
                    else
                        f_strVcardData = f_strVcardData + Environment.NewLine + "X-QQ:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.MSN))
                {
                    strFromPropFile = f_Contact.MSN.TrimEnd('\0').Replace(";", @"\;");
                    if (f_Contact.m_enumContactType.Equals(ContactItem.ContactType.Icloud))
                    {
                        messengerProp = strFromPropFile.Split(':');
                        f_strVcardData = f_strVcardData + Environment.NewLine + "IMPP;X-SERVICE-TYPE=msn: " + messengerProp[1] + ":" + messengerProp[2];
                    }
                    else
                        f_strVcardData = f_strVcardData + Environment.NewLine + "X-MSN:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.ICQ))
                {
                    strFromPropFile = f_Contact.ICQ.TrimEnd('\0').Replace(";", @"\;");
                    if (f_Contact.m_enumContactType.Equals(ContactItem.ContactType.Icloud))
                    {
                        messengerProp = strFromPropFile.Split(':');
                        f_strVcardData = f_strVcardData + Environment.NewLine + "IMPP;X-SERVICE-TYPE=icq: " + messengerProp[1] + ":" + messengerProp[2];
                    }
                    else
                        f_strVcardData = f_strVcardData + Environment.NewLine + "X-ICQ:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.JabberID))
                {
                    strFromPropFile = f_Contact.JabberID.TrimEnd('\0').Replace(";", @"\;");
                    if (f_Contact.m_enumContactType.Equals(ContactItem.ContactType.Icloud))
                    {
                        messengerProp = strFromPropFile.Split(':');
                        f_strVcardData = f_strVcardData + Environment.NewLine + "IMPP;X-SERVICE-TYPE=jabber: " + messengerProp[1] + ":" + messengerProp[2];
                    }
                    else
                        f_strVcardData = f_strVcardData + Environment.NewLine + "X-JABBER:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.Skype))
                {
                    strFromPropFile = f_Contact.Skype.TrimEnd('\0').Replace(";", @"\;");
                    if (f_Contact.m_enumContactType.Equals(ContactItem.ContactType.Icloud))
                    {
                        messengerProp = strFromPropFile.Split(':');
                        f_strVcardData = f_strVcardData + Environment.NewLine + "IMPP;X-SERVICE-TYPE=skype: " + messengerProp[1] + ":" + messengerProp[2];
                    }
                    else
                        f_strVcardData = f_strVcardData + Environment.NewLine + "X-SKYPE:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.FaceBook))
                {
                    strFromPropFile = f_Contact.FaceBook.TrimEnd('\0').Replace(";", @"\;");
                    // This property is split and written as IMPP whatever the contact type.
                    messengerProp = strFromPropFile.Split(':');
                    f_strVcardData = f_strVcardData + Environment.NewLine + "IMPP;X-SERVICE-TYPE=facebook: " + messengerProp[1] + ":" + messengerProp[2];
                }
                if (!string.IsNullOrEmpty(f_Contact.GaduGadu))
                {
                    strFromPropFile = f_Contact.GaduGadu.TrimEnd('\0').Replace(";", @"\;");
                    if (f_Contact.m_enumContactType.Equals(ContactItem.ContactType.Icloud))
                        messengerProp = strFromPropFile.Split(':');
                    f_strVcardData = f_strVcardData + Environment.NewLine + "IMPP;X-SERVICE-TYPE=gadugadu: " + messengerProp[1] + ":" + messengerProp[2];
                }

                if (!string.IsNullOrEmpty(f_Contact.XROLE))
                {
                    strFromPropFile = f_Contact.XROLE.TrimEnd('\0').Replace(";", @"\;");
                    // The role text goes out as a ROLE line.
                    f_strVcardData = f_strVcardData + Environment.NewLine + "ROLE:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.Body))
                {
                    strFromPropFile = f_Contact.Body.TrimEnd('\0').Replace(";", @"\;").Replace('\n', ' ').Replace('\r', ' ');
                    // Body is written as a second NOTE line when present, with line breaks
                    // flattened the same way as Notes.
                    f_strVcardData = f_strVcardData + Environment.NewLine + "NOTE:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.XKIND))
                {
                    strFromPropFile = f_Contact.XKIND.TrimEnd('\0').Replace(";", @"\;").Replace('\n', ' ').Replace('\r', ' ');
                    f_strVcardData = f_strVcardData + Environment.NewLine + "KIND:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.XMEMBER))
                {
                    strFromPropFile = f_Contact.XMEMBER.TrimEnd('\0').Replace(";", @"\;").Replace('\n', ' ').Replace('\r', ' ');
                    f_strVcardData = f_strVcardData + Environment.NewLine + "MEMBER:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.UID))
                {
                    strFromPropFile = f_Contact.UID.TrimEnd('\0').Replace(";", @"\;").Replace('\n', ' ').Replace('\r', ' ');
                    f_strVcardData = f_strVcardData + Environment.NewLine + "UID:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.PHOTOURL))
                {
                    strFromPropFile = f_Contact.PHOTOURL.TrimEnd('\0').Replace(";", @"\;").Replace('\n', ' ').Replace('\r', ' ');
                    f_strVcardData = f_strVcardData + Environment.NewLine + "PHOTO URL:" + strFromPropFile;
                }


                #region Business Address
                // ADR is assembled as PO box;street;city;state;postal code;country. It starts as
                // ";", and a present PO box replaces that start. Example with only city "C": ";"
                // becomes ";;", then ";;;", then ";;;C;", then ";;;C;;" and finally ";;;C;;;".
                strFromPropFile = ";";

                if (!string.IsNullOrEmpty(f_Contact.BusinessAddressPostOfficeBox))
                {
                    strFromPropFile = f_Contact.BusinessAddressPostOfficeBox.TrimEnd('\0').Replace(";", @"\;") + ";";
                }
                else
                {
                    strFromPropFile += ";";
                }
                if (!string.IsNullOrEmpty(f_Contact.BusinessAddressStreet))
                {
                    strFromPropFile = strFromPropFile + f_Contact.BusinessAddressStreet.TrimEnd('\0').Replace(";", @"\;") + ";";
                }
                else
                {
                    strFromPropFile += ";";
                }
                if (!string.IsNullOrEmpty(f_Contact.BusinessAddressCity))
                {
                    strFromPropFile = strFromPropFile + f_Contact.BusinessAddressCity.TrimEnd('\0').Replace(";", @"\;") + ";";
                }
                else
                {
                    strFromPropFile += ";";
                }
                if (!string.IsNullOrEmpty(f_Contact.BusinessAddressState))
                {
                    strFromPropFile = strFromPropFile + f_Contact.BusinessAddressState.TrimEnd('\0').Replace(";", @"\;") + ";";
                }
                else
                {
                    strFromPropFile += ";";
                }
                if (!string.IsNullOrEmpty(f_Contact.BusinessAddressPostalCode))
                {
                    strFromPropFile = strFromPropFile + f_Contact.BusinessAddressPostalCode.TrimEnd('\0').Replace(";", @"\;") + ";";
                }
                else
                {
                    strFromPropFile += ";";
                }
                if (!string.IsNullOrEmpty(f_Contact.BusinessAddressCountry))
                {
                    strFromPropFile = strFromPropFile + f_Contact.BusinessAddressCountry.TrimEnd('\0').Replace(";", @"\;");
                }
                // The ADR lines are written only when a PO box, street, city or postal code is
                // present; a state or country alone does not produce them.
                if (!string.IsNullOrEmpty(f_Contact.BusinessAddressPostOfficeBox) || !string.IsNullOrEmpty(f_Contact.BusinessAddressStreet) || !string.IsNullOrEmpty(f_Contact.BusinessAddressCity) || !string.IsNullOrEmpty(f_Contact.BusinessAddressPostalCode))
                {
                    // Line breaks inside the parts become ';' so the ADR value stays on one line.
                    if (strFromPropFile.Contains("\n"))
                    {
                        strFromPropFile = strFromPropFile.Replace("\n", ";");
                    }
                    // The item1 prefix groups this ADR with its X-ABADR country line.
                    f_strVcardData = f_strVcardData + Environment.NewLine + "item1.ADR;TYPE=WORK:" + strFromPropFile;
                    f_strVcardData = f_strVcardData + Environment.NewLine + "item1.X-ABADR:" + f_Contact.BusinessAddressCountry;

                    // With a full business address mapped, the LABEL line carries it in
                    // quoted-printable form; without one, the LABEL value is the ADR text built
                    // above.
                    if (!string.IsNullOrEmpty(f_Contact.BusinessAddress))
                    {
                        strFromPropFile = f_Contact.BusinessAddress;
                        AddVCardSymbolsForAddress(ref strFromPropFile);
                    }

                    f_strVcardData = f_strVcardData + Environment.NewLine + "LABEL;WORK;ENCODING=QUOTED-PRINTABLE:" + strFromPropFile;
                }
                #endregion


                #region Home Address
                // Same assembly as the business address, except that a missing country adds a
                // final ';'.
                strFromPropFile = ";";

                if (!string.IsNullOrEmpty(f_Contact.HomeAddressPostOfficeBox))
                {
                    strFromPropFile = f_Contact.HomeAddressPostOfficeBox.TrimEnd('\0').Replace(";", @"\;") + ";";
                }
                else
                {
                    strFromPropFile += ";";
                }
                if (!string.IsNullOrEmpty(f_Contact.HomeAddressStreet))
                {
                    strFromPropFile = strFromPropFile + f_Contact.HomeAddressStreet.TrimEnd('\0').Replace(";", @"\;") + ";";
                }
                else
                {
                    strFromPropFile += ";";
                }
                if (!string.IsNullOrEmpty(f_Contact.HomeAddressCity))
                {
                    strFromPropFile = strFromPropFile + f_Contact.HomeAddressCity.TrimEnd('\0').Replace(";", @"\;") + ";";
                }
                else
                {
                    strFromPropFile += ";";
                }
                if (!string.IsNullOrEmpty(f_Contact.HomeAddressState))
                {
                    strFromPropFile = strFromPropFile + f_Contact.HomeAddressState.TrimEnd('\0').Replace(";", @"\;") + ";";
                }
                else
                {
                    strFromPropFile += ";";
                }
                if (!string.IsNullOrEmpty(f_Contact.HomeAddressPostalCode))
                {
                    strFromPropFile = strFromPropFile + f_Contact.HomeAddressPostalCode.TrimEnd('\0').Replace(";", @"\;") + ";";
                }
                else
                {
                    strFromPropFile += ";";
                }
                if (!string.IsNullOrEmpty(f_Contact.HomeAddressCountry))
                {
                    strFromPropFile = strFromPropFile + f_Contact.HomeAddressCountry.TrimEnd('\0').Replace(";", @"\;");
                }
                else
                {
                    strFromPropFile += ";";
                }
                // The home ADR lines need a PO box, street, city, country code or postal code.
                if (!string.IsNullOrEmpty(f_Contact.HomeAddressPostOfficeBox) || !string.IsNullOrEmpty(f_Contact.HomeAddressStreet) || !string.IsNullOrEmpty(f_Contact.HomeAddressCity) || !string.IsNullOrEmpty(f_Contact.HomeAddressCountryCode) || !string.IsNullOrEmpty(f_Contact.HomeAddressPostalCode))
                {
                    if (strFromPropFile.Contains("\n"))
                    {
                        strFromPropFile = strFromPropFile.Replace("\n", ";");
                    }
                    // The item2 prefix pairs this ADR with its own X-ABADR line.
                    f_strVcardData = f_strVcardData + Environment.NewLine + "item2.ADR;TYPE=HOME:" + strFromPropFile;
                    f_strVcardData = f_strVcardData + Environment.NewLine + "item2.X-ABADR:" + f_Contact.HomeAddressCountry;

                    if (!string.IsNullOrEmpty(f_Contact.HomeAddress))
                    {
                        strFromPropFile = f_Contact.HomeAddress;
                        // The full home address gets the same quoted-printable line-feed marking
                        // as the business one.
                        AddVCardSymbolsForAddress(ref strFromPropFile);
                    }

                    f_strVcardData = f_strVcardData + Environment.NewLine + "LABEL;HOME;ENCODING=QUOTED-PRINTABLE:" + strFromPropFile;
                }
                #endregion


                #region Other Address
                // Same assembly for the other address; this block writes ADR and X-ABADR but no
                // LABEL line.
                strFromPropFile = ";";

                if (!string.IsNullOrEmpty(f_Contact.OtherAddressPostOfficeBox))
                {
                    strFromPropFile = f_Contact.OtherAddressPostOfficeBox.TrimEnd('\0').Replace(";", @"\;") + ";";
                }
                else
                {
                    strFromPropFile += ";";
                }
                if (!string.IsNullOrEmpty(f_Contact.OtherAddressStreet))
                {
                    strFromPropFile = strFromPropFile + f_Contact.OtherAddressStreet.TrimEnd('\0').Replace(";", @"\;") + ";";
                }
                else
                {
                    strFromPropFile += ";";
                }
                if (!string.IsNullOrEmpty(f_Contact.OtherAddressCity))
                {
                    strFromPropFile = strFromPropFile + f_Contact.OtherAddressCity.TrimEnd('\0').Replace(";", @"\;") + ";";
                }
                else
                {
                    strFromPropFile += ";";
                }
                if (!string.IsNullOrEmpty(f_Contact.OtherAddressState))
                {
                    strFromPropFile = strFromPropFile + f_Contact.OtherAddressState.TrimEnd('\0').Replace(";", @"\;") + ";";
                }
                else
                {
                    strFromPropFile += ";";
                }
                if (!string.IsNullOrEmpty(f_Contact.OtherAddressPostalCode))
                {
                    strFromPropFile = strFromPropFile + f_Contact.OtherAddressPostalCode.TrimEnd('\0').Replace(";", @"\;") + ";";
                }
                else
                {
                    strFromPropFile += ";";
                }
                if (!string.IsNullOrEmpty(f_Contact.OtherAddressCountry))
                {
                    strFromPropFile = strFromPropFile + f_Contact.OtherAddressCountry.TrimEnd('\0').Replace(";", @"\;");
                }
                // Unlike the two blocks above, the full OtherAddress text also triggers these
                // lines, though only the individual parts go into ADR.
                if (!string.IsNullOrEmpty(f_Contact.OtherAddress) || !string.IsNullOrEmpty(f_Contact.OtherAddressStreet) || !string.IsNullOrEmpty(f_Contact.OtherAddressCity) || !string.IsNullOrEmpty(f_Contact.OtherAddressCountryCode) || !string.IsNullOrEmpty(f_Contact.OtherAddressPostalCode))
                {
                    if (strFromPropFile.Contains("\n"))
                    {
                        strFromPropFile = strFromPropFile.Replace("\n", ";");
                    }

                    f_strVcardData = f_strVcardData + Environment.NewLine + "item3.ADR;TYPE=OTHER:" + strFromPropFile;
                    f_strVcardData = f_strVcardData + Environment.NewLine + "item3.X-ABADR:" + f_Contact.OtherAddressCountry;
                }
                #endregion

                if (!string.IsNullOrEmpty(f_Contact.XMS_OL_DEFAULT_POSTAL_ADDRESS))
                {
                    strFromPropFile = f_Contact.XMS_OL_DEFAULT_POSTAL_ADDRESS.TrimEnd('\0').Replace(";", @"\;");
                }

                #region "Telephone"

                // Each number present gives one TEL line whose parameters name its kind: a mobile
                // number "123" becomes "TEL;TYPE=CELL:123".
                if (!string.IsNullOrEmpty(f_Contact.MobileTelephoneNumber))
                {
                    strFromPropFile = f_Contact.MobileTelephoneNumber.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "TEL;TYPE=CELL:" + strFromPropFile;
                }

                if (!string.IsNullOrEmpty(f_Contact.XIPhone))
                {
                    strFromPropFile = f_Contact.XIPhone.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "TEL;TYPE=IPHONE:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.HomeTelephoneNumber))
                {
                    strFromPropFile = f_Contact.HomeTelephoneNumber.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "TEL;TYPE=HOME:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.BusinessTelephoneNumber))
                {
                    strFromPropFile = f_Contact.BusinessTelephoneNumber.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "TEL;TYPE=WORK:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.Business2TelephoneNumber))
                {
                    strFromPropFile = f_Contact.Business2TelephoneNumber.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "TEL;WORK;VOICE:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.XMainPhone))
                {
                    strFromPropFile = f_Contact.XMainPhone.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "TEL;TYPE=MAIN:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.HomeFaxNumber))
                {
                    strFromPropFile = f_Contact.HomeFaxNumber.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "TEL;TYPE=HOME;TYPE=FAX:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.BusinessFaxNumber))
                {
                    strFromPropFile = f_Contact.BusinessFaxNumber.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "TEL;TYPE=WORK;TYPE=FAX:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.PagerNumber))
                {
                    strFromPropFile = f_Contact.PagerNumber.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "TEL;TYPE=PAGER:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.CarTelephoneNumber))
                {
                    strFromPropFile = f_Contact.CarTelephoneNumber.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "TEL;CAR:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.OtherTelephoneNumber))
                {
                    strFromPropFile = f_Contact.OtherTelephoneNumber.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "TEL;VOICE:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.OtherFaxNumber))
                {
                    strFromPropFile = f_Contact.OtherFaxNumber.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "TEL;FAX:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.Home2TelephoneNumber))
                {
                    strFromPropFile = f_Contact.Home2TelephoneNumber.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "TEL;HOME:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.ISDNNumber))
                {
                    strFromPropFile = f_Contact.ISDNNumber.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "TEL;ISDN:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.PrimaryTelephoneNumber))
                {
                    strFromPropFile = f_Contact.PrimaryTelephoneNumber.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "TEL;PREF:" + strFromPropFile;
                }
                // Assistant, company, callback, radio and TTY numbers use X-MS-TEL lines rather
                // than TEL.
                if (!string.IsNullOrEmpty(f_Contact.AssistantTelephoneNumber))
                {
                    strFromPropFile = f_Contact.AssistantTelephoneNumber.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-MS-TEL;VOICE;ASSISTANT:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.CompanyMainTelephoneNumber))
                {
                    strFromPropFile = f_Contact.CompanyMainTelephoneNumber.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-MS-TEL;VOICE;COMPANY:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.CallbackTelephoneNumber))
                {
                    strFromPropFile = f_Contact.CallbackTelephoneNumber.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-MS-TEL;VOICE;CALLBACK:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.RadioTelephoneNumber))
                {
                    strFromPropFile = f_Contact.RadioTelephoneNumber.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-MS-TEL;VOICE;RADIO:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.TTYTDDTelephoneNumber))
                {
                    strFromPropFile = f_Contact.TTYTDDTelephoneNumber.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-MS-TEL;TTYTDD:" + strFromPropFile;
                }

                #endregion

                if (!string.IsNullOrEmpty(f_Contact.PersonalHomePage))
                {
                    strFromPropFile = f_Contact.PersonalHomePage.TrimEnd('\0').Replace(";", @"\;");
                    // Personal and business home pages are told apart by the HOME and WORK
                    // parameters on URL.
                    f_strVcardData = f_strVcardData + Environment.NewLine + "URL;HOME:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.BusinessHomePage))
                {
                    strFromPropFile = f_Contact.BusinessHomePage.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "URL;WORK:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.Profession))
                {
                    strFromPropFile = f_Contact.Profession.TrimEnd('\0').Replace(";", @"\;");
                    // Profession is written as a URL line with a ROLE parameter.
                    f_strVcardData = f_strVcardData + Environment.NewLine + "URL;ROLE:" + strFromPropFile;
                }

                // Written as year-month-day with month and day padded to two digits: month 3 and
                // day 7 give "-03-07" after the year. The same text goes out twice, as
                // X-MS-ANNIVERSARY and as X-ABDATE.
                if (f_Contact.Anniversary != DateTime.MinValue)
                {
                    value = f_Contact.Anniversary.Year.ToString() + "-";
                    value += (f_Contact.Anniversary.Month < 10) ? "0" + f_Contact.Anniversary.Month.ToString() + "-" : f_Contact.Anniversary.Month.ToString() + "-";
                    value += (f_Contact.Anniversary.Day < 10) ? "0" + f_Contact.Anniversary.Day.ToString() : f_Contact.Anniversary.Day.ToString();

                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-MS-ANNIVERSARY:" + value;
                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-ABDATE:" + value;
                }

                // Emails are written third, second, first, each marked PREF and INTERNET.
                if (!string.IsNullOrEmpty(f_Contact.Email3Address))
                {
                    strFromPropFile = f_Contact.Email3Address.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "EMAIL;PREF;INTERNET:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.Email2Address))
                {
                    strFromPropFile = f_Contact.Email2Address.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "EMAIL;PREF;INTERNET:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.Email1Address))
                {
                    strFromPropFile = f_Contact.Email1Address.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "EMAIL;PREF;INTERNET:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.TelexNumber))
                {
                    strFromPropFile = f_Contact.TelexNumber.TrimEnd('\0').Replace(";", @"\;");
                    // The telex number is written on an EMAIL line with a TLX parameter.
                    f_strVcardData = f_strVcardData + Environment.NewLine + "EMAIL;TLX:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.IMAddress))
                {
                    strFromPropFile = f_Contact.IMAddress.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-MS-IMADDRESS;CHARSET=utf-8:" + strFromPropFile;
                }
                // The four custom user fields are not assigned by the switch in ExportStart; each
                // goes out as an X-MS-TEXT line when present.
                if (!string.IsNullOrEmpty(f_Contact.User1))
                {
                    strFromPropFile = f_Contact.User1.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-MS-TEXT;CUSTOM1;CHARSET=utf-8:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.User2))
                {
                    strFromPropFile = f_Contact.User2.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-MS-TEXT;CUSTOM2;CHARSET=utf-8::" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.User3))
                {
                    strFromPropFile = f_Contact.User3.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-MS-TEXT;CUSTOM3;CHARSET=utf-8::" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.User4))
                {
                    strFromPropFile = f_Contact.User4.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-MS-TEXT;CUSTOM4;CHARSET=utf-8::" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.ManagerName))
                {
                    strFromPropFile = f_Contact.ManagerName.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-MS-MANAGER:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.AssistantName))
                {
                    strFromPropFile = f_Contact.AssistantName.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-MS-ASSISTANT:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.Spouse))
                {
                    strFromPropFile = f_Contact.Spouse.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-MS-SPOUSE:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.InternetFreeBusyAddress))
                {
                    strFromPropFile = f_Contact.InternetFreeBusyAddress.TrimEnd('\0').Replace(";", @"\;");
                    // The free/busy address goes out as FBURL.
                    f_strVcardData = f_strVcardData + Environment.NewLine + "FBURL:" + strFromPropFile;
                }

                if (!string.IsNullOrEmpty(f_Contact.XSKYPE_PROFILE))
                {
                    strFromPropFile = f_Contact.XSKYPE_PROFILE.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-SKYPE-PROFILE:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.AIM))
                {
                    strFromPropFile = f_Contact.XSKYPE_PROFILE.TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "X-SKYPE-PROFILE:" + strFromPropFile;
                }
                if (!string.IsNullOrEmpty(f_Contact.XPRODID))
                {
                    strFromPropFile = f_Contact.XPRODID.TrimEnd('\0').Replace(";", @"\;");
                    // A product identifier, when present, goes out as PRODID.
                    f_strVcardData = f_strVcardData + Environment.NewLine + "PRODID:" + strFromPropFile;
                }
                if (f_Contact.XREV != DateTime.MinValue)
                {
                    // REV uses DateTime.ToString, so its format follows the current culture.
                    strFromPropFile = f_Contact.XREV.ToString().TrimEnd('\0').Replace(";", @"\;");
                    f_strVcardData = f_strVcardData + Environment.NewLine + "REV:" + strFromPropFile;
                }

                // END:VCARD and a final line break close the card; in single-file mode the next
                // card is appended after it.
                f_strVcardData = f_strVcardData + Environment.NewLine + "END:VCARD";
                f_strVcardData += Environment.NewLine;

                // Sanitising comes last, after the name was chosen, so characters a cell may hold,
                // such as '/' or ':', cannot change the target folder.
                fileTosave = RemoveInvalidCharsFromFileName(fileTosave);
                // The card always lands directly inside the export folder with a .vcf extension.
                SavevCard(f_DestinationFolderPath + "\\" + fileTosave + ".vcf", f_strVcardData, p_SingleVcardFile);
            }
            catch (Exception ex)
            {
                // A failure drops this one contact; ExportStart carries on with the next row.
                m_objLogFile.Error("Excel2vCard -> WriteToVcard()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);

            }
        }

        /// <summary>
        /// Replaces each character listed by Path.GetInvalidFileNameChars with '_' and cuts the
        /// result to 250 characters. Example: "A/B:C" becomes "A_B_C".
        /// </summary>
        internal static string RemoveInvalidCharsFromFileName(string filename)
        {
            string sanitised = filename;

            foreach (char invalid in Path.GetInvalidFileNameChars())
            {
                sanitised = sanitised.Replace(invalid, '_');
            }

            // A longer name, such as a 300-character full name, keeps its first 250 characters.
            if (sanitised.Length > 250)
            {
                sanitised = sanitised.Substring(0, 250);
            }
            return sanitised;
        }

        /// <summary>
        /// Writes one card's text. In single-file mode every card goes into the first .vcf found in
        /// the folder; in separate mode an existing name gets a "(n)" suffix, so no card overwrites
        /// another.
        /// </summary>
        private void SavevCard(string p_DestinationPath, string f_strVCardData, bool p_AllContactInSingleVcf)
        {
            FileStream fs = null;
            BinaryWriter bw = null;
            try
            {
                if (p_AllContactInSingleVcf)
                {
                    // The folder part of the path is where the shared file lives.
                    string folderPath = Path.GetDirectoryName(p_DestinationPath);

                    // system cannot find the path specified
                    if (!Directory.Exists(folderPath))
                    {
                        Directory.CreateDirectory(folderPath);
                    }

                    // Each export uses a fresh folder, so the first card creates Contact.vcf
                    // below, and every later card finds that file here and appends to it.
                    string[] vcfarr = Directory.GetFiles(folderPath, "*.vcf");
                    if (vcfarr.Length > 0)
                    {
                        string vcfFilename = vcfarr[0];
                        using (StreamWriter w = File.AppendText(vcfFilename))
                        {
                            // AppendText writes UTF-8; WriteLine adds one more line break after
                            // the card's own, leaving a blank line between appended cards.
                            w.WriteLine(f_strVCardData);
                        }
                    }
                    else
                    {
                        if (!File.Exists(p_DestinationPath))
                        {
                            // The UTF-8 bytes are written raw, so the file starts without a
                            // byte-order mark: GetBytes returns no preamble and Write(byte[])
                            // stores the bytes as given.
                            fs = File.Create(p_DestinationPath);
                            bw = new BinaryWriter(fs, Encoding.UTF8);
                            bw.Write(Encoding.UTF8.GetBytes(f_strVCardData));
                        }
                        else
                        {
                            using (StreamWriter w = File.AppendText(p_DestinationPath))
                            {
                                w.WriteLine(f_strVCardData);
                            }
                        }
                    }
                }
                else
                {
                    if (File.Exists(p_DestinationPath))
                    {
                        // Tries name(1), name(2) and so on until a free name is found: with X.vcf
                        // and X(1).vcf present, the new card becomes X(2).vcf.
                        int i = 0;
                        String uniquenameoffile = p_DestinationPath;
                        string extension = Path.GetExtension(p_DestinationPath);
                        // p_DestinationPath is reused to hold the bare file name from which
                        // candidates are built.
                        p_DestinationPath = Path.GetFileNameWithoutExtension(uniquenameoffile);
                        string path = Path.GetDirectoryName(uniquenameoffile);
                        while (File.Exists(uniquenameoffile))
                        {
                            uniquenameoffile = path + "\\" + p_DestinationPath + "(" + (++i) + ")" + extension;
                        }
                        fs = File.Create(uniquenameoffile);
                        // The writer's encoding has no effect here, since only a byte array is
                        // written.
                        bw = new BinaryWriter(fs, Encoding.Default);
                        bw.Write(Encoding.UTF8.GetBytes(f_strVCardData));

                    }
                    else
                    {
                        fs = File.Create(p_DestinationPath);
                        bw = new BinaryWriter(fs, Encoding.UTF8);
                        bw.Write(Encoding.UTF8.GetBytes(f_strVCardData));
                    }
                }
                
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel2vCard -> SavevCard()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
            finally
            {
                // Closing the writer also closes its stream; the separate stream close covers the
                // case where the writer was never created.
                if (bw != null)
                {
                    bw.Close();
                    bw = null;
                }
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
            }
        }

        /// <summary>
        /// Marks each line feed for quoted-printable output: "=0A" encodes the line feed, and the
        /// "=" before the real break is a soft line break. Example: "Street\nCity" becomes
        /// "Street=0A=\nCity".
        /// </summary>
        private void AddVCardSymbolsForAddress(ref string address)
        {
            address = address.Replace("\n", "=0A=\n");
        }

        /// <summary>
        /// True for any non-empty destination text; the folder is created later if it does not
        /// exist.
        /// </summary>
        private bool checkforDestPath()
        {
            if (string.IsNullOrEmpty(textBoxDest.Text))
                return false;
            else
                return true;
        }

        #endregion

        #region "Map Column"
        /// <summary>
        /// Fills the vCard list with every field name ExportStart's switch handles and the Excel
        /// list with the header names the read worker collected. Both combo boxes are Sorted, so
        /// entries show alphabetically whatever the order added, and index 0 selects the first name
        /// in that order.
        /// </summary>
        private void addValuesToComboBox()
        {
            try
            {
                if (comboBoxVcardFields.Items.Count == 0)
                {
                    comboBoxVcardFields.Items.Add("FirstName");
                    comboBoxVcardFields.Items.Add("LastName");
                    comboBoxVcardFields.Items.Add("FullName");
                    comboBoxVcardFields.Items.Add("Birthday");
                    comboBoxVcardFields.Items.Add("BusinessAddress");
                    comboBoxVcardFields.Items.Add("BusinessAddressCity");
                    comboBoxVcardFields.Items.Add("BusinessAddressCountry");
                    comboBoxVcardFields.Items.Add("BusinessAddressPostalCode");
                    comboBoxVcardFields.Items.Add("BusinessAddressState");
                    comboBoxVcardFields.Items.Add("BusinessAddressStreet");
                    comboBoxVcardFields.Items.Add("BusinessFaxNumber");
                    comboBoxVcardFields.Items.Add("BusinessHomePage");
                    comboBoxVcardFields.Items.Add("BusinessTelephoneNumber");
                    comboBoxVcardFields.Items.Add("BusinessTelephoneNumber2");
                    comboBoxVcardFields.Items.Add("Company");
                    comboBoxVcardFields.Items.Add("Categories");
                    comboBoxVcardFields.Items.Add("Department");
                    comboBoxVcardFields.Items.Add("EmailAddress");
                    comboBoxVcardFields.Items.Add("EmailDisplayName");
                    comboBoxVcardFields.Items.Add("EmailAddress2");
                    comboBoxVcardFields.Items.Add("EmailAddress3");
                    comboBoxVcardFields.Items.Add("Gender");
                    comboBoxVcardFields.Items.Add("Hobby");
                    comboBoxVcardFields.Items.Add("HomeAddress");
                    comboBoxVcardFields.Items.Add("HomeAddressCity");
                    comboBoxVcardFields.Items.Add("HomeAddressCountry");
                    comboBoxVcardFields.Items.Add("HomeAddressPostalCode");
                    comboBoxVcardFields.Items.Add("HomeAddressState");
                    comboBoxVcardFields.Items.Add("HomeAddressStreet");
                    comboBoxVcardFields.Items.Add("HomeFaxNumber");
                    comboBoxVcardFields.Items.Add("HomeTelephoneNumber");
                    comboBoxVcardFields.Items.Add("HomeTelephoneNumber2");
                    comboBoxVcardFields.Items.Add("IMAddress");
                    comboBoxVcardFields.Items.Add("Initials");
                    comboBoxVcardFields.Items.Add("ISDNNumber");
                    comboBoxVcardFields.Items.Add("JobTitle");
                    comboBoxVcardFields.Items.Add("MailingAddress");
                    comboBoxVcardFields.Items.Add("Notes");
                    comboBoxVcardFields.Items.Add("OtherAddressCity");
                    comboBoxVcardFields.Items.Add("OtherAddressState");
                    comboBoxVcardFields.Items.Add("OtherAddressCountry");
                    comboBoxVcardFields.Items.Add("OtherAddressPostalCode");
                    comboBoxVcardFields.Items.Add("OtherAddress");
                    comboBoxVcardFields.Items.Add("MiddleName");
                    comboBoxVcardFields.Items.Add("MobileNumber");
                    comboBoxVcardFields.Items.Add("Suffix");
                    comboBoxVcardFields.Items.Add("TelexNumber");
                    comboBoxVcardFields.Items.Add("Title");
                    comboBoxVcardFields.Items.Add("WebPage");
                    comboBoxVcardFields.Items.Add("NickName");
                    comboBoxVcardFields.Items.Add("Profession");
                    comboBoxVcardFields.Items.Add("ManagerName");
                    comboBoxVcardFields.Items.Add("AssistantName");
                    comboBoxVcardFields.Items.Add("RadioNumber");
                    comboBoxVcardFields.Items.Add("Spouse / Partner Name");
                    comboBoxVcardFields.Items.Add("Anniversary");
                    comboBoxVcardFields.Items.Add("PrimaryNumber");
                    comboBoxVcardFields.Items.Add("CallBackNumber");
                    comboBoxVcardFields.Items.Add("OtherPostalCode");
                    comboBoxVcardFields.Items.Add("OtherAddressStreet");
                    comboBoxVcardFields.Items.Add("OtherTelephoneNumber");
                    comboBoxVcardFields.Items.Add("OtherFaxNumber");
                    comboBoxVcardFields.Items.Add("CompanyTelephoneNumber");
                    comboBoxVcardFields.Items.Add("AssistantNumber");
                    comboBoxVcardFields.Items.Add("CarNumber");
                    comboBoxVcardFields.Items.Add("TTY/TTDNumber");
                    comboBoxVcardFields.Items.Add("Prefix");
                    comboBoxVcardFields.Items.Add("PageNumber");


                    // Clearing first keeps the Excel list from growing duplicates when it is
                    // filled again.
                    comboBoxExcelFileds.Items.Clear();
                    
                    foreach (string str in lstExcelItems)
                        comboBoxExcelFileds.Items.Add(str);

                    // Setting index 0 throws on an empty list, for instance when the read found no
                    // headers; the catch logs it.
                    comboBoxVcardFields.SelectedIndex = 0;
                    comboBoxExcelFileds.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel2vCard -> addValuesToComboBox()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Steps back one page. The caption becomes "Next" without the arrow; any caption other
        /// than "Convert" makes btnNext navigate.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                stepCount--;
                btnNext.Text = "Next";
                // Back on the Select page there is no earlier step, so Previous is disabled.
                if (stepCount == 1)
                {
                    btnPrevious.Enabled = false;
                    tabControlMiddle.TabPages.Remove(tabPageExport);
                    tabControlMiddle.TabPages.Add(tabPageSelect);
                    tabControlMiddle.SelectedTab = tabPageSelect;
                    tabControlMiddle.TabPages.Remove(tabPageMapColumns);
                }
                else if (stepCount == 2)
                {
                    btnPrevious.Enabled = true;
                    // Re-enables Next for the case where it was disabled on the Export page.
                    btnNext.Enabled = true;
                    tabControlMiddle.TabPages.Remove(tabPageExport);
                    tabControlMiddle.TabPages.Add(tabPageMapColumns);
                    tabControlMiddle.SelectedTab = tabPageMapColumns;
                    tabControlMiddle.TabPages.Remove(tabPageSelect);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel2vCard -> btnPrevious_Click()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Pairs the selected Excel header with the selected vCard field. The pair goes into
        /// dicMapPropertyValue and the list box, and both names leave their combo boxes, so each
        /// header and each field is used at most once until removed.
        /// </summary>
        private void btnAddItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxExcelFileds.SelectedItem != null && comboBoxVcardFields.SelectedItem != null)
                {
                    // A header that is already mapped keeps its first vCard field.
                    if (!dicMapPropertyValue.ContainsKey(comboBoxExcelFileds.SelectedItem.ToString()))
                        dicMapPropertyValue.Add(comboBoxExcelFileds.SelectedItem.ToString(), comboBoxVcardFields.SelectedItem.ToString());

                    // The list line is "header     --------->     field"; btnRemove splits on the
                    // arrow to get both names back.
                    if (!mappedbox.Items.Contains(comboBoxExcelFileds.SelectedItem?.ToString() + "     --------->     " + comboBoxVcardFields.SelectedItem?.ToString()))
                    {
                        mappedbox.Items.Add(comboBoxExcelFileds.SelectedItem?.ToString() + "     --------->     " + comboBoxVcardFields.SelectedItem?.ToString());
                        // Removing the selected item clears the selection, so the user picks again
                        // before the next Add.
                        comboBoxExcelFileds.Items.Remove(comboBoxExcelFileds.SelectedItem);
                        comboBoxExcelFileds.Refresh();
                        comboBoxVcardFields.Items.Remove(comboBoxVcardFields.SelectedItem);
                        comboBoxVcardFields.Refresh();
                    }
                }
                else
                {
                    // Without both selections nothing is mapped; the alert names the missing side,
                    // Excel first.
                    if (comboBoxExcelFileds.SelectedItem == null)
                        SysUtil.ShowAlert(strCompany, strProductName, "Please select excel field.", Choice.OK, IconType.Information);
                    else if (comboBoxVcardFields.SelectedItem == null)
                        SysUtil.ShowAlert(strCompany, strProductName, "Please select vCard field.", Choice.OK, IconType.Information);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel2vCard -> btnAddItem_Click()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Undoes one mapping: the selected line, its dictionary entry, and both names going back
        /// into their combo boxes, where Sorted puts them in order.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            string strMapSelected = null;
            // Only the arrow is the separator; the padding spaces stay with the names.
            string[] splitString = new string[] { "--------->" };
            try
            {
                if (mappedbox.Items.Count > 0)
                {
                    if (mappedbox.SelectedIndex != -1)
                    {
                        strMapSelected = mappedbox.Items[mappedbox.SelectedIndex].ToString();
                        mappedbox.Items.RemoveAt(mappedbox.SelectedIndex);
                        // Splitting on the arrow leaves the padding spaces around both halves,
                        // hence the Trim before the mapping is dropped and the names go back into
                        // their combo boxes.
                        string[] values = strMapSelected.Split(splitString, StringSplitOptions.None);
                        dicMapPropertyValue.Remove(values[0].Trim());
                        if (!comboBoxExcelFileds.Items.Contains(values[0].Trim()))
                            comboBoxExcelFileds.Items.Add(values[0].Trim());
                        if (!comboBoxVcardFields.Items.Contains(values[1].Trim()))
                            comboBoxVcardFields.Items.Add(values[1].Trim());
                        mappedbox.Refresh();
                    }
                    else
                    {
                        SysUtil.ShowAlert(strCompany, strProductName, "Please select item to remove from the list.", Choice.OK, IconType.Information);
                    }
                }
                else
                {
                    SysUtil.ShowAlert(strCompany, strProductName, "Please select item to remove from the list.", Choice.OK, IconType.Information);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel2vCard -> btnRemove_Click()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }
        #endregion

        #region "Save Button"
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The chosen folder becomes the export parent; each export then creates its own
                // timestamped subfolder inside it.
                FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                folderDialog.ShowNewFolderButton = true;
                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    textBoxDest.Text = folderDialog.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel2vCard -> btnSave_Click()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Keeps bl_AllowEmptyEmailAddress equal to the checkbox state.
        /// </summary>
        private void chkBoxAllowEmptyEmailAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBoxAllowEmptyEmailAddress.Checked)
                bl_AllowEmptyEmailAddress = true;
            else
                bl_AllowEmptyEmailAddress = false;
        }

        /// <summary>
        /// Keeps bl_SinglevCardFile equal to the checkbox state.
        /// </summary>
        private void chkBoxSinglevCardFile_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBoxSinglevCardFile.Checked)
                bl_SinglevCardFile = true;
            else
                bl_SinglevCardFile = false;
        }
        private void rdButtonVersion2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdButtonVersion2.Checked)
                bl_Version2 = true;
            else
                bl_Version2 = false;
        }

        private void rdButtonVersion3_CheckedChanged(object sender, EventArgs e)
        {
            if (rdButtonVersion3.Checked)
                bl_Version3 = true;
            else
                bl_Version3 = false;
        }

        private void rdButtonVersion4_CheckedChanged(object sender, EventArgs e)
        {
            if (rdButtonVersion4.Checked)
                bl_Version4 = true;
            else
                bl_Version4 = false;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Close raises FormClosing, whose confirmation can still cancel the exit.
                this.Close();
            }
            catch (Exception)
            {
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #endregion

        #region "Background Worker File Read"
        /// <summary>
        /// Runs on a worker thread: restarts Excel on the chosen workbook, collects the row-1
        /// headers and copies rows 2 to 100 as text into a DataTable, then binds it to the grid on
        /// the UI thread.
        /// </summary>
        private void backgroundWorkerFileRead_DoWork(object sender, DoWorkEventArgs e)
        {
            DataTable dt = null;
            // MAX_ROWS bounds the preview: rows 2 to 100 give 99 preview rows, however long the
            // sheet is.
            const int MAX_ROWS = 100;
            int prevCount = 0;

            try
            {
                dt = new DataTable();
                // The Excel that read a workbook before, or failed to open one, is shut down and
                // released before a new one starts, so that none is left running.
                if (excelApp != null)
                {
                    if (excelWorkbook != null)
                        excelWorkbook.Close(0, Type.Missing, Type.Missing);
                    excelWorkbook = null;
                    excelApp.Quit();
                    releaseObject(excelApp);
                }
                // Create excel instance.
                excelApp = new Excel.Application();
                // Every optional argument of Open is Type.Missing, so Excel uses its defaults and
                // only the path is given.
                excelWorkbook = excelApp.Workbooks.Open(textBoxSourcePath.Text, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // Only the first sheet of the workbook is previewed, mapped and exported. These
                // COM fields stay alive until the export completes, another workbook is read or
                // the form closes, because ExportStart and getOutlookProp read them again.
                excelWorksheet = excelWorkbook.Sheets[1];
                excelRange = excelWorksheet.UsedRange;
                // Set TotalItemCount.
                TotalItemCount = excelRange.Rows.Count - 1;

                int colCount = excelRange.Columns.Count;

                try
                {
                    for (int columnCount = 1; columnCount <= colCount; columnCount++)
                    {
                        try
                        {
                            // A header cell that is empty, or whose text already names a column,
                            // throws here, and that column is left out of both the table and the
                            // header list.
                            dt.Columns.Add(excelRange.Cells[1, columnCount].Value2.ToString());

                            if (excelRange.Cells[1, columnCount].Value2.ToString() != null)
                                lstExcelItems.Add(excelRange.Cells[1, columnCount].Value2.ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception)
                {
                }

                // Rows are read through the used range; when Value2 is null a cell is stored as an
                // empty string.
                for (int i = 2; i <= MAX_ROWS; i++)
                {
                    DataRow dr = dt.NewRow();
                    rowCounter = 0;

                    for (int columnCount = 1; columnCount <= colCount; columnCount++)
                    {
                        try
                        {
                            if (excelRange.Cells[i, columnCount] != null && excelRange.Cells[i, columnCount].Value2 != null)
                                dr[rowCounter] = excelRange.Cells[i, columnCount].Value2.ToString();
                            else
                                dr[rowCounter] = "";
                            rowCounter++;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // The percentage is taken before this row is added: 0 for the first row, then
                    // 1, 2 and so on up to 98 for the last of the 99 rows; the explicit 100 after
                    // binding fills the bar.
                    int percentComplete = CalculatePercentComplete(MAX_ROWS, dt.Rows.Count);
                    if (prevCount < percentComplete)
                    {
                        prevCount = percentComplete;
                        backgroundWorkerFileRead.ReportProgress(percentComplete);
                    }
                    dt.Rows.Add(dr);
                }

                // The grid belongs to the UI thread, so the binding runs there through Invoke; the
                // placeholder columns and rows from Load are cleared first.
                Invoke(new MethodInvoker(() =>
                {
                    dataGridView1.DataSource = null;
                    dataGridView1.Columns.Clear();
                    dataGridView1.Rows.Clear();
                    dataGridView1.ColumnHeadersVisible = true;
                    dataGridView1.AllowUserToResizeColumns = true;
                    dataGridView1.ScrollBars = ScrollBars.Both;
                    dataGridView1.DataSource = dt;
                }));

                backgroundWorkerFileRead.ReportProgress(100);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel2vCard -> backgroundWorkerFileRead_DoWork()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Integer percentage of count over rowCount, truncated: 37 of 99 gives 3700/99 = 37. A
        /// rowCount of 0 throws; ExportStart never reaches it then, because with no data rows its
        /// loop does not run.
        /// </summary>
        private int CalculatePercentComplete(int rowCount, int count)
        {
            return (count * 100) / rowCount;
        }

        private void backgroundWorkerFileRead_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Runs on the UI thread, as BackgroundWorker raises ProgressChanged on the thread
                // that started it.
                progressBarFileRead.Value = e.ProgressPercentage;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel2vCard -> backgroundWorkerFileRead_ProgressChanged()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        private void backgroundWorkerFileRead_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // reportComplete runs after every read, including one whose errors the worker's
                // catch swallowed.
                Invoke(new MethodInvoker(reportComplete));
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel2vCard -> backgroundWorkerFileRead_RunWorkerCompleted()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Enables Next, swaps the bar for the label and shows the data-row count.
        /// </summary>
        private void reportComplete()
        {
            btnNext.Enabled = true;
            lblRowCount.Visible = true;
            progressBarFileRead.Visible = false;
            lblRowCount.Text = "Item Found:  " + TotalItemCount.ToString();
        }
        #endregion

        #region "Background Export Worker"
        private void backgroundWorkerExport_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Each date and time part is unpadded, so a minute of 7 appears as "7"; two
                // exports started within the same second share one folder.
                f_DestinationFolderPath = textBoxDest.Text + "\\PrinoVex_Excel_vCard_" + DateTime.Now.Day.ToString() + "_" + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Hour.ToString() + "_" + DateTime.Now.Minute.ToString() + "_" + DateTime.Now.Second.ToString();
                // The folder path is kept in the field so the completion handler can open it.
                ExportStart(f_DestinationFolderPath);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel2vCard -> backgroundWorkerExport_DoWork()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        private void backgroundWorkerExport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Fed by ExportStart's rising percentages and its final 100.
                progressBarExport.Value = e.ProgressPercentage;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel2vCard -> backgroundWorkerExport_ProgressChanged()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Runs on the UI thread after the export worker. The main form closes, which ends the
        /// application, whether or not the user opens the folder. The finally block then releases
        /// the COM objects in dependency order: the range, then the sheet, then the workbook
        /// (closed without saving), then Excel itself, so that no Excel process is left running.
        /// </summary>
        private void backgroundWorkerExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (DialogResult.Yes == SysUtil.ShowAlert(strCompany, strProductName, "The Contacts have been exported successfully to vCard file. Would you like to open folder containing vCard file?", Choice.YesNo, IconType.Question))
                {
                    // Process.Start on a folder path opens it in the shell's file browser.
                    Process.Start(f_DestinationFolderPath);
                    // Close raises FormClosing, whose confirmation can cancel it; the finally
                    // block runs either way.
                    this.Close();
                }
                else
                    this.Close();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel2vCard -> backgroundWorkerExport_RunWorkerCompleted()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
            finally
            {
                // Collecting and waiting for finalizers first lets the runtime release wrappers
                // for the temporary Range objects created by the cell reads before the named
                // objects are released.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                releaseObject(excelRange);
                releaseObject(excelWorksheet);
                excelWorkbook.Close(0, Type.Missing, Type.Missing);
                releaseObject(excelWorkbook);
                excelApp.Quit();
                releaseObject(excelApp);
                // A workbook read after the export, if the window stays open, starts a new Excel.
                excelApp = null;
            }
        }

        #endregion

        #region "MenuStrip Events"
        private void btnOredrLicense_Click(object sender, EventArgs e)
        {
            try
            {
                // The purchase address comes from the BuyWebsite setting and opens through the
                // shell.
                Process.Start(ConfigurationManager.AppSettings["BuyWebsite"]);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel2vCard -> btnOredrLicense_Click()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        private void Excel2vCardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Answering No cancels the close. Otherwise Excel is shut down and this process is
                // killed; another instance of the program is left running. Any failure, such as
                // Excel never having been opened, is swallowed, so closing is never blocked.
                if (DialogResult.No == SysUtil.ShowAlert(strCompany, strProductName, "Are you sure you want to close the application?", Choice.YesNo, IconType.Question))
                    e.Cancel = true;
                else
                {
                    String strName = "Excel2vCard";
                    // The process list is scanned for the entry matching this process's own Id.
                    Process[] processes = Process.GetProcesses();
                    int currentId = Process.GetCurrentProcess().Id;
                    foreach (Process p in processes)
                    {
                        // Only the entry whose Id equals this process's can match, and only when
                        // its name starts with "Excel2vCard"; under another executable name
                        // nothing in this branch runs and the close proceeds normally.
                        if (p.ProcessName.StartsWith(strName) && p.Id == currentId)
                        {
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                            Marshal.ReleaseComObject(excelRange);
                            Marshal.ReleaseComObject(excelWorksheet);
                            excelWorkbook.Close(0, Type.Missing, Type.Missing);
                            Marshal.ReleaseComObject(excelWorkbook);
                            excelApp.Quit();
                            Marshal.ReleaseComObject(excelApp);
                            // Kill ends this process at once, so the close never finishes through
                            // the normal path.
                            p.Kill();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void addFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item shares the Browse button's handler, including its reset of both field
            // lists.
            btnFileBrowse_Click(sender, e);
        }

        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // The About box shows the product details read in Load and the ProductWebsite
                // setting.
                SysUtil.ShowAboutUs(strCompany, strProductName, strVersion, ConfigurationManager.AppSettings["ProductWebsite"]);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel2vCard -> aboutToolStripMenuItem_Click()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        private void reactivateLicenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // This alert overload takes a single title instead of the company and product
                // pair.
                if (SysUtil.ShowAlert("PrinoVex Excel To vCard Converter", "Do you want to activate the product using new activation key?", Choice.YesNo, IconType.Question) == DialogResult.Yes)
                {
                    // Deletes CustomerDetails.pcf beside the executable; the constructor checks
                    // for this file when deciding whether to offer re-activation. Nothing else is
                    // done in this handler.
                    SysStartUpHelper.ValidateParameters.DeletePCFFile(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\CustomerDetails.pcf");
                }
                else return;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Class Name: " + CLASS_NAME + "Function Name: reactivateLicenceToolStripMenuItem()" + ex);
            }
        }
        #endregion

        #region "aspnet_regiis encryption of key / values"
        /// <summary>
        /// Performs DpapiProtectedConfigurationProvider encryption of current 
        /// executable's (.xxx.config) given section.
        /// </summary>
        public static bool encryptConfigSection(string p_strSectName)
        {
            // Returns false on any failure, including an unknown section name, since GetSection
            // then returns null and reading SectionInformation throws.
            try
            {
                // Open the configuration file for the current executable ie. xxx.config.exe
                // and retrieve the requested section.
                Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                ConfigurationSection section = config.GetSection(p_strSectName);
                if (!section.SectionInformation.IsProtected)
                {
                    // Use the Data Protection Provider.
                    section.SectionInformation.ProtectSection("DataProtectionConfigurationProvider");
                    // Force a save of the section.
                    section.SectionInformation.ForceSave = true;
                    // Full save mode writes the protected section back to the executable's .config
                    // file, so the change persists on disk.
                    config.Save(ConfigurationSaveMode.Full);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Performs DpapiProtectedConfigurationProvider decryption of current 
        /// executable's (.xxx.config) given section.
        /// </summary>
        public static bool decryptConfigSection(string p_strSectName)
        {
            // Unlike encryptConfigSection this does not save: the section is unprotected only in
            // the in-memory configuration, whose settings are then exposed through
            // m_keyValueCollection.
            try
            {
                // Open the configuration file for the current executable ie. xxx.config.exe
                // and retrieve the requested section.
                Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                ConfigurationSection section = config.GetSection(p_strSectName);
                // Decrypt only if encrypted.
                if (section.SectionInformation.IsProtected)
                    section.SectionInformation.UnprotectSection();
                // The collection holds the settings of this configuration object, read after
                // unprotecting.
                m_keyValueCollection = config.AppSettings.Settings;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region "GetSettingValues"
        /// <summary>
        /// Gets the setting value.
        /// </summary>
        /// <param name="keyName">Name of the key.</param>
        /// <returns></returns>
        public static string GetSettingValue(string keyName)
        {
            // Protects appSettings on disk, reads its entries back in memory and returns the value
            // for keyName. A missing key makes the indexer return null, the .Value access throws,
            // and null is returned; any other failure also gives null.
            string p_strKeyValue = null;
            try
            {
                // Cleared first so a failed decryption leaves an empty collection rather than
                // entries from an earlier call.
                m_keyValueCollection = new KeyValueConfigurationCollection();
                // After the first call the file stays protected; later calls find IsProtected true
                // and skip the save.
                encryptConfigSection("appSettings");
                decryptConfigSection("appSettings");
                Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                ConfigurationSection section = config.GetSection("appSettings");
                // A count of 0 means decryptConfigSection failed or the section holds no entries,
                // and null is returned.
                if (m_keyValueCollection.Count != 0)
                {
                    // This second copy is unprotected only in memory; the value itself comes from
                    // m_keyValueCollection.
                    if (section.SectionInformation.IsProtected)
                        section.SectionInformation.UnprotectSection();
                    p_strKeyValue = m_keyValueCollection[keyName].Value;
                }
            }
            catch (Exception)
            {
            }
            return p_strKeyValue;
        }
        #endregion
    }
}
