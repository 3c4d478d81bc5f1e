/*
 * Drives the application from tests by showing a FormMain and reaching its single FormShow child,
 * chart, tree and menu items by control name. It opens data files by sending the main window a
 * command. Modal windows are handled by polling from a timer while the call that opened them
 * blocks in its own message loop. Tests run one at a time because that polling scans
 * Application.OpenForms, which the whole process shares. Each instance owns a temporary folder,
 * created in the constructor and deleted with its files in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WindowsFormsApplication2;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The main window shown as Program shows it, with its viewer, and a folder for the files a
    /// test writes.
    /// </summary>
    public class Viewer : IDisposable
    {
        internal readonly FormMain Main = new FormMain();
        /// <summary>
        /// A random name under the temp path gives each test its own empty folder.
        /// </summary>
        internal readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public Viewer()
        {
            Directory.CreateDirectory(Folder);
            Main.Show();
        }

        /// <summary>
        /// Single throws unless exactly one MDI child is open, so this works only after one file
        /// has been opened.
        /// </summary>
        internal FormShow Show { get { return (FormShow)Main.MdiChildren.Single(); } }
        internal Chart Chart { get { return Find<Chart>(Show, "chart1"); } }
        internal ChartArea Area { get { return Chart.ChartAreas[0]; } }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants and throws if the name matches no control or more than one.
            return (T)parent.Controls.Find(name, true).Single();
        }

        internal ToolStripMenuItem MenuItem(string name)
        {
            IEnumerable<ToolStripMenuItem> menus = Main.MainMenuStrip.Items.OfType<ToolStripMenuItem>();
            // Only top-level items and one level of drop-downs are searched, so deeper submenus
            // are not found.
            return menus.Concat(menus.SelectMany(menu => menu.DropDownItems.OfType<ToolStripMenuItem>())).Single(item => item.Name == name);
        }

        internal string FilePath(string name)
        {
            return Path.Combine(Folder, name);
        }

        internal void Send(int cmd, string fileName)
        {
            Main.SendMsg(new SendMsgEventArgs { Cmd = cmd, FileName = fileName });
        }

        internal void Open(byte[][] events, byte[][] records)
        {
            // Sends command 1 with the path that DatFile.Write returns for data.dat in the test
            // folder.
            Send(1, DatFile.Write(FilePath("data.dat"), events, records));
        }

        /// <summary>
        /// A double-click on the tree node of that name.
        /// </summary>
        internal void DoubleClick(string node)
        {
            TreeView tree = Find<TreeView>(Show, "treeView");
            tree.SelectedNode = tree.Nodes.Find(node, true).Single();
            // OnDoubleClick is protected, so it is invoked by reflection; the node is selected
            // first because the event carries no node of its own.
            Raise(tree, "OnDoubleClick", EventArgs.Empty);
        }

        internal static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Runs show, which opens a modal window, and runs act on the newest modal window of type T
        /// once it is shown; act must close it.
        /// </summary>
        internal static void WhileShown<T>(Action show, Action<T> act) where T : Form
        {
            Exception failure = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Ticks only arrive while a message loop runs, and the loop of the modal window
                // that show opened provides one. LastOrDefault picks the newest modal form, so a
                // message opened over a dialog is found rather than the dialog beneath it.
                T form = Application.OpenForms.OfType<T>().LastOrDefault(open => open.Modal);
                if (form == null)
                {
                    return;
                }
                // The timer is stopped before act runs so that a modal window opened by act does
                // not trigger this handler again.
                timer.Stop();
                try
                {
                    act(form);
                }
                catch (Exception exception)
                {
                    failure = exception;
                    // Closing the form lets show return, so the failure can be rethrown after the
                    // timer is gone.
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                show();
            }
            finally
            {
                // If show returns without opening a window of type T, act never runs and the timer
                // is simply discarded here.
                timer.Dispose();
            }
            if (failure != null)
            {
                throw failure;
            }
        }

        /// <summary>
        /// Whether act shows a message box, which is then closed.
        /// </summary>
        internal static bool ShowsMessage(Action act)
        {
            bool shown = false;
            WhileShown<Form>(act, message => { shown = true; message.Close(); });
            // Stays false when act returns without opening any modal window.
            return shown;
        }

        public void Dispose()
        {
            Main.Close();
            Main.Dispose();
            // The delete is recursive, so every file the test wrote is removed with the folder.
            Directory.Delete(Folder, true);
        }
    }
}
