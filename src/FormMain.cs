/*
 * Makes this form the MDI parent of one FormShow child and turns each menu command into a numbered
 * SendMsgEventArgs sent to that child: 1 opens a .dat file, 2 applies chart settings, 3, 4 and 5
 * save as text, PNG image or Excel. FormShow reports back through FormShowEvent, and those reports
 * decide which save and chart menu items are enabled. Both event links are set up in
 * FormMain_Load, so no command can be delivered before the form has loaded.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication2
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Carries each command of the menu, as a SendMsgEventArgs, to FormShow.MainFormParaChanged.
        /// </summary>
        public event EventHandler MainFormParaChanged;

        public FormMain()
        {
            InitializeComponent();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            FormShow formShow = new FormShow();
            formShow.MdiParent = this;
            formShow.FormShowEvent += new FormShow.FormShowEventHandler(formShow_FormShowEvent);
            // Only this subscription gives MainFormParaChanged a handler, so every later SendMsg
            // depends on it.
            MainFormParaChanged += new EventHandler(formShow.MainFormParaChanged);
            formShow.Show();
        }

        internal void SendMsg(SendMsgEventArgs e)
        {
            // There is no null check, so a call made before FormMain_Load has run throws
            // NullReferenceException.
            MainFormParaChanged(this, e);
        }

        /// <summary>
        /// Sends the command with the file picked in the dialog. A cancelled dialog sends nothing.
        /// </summary>
        private void SendFileMsg(FileDialog fileDialog, int cmd, string filter)
        {
            // The dialog passed in is disposed here, so each caller creates a new one and must not
            // use it afterwards.
            using (fileDialog)
            {
                fileDialog.Filter = filter;
                if (fileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    SendMsg(new SendMsgEventArgs { Cmd = cmd, FileName = fileDialog.FileName });
                }
            }
        }

        /// <summary>
        /// EventType 1 reports a loaded file, EventType 2 whether the chart is the view shown.
        /// </summary>
        private void formShow_FormShowEvent(object sender, FormShowEventArgs e)
        {
            switch (e.EventType)
            {
                // Nothing here disables the save items again, so once any file has loaded they
                // stay enabled.
                case 1:
                    toolStripMenuItemSaveText.Enabled = true;
                    toolStripMenuItemSaveExcel.Enabled = true;
                    break;
                case 2:
                    // ParaBool both turns these items on and off, so leaving the chart view
                    // disables them again.
                    toolStripMenuItemGraph.Enabled = e.ParaBool;
                    toolStripMenuItemSaveImage.Enabled = e.ParaBool;
                    break;
            }
        }

        private void formGraph_GraphParaChanged(object sender, GraphParaChangedEventArgs e)
        {
            // Command 2 carries the chart settings instead of a file name, and it is sent each
            // time the dialog raises its event.
            SendMsg(new SendMsgEventArgs { Cmd = 2, GraphPara = e.GraphPara });
        }

        private void toolStripMenuItemOpen_Click(object sender, EventArgs e)
        {
            SendFileMsg(new OpenFileDialog(), 1, "数据文件(*.dat)|*.dat");
        }

        /// <summary>
        /// The settings dialog stays open after 确认, so that each change redraws the chart, until
        /// 取消 closes it.
        /// </summary>
        private void toolStripMenuItemGraph_Click(object sender, EventArgs e)
        {
            using (FormGraph formGraph = new FormGraph())
            {
                formGraph.GraphParaChanged += new FormGraph.GraphParaChangedEventHandler(formGraph_GraphParaChanged);
                formGraph.ShowDialog(this);
            }
        }

        private void toolStripMenuItemSaveText_Click(object sender, EventArgs e)
        {
            SendFileMsg(new SaveFileDialog(), 3, "文本文件(*.txt)|*.txt");
        }

        private void toolStripMenuItemSaveImage_Click(object sender, EventArgs e)
        {
            SendFileMsg(new SaveFileDialog(), 4, "图像文件(*.png)|*.png");
        }

        private void toolStripMenuItemSaveExcel_Click(object sender, EventArgs e)
        {
            SendFileMsg(new SaveFileDialog(), 5, "Excel文件(*.xlsx)|*.xlsx");
        }

        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            // Closing the MDI parent also closes the FormShow child.
            this.Close();
        }
    }
}
