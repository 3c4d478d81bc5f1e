using System;
using System.IO.Ports;


namespace WindowsFormsApplication2
{
    public struct descriptionFile
    {
        public string headFile;
        public DataLine[] data;
        /// <summary>
        /// Init must run before use, since a default instance has null headFile and data; it gives
        /// data four DataLine entries, each with null strings until filled.
        /// </summary>
        public void Init()
        {
            headFile = "    示例仪器    ";
            data = new DataLine[4];
        }
    }

    public struct recDataFile
    {
        private string headFile;
        private string headData;
        private DataLine[] data;
        /// <summary>
        /// Sets the column header text and a 64-entry record array; headFile is left as it was,
        /// which is null for a default instance.
        /// </summary>
        public void Init()
        {
            headData = "  序号    日期    时间    气体（报警） ";
            data = new DataLine[64];
        }
    }

    public struct recEventFile
    {
        private string headFile; //文件头
        private string headRecent;    //事件头
        /// <summary>
        /// Only the event header is set; headFile keeps its prior value.
        /// </summary>
        public void Init()
        {
            headRecent = "  序号    日期    时间    事件";
        }
    }
}

namespace WindowsFormsApplication2
{
    /// <summary>
    /// Holds the chart time range twice, as DateTime values and as the RTC date and time byte
    /// structs, so both forms travel together.
    /// </summary>
    public struct ChartPara
    {
        public int GasNum;
        public int YMax;
        public DateTime DataTimeSt, DataTimeEnd;
        public int unit;
        public RTC_DateTypeDef DataSt;
        public RTC_TimeTypeDef TimeSt;
        public RTC_DateTypeDef DataEnd;
        public RTC_TimeTypeDef TimeEnd;
    }

    /// <summary>
    /// All five text fields are private, and no members here read or set them.
    /// </summary>
    public struct DataLine
    {
        private string strNum;
        private string strData;
        private string strTime;
        private string strGasCon;
        private string strWarn;
    }

    public struct EventLine
    {
        private string strNum;
        private string strData;
        private string strTime;
        private string strEvent;
    }

    /// <summary>
    /// Display switches for the gas trace, the high and low alarm lines and both axes, with the
    /// axis range and time range held in both RTC and DateTime form.
    /// </summary>
    public struct GraphPara
    {
        public bool Show_Gas;
        public bool Show_AlarmH;
        public bool Show_AlarmL;
        public bool Show_AxisX;
        public bool Show_AxisY;
        public string ChartName;
        public bool GasTypeDefault;
        public int GasNum;
        public bool AxisYRangeDefault;
        public int AxisYMax;
        public int AxisYMin;
        public int Unit;
        public bool AxisXRangeDefault;
        public RTC_DateTypeDef DataSt;
        public RTC_TimeTypeDef TimeSt;
        public RTC_DateTypeDef DataEnd;
        public RTC_TimeTypeDef TimeEnd;
        public DateTime DataTimeSt;
        public DateTime DataTimeEnd;
    }

    /// <summary>
    /// Each calendar field is one byte, so each value is limited to 0 through 255.
    /// </summary>
    public struct RTC_DateTypeDef
    {
        public byte WeekDay;
        public byte Month;
        public byte Date;
        public byte Year;
    }

    /// <summary>
    /// The clock fields are bytes and the extra fields are uint.
    /// </summary>
    public struct RTC_TimeTypeDef
    {
        public byte Hours;
        public byte Minutes;
        public byte Seconds;
        public byte TimeFormat;
        public uint SubSeconds;
        public uint SecondFraction;
        public uint DayLightSaving;
        public uint StoreOperation;
    }
}
