using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PrinoVex.Excel2vCard;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Excel2vCard.Tests
{
    /// <summary>
    /// Drives the real main form as a user would: it is created as Program creates it, on a UI
    /// thread of its own, and the modal dialogs it opens are answered from a WinForms timer.
    /// </summary>
    internal sealed class Driver
    {
        public const string CloseQuestion = "Are you sure you want to close the application?";

        private readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();

        public Excel2vCardForm Form { get; private set; }

        /// <summary>The text of every message box answered so far, in order.</summary>
        public List<string> Alerts { get; } = new List<string>();

        // WinForms on Mono marshals to the thread that first used it, so one UI thread serves all tests.
        private static readonly BlockingCollection<Action> scenarios = new BlockingCollection<Action>();

        static Driver()
        {
            // The tests bring their own X server: Xvfb takes the first free display, writes its number
            // back, and ends 5 s after its last client, this process (Mono reconnects once at start).
            Process xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -nolisten tcp -terminate 5 -screen 0 1280x1024x24")
                { UseShellExecute = false, RedirectStandardOutput = true });
            Environment.SetEnvironmentVariable("DISPLAY", ":" + xvfb.StandardOutput.ReadLine());
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action scenario in scenarios.GetConsumingEnumerable())
                    scenario();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action<Driver> scenario)
        {
            Exception failure = null;
            var done = new ManualResetEventSlim();
            scenarios.Add(() =>
            {
                var driver = new Driver();
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => driver.Answer();
                timer.Start();
                try
                {
                    driver.Form = new Excel2vCardForm("DEMO", string.Empty);
                    driver.Form.Show();
                    Application.DoEvents();
                    scenario(driver);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                finally
                {
                    timer.Dispose();
                    driver.Form?.Dispose();
                    done.Set();
                }
            });
            done.Wait();
            if (failure != null)
                throw new Exception("Scenario failed", failure);
        }

        public T Get<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();

        public ToolStripMenuItem Menu(string name) => Form.MainMenuStrip.Items.Cast<ToolStripMenuItem>()
            .SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Single(m => m.Name == name);

        public TabPage Page => Get<TabControl>("tabControlMiddle").SelectedTab;

        public void Click(string button) => Get<Button>(button).PerformClick();

        /// <summary>Queues the answer to the next dialog: the button with this caption.</summary>
        public Driver Press(string caption) => Then(d => Press(d, caption));

        private static void Press(Form dialog, string caption) => dialog.Controls.OfType<Button>().First(b => b.Text == caption).PerformClick();

        private Driver Then(Action<Form> answer)
        {
            answers.Enqueue(answer);
            return this;
        }

        /// <summary>Queues typing a path into the file dialog and pressing Open.</summary>
        public Driver ChooseFile(string path) => Then(d =>
        {
            d.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Press(d, "Open");
        });

        /// <summary>Queues walking the folder dialog's tree down to an existing folder and pressing OK.</summary>
        public Driver ChooseFolder(string path) => Then(d =>
        {
            var tree = d.Controls.OfType<TreeView>().Single();
            TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "My Computer");
            node.Expand();
            node = node.Nodes[0];
            foreach (string part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                node.Expand();
                node = node.Nodes.Cast<TreeNode>().First(n => n.Text == part);
            }
            tree.SelectedNode = node;
            Press(d, "OK");
        });

        /// <summary>Pumps the UI thread until the condition holds.</summary>
        public void WaitFor(Func<bool> condition, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("Waited in vain for " + what);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Opens a workbook through Browse and waits for the read worker.</summary>
        public void Open(string path)
        {
            ChooseFile(path);
            Click("btnFileBrowse");
            WaitFor(() => Get<Button>("btnNext").Enabled, "the workbook to be read");
        }

        /// <summary>Adds one Excel header to vCard field pair on the map page.</summary>
        public void Map(string excelField, string vCardField)
        {
            Get<ComboBox>("comboBoxExcelFileds").SelectedItem = excelField;
            Get<ComboBox>("comboBoxVcardFields").SelectedItem = vCardField;
            Click("btnAddItem");
        }

        private void Answer()
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
            if (dialog == null)
                return;
            // A message box keeps its text in a field of Mono's own.
            FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
                Alerts.Add((string)text.GetValue(dialog));
            // An unexpected dialog is closed, so that the scenario goes on and fails on its checks.
            (answers.Count > 0 ? answers.Dequeue() : d => d.Close())(dialog);
        }
    }
}
