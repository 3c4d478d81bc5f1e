/*
 * Defines carriers for chart settings and related flags: one static GraphPara slot that any code
 * can read or overwrite, and three EventArgs classes. Each EventArgs property just gets or sets a
 * private field, with no checks.
 */
using System;

namespace WindowsFormsApplication2
{
    public class transParas
    {
        /// <summary>
        /// This one static field is shared by every caller, so whatever is assigned last is what
        /// all readers see.
        /// </summary>
        public static GraphPara GraphPara;
    }

    public class SendMsgEventArgs : EventArgs
    {
        /// <summary>
        /// Any int is accepted, and no meaning for the command values is defined here.
        /// </summary>
        private int intCmd;
        private string strFileName;
        private GraphPara structGraphPara;
        public int Cmd
        {
            get { return intCmd; }
            set { intCmd = value; }
        }
        public string FileName
        {
            get { return strFileName; }
            set { strFileName = value; }
        }
        public GraphPara GraphPara
        {
            get { return structGraphPara; }
            set { structGraphPara = value; }
        }
    }

    /// <summary>
    /// Raised with new chart settings.
    /// </summary>
    public class GraphParaChangedEventArgs : EventArgs
    {
        private GraphPara structGraphPara;
        public GraphPara GraphPara
        {
            get { return structGraphPara; }
            set { structGraphPara = value; }
        }
    }

    public class FormShowEventArgs : EventArgs
    {
        /// <summary>
        /// Like Cmd, this has no defined set of values.
        /// </summary>
        private int iEventType;
        private bool bParaBool;
        private bool bFileAnalysed;
        public int EventType
        {
            get { return iEventType; }
            set { iEventType = value; }
        }
        public bool ParaBool
        {
            get { return bParaBool; }
            set { bParaBool = value; }
        }
        public bool FileAnalysed
        {
            get { return bFileAnalysed; }
            set { bFileAnalysed = value; }
        }
    }

}
