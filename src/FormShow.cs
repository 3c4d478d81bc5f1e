/*
 * Reads a binary gas-measurement file and shows it in three text views (configuration, events,
 * data records) and a time chart, and exports what is shown as a text file, a PNG image or an
 * Excel workbook. MainFormParaChanged takes numbered commands. Command 1 runs DatFileAnalyse,
 * which reads up to eight 128-character header entries, works out each section's byte offset, and
 * hands each section to File_Config_Analyse, File_Event_Analyse or File_Data_Analyse; these
 * marshal raw bytes into DataConfig, DataEventList and DataRecList. The show methods then format
 * those fields into the text boxes, and showChartPara derives chartParaLocal, which ShowChart
 * merges with the display choices in tGraphParaDefault. The views and exports read whatever the
 * last load left in these shared fields, and Gas_Init must have run before a file is parsed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;
using System.Reflection;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;

namespace WindowsFormsApplication2
{
    public partial class FormShow : Form
    {
        /// <summary>
        /// Raised with EventType 1 after a file loads successfully, and with EventType 2 after a
        /// tree node is double-clicked. Both call sites invoke it directly, so a subscriber has to
        /// be attached before either path runs.
        /// </summary>
        public event FormShowEventHandler FormShowEvent;
        public delegate void FormShowEventHandler(object sender, FormShowEventArgs e);
        /// <summary>
        ///文件信息结构体
        /// </summary>
        private struct FILE_INFO
        {
            /// <summary>
            /// The text before the first underscore of a header entry.
            /// </summary>
            public string strDevice;
            /// <summary>
            /// The text between the first underscore and the first space. Only "Config", "Event"
            /// and "Data" select a parser in DatFileAnalyse; an entry with any other type still
            /// moves the offset on for later sections but is not read.
            /// </summary>
            public string strDataType;
            /// <summary>
            /// Byte offset of the section in the file. The first non-empty header entry gets 1024,
            /// and each later one starts after the previous section rounded up to a multiple of
            /// 128.
            /// </summary>
            public int index;
            /// <summary>
            /// Section length in bytes, parsed from the entry text after the first space. It bounds
            /// the record loops in File_Event_Analyse and File_Data_Analyse.
            /// </summary>
            public uint DataSize;
        }

        /// <summary>
        /// 结构体定义
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct Data_Config_Struct
        {
            /// <summary>
            /// Field order, types and count must match the bytes of the config section exactly.
            /// Pack = 1 removes all padding, so each field begins right after the previous one, and
            /// Marshal.SizeOf of this struct is the exact number of bytes File_Config_Analyse
            /// reads. Moving, adding or removing any field shifts every field after it.
            /// </summary>
            public byte User_ID;
            public byte Site_ID;
            public ushort Gas_num;
            public byte unit;
            /// <summary>
            /// None of the NC fields is read here. They keep the following fields at their byte
            /// offsets.
            /// </summary>
            public byte NC1;       
            public byte NC12;
            public byte NC13;
            /// <summary>
            /// The high and low alarm values are printed in the configuration text and drawn as
            /// flat lines in series 2 and 1 of the chart. They are plotted as stored, without unit
            /// conversion.
            /// </summary>
            public float highAlarm;
            public float lowAlarm;
            public byte pumpSpeed;
            public byte storetime;
            public byte outDataSet;
            public byte NC14;      
            /// <summary>
            /// Printed as the device number in every text view and in both Excel record sheets.
            /// </summary>
            public uint addres;
            /// <summary>
            /// Calibration date and time. The text views print Year after a literal "20", while the
            /// chart and the Excel rows add 2000 to the stored year.
            /// </summary>
            public RTC_DateTypeDef CalData;
            public RTC_TimeTypeDef CalTime;
            public byte backup;
            /// <summary>
            /// Private and unread, but it still takes its byte in the layout, like bitPad7, bitPad8
            /// and conCoefLow below.
            /// </summary>
            private byte vibrate;

            /// <summary>
            /// Calibration point 0 is printed with a fixed concentration of 0 and the voltage from
            /// VoltageList0. Point 1 pairs DensityList0 with VoltageList1. Voltages are labelled in
            /// steps of 0.1 mV.
            /// </summary>
            public UInt16 cailGas_DensityList0;
            public UInt16 cailGas_VoltageList0;
            public UInt16 cailGas_VoltageList1;
            /// <summary>
            /// cailConc0 to cailConc5 pair index by index with measConc0 to measConc5 as six
            /// correction points: reference gas value against measured value.
            /// </summary>
            public UInt16 cailConc0;
            public UInt16 cailConc1;
            public UInt16 cailConc2;
            public UInt16 cailConc3;
            public UInt16 cailConc4;
            public UInt16 cailConc5;

            public float measConc0;
            public float measConc1;
            public float measConc2;
            public float measConc3;
            public float measConc4;
            public float measConc5;
            public UInt16 NC2;
            public UInt16 NC21;
            /// <summary>
            /// The current data and alarm addresses are not read by this form. They only hold the
            /// layout.
            /// </summary>
            public UInt32 curDataAddr;
            public UInt32 curAlarmAddr;
            /// <summary>
            /// Printed as the measuring range.
            /// </summary>
            public float GasRange;
            /// <summary>
            /// Calibration cycle printed in days. cali_unit 0 labels the calibration values in ppm,
            /// and any other value labels them in mg/m3.
            /// </summary>
            public byte cali_gas_cycle;
            public byte cali_unit;
            public UInt16 NC22;
            /// <summary>
            /// Printed as the correction factor. The text uses this value from the file, not the
            /// per-gas table Gas_CF.
            /// </summary>
            public float SetCF;
            byte bitPad7;
            byte bitPad8;
            float conCoefLow;
        }

        /// <summary>
        /// 报警数据结构体
        /// </summary>
        private struct Alarm_DataTypeDef
        {
            /// <summary>
            /// This struct has no StructLayout attribute, so the default sequential layout applies,
            /// and Marshal.SizeOf includes the alignment padding between the fields. That size is
            /// the record stride in File_Event_Analyse, so the event records in the file must use
            /// the same layout.
            /// </summary>
            public UInt16 num;
            /// <summary>
            /// Types 1 to 5 select an event label in the text view and in Excel, and any other
            /// value prints blank. Only types 3 and 4, the gas high and low alarms, show curData
            /// and setData.
            /// </summary>
            public byte type;
            public RTC_DateTypeDef Date;
            public RTC_TimeTypeDef Time;
            /// <summary>
            /// The measured value at the alarm and the threshold it crossed. The text view prints
            /// curData with two decimals and setData with default formatting.
            /// </summary>
            public float curData;
            public float setData;
        }

        
        /// <summary>
        /// 记录数据结构体
        /// </summary>
        private struct Store_DataTypeDef
        {
            /// <summary>
            /// Like Alarm_DataTypeDef, this struct uses the default sequential layout with
            /// alignment padding. Its Marshal.SizeOf is the record stride in File_Data_Analyse.
            /// </summary>
            public uint index;
            public byte Site_ID;
            public RTC_DateTypeDef Date;
            public RTC_TimeTypeDef Time;
            /// <summary>
            /// Stored in the unit named by the unit field: 0 means ppm, and any other value means
            /// mg/m3.
            /// </summary>
            public float GasData;
            public byte unit;
            /// <summary>
            /// Index into Gas_CH and Gas_MW. A value at or beyond the table length throws in the
            /// data listing, in the chart conversion and in the Excel export.
            /// </summary>
            public UInt16 GasNum;
            public byte User_ID;
        }

        /// <summary>
        /// One row of the gas table assembled by Gas_Init from the four parallel arrays. Of its
        /// fields, only Ch is read again, in showConfig.
        /// </summary>
        private struct GAS_TypeDef
        {
            public string Ch;
            public string En;
            public float CF;
            public float MW;
        }

        /// <summary>
        /// tGraphParaDefault holds the display choices last received with command 2. chartParaLocal
        /// holds the ranges and gas derived from the loaded records.
        /// </summary>
        private GraphPara tGraphParaDefault;
        private GraphPara chartParaLocal;

        /// <summary>
        /// Replaced only when a Config section is parsed. A file without one keeps the previous
        /// file's configuration, which is all zeros before the first load.
        /// </summary>
        Data_Config_Struct DataConfig = new Data_Config_Struct();
        /// <summary>
        /// Cleared and refilled only by File_Event_Analyse, so a file without an Event section
        /// keeps the previous file's events. The file's order is kept, and the First and Last calls
        /// elsewhere treat that order as the time order.
        /// </summary>
        List<Alarm_DataTypeDef> DataEventList = new List<Alarm_DataTypeDef>();
        /// <summary>
        /// Cleared and refilled only by File_Data_Analyse. ShowChart's per-minute walk and the
        /// start and end times in showChartPara both rely on the records being in time order.
        /// </summary>
        List<Store_DataTypeDef> DataRecList = new List<Store_DataTypeDef>();
        /// <summary>
        /// One entry per non-empty header slot, in header order. That order is also the order in
        /// which the sections are parsed.
        /// </summary>
        List<FILE_INFO> FileInforList = new List<FILE_INFO>();
        /// <summary>
        /// Fixed at 500 slots. Gas_Init fills the first Gas_CH.Length of them, and the rest keep
        /// null names and zero values.
        /// </summary>
        GAS_TypeDef[] GasSet = new GAS_TypeDef[500];

        /// <summary>
        /// The position of a name in this array is the gas number stored in records and in the
        /// configuration. Gas_En, Gas_CF and Gas_MW are parallel to it index by index, so inserting
        /// or removing an entry in one table shifts every later gas in all lookups.
        /// </summary>
        internal static string[] Gas_CH = new string[]{
            "VOCs",
            "苊",
            "苊",
            "乙醛",
            "乙酰胺",
            "乙酸",
            "乙二醇乙酸酯",
            "乙酐",
            "3-羟基-2-丁酮",
            "丙酮",
            "苯乙酮",
            "乙酰溴",
            "丙烯醛",
            "丙烯酸",
            "金刚烷",
            "C11-15-异构烷",
            "C12-14-异链烷烃",
            "乙酰乙酸烯丙酯",
            "丙烯醇",
            "溴丙烯",
            "烯丙基氯",
            "烯丙基缩水甘油醚",
            "异硫氰酸丙烯酯",
            "甲基丙烯酸烯丙酯",
            "烯丙基丙基二硫醚",
            "丙烯胺",
            "氨",
            "乙酸戊酯",
            "戊醇",
            "叔戊醇",
            "水杨酸戊酯",
            "茴香脑",
            "苯胺",
            "苯甲醚",
            "4-甲氧基苯甲醛",
            "砷化氢",
            "沥青烟",
            "苯甲醛",
            "苯",
            "苯硫酚",
            "苯甲酸",
            "苯甲腈",
            "二苯甲酮",
            "2-苯醌",
            "对苯醌",
            "苯甲酰溴",
            "苯乙酸苄酯",
            "乙酸苄酯",
            "苯甲醇",
            "氯化苄",
            "甲酸苄酯",
            "异丁酸苄酯",
            "苄硫醇",
            "苯乙腈",
            "丙酸苄酯",
            "苄胺",
            "4-甲基二苯甲烷",
            "联苯",
            "二环氧甘油醚",
            "二氯甲基醚",
            "龙脑",
            "溴",
            "溴新戊烷",
            "溴氯乙烷",
            "1-溴-2-甲基戊烷",
            "2-溴-3,3,3-三氟丙烯",
            "溴丙酮",
            "溴苯",
            "1-溴丁烷",
            "2-溴代丁烷",
            "溴代环己烷",
            "溴乙烷",
            "2-溴乙醇",
            "溴乙基甲醚",
            "三溴甲烷",
            "1-溴戊烷",
            "1-溴丙烷",
            "3-溴吡啶",
            "4-溴吡啶",
            "三甲基溴硅烷",
            "2-丁炔醛",
            "1,3-丁二烯",
            "双环氧丁烷",
            "1,2-丁二烯",
            "正丁烷",
            "2,3-丁二醇",
            "2,3-丁二酮",
            "丁酸",
            "丁醇",
            "仲丁醇",
            "甲基乙基酮肟",
            "3-丁烯-2-醇",
            "3-丁烯腈",
            "丁烯",
            "2-丁烯",
            "顺-2-丁烯",
            "顺-2-丁烯反-2-丁烯",
            "反式巴豆酸",
            "2-丁氧基乙醇",
            "二乙二醇单丁醚",
            "乙二醇丁醚醋酸酯",
            "乙酸丁酯",
            "醋酸仲丁酯",
            "丙烯酸正丁酯",
            "丁酸丁酯",
            "氯甲酸正丁酯",
            "对叔丁基环己醇",
            "2-叔丁基环己基乙酸酯",
            "丁醚",
            "正丁基缩水甘油醚",
            "碘代丁烷",
            "异氰酸正丁酯",
            "乳酸丁酯",
            "丁硫醇",
            "叔丁硫醇",
            "甲基丙烯酸丁酯",
            "丙酸丁酯",
            "仲丁胺",
            "正丁胺",
            "叔丁胺",
            "丁基苯",
            "仲丁基苯",
            "叔丁基苯",
            "莰烯",
            "二硫化碳",
            "四溴甲烷",
            "左旋香芹酮",
            "二氧化氯",
            "氯丁二烯",
            "氯苯",
            "氯乙醇",
            "氯甲醚",
            "邻氯甲苯",
            "对氯甲苯",
            "氟三氯乙烯",
            "柠檬醛",
            "香茅醇",
            "间甲酚",
            "邻甲酚",
            "对甲酚",
            "巴豆醛",
            "异丙苯",
            "环己烷",
            "环己醇",
            "环己酮",
            "环己烯",
            "环己胺",
            "环戊烷",
            "正癸烷",
            "二丙酮醇",
            "过氧化苯甲酰",
            "二溴一氯甲烷",
            "二溴乙烷",
            "磷酸二丁酯",
            "2,3-二氯-1-丙烯",
            "二氯乙炔",
            "邻二氯苯",
            "1,1-二氯乙烯",
            "顺-1,2-二氯乙烯",
            "反-1,2-二氯乙烯",
            "二氯乙烯",
            "二氯甲烷",
            "二聚环戊二烯",
            "柴油机燃料",
            "乙醚",
            "顺丁烯二酸二乙酯",
            "邻苯二甲酸二乙酯",
            "硫酸二乙酯",
            "二乙基硫化物",
            "二乙胺",
            "2- 二乙氨基乙醇",
            "3-二乙氨基丙胺",
            "硒化氢",
            "邻苯二酚",
            "间苯二酚",
            "异辛烯",
            "异丙醚",
            "二异丙胺",
            "双乙烯酮",
            "甲缩醛",
            "邻二甲基环己烷",
            "二甲二硫醚",
            "甲醚",
            "邻苯二甲酸二甲酯",
            "二甲基硫化物",
            "N,N-二甲基乙酰胺",
            "二甲胺",
            "2-二甲氨基乙醇",
            "N,N- 二甲基苯胺",
            "乙酸仲己酯",
            "甲苯磺酰氯",
            "N,N-二甲基甲酰胺",
            "二异丁基甲酮",
            "1,1-甲基肼",
            "1,3-二硝基苯",
            "1,4-二硝基苯",
            "邻苯二甲酸二壬酯",
            "1,2-二氧六环",
            "1,4-二恶烷",
            "二戊烯",
            "苯基醚",
            "一氯化硫",
            "单烃基酚",
            "二乙烯基苯",
            "十二醇",
            "环氧氯丙烷",
            "环氧异丙醚",
            "乙醇",
            "乙醇胺",
            "1-乙氧基-2-丙醇",
            "2-乙氧基乙醇",
            "二醇乙醚乙酸酯",
            "乳酸乙酯",
            "乙酸乙酯",
            "丙烯酸乙酯",
            "乙胺",
            "乙苯",
            "丁酸乙酯",
            "氯甲酸乙酯",
            "氰基丙烯酸乙酯",
            "癸酸乙酯",
            "甲酸乙酯",
            "己酸乙酯",
            "2-乙基己醇",
            "丙烯酸2-乙基己酯",
            "乙硫醇",
            "辛酸乙酯",
            "乙烯",
            "乙二醇",
            "环氧乙烷",
            "二茂铁",
            "甲酰胺",
            "2- 呋喃甲醛",
            "糠醇",
            "汽油蒸汽",
            "汽油蒸汽",
            "汽油92#",
            "锗烷",
            "戊二醛",
            "2-庚酮",
            "3-庚酮",
            "正庚烷",
            "六甲基二硅氮烷",
            "六甲基氧二硅烷",
            "2-己酮",
            "正己烷",
            "1-己烯",
            "肼",
            "过氧化氢",
            "硫化氢",
            "对苯二酚",
            "羟丙基丙烯酸酯",
            "二乙撑三胺",
            "二乙醇胺",
            "茚",
            "碘",
            "三碘甲烷",
            "碘甲烷",
            "醋酸异戊酯",
            "异丁烷",
            "异丁醇",
            "乙酸异丁酯",
            "丙烯酸异丁酯",
            "异丁烯",
            "异丁醛",
            "异癸醇",
            "异壬醇",
            "异辛烷",
            "异辛醇",
            "异戊烷",
            "异佛尔酮",
            "异戊二烯",
            "异丙醇",
            "乙酸异丙酯",
            "氯甲酸异丙酯",
            "喷气燃料 JP-4",
            "喷气燃料 JP-5",
            "喷气燃料 JP-8",
            "C10-C16 煤油",
            "乙烯酮",
            "顺丁烯二酸酐",
            "巯基乙酸",
            "1,3,5-三甲基苯",
            "甲基丙烯酸",
            "甲基丙烯腈",
            "甲醇",
            "2-甲氧基乙醇",
            "二乙二醇单甲醚",
            "二丙二醇甲醚",
            "丙二醇单甲醚",
            "丙二醇甲醚醋酸酯",
            "乙酸甲酯",
            "丙烯酸甲酯",
            "溴甲烷",
            "α-氰基丙烯酸甲酯",
            "2-丁酮",
            "过氧化丁酮",
            "甲基异丁基甲酮",
            "异硫氰酸甲酯",
            "甲硫醇",
            "甲基丙烯酸甲酯",
            "2-戊酮",
            "水杨酸甲酯",
            "甲硫醚",
            "甲基叔丁基醚",
            "甲代烯丙基醇",
            "甲基吡咯烷酮",
            "甲基-4,6-二硝基酚",
            "甲基庚烯酮",
            "一甲胺",
            "异戊醇",
            "甲基环己烷",
            "4-甲基环己醇",
            "甲基环己酮",
            "乙基异戊基甲酮",
            "异庚酮",
            "甲基肼",
            "特屈儿",
            "异亚丙基丙酮",
            "甲异醇",
            "己二醇",
            "甲基苯乙烯",
            "矿物油",
            "矿油精",
            "萘",
            "一氧化氮",
            "4-硝基苯胺",
            "硝基苯",
            "二氧化氮",
            "三氯化氮",
            "正壬烷",
            "二环庚二烯",
            "八氯萘",
            "正辛烷",
            "辛烯",
            "二乙二醇",
            "石蜡烟",
            "石蜡",
            "羰基铁",
            "3-戊酮",
            "乙酰丙酮",
            "正戊烷",
            "过氧乙酸",
            "石油醚",
            "苯酚",
            "2-苯基丙烯",
            "苯基缩水甘油醚",
            "对苯二胺",
            "磷化氢",
            "3-甲基吡啶",
            "α-蒎烯",
            "β-蒎烯",
            "哌啶",
            "戊间二烯",
            "炔丙醇",
            "丙醇",
            "丙二醇",
            "丙烯",
            "丙醛",
            "丙酸",
            "乙酸丙酯",
            "环氧丙烷",
            "丙烯亚胺",
            "嘧啶",
            "2- 氨基吡啶",
            "乙烯基苯",
            "三联苯",
            "异松油",
            "叔丁醇",
            "四溴乙烷",
            "羰基镍",
            "四氯乙烯",
            "硅酸乙酯",
            "四氟乙烯",
            "四氢呋喃",
            "四甲基丁二腈",
            "甲苯",
            "2,4-二异酸甲苯酯",
            "对甲苯磺酰氯",
            "2-甲基苯胺",
            "磷酸三丁酯",
            "三正丁胺",
            "1,2,4-三氯苯",
            "三氯乙烯",
            "2,4,5-涕酸",
            "三乙胺",
            "三甲胺",
            "三甲基苯混合物",
            "松节油",
            "十一烷",
            "乙酸乙烯酯",
            "溴乙烯",
            "氯乙烯",
            "N-乙烯基吡咯烷酮",
            "二甲苯混合物",
            "1,3-二甲基苯",
            "1,2-二甲基苯",
            "1,4-二甲基苯",
            "二甲代苯胺混合物",
            "胂",
            "氯化氰",
            "芥子气",
            "n-芥子气",
            "沙林",
            "索曼",
            "塔崩",
            "维埃克斯",
            "甲氟膦酸环己酯",
            "甲基磷酸二甲酯",
            "磷酸三乙酯",
            "甲基水杨酸"
        };
        /// <summary>
        /// Copied into GasSet.En by Gas_Init and not otherwise read by this form. It must stay
        /// aligned with Gas_CH.
        /// </summary>
        private string[] Gas_En = new string[]{
            "VOCs",
"C12H8",
"C12H10",
"C2H4O",
"C2H5NO2",
"C2H4O2",
"C4H8O3",
"C4H6O3",
"C4H8O2",
"C3H6O",
"C8H8O",
"C2H3BrO",
"C3H4O",
"C3H4O2",
"C10H16",
"",
"",
"C7H10O3",
"C3H6O",
"C3H5Br",
"C3H5Cl",
"C6H10O2",
"C4H5NS",
"C7H10O2",
"C6H12S2",
"C3H7N",
"NH3",
"C7H14O2",
"C5H12O",
"C5H12O",
"C12H16O3",
"C10H12O",
"C7H7N",
"C7H8O",
"C8H8O2",
"AsH3",
"",
"C7H6O",
"C6H6",
"C6H6S",
"C7H6O2",
"C7H5N",
"C13H10O",
"C6H4O2",
"C6H4O2",
"C7H5BrO",
"C15H14O2",
"C9H10O2",
"C7H8O",
"C7H7Cl",
"C8H8O2",
"C11H14O2",
"C7H8S",
"C8H7N",
"C10H12O2",
"C7H9N",
"C14H14",
"C6H5C6H5",
"C6H10O3",
"C2H4Cl2O",
"C10H18O",
"Br2",
"C5H11Br",
"C2H4BrCl",
"C6H13Br",
"C3H2BrF3",
"C3H5BrO",
"C6H5Br",
"C4H9Br",
"C4H9Br",
"C6H11Br",
"C2H5Br",
"C2H5BrO",
"C3H7BrO",
"CHBr3",
"C5H11Br",
"C3H7Br",
"C5H4BrN",
"C5H4BrN",
"C3H9BrSi",
"C4H4O",
"C4H6",
"C4H6O2",
"C4H6",
"C4H10",
"C4H10O2",
"C4H6O2",
"C4H8O2",
"C4H10O",
"C4H10O",
"C4H9NO",
"C4H8O",
"C4H5N",
"C4H8",
"C4H8",
"C4H8",
"C4H8",
"C4H6O2",
"C6H14O2",
"C8H18O3",
"C8H16O3",
"C6H12O2",
"C6H12O2",
"C7H12O2",
"C8H16O2",
"C5H9ClO2",
"C10H20O",
"C12H22O2",
"C8H18O",
"C7H14O2",
"C4H9I",
"C5H9NO",
"C7H14O3",
"C4H10S",
"C4H10S",
"C8H14O2",
"C7H14O2",
"C4H11N",
"C4H11N",
"C4H11N",
"C10H14",
"C10H14",
"C10H14",
"C10H16",
"CS2",
"CBr4",
"C10H14O",
"ClO2",
"C4H5Cl",
"C6H5Cl",
"C2H5ClO",
"C3H7ClO",
"C7H7Cl",
"C7H7Cl",
"C2ClF3",
"C10H16O",
"C10H20O",
"C7H8O",
"C7H8O",
"C7H8O",
"C4H6O",
"C9H12",
"C6H12",
"C6H12O",
"C6H10O",
"C6H10",
"C6H13N",
"C5H10",
"C10H22",
"C6H12O2",
"C14H10O4",
"CHBr2Cl",
"C2H4Br2",
"C8H19O4P",
"C3H4Cl2",
"C2Cl2",
"C6H4Cl2",
"C2H2Cl2",
"C2H2Cl2",
"C2H2Cl2",
"C2H2Cl2",
"CH2Cl2",
"C10H12",
"m.w. 226",
"C4H10O",
"C8H12O4",
"C12H14O4",
"C4H10O4S",
"C4H10S",
"C4H11N",
"C6H15ON",
"C7H18N2",
"H2Se",
"C6H6O2",
"C6H6O2",
"C8H16",
"C6H14O",
"C6H15N",
"C4H4O2",
"C3H8O2",
"C8H16",
"C2H6S2",
"C2H6O",
"C10H10O4",
"C2H6S",
"C4H9NO",
"C2H7N",
"C4H11NO",
"C8H11N",
"C8H16O2",
"C4H11N",
"C3H7NO",
"C9H18O",
"C2H8N2",
"C6H4N2O4",
"C6H4N2O4",
"C26H42O4",
"C4H8O2",
"C4H8O2",
"C10H16",
"C12H10O",
"Cl2S2",
"C11H16O",
"C10H10",
"C12H26O",
"C3H5ClO",
"C6H12O2",
"C2H6O",
"C2H7NO",
"C5H10O2",
"C4H10O2",
"C6H12O3",
"C5H10O3",
"C4H8O2",
"C5H8O2",
"C2H7N",
"C8H10",
"C6H12O2",
"C3H5O2Cl",
"C6H7O2N",
"C12H24O2",
"C3H6O2",
"C8H16O2",
"C8H18O",
"C11H20O2",
"C2H6S",
"C10H20O2",
"C2H4",
"C2H6O2",
"C2H4O",
"C10H10Fe",
"CH3ON",
"C5H14O2",
"C5H6O2",
"m.w.72",
"m.w.72",
"m.w.72",
"GeH4",
"C5H8O2",
"C7H14O",
"C7H14O",
"C7H16",
"C6H19NSi2",
"C6H18OSi2",
"C6H12O",
"C6H14",
"C6H12",
"H4N2",
"H2O2",
"H2S",
"C6H6O2",
"C6H10O3",
"C4H13N3",
"C4H11NO2",
"C9H8",
"I2",
"CHI3",
"CH3I",
"C7H14O2",
"C4H10",
"C4H10O",
"C6H12O2",
"C7H12O2",
"C4H8",
"C4H8O",
"C10H22O",
"C9H20O",
"C8H18",
"C8H18O",
"C5H12",
"C9H14O",
"C5H8",
"C3H8O",
"C5H10O2",
"C4H7O2Cl",
"m.w. 115",
"m.w. 167",
"m.w. 165",
"m.w. 165",
"C2H2O",
"C4H2O3",
"C2H4O2S",
"C9H12",
"C4H6O2",
"C4H5N",
"CH4O",
"C3H8O2",
"C5H12O3",
"C7H16O3",
"C4H10O2",
"C6H12O3",
"C3H6O2",
"C4H6O2",
"CH3Br",
"C5H5O2N",
"C4H8O",
"C8H18O2",
"C6H12O",
"C2H3NS",
"CH4S",
"C5H8O2",
"C5H10O",
"C8H8O3",
"C2H6S",
"CH12O",
"C4H8O",
"C5H9NO",
"C7H6N2O5",
"C8H14O",
"CH5N",
"C5H12O",
"C7H14",
"C7H14O",
"C7H12O",
"C8H16O",
"C7H14O",
"CH6N2",
"C7H5N5O8",
"C6H10O",
"C6H14O",
"C6H14O2",
"C9H10",
"m.w.120",
"m.w.90",
"C10H8",
"NO",
"C6H6N2O2",
"C6H5NO2",
"NO2",
"NCl3",
"C9H2O",
"C7H8",
"C10Cl8",
"C8H18",
"C8H16",
"C4H10O3",
"m.w.385",
"",
"FeC5O5",
"C5H10O",
"C5H8O2",
"C5H12",
"C2H4O3",
"CnH2n",
"C6H6O",
"C9H10",
"C9H10O2",
"C6H8N2",
"PH3",
"C6H7N",
"C10H16",
"C10H16",
"C5H11N",
"C5H8",
"C3H4O",
"C3H8O",
"C3H8O2",
"C3H6",
"C3H6O",
"C3H6O2",
"C5H10O2",
"C3H6O",
"C3H7N",
"C5H5N",
"C5H6N2",
"C8H8",
"C18H14",
"C10H16",
"C4H10O",
"C2H2Br4",
"NiC4O4",
"C2Cl4",
"C8H20O4Si",
"C2F4",
"C4H8O",
"C8H12N2",
"C7H8",
"C9H6N2O2",
"C7H7SO2Cl",
"C7H9N",
"C12H27O4P",
"C12H27N",
"C6H3Cl3",
"C2H3Cl3",
"C8H5O3Cl3",
"C6H15N",
"C3H9N",
"C9H12",
"C10H16",
"C11H24",
"C4H6O2",
"C2H3Br",
"C2H3Cl",
"C6H9NO",
"C8H10",
"C8H10",
"C8H10",
"C8H10",
"C8H11N",
"AsH3",
"ClCN",
"C2H2AsCl3",
"C4H18SCl2",
"C4H10PO2F",
"C7H116P02F",
"C5H11PN202",
"C11H26PNS02",
"C7H14P02F",
"C3H9P03",
"C6H15P03",
"C8H19O4"
        };
        /// <summary>
        /// Copied into GasSet.CF by Gas_Init. The configuration text prints DataConfig.SetCF rather
        /// than this table.
        /// </summary>
        private float[] Gas_CF = new float[]{
1,
0.7f,
0.7f,
4.86f,
2,
36.15f,
1.5f,
4,
1.4f,
0.71f,
0.8f,
0.8f,
4,
2.74f,
1,
1,
1,
1.5f,
2.07f,
3,
4.5f,
0.8f,
2,
2,
0.4f,
0.8f,
8.49f,
1.8f,
3.2f,
1.5f,
4,
0.4f,
0.5f,
0.47f,
0.4f,
2.5f,
1,
0.85f,
0.5f,
0.7f,
0.7f,
0.7f,
1,
1,
1,
2,
0.5f,
0.6f,
1.25f,
0.55f,
0.77f,
0.5f,
0.6f,
1.4f,
0.8f,
0.6f,
0.7f,
0.4f,
3,
6,
0.8f,
20,
2,
3.4f,
2,
2.7f,
1,
0.7f,
1.6f,
0.97f,
2,
5,
2,
2.5f,
2.8f,
1.1f,
1.3f,
2,
2,
1.9f,
3,
0.83f,
4,
1,
46.29f,
5,
0.86f,
4.3f,
4.01f,
3,
1,
1.14f,
3,
1.3f,
1.3f,
1.3f,
1.3f,
2,
1.1f,
3,
2,
2.41f,
1.8f,
1.5f,
1.53f,
3.2f,
1.4f,
0.9f,
0.82f,
2,
0.27f,
2.5f,
2.5f,
0.54f,
0.62f,
1.2f,
1.9f,
0.9f,
1,
1.2f,
0.6f,
0.4f,
0.4f,
0.45f,
1.4f,
3,
1,
1,
3.2f,
0.45f,
10,
2.6f,
0.45f,
0.5f,
1,
1,
1,
1.05f,
1.05f,
1.05f,
1.1f,
0.58f,
1.3f,
2.9f,
1.1f,
0.75f,
0.98f,
4,
1.04f,
0.8f,
0.8f,
10,
2,
4,
1.4f,
5,
0.5f,
0.95f,
0.8f,
0.7f,
0.75f,
39,
0.9f,
0.75f,
0.88f,
2,
1,
3,
0.55f,
1,
2.7f,
1,
1,
1,
1,
0.64f,
0.68f,
0.7f,
2.2f,
1.4f,
1.05f,
0.23f,
1.3f,
1,
0.5f,
1.3f,
1.4f,
1.5f,
0.6f,
1.6f,
0.8f,
0.9f,
0.8f,
1,
3,
5,
1,
1.5f,
1.5f,
0.9f,
0.8f,
3,
1,
0.4f,
0.9f,
8,
1.1f,
8.72f,
3,
2,
29.83f,
3,
3,
3.63f,
2,
1,
0.54f,
0.95f,
83,
1.5f,
1.8f,
29.83f,
2.6f,
1.5f,
1,
0.69f,
2.29f,
8,
20,
15,
0.8f,
2,
1.38f,
2,
1.05f,
0.8f,
0.8f,
10,
0.9f,
0.73f,
0.75f,
2.06f,
1,
0.28f,
0.8f,
4.2f,
0.9f,
3,
4,
4,
0.8f,
1.5f,
0.9f,
1.6f,
0.46f,
0.15f,
1.5f,
0.4f,
1.6f,
8,
3.5f,
2.25f,
1.3f,
1,
1.2f,
0.9f,
1.5f,
1.08f,
1.7f,
6,
0.75f,
0.69f,
4.35f,
2.2f,
1.6f,
0.75f,
0.65f,
0.65f,
0.83f,
3,
2,
1,
0.34f,
2.29f,
5,
200,
2.7f,
1.4f,
1.3f,
3,
1.2f,
5.18f,
3.4f,
1.9f,
5,
0.76f,
0.8f,
0.8f,
0.6f,
0.7f,
1.6f,
0.79f,
1.2f,
0.5f,
0.8f,
1.05f,
0.9f,
3,
0.8f,
1.4f,
3.4f,
1.1f,
2.4f,
0.95f,
0.75f,
0.75f,
1.3f,
3,
0.72f,
2.8f,
4,
0.53f,
0.8f,
0.8f,
0.44f,
8,
0.8f,
1.7f,
10,
1,
1.27f,
0.6f,
1,
1.58f,
0.69f,
4,
1,
0.95f,
1,
0.8f,
0.75f,
7.88f,
2,
0.9f,
1.2f,
0.44f,
0.8f,
0.6f,
2,
0.9f,
0.31f,
0.31f,
0.9f,
0.66f,
1.3f,
4.8f,
10,
1.4f,
1.68f,
8,
2.5f,
7,
1.3f,
0.75f,
0.8f,
0.44f,
0.6f,
0.46f,
2.62f,
2,
1,
0.7f,
2,
1,
1.55f,
1,
0.51f,
1.6f,
3,
0.5f,
5,
1,
0.55f,
0.65f,
1,
0.9f,
0.5f,
0.34f,
0.6f,
0.92f,
1.1f,
1,
2.1f,
0.9f,
0.43f,
0.44f,
0.6f,
0.55f,
0.7f,
2,
1.2f,
1,
1.1f,
3.1f,
3.2f,
1.2f,
1,
3.3f,
5,
3.5f,
1
        };

        /// <summary>
        /// Read directly, not through GasSet, for every ppm and mg/m3 conversion: mg/m3 = ppm × MW
        /// / 22.4, and ppm = mg/m3 × 22.4 / MW. For index 0, with value 56, 10 ppm gives 10 × 56 /
        /// 22.4 = 25 mg/m3.
        /// </summary>
        private float[] Gas_MW = new float[]{
56,
152.19f,
154.21f,
44.05f,
59.07f,
60.05f,
104.1f,
102.09f,
88.11f,
58.08f,
120.15f,
122.95f,
56.06f,
72.06f,
136.23f,
1,
1,
142.15f,
58.08f,
120.98f,
76.53f,
114.14f,
99.1542f,
126.15f,
148.29f,
57.09f,
17,
130.18f,
88.15f,
88.15f,
208.25f,
148.2f,
93.14f,
108.14f,
136.15f,
77.93f,
150,
106.12f,
78.11f,
110,
122.12f,
103,
182.22f,
108.09f,
108.09f,
185.02f,
226.27f,
150.17f,
108.14f,
127,
136.15f,
178.23f,
124.2f,
117.15f,
164.2f,
107.15f,
182.26f,
154.21f,
130,
14.96f,
154.25f,
159.81f,
151.04f,
143.41f,
165.07f,
174.95f,
136.98f,
157,
137.02f,
137.02f,
163.06f,
108.97f,
124.96f,
138.99f,
252.77f,
151.04f,
122.99f,
158,
158,
153.09f,
68.07f,
54.0916f,
86.09f,
54.09f,
58.12f,
90.12f,
86.09f,
88.11f,
74.12f,
74.12f,
87.12f,
72.11f,
67.09f,
56.11f,
56.11f,
56.11f,
56.11f,
86.09f,
118.3f,
162.23f,
160.21f,
116.16f,
116.16f,
128.169f,
144.21f,
136.58f,
156.27f,
198.3f,
130.23f,
130.18f,
184.02f,
99.13f,
46.18f,
90.18f,
90.19f,
142.2f,
130.18f,
73.14f,
73.1442f,
73.14f,
134.22f,
134.22f,
134.22f,
136.23f,
76.14f,
331.63f,
150.22f,
67.45f,
88.54f,
112.56f,
80.51f,
94.54f,
126.59f,
126.59f,
116.47f,
152.23f,
156.27f,
108.14f,
108.14f,
108.14f,
70,
120.19f,
84.16f,
100.1589f,
98.14f,
82.15f,
99.17f,
70.13f,
142.29f,
116.16f,
242.23f,
208.3f,
187.86f,
210.21f,
110.97f,
94.93f,
147.002f,
96.94f,
96.94f,
96.94f,
96.94f,
84.93f,
132.204f,
226,
74.12f,
172.18f,
222.24f,
154.18f,
90,
73.14f,
117.189f,
130.23f,
81,
110.11f,
110.11f,
112.213f,
102.17f,
101.19f,
84.07f,
76.09f,
112.21f,
94.2f,
46.07f,
194.18f,
62,
87.12f,
45.08f,
89.1362f,
121.1f,
144.21f,
73.1f,
73.09f,
142.24f,
60.1f,
168.11f,
168.11f,
419,
88.11f,
88.11f,
136.24f,
170.22f,
135.04f,
164,
130.19f,
186.33f,
92.52f,
116.16f,
46.07f,
61.08f,
104.15f,
90.12f,
132.16f,
118.13f,
88.11f,
100.12f,
45.08f,
106.17f,
116.16f,
108.52f,
125.13f,
200.32f,
74.08f,
144.21f,
130.23f,
184.28f,
62.13f,
172.26f,
28.05f,
62.07f,
44.05f,
186.03f,
45.04f,
96.08f,
98.1f,
72,
72,
72,
76.64f,
100.11f,
114.19f,
114.19f,
100.2f,
161.39f,
62.38f,
100.16f,
86.18f,
84.1608f,
32.045f,
34.01f,
34.08f,
110.11f,
130.14f,
103.17f,
105.14f,
116.16f,
253.81f,
393.73f,
141.94f,
130.19f,
58.12f,
74.12f,
116.16f,
128.17f,
56.11f,
72.11f,
158.28f,
144.25f,
114.23f,
130.22792f,
72.1488f,
138.21f,
68.11f,
60.1f,
102.1317f,
122.55f,
115,
167,
165,
170,
42.04f,
98.06f,
92.12f,
120.19f,
86.09f,
67.0892f,
32.04f,
76.09f,
120.15f,
148.2f,
90.12f,
132.16f,
74.08f,
86.09f,
94.94f,
111,
72.11f,
210.225f,
100.16f,
73.12f,
48.11f,
100.12f,
86.13f,
152.14732f,
62.13f,
88.15f,
72.1057f,
99.13f,
198.13f,
126.2f,
31.06f,
88.15f,
98.19f,
114.19f,
112.17f,
128.21f,
114.19f,
46.07f,
287.14f,
98.143f,
102.1f,
118.17f,
118.18f,
120,
90,
128.17f,
30.01f,
138.124f,
123.11f,
46.01f,
120.37f,
128.2551f,
92.14f,
403.731f,
114.23f,
112.21f,
106.12f,
385,
1,
195.9f,
86.13f,
100.12f,
72.1488f,
76.05f,
1,
94.11124f,
118.18f,
150.17f,
108.14f,
33.998f,
93.13f,
136.23f,
136.23f,
85.15f,
68.12f,
56.06f,
60.1f,
76,
42.08f,
58,
74.08f,
102.1317f,
58.08f,
57.09f,
79.1f,
94.11f,
104.15f,
230.30376f,
136.23f,
74.12f,
345.65f,
171,
165.82f,
208.33f,
100.01f,
72.11f,
136.19f,
92.14f,
174.15f,
190.65f,
107.15f,
266.31f,
185.35f,
181.45f,
131.39f,
255.48f,
101.19f,
59.11f,
120.19f,
136,
156.31f,
86.0892f,
106.95f,
62.5f,
111.14f,
106.17f,
106.17f,
106.17f,
106.17f,
121.18f,
77.93f,
62,
159,
172,
140,
182,
162,
267,
180,
124,
182,
152
        };
        /// <summary>
        /// Shared scratch list. Each show method clears it, fills it, and copies it into its own
        /// text box, so no method depends on what another left in it.
        /// </summary>
        List<string> TextLineList = new List<string>();

        public FormShow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form first shows. It sets the startup view and the default chart
        /// choices, and it fills the gas table that later parsing needs.
        /// </summary>
        private void FormShow_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;

            // Expands the tree so the leaf nodes that treeView_DoubleClick responds to are visible
            // straight away.
            treeView.ExpandAll();

            // In the designer, the four views are stacked at the same spot in Panel2, so
            // visibility alone decides which one is seen. textBoxDescription stays visible as the
            // startup view.
            textBoxRecData.Visible = false;
            textBoxRecEvent.Visible = false;
            chart1.Visible = false;

            // Default display settings: all three series shown, grid lines off, gas and ranges
            // taken from the file. Unit 0 selects ppm.
            tGraphParaDefault.Show_AlarmH = true;
            tGraphParaDefault.Show_AlarmL = true;
            tGraphParaDefault.Show_Gas = true;
            tGraphParaDefault.Show_AxisX = false;
            tGraphParaDefault.Show_AxisY = false;
            tGraphParaDefault.GasTypeDefault = true;
            tGraphParaDefault.AxisXRangeDefault = true;
            tGraphParaDefault.AxisYRangeDefault = true;
            tGraphParaDefault.Unit = 0;

            Gas_Init();
        }

        /// <summary>
        /// main form event
        /// </summary>
        /// <param name="sender"> 发送消息体</param>
        /// <param name="e"></param>
        internal void MainFormParaChanged(object sender, EventArgs e)
        {
            // The as cast gives null for any other EventArgs type, and reading Cmd then throws, so
            // callers must pass a SendMsgEventArgs.
            SendMsgEventArgs tSendMsgPara = e as SendMsgEventArgs;
            // Command 1 loads a file, 2 redraws the chart with new display choices, 3 to 5 export
            // the text, the chart image or an Excel workbook. Any other number does nothing.
            switch (tSendMsgPara.Cmd)
            {
                case 1://打开数据文件
                    DatFileAnalyse(tSendMsgPara.FileName);
                    break;
                case 2://显示图形数
                    // Storing the new choices means a later double-click on the graph node redraws
                    // with them instead of the load-time defaults.
                    tGraphParaDefault = tSendMsgPara.GraphPara;
                    // Only the unit of the new choices is written back to transParas.GraphPara.
                    // The rest of that object keeps the values set by showChartPara.
                    transParas.GraphPara.Unit = tGraphParaDefault.Unit;
                    ShowChart(tGraphParaDefault);
                    break;
                case 3:///保存文本文件
                    try
                    {
                        // append is false, so an existing file is overwritten. Encoding.Default
                        // writes in the system's default code page. Any failure while opening or
                        // writing ends with the single save-failed message.
                        StreamWriter tStreamWriter = new StreamWriter(tSendMsgPara.FileName, false, System.Text.Encoding.Default);
                        tStreamWriter.WriteLine("***********************************************************");
                        tStreamWriter.WriteLine("****************Configeration *****************************");
                        tStreamWriter.WriteLine("***********************************************************");
                        // Each show method ends every line with "\r\n", so the box text already
                        // ends in a line break, and the following WriteLine("") leaves a blank
                        // line before the next banner.
                        tStreamWriter.Write(textBoxDescription.Text);
                        tStreamWriter.WriteLine("");
                        tStreamWriter.WriteLine("***********************************************************");
                        tStreamWriter.WriteLine("****************Event Recent*******************************");
                        tStreamWriter.WriteLine("***********************************************************");
                        tStreamWriter.Write(textBoxRecEvent.Text);
                        tStreamWriter.WriteLine("");
                        tStreamWriter.WriteLine("***********************************************************");
                        tStreamWriter.WriteLine("****************Data Recent *******************************");
                        tStreamWriter.WriteLine("***********************************************************");
                        tStreamWriter.Write(textBoxRecData.Text);
                        tStreamWriter.Flush();
                        tStreamWriter.Close();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("错误：文件保存失败");
                    }
                    break;
                case 4://保存图像文件
                    try
                    {
                        // Writes the chart with whatever points, axes and title the last ShowChart
                        // call set.
                        chart1.SaveImage(tSendMsgPara.FileName, ChartImageFormat.Png);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("错误：文件保存失败");
                    }
                    break;
                case 5://保存Excel文件
                    // Starts a separate Excel instance through COM interop and keeps it hidden. It
                    // is created before the try, so a failure to start Excel does not reach the
                    // message below; once it exists, the finally block quits it on success and on
                    // failure.
                    Excel.Application app = new Excel.Application();
                    app.Visible = false;
                    try
                    {
                        // Workbooks.Add with Missing makes a workbook with Excel's default number
                        // of sheets. Sheets is 1-based, so Sheets[1] is the first sheet.
                        Excel.Workbook workBook = app.Workbooks.Add(System.Reflection.Missing.Value);
                        Excel.Worksheet sheet = workBook.Sheets[1];
                        sheet.Name = "配置信息";
                        for (int i = 0; i < textBoxDescription.Lines.Length; i++)
                        {
                            sheet.Cells[i + 1, 1] = textBoxDescription.Lines[i];
                        }
                    
                        // With Before and After missing, Worksheets.Add puts the new sheet in
                        // front of the active sheet and makes it active, so Sheets[1] on the next
                        // line is the new sheet. The sheets therefore end up in reverse order of
                        // creation: data records, then events, then configuration.
                        workBook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        sheet = workBook.Sheets[1];
                        sheet.Name = "事件记录";
                        // Rows 1 to 4 hold the summary and the column titles. tRow is increased
                        // before each write, so the first event lands on row 5.
                        int tRow = 1;
                        sheet.Cells[tRow, "A"] = "仪器";
                        sheet.Cells[tRow, "B"] = "LANTADEX";
                        sheet.Cells[tRow, "E"] = "设备编号";
                        sheet.Cells[tRow, "F"] = DataConfig.addres;
                        tRow++;
                        sheet.Cells[tRow, "A"] = "数据点";
                        sheet.Cells[tRow, "B"] = DataEventList.Count;
                        tRow++;
                        sheet.Cells[tRow, "A"] = "开始于";
                        // First and Last throw when the event list is empty. That exception ends the
                        // export with the message below, and Excel is still quit.
                        Alarm_DataTypeDef tEventRecSt = DataEventList.First();
                        string str = tEventRecSt.Date.Year.ToString() + "年" + tEventRecSt.Date.Month.ToString() + "月" + tEventRecSt.Date.Date.ToString() + "日" + tEventRecSt.Time.Hours.ToString() + ":" + tEventRecSt.Time.Minutes.ToString();
                        sheet.Cells[tRow, "B"] = str;
                        sheet.Cells[tRow, "E"] = "结束于";
                        tEventRecSt = DataEventList.Last();
                        str = tEventRecSt.Date.Year.ToString() + "年" + tEventRecSt.Date.Month.ToString() + "月" + tEventRecSt.Date.Date.ToString() + "日" + tEventRecSt.Time.Hours.ToString() + ":" + tEventRecSt.Time.Minutes.ToString();
                        sheet.Cells[tRow, "F"] = str;
                        tRow++;
                        sheet.Cells[tRow, "A"] = "索引";
                        sheet.Cells[tRow, "B"] = "年";
                        sheet.Cells[tRow, "C"] = "月";
                        sheet.Cells[tRow, "D"] = "日";
                        sheet.Cells[tRow, "E"] = "时";
                        sheet.Cells[tRow, "F"] = "分";
                        sheet.Cells[tRow, "G"] = "事件";
                        sheet.Cells[tRow, "H"] = "数据";
                        sheet.Cells[tRow, "I"] = "阈值";
                        foreach (Alarm_DataTypeDef alarm_DataRecord in DataEventList)
                        {
                            tRow++;
                            sheet.Cells[tRow, "A"] = alarm_DataRecord.num;
                            // The stored year counts from 2000. The rows hold the full year, while
                            // the summary strings above use the stored value as it is.
                            sheet.Cells[tRow, "B"] = 2000 + alarm_DataRecord.Date.Year;
                            sheet.Cells[tRow, "C"] = alarm_DataRecord.Date.Month;
                            sheet.Cells[tRow, "D"] = alarm_DataRecord.Date.Date;
                            sheet.Cells[tRow, "E"] = alarm_DataRecord.Time.Hours;
                            sheet.Cells[tRow, "F"] = alarm_DataRecord.Time.Minutes;
                            // The same labels as the event text view, without its inner spacing.
                            // An unknown type writes a cell of twelve spaces.
                            switch (alarm_DataRecord.type)
                            {
                                case 1:
                                    str = "电池电压低";
                                    break;
                                case 2:
                                    str = "气泵故障";
                                    break;
                                case 3:
                                    str = "气体高报";
                                    break;
                                case 4:
                                    str = "气体低报";
                                    break;
                                case 5:
                                    str = "传感器故障";
                                    break;
                                    default: 
                                    str="            "; 
                                        break;

                            }
                            sheet.Cells[tRow, "G"] = str;
                            if ((alarm_DataRecord.type == 3) || (alarm_DataRecord.type == 4))
                            {
                                sheet.Cells[tRow, "H"] = alarm_DataRecord.curData;
                                sheet.Cells[tRow, "I"] = alarm_DataRecord.setData;
                            }
                        }

                        workBook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        sheet = workBook.Sheets[1];
                        sheet.Name = "数据记录";
                        // Centers every column of the data sheet.
                        sheet.Columns.HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                        tRow = 1;
                        sheet.Cells[tRow, "A"] = "仪器";
                        sheet.Cells[tRow, "B"] = "LANTADEX";
                        sheet.Cells[tRow, "G"] = "设备编号";
                        sheet.Cells[tRow, "H"] = DataConfig.addres;
                        tRow++;
                        sheet.Cells[tRow, "A"] = "数据点";
                        // The record count and the sampling period in minutes from the
                        // configuration.
                        sheet.Cells[tRow, "B"] = DataRecList.Count;
                        sheet.Cells[tRow, "G"] = "采样周期（分）";
                        sheet.Cells[tRow, "H"] = DataConfig.storetime;
                        tRow++;
                        sheet.Cells[tRow, "A"] = "开始于";
                        // As with the event list, an empty data list throws here. The export then
                        // stops with the message, and nothing is saved.
                        Store_DataTypeDef tDataRecSt = DataRecList.First();
                        str = tDataRecSt.Date.Year.ToString() + "年" + tDataRecSt.Date.Month.ToString() + "月" + tDataRecSt.Date.Date.ToString() + "日" + tDataRecSt.Time.Hours.ToString() + ":" + tDataRecSt.Time.Minutes.ToString();
                        sheet.Cells[tRow, "B"] = str;
                        sheet.Cells[tRow, "G"] = "结束于";
                        tDataRecSt = DataRecList.Last();
                        str = tDataRecSt.Date.Year.ToString() + "年" + tDataRecSt.Date.Month.ToString() + "月" + tDataRecSt.Date.Date.ToString() + "日" + tDataRecSt.Time.Hours.ToString() + ":" + tDataRecSt.Time.Minutes.ToString();
                        sheet.Cells[tRow, "H"] = str;
                        tRow++;

                        sheet.Cells[tRow, "A"] = "索引";
                        sheet.Cells[tRow, "B"] = "年";
                        sheet.Cells[tRow, "C"] = "月";
                        sheet.Cells[tRow, "D"] = "日";
                        sheet.Cells[tRow, "E"] = "时";
                        sheet.Cells[tRow, "F"] = "分";
                        sheet.Cells[tRow, "G"] = "气体";
                        sheet.Cells[tRow, "H"] = "测量值";
                        sheet.Cells[tRow, "I"] = "单位";
                        sheet.Cells[tRow, "J"] = "用户编号";
                        sheet.Cells[tRow, "K"] = "现场编号";

                        // The data rows also start at row 5, after four header rows.
                        foreach (Store_DataTypeDef DataStore in DataRecList)
                        {
                            tRow++;
                            sheet.Cells[tRow, "A"] = DataStore.index;
                            sheet.Cells[tRow, "B"] = 2000 + DataStore.Date.Year;
                            sheet.Cells[tRow, "C"] = DataStore.Date.Month;
                            sheet.Cells[tRow, "D"] = DataStore.Date.Date;
                            sheet.Cells[tRow, "E"] = DataStore.Time.Hours;
                            sheet.Cells[tRow, "F"] = DataStore.Time.Minutes;
                            // A GasNum outside Gas_CH throws here and ends the whole export.
                            sheet.Cells[tRow, "G"] = Gas_CH[DataStore.GasNum];
                            sheet.Cells[tRow, "H"] = DataStore.GasData;
                            //设置小数位数为2位(不够补0)
                            (sheet.Range["H" + tRow.ToString(), Missing.Value] as Excel.Range).NumberFormat = "0.00"; 
                            // Unit 0 is labelled ppm and any other value mg/m3. The value in
                            // column H is written as stored, without conversion to a common unit.
                            if (DataStore.unit == 0)
                            {
                                str = "ppm";
                            }
                            else
                            {
                                str = "mg/m3";
                            }
                            sheet.Cells[tRow, "I"] = str;
                            sheet.Cells[tRow, "J"] = DataStore.User_ID;
                            sheet.Cells[tRow, "K"] = DataStore.Site_ID;
                        }

                        // Removing an existing file first means SaveAs does not meet a file with
                        // the same name, where Excel would ask whether to replace it.
                        if (File.Exists(tSendMsgPara.FileName))
                        {
                            File.Delete(tSendMsgPara.FileName);
                        }
                        // Once the save succeeds, the workbook is closed and the references are
                        // dropped before Quit runs in the finally block.
                        workBook.SaveAs(tSendMsgPara.FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        workBook.Close(Missing.Value, Missing.Value, Missing.Value);
                        sheet = null;
                        workBook = null;
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("错误：文件保存失败");
                    }
                    finally
                    {
                        // Quit closes the hidden Excel instance that was started for this export, also
                        // when the export fails.
                        app.Quit();
                        app = null;
                    }
                    break;
        
            }   
        }


        /// <summary>
        /// Redraws the chart from the loaded records. For the gas, the Y range and the X range, a
        /// Default flag in tGraphPara chooses between values derived from the file (chartParaLocal)
        /// and the caller's own values. Series 0 is rebuilt as a per-minute line in the chosen
        /// unit, and series 1 and 2 are flat alarm lines across the file's hour span. It reads
        /// DataRecList and DataConfig, so the result reflects the last load.
        /// </summary>
        private void ShowChart(GraphPara tGraphPara)
        {
            ShowControl_DisVis();
            chart1.Visible = true;
            chart1.Titles[0].Text = tGraphPara.ChartName;

            //set Y axis property
            if (tGraphPara.AxisYRangeDefault)
            {
                // The default limit comes from showChartPara in ppm, as a multiple of 10. For
                // mg/m3 it is scaled with the molecular weight of the gas in chartParaLocal.
                // Example: 30 ppm with an MW of 56 gives 30 × 56 / 22.4 = 75.
                if (tGraphPara.Unit == 0)
                    chart1.ChartAreas[0].AxisY.Maximum = chartParaLocal.AxisYMax;
                else
                    chart1.ChartAreas[0].AxisY.Maximum = (float)((chartParaLocal.AxisYMax) * (Gas_MW[chartParaLocal.GasNum] / 22.4));
                chart1.ChartAreas[0].AxisY.Minimum = 0;
            }
            else
            {
                // A custom range is used as given, in whatever unit is chosen, with no conversion.
                chart1.ChartAreas[0].AxisY.Maximum = tGraphPara.AxisYMax;
                chart1.ChartAreas[0].AxisY.Minimum = tGraphPara.AxisYMin;
            }
            // Any maximum below 10, default or custom, becomes a fixed 0 to 10 axis and drops a
            // custom minimum. A custom 2 to 8 is shown as 0 to 10.
            if (chart1.ChartAreas[0].AxisY.Maximum < 10)
            {
                chart1.ChartAreas[0].AxisY.Minimum = 0;
                chart1.ChartAreas[0].AxisY.Maximum = 10;
            }
            if(tGraphPara.Unit==0)
                chart1.ChartAreas[0].AxisY.Title = "气体浓度(ppm)";
            else
                chart1.ChartAreas[0].AxisY.Title = "气体浓度(mg/m3)";
            // Show_AxisY and Show_AxisX switch the major grid lines, not the axes themselves.
            chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = tGraphPara.Show_AxisY;

            //set X axis property
            if (tGraphPara.AxisXRangeDefault)
            {
                // The points are added with OLE automation dates as X values, so the axis limits
                // must be set on the same scale.
                chart1.ChartAreas[0].AxisX.Minimum = chartParaLocal.DataTimeSt.ToOADate();
                chart1.ChartAreas[0].AxisX.Maximum = chartParaLocal.DataTimeEnd.ToOADate();
            }
            else
            {
                // The custom range is built from date and time parts with 2000 added to the year
                // and seconds set to zero. An invalid month, day or hour makes the DateTime
                // constructor throw, and ShowChart has no handler for it.
                DateTime tDateTime = new DateTime(2000 + tGraphPara.DataSt.Year, tGraphPara.DataSt.Month, tGraphPara.DataSt.Date, tGraphPara.TimeSt.Hours, tGraphPara.TimeSt.Minutes, 0);
                chart1.ChartAreas[0].AxisX.Minimum = tDateTime.ToOADate();
                tDateTime = new DateTime(2000 + tGraphPara.DataEnd.Year, tGraphPara.DataEnd.Month, tGraphPara.DataEnd.Date, tGraphPara.TimeEnd.Hours, tGraphPara.TimeEnd.Minutes, 0);
                chart1.ChartAreas[0].AxisX.Maximum = tDateTime.ToOADate();
            }

            // The title always shows the years of the loaded file, even when a custom X range is
            // in use.
            chart1.ChartAreas[0].AxisX.Title = "日期时间 (" + chartParaLocal.DataTimeSt.Year.ToString() + "-" + chartParaLocal.DataTimeEnd.Year.ToString() + ")";
            chart1.ChartAreas[0].AxisX.MajorGrid.Enabled = tGraphPara.Show_AxisX;

            //show gas data
            int tGasNum = 0;
            // By default the chart shows the gas of the first data record.
            if (tGraphPara.GasTypeDefault == true)
                tGasNum = chartParaLocal.GasNum;
            else
                tGasNum = tGraphPara.GasNum;
            // Renaming series 0 changes its legend text. The code looks up every series by index,
            // so nothing else depends on this name.
            chart1.Series[0].Name = Gas_CH[tGasNum];

            // The points are cleared on each call, so repeated redraws do not pile up.
            chart1.Series[0].Points.Clear();
            if (tGraphPara.Show_Gas)
            {
                DateTime dataShowTemp, dataContentTemp;

                dataShowTemp = chartParaLocal.DataTimeSt;
                foreach (Store_DataTypeDef DataStore in DataRecList)
                {
                    // Records are placed to the minute, and their seconds are ignored.
                    dataContentTemp = new DateTime(2000 + DataStore.Date.Year, DataStore.Date.Month, DataStore.Date.Date, DataStore.Time.Hours, DataStore.Time.Minutes, 0);
                    float DataShow = DataStore.GasData;
                    // Each value is converted with its own record's MW. Example: 25 mg/m3 of a gas
                    // with MW 56, drawn in ppm, gives 25 × 22.4 / 56 = 10.
                    if (tGraphPara.Unit == 0)
                    {
                        if (DataStore.unit != 0)
                            DataShow = (float)(DataShow * 22.4 / Gas_MW[DataStore.GasNum]);
                    }
                    else
                    {
                        if (DataStore.unit == 0)
                            DataShow = (float)(DataShow * Gas_MW[DataStore.GasNum] / 22.4);
                    }
                    // A record of another gas is drawn as 0 rather than skipped, so the minute
                    // grid stays unbroken.
                    if (tGasNum != DataStore.GasNum)
                        DataShow = 0;
                    // dataShowTemp is a one-minute cursor that starts at the hour-floored
                    // DataTimeSt. When a record lies ahead of the cursor, a zero is added for
                    // every minute up to the record's time; then the record is plotted at its
                    // minute and the cursor moves on. A record behind the cursor is skipped.
                    // Records must be in time order for this walk.
                    while (dataShowTemp < dataContentTemp)
                    {
                        chart1.Series[0].Points.AddXY(dataShowTemp.ToOADate(), 0);
                        dataShowTemp = dataShowTemp.AddMinutes(1);
                    }
                    // Example: with DataTimeSt at 10:00 and the first record at 10:03, zeros are
                    // added at 10:00, 10:01 and 10:02, the value goes in at 10:03, and the cursor
                    // moves to 10:04.
                    if (dataShowTemp == dataContentTemp)
                    {
                        chart1.Series[0].Points.AddXY(dataShowTemp.ToOADate(), DataShow);
                        dataShowTemp = dataShowTemp.AddMinutes(1);
                    }
                }
            }
            //show low alarm value
            chart1.Series[1].Points.Clear();
            // Each alarm line is two points, from the hour-floored start to the hour-raised end.
            // The values are the configuration's values as stored, not converted when the unit
            // changes.
            if (tGraphPara.Show_AlarmL)
            {
                chart1.Series[1].Points.AddXY(chartParaLocal.DataTimeSt.ToOADate(), DataConfig.lowAlarm);
                chart1.Series[1].Points.AddXY(chartParaLocal.DataTimeEnd.ToOADate(), DataConfig.lowAlarm);
            }

            //show high alarm value
            chart1.Series[2].Points.Clear();
            if (tGraphPara.Show_AlarmH)
            {
                chart1.Series[2].Points.AddXY(chartParaLocal.DataTimeSt.ToOADate(), DataConfig.highAlarm);
                chart1.Series[2].Points.AddXY(chartParaLocal.DataTimeEnd.ToOADate(), DataConfig.highAlarm);
            }
        }

        /// <summary>
        /// Hides all four stacked views. Every caller then makes at most one of them visible again.
        /// </summary>
        private void ShowControl_DisVis()
        {
            textBoxDescription.Visible = false;
            textBoxRecData.Visible = false;
            textBoxRecEvent.Visible = false;
            chart1.Visible = false;
        }

        /// <summary>
        /// The node names come from the designer. The parent nodes match no case, so
        /// double-clicking them leaves all four views hidden.
        /// </summary>
        private void treeView_DoubleClick(object sender, EventArgs e)
        {
            string tName = treeView.SelectedNode.Name;
            ShowControl_DisVis();
            switch (tName)
            {
                case "nodeDescription":
                    textBoxDescription.Visible = true;
                    break;
                case "nodeRecText":
                    textBoxRecData.Visible = true;
                    break;
                case "nodeRecGraphic":
                    ShowChart( tGraphParaDefault);
                    break;
                case "nodeRecEvent":
                    textBoxRecEvent.Visible = true;
                    break;
            }
            // ParaBool tells the subscriber whether the chart is now showing, which is true only
            // after the graph node is chosen.
            FormShowEvent(this, new FormShowEventArgs { EventType = 2, ParaBool = chart1.Visible });
        }

        /// <summary>
        /// Copies the first Marshal.SizeOf(type) bytes into unmanaged memory, then reads them back
        /// as the target struct. It returns null when the array is shorter than the struct, and
        /// ignores any bytes beyond that size.
        /// </summary>
        public static object ByteToStruct(byte[] bytes, Type type)
        {
            int size = Marshal.SizeOf(type);
            if (size > bytes.Length)
            {
                return null;
            }  //分配结构体内存空间
            IntPtr structPtr = Marshal.AllocHGlobal(size); //将byte数组拷到分配好的内存空间
            Marshal.Copy(bytes, 0, structPtr, size);   //将内存空间转换为目标结构体
            object obj = Marshal.PtrToStructure(structPtr, type);   //释放内存空间
            Marshal.FreeHGlobal(structPtr); return obj;
        }    //结构体转byte数组
        /// <summary>
        /// size must be at least Marshal.SizeOf of the struct, because StructureToPtr writes that
        /// many bytes into the block.
        /// </summary>
        public static byte[] StructToBytes(object structObj, int size)
        {
            byte[] bytes = new byte[size]; //分配结构体大小的内存空间
            IntPtr structPtr = Marshal.AllocHGlobal(size);   //将结构体拷到分配好的内存空间
            Marshal.StructureToPtr(structObj, structPtr, false);  //从内存空间拷到byte数组
            Marshal.Copy(structPtr, bytes, 0, size);  //释放内存空间
            Marshal.FreeHGlobal(structPtr);      //返回byte数组
            return bytes;
        }

        /// <summary>
        /// Turns the NUL characters that pad a header entry into spaces, so the TrimEnd in
        /// DatFileAnalyse can strip them.
        /// </summary>
        private string stringNull2Space(string strSource)
        {
            char[] myString = strSource.ToCharArray();
            for (int i = 0; i < strSource.Length; i++)
            {
                if (myString[i] == 0)
                    myString[i] = ' ';
            }
            return new string(myString);
        }


        /// <summary>
        /// Opens its own stream and reads the config section starting at startIndex. If the section
        /// is shorter than the struct, ByteToStruct returns null, the unboxing cast throws, and the
        /// exception passes on to DatFileAnalyse.
        /// </summary>
        private void File_Config_Analyse(string filePath, int startIndex)
        {
            FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            BinaryReader binaryReader = new BinaryReader(fileStream);
            byte[] ByteContent = new byte[Marshal.SizeOf(DataConfig)];
            try
            {
                // The reader can only move forward, so the bytes before the section are read and
                // thrown away to reach the offset.
                binaryReader.ReadBytes(startIndex);
                ByteContent = binaryReader.ReadBytes(Marshal.SizeOf(DataConfig));
                DataConfig = (Data_Config_Struct)ByteToStruct(ByteContent, typeof(Data_Config_Struct));
            }
            finally
            {
                binaryReader.Dispose();
                binaryReader.Close();
                fileStream.Dispose();
                fileStream.Close();
            }
        }

        /// <summary>
        /// Reads fixed-size event records from startIndex until the offset reaches startIndex +
        /// Size. The do-while reads one record even when Size is 0. When Size is not a multiple of
        /// the record size, the last record reaches past Size: with Size 50 and a 24-byte record,
        /// records start at 0, 24 and 48, so three are read.
        /// </summary>
        private void File_Event_Analyse(string filePath, int startIndex, uint Size)
        {
            FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            BinaryReader binaryReader = new BinaryReader(fileStream);
            Alarm_DataTypeDef Alarm = new Alarm_DataTypeDef();
            int tSize = Marshal.SizeOf(Alarm);
            byte[] ByteContent = new byte[tSize];
            int tStartIndex = startIndex;

            // The list is cleared here, so only the last Event section of a file survives.
            DataEventList.Clear();
            try
            {
                binaryReader.ReadBytes(tStartIndex);
                do
                {
                    ByteContent = binaryReader.ReadBytes(tSize);
                    Alarm = (Alarm_DataTypeDef)ByteToStruct(ByteContent, typeof(Alarm_DataTypeDef));
                    DataEventList.Add(Alarm);
                    tStartIndex = tStartIndex + tSize;
                } while (tStartIndex < startIndex + Size);
            }
            finally
            {
                binaryReader.Dispose();
                binaryReader.Close();
                fileStream.Dispose() ;
                fileStream.Close();
            }
        }

        /// <summary>
        /// Same stride walk as File_Event_Analyse, but as a while loop, so Size 0 reads no records.
        /// The empty list then makes First throw in the show methods.
        /// </summary>
        private void File_Data_Analyse(string filePath, int startIndex, uint Size)
        {
            FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            BinaryReader binaryReader = new BinaryReader(fileStream);
               Store_DataTypeDef DataStore=new Store_DataTypeDef();
               int tSize = Marshal.SizeOf(DataStore);
            byte[] ByteContent = new byte[tSize];
            int tStartIndex = startIndex;

            DataRecList.Clear();
            try
            {
                binaryReader.ReadBytes(tStartIndex);
                while(tStartIndex < (startIndex + Size))
                {
                    ByteContent = binaryReader.ReadBytes(tSize);
                    DataStore = (Store_DataTypeDef)ByteToStruct(ByteContent, typeof(Store_DataTypeDef));
                    DataRecList.Add(DataStore);
                    tStartIndex = tStartIndex + tSize;
                } 
            }
            finally
            {
                binaryReader.Dispose();
                binaryReader.Close();
                fileStream.Dispose();
                fileStream.Close();
            }
        }

        /// <summary>
        /// Parses the header, computes each section's offset, runs the section parsers, then
        /// rebuilds every view. Any exception along the way, from a malformed header to an empty
        /// record list, ends in the catch with the invalid-content message. Views that were already
        /// rebuilt keep their new text.
        /// </summary>
        private void DatFileAnalyse(string filePath)
        {
            FileStream fileStream = null;
            FILE_INFO fileInfor;
            char[] tTemp = new char[128];
            // BinaryReader decodes UTF-8 by default. For single-byte header text, the eight
            // 128-character slots take 1024 bytes, which is where the first section starts.
            int tempIndex = 1024;
            try
            {
                // The file is only read, so a read-only file opens too.
                fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                BinaryReader binaryReader = new BinaryReader(fileStream);
                FileInforList.Clear();
                for (int i = 0; i < 8; i++)
                {
                    tTemp = binaryReader.ReadChars(tTemp.Length);
                    string temStr = new String(tTemp);                 //char数组转换为字符串，显示为中文
                    temStr = stringNull2Space(temStr);
                    // TrimEnd with an empty array trims white space, so a slot that held only NULs
                    // becomes empty and is skipped.
                    temStr =  temStr.TrimEnd(new char[ ] {});
                    if (temStr != string.Empty)
                    {
                        // The entry has the form "device_type size". With "X_Data 300", strDevice
                        // is "X" and strDataType is "Data". If there is no underscore or no space,
                        // IndexOf returns -1, Substring throws, and the load fails.
                        fileInfor.strDevice = temStr.Substring(0, temStr.IndexOf("_"));
                        fileInfor.strDataType = temStr.Substring(temStr.IndexOf("_") + 1, temStr.IndexOf(" ") - temStr.IndexOf("_")-1);
                        string tString = temStr.Substring(temStr.IndexOf(" "));
                        // The substring keeps its leading space. Convert.ToUInt32 accepts
                        // surrounding white space, so " 300" parses as 300.
                        fileInfor.DataSize = Convert.ToUInt32(tString);
                        fileInfor.index = tempIndex;                    
                        FileInforList.Add(fileInfor);
                        // A size of 300 gives 300 % 128 = 44, so the offset advances by (2 + 1) ×
                        // 128 = 384, from 1024 to 1408. A size of 256 advances by exactly 256.
                        if (fileInfor.DataSize % 128 != 0)
                            tempIndex = tempIndex + (int)(((fileInfor.DataSize / 128) + 1) * 128);
                        else
                            tempIndex = tempIndex + (int)fileInfor.DataSize;
                    }
                }
                // The header reader is closed before the section readers open the file again.
                binaryReader.Dispose();
                binaryReader.Close();
                fileStream.Dispose();
                fileStream.Close();

                //analyse data 
                foreach (FILE_INFO fileInforTemp in FileInforList)
                {
                    // Sections are parsed in header order, each by opening the file again at its
                    // own offset.
                    if (fileInforTemp.strDataType == "Config")
                    {
                        File_Config_Analyse(filePath, fileInforTemp.index);
                    }
                    else if (fileInforTemp.strDataType == "Event")
                    {
                        File_Event_Analyse(filePath, fileInforTemp.index, fileInforTemp.DataSize);
                    }
                    else if (fileInforTemp.strDataType == "Data")
                    {
                        File_Data_Analyse(filePath, fileInforTemp.index, fileInforTemp.DataSize);
                    }
                }
                // These rely on non-empty event and data lists because of First and Last, and
                // showChartPara must run after the data records are loaded.
                showConfig();
                showEventRec();
                showDataRec();
                showChartPara();

                // After every load, the selection is cleared and the configuration text is shown,
                // whatever view was open before.
                treeView.SelectedNode = null;
                ShowControl_DisVis();
                textBoxDescription.Visible = true;
                // ZoomReset(0) drops every saved zoom level, so the new file's chart opens
                // unzoomed.
                chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
                chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
                FormShowEvent(this, new FormShowEventArgs { EventType = 1, ParaBool = true});
            }
            catch(Exception)
            {
                // The header stream is closed here too when the header does not parse.
                if (fileStream != null)
                    fileStream.Dispose();
                MessageBox.Show("错误：文件内容无效");
            }
        }

        /// <summary>
        /// Compares year, then month, then day, and returns 1, 0 or -1 for later, equal or earlier.
        /// Comparing 5/3 with 5/7 in the same year gives -1 at the day step.
        /// </summary>
        private int comparaData(RTC_DateTypeDef desData, RTC_DateTypeDef srsData)
        {
            int tcmpResult = 0;
            if (desData.Year > srsData.Year)
                tcmpResult = 1;
            else if (desData.Year == srsData.Year)
                tcmpResult = 0;
            else
                tcmpResult = -1;
            if (tcmpResult == 0)
            {
                if (desData.Month > srsData.Month)
                    tcmpResult = 1;
                else if (desData.Month == srsData.Month)
                    tcmpResult = 0;
                else
                    tcmpResult = -1;
            }
            if (tcmpResult == 0)
            {
                if (desData.Date > srsData.Date)
                    tcmpResult = 1;
                else if (desData.Date == srsData.Date)
                    tcmpResult = 0;
                else
                    tcmpResult = -1;
            }
            return tcmpResult;
        }
        /// <summary>
        /// Compares hours, minutes, then seconds, the same way as comparaData. The seconds take
        /// part in the comparison even though the text prints only hours and minutes.
        /// </summary>
        private int comparaTime(RTC_TimeTypeDef desTime, RTC_TimeTypeDef srsTime)
        {
            int tcmpResult = 0;
            if (desTime.Hours > srsTime.Hours)
                tcmpResult = 1;
            else if (desTime.Hours == srsTime.Hours)
                tcmpResult = 0;
            else
                tcmpResult = -1;
            if (tcmpResult == 0)
            {
                if (desTime.Minutes > srsTime.Minutes)
                    tcmpResult = 1;
                else if (desTime.Minutes == srsTime.Minutes)
                    tcmpResult = 0;
                else
                    tcmpResult = -1;
            }
            if (tcmpResult == 0)
            {
                if (desTime.Seconds > srsTime.Seconds)
                    tcmpResult = 1;
                else if (desTime.Seconds == srsTime.Seconds)
                    tcmpResult = 0;
                else
                    tcmpResult = -1;
            }
            return tcmpResult;
        }

        /// <summary>
        /// Gas_Init needs Gas_En, Gas_CF and Gas_MW to be at least as long as Gas_CH, and Gas_CH to
        /// hold no more than the 500 slots of GasSet. showConfig reads GasSet, so this must run
        /// before a file is opened.
        /// </summary>
        private void Gas_Init()
        {
            for (int i = 0; i < Gas_CH.Length; i++)
            {
                GasSet[i].Ch = Gas_CH[i];
                GasSet[i].En = Gas_En[i];
                GasSet[i].CF = Gas_CF[i];
                GasSet[i].MW = Gas_MW[i];
            }
        }

        /// <summary>
        /// Builds the configuration text: instrument and record counts, the overall start and end
        /// time, gas and alarm settings, sensor calibration, and pump speed. It needs both record
        /// lists to be non-empty.
        /// </summary>
        private void showConfig()
        {
            TextLineList.Clear();
            string tStr = "仪    器：LANTADEX                       设备编号："; tStr += DataConfig.addres.ToString();
            TextLineList.Add(tStr);
            string tFirst, tSecond;
            tFirst = DataConfig.User_ID.ToString();
            tSecond = DataConfig.Site_ID.ToString();
            tStr = "用户编号：" + tFirst.PadRight(30) + "现场编号：" + tSecond;
            TextLineList.Add(tStr);
            tFirst = DataRecList.Count.ToString();
            tSecond = DataConfig.storetime.ToString();
            tStr = "记录测量数据点：" + tFirst.PadRight(24) + "采样周期：" + tSecond+"分";
            TextLineList.Add(tStr);

            tFirst = DataEventList.Count.ToString();
            tStr = "记录报警数据点：" + tFirst.PadRight(24);
            TextLineList.Add(tStr);

            // Only the first and last elements of each list are compared, which treats both lists
            // as being in time order.
            Alarm_DataTypeDef tAlarm = DataEventList.First();
            Store_DataTypeDef tDataSample = DataRecList.First();

            // The time comparison is only used when the dates are equal. On an exact tie, the
            // start uses the data record and the end uses the event.
            int tDateCmp = comparaData(tAlarm.Date, tDataSample.Date);
            int tTimeCmp = comparaTime(tAlarm.Time, tDataSample.Time);
            if (tDateCmp < 0)
            {
                tFirst = tAlarm.Date.Year.ToString() + "年" + tAlarm.Date.Month.ToString() + "月" + tAlarm.Date.Date.ToString() + "日" + tAlarm.Time.Hours.ToString() + ":" + tAlarm.Time.Minutes.ToString();
            }
            else if(tDateCmp == 0)
            {
                if (tTimeCmp < 0)
                {
                    tFirst = tAlarm.Date.Year.ToString() + "年" + tAlarm.Date.Month.ToString() + "月" + tAlarm.Date.Date.ToString() + "日" + tAlarm.Time.Hours.ToString() + ":" + tAlarm.Time.Minutes.ToString();
                }
                else
                {
                    tFirst = tDataSample.Date.Year.ToString() + "年" + tDataSample.Date.Month.ToString() + "月" + tDataSample.Date.Date.ToString() + "日" + tDataSample.Time.Hours.ToString() + ":" + tDataSample.Time.Minutes.ToString();
                }
            }
            else
            {
                tFirst = tDataSample.Date.Year.ToString() + "年" + tDataSample.Date.Month.ToString() + "月" + tDataSample.Date.Date.ToString() + "日" + tDataSample.Time.Hours.ToString() + ":" + tDataSample.Time.Minutes.ToString();
            }

            tAlarm = DataEventList.Last(); 
            tDataSample =DataRecList.Last();
            tDateCmp = comparaData(tAlarm.Date, tDataSample.Date);
            tTimeCmp = comparaTime(tAlarm.Time, tDataSample.Time);
            if (tDateCmp > 0)
            {
                tSecond = tAlarm.Date.Year.ToString() + "年" + tAlarm.Date.Month.ToString() + "月" + tAlarm.Date.Date.ToString() + "日" + tAlarm.Time.Hours.ToString() + ":" + tAlarm.Time.Minutes.ToString();
            }
            else if (tDateCmp == 0)
            {
                if (tTimeCmp >= 0)
                {
                    tSecond = tAlarm.Date.Year.ToString() + "年" + tAlarm.Date.Month.ToString() + "月" + tAlarm.Date.Date.ToString() + "日" + tAlarm.Time.Hours.ToString() + ":" + tAlarm.Time.Minutes.ToString();
                }
                else
                {
                    tSecond = tDataSample.Date.Year.ToString() + "年" + tDataSample.Date.Month.ToString() + "月" + tDataSample.Date.Date.ToString() + "日" + tDataSample.Time.Hours.ToString() + ":" + tDataSample.Time.Minutes.ToString();
                }
            }
            else
            {
                tSecond = tDataSample.Date.Year.ToString() + "年" + tDataSample.Date.Month.ToString() + "月" + tDataSample.Date.Date.ToString() + "日" + tDataSample.Time.Hours.ToString() + ":" + tDataSample.Time.Minutes.ToString();
            }         
            // A literal "20" goes in front of the stored year. PadRight(27) keeps the end label in
            // a fixed column.
            tStr = "开始于：20" + tFirst.PadRight(27) + "结束于：20" + tSecond;          
            TextLineList.Add(tStr);

            tStr = "/===================================================================/";
            TextLineList.Add(tStr);

            // The gas line labels the unit from DataConfig.unit: 0 gives ppm, and any other value
            // gives mg/m3.
            if (DataConfig.unit == 0)
                tFirst = "(ppm)";
            else
                tFirst = "(mg/m3)";
            tSecond = DataConfig.SetCF.ToString();
            // Gas_num indexes the 500-slot GasSet. A number beyond Gas_CH.Length gives a null
            // name, and a number at or above 500 throws.
            tStr = "气体类型：  " + GasSet[DataConfig.Gas_num].Ch + tFirst + "        校正系数:"+tSecond;
            TextLineList.Add(tStr);
            tFirst = DataConfig.highAlarm.ToString();
            tStr = "高限警报值："+tFirst;           
            TextLineList.Add(tStr);
            tFirst = DataConfig.lowAlarm.ToString();
            tStr = "低限警报值："+tFirst ;            
            TextLineList.Add(tStr);
            tFirst = DataConfig.GasRange.ToString();
            tStr = "测量  范围：" + tFirst;
            TextLineList.Add(tStr);
            tStr = "/===================================================================/";
            TextLineList.Add(tStr);
            tStr = "传感器：";
            TextLineList.Add(tStr);
            string tStrTemp = null;
            // tStrTemp starts as null. Concatenating null with a string gives just that string in
            // C#.
            if (DataConfig.cali_unit == 0)
                tStrTemp = tStrTemp + "ppm";
            else
                tStrTemp = tStrTemp + "mg/m3";
            // Point 0 always prints concentration "0". Only its voltage comes from the file.
            tFirst = "0";
            tSecond = DataConfig.cailGas_VoltageList0.ToString("d");
            tStr = "校准点0：   浓度 " +tFirst.PadRight(6)+ tStrTemp + "      电压 " +tSecond.PadRight(6)+ "*0.1mv   正常范围：20~100(mv)";
            TextLineList.Add(tStr);
            tFirst = DataConfig.cailGas_DensityList0.ToString("d");
            tSecond = DataConfig.cailGas_VoltageList1.ToString("d");
            tStr = "校准点1：   浓度 " + tFirst.PadRight(6) + tStrTemp + "      电压 " + tSecond.PadRight(6) + "*0.1mv";
            TextLineList.Add(tStr);
            tFirst = DataConfig.cailConc0.ToString("d");
            tSecond = DataConfig.measConc0.ToString();
            tStr = "校正点1：   标气 " + tFirst.PadRight(6) + tStrTemp + "      测量 " + tSecond.PadRight(6);
            TextLineList.Add(tStr);
            tFirst = DataConfig.cailConc1.ToString("d");
            tSecond = DataConfig.measConc1.ToString();
            tStr = "校正点2：   标气 " + tFirst.PadRight(6) + tStrTemp + "      测量 " + tSecond.PadRight(6);
            TextLineList.Add(tStr);
            tFirst = DataConfig.cailConc2.ToString("d");
            tSecond = DataConfig.measConc2.ToString();
            tStr = "校正点3：   标气 " + tFirst.PadRight(6) + tStrTemp + "      测量 " + tSecond.PadRight(6);
            TextLineList.Add(tStr);
            tFirst = DataConfig.cailConc3.ToString("d");
            tSecond = DataConfig.measConc3.ToString();
            tStr = "校正点4：   标气 " + tFirst.PadRight(6) + tStrTemp + "      测量 " + tSecond.PadRight(6);
            TextLineList.Add(tStr);
            tFirst = DataConfig.cailConc4.ToString("d");
            tSecond = DataConfig.measConc4.ToString();
            tStr = "校正点5：   标气 " + tFirst.PadRight(6) + tStrTemp + "      测量 " + tSecond.PadRight(6);
            TextLineList.Add(tStr);
            tFirst = DataConfig.cailConc5.ToString("d");
            tSecond = DataConfig.measConc5.ToString();
            tStr = "校正点6：   标气 " + tFirst.PadRight(6) + tStrTemp + "      测量 " + tSecond.PadRight(6);
            TextLineList.Add(tStr);
            tFirst = DataConfig.cali_gas_cycle.ToString();
            tStr = "校准周期：" + tFirst.PadRight(10) + "天";
            TextLineList.Add(tStr);
            tFirst = DataConfig.CalData.Year.ToString();
            tStr = "校准时间：20" + tFirst + "年";
            tFirst = DataConfig.CalData.Month.ToString();
            tStr = tStr + tFirst + "月";
            tFirst = DataConfig.CalData.Date.ToString();
            tStr = tStr + tFirst + "日 ";
            tFirst = DataConfig.CalTime.Hours.ToString();
            tSecond = DataConfig.CalTime.Minutes.ToString();
            tStr = tStr + tFirst + ":" + tSecond;
            TextLineList.Add(tStr);
            tStr = "/===================================================================/";
            TextLineList.Add(tStr);
            // pumpSpeed 0 is labelled high speed, and any other value low speed.
            if (DataConfig.pumpSpeed == 0)
                tFirst = "高速";
            else
                tFirst = "低速";
            tStr = "气泵：" + tFirst.PadRight(10);
            TextLineList.Add(tStr);
            tStr = "/===================================================================/";
            TextLineList.Add(tStr);

            // The box is cleared and then filled line by line, so every line, the last included,
            // ends with "\r\n".
            textBoxDescription.Text = null;
            foreach(string tString1 in TextLineList)
            {
                textBoxDescription.AppendText(tString1 + "\r\n");
            }
        }

        /// <summary>
        /// Builds the event listing: a header with the count and the first and last event times,
        /// then one padded row per event. First and Last throw when the list is empty.
        /// </summary>
        private void showEventRec()
        {
            TextLineList.Clear();
            string tStr = "仪器：LANTADEX                           设备编号："; tStr += DataConfig.addres.ToString();
            TextLineList.Add(tStr);
            string tFirst, tSecond;
            tFirst = DataEventList.Count.ToString();
            tStr = "数据点：" + tFirst.PadRight(24);
            TextLineList.Add(tStr);
            Alarm_DataTypeDef DataEventRec = DataEventList.First();
            tFirst = DataEventRec.Date.Year.ToString() + "年" + DataEventRec.Date.Month.ToString() + "月" + DataEventRec.Date.Date.ToString() + "日" + DataEventRec.Time.Hours.ToString() + ":" + DataEventRec.Time.Minutes.ToString();
            DataEventRec = DataEventList.Last();
            tSecond = DataEventRec.Date.Year.ToString() + "年" + DataEventRec.Date.Month.ToString() + "月" + DataEventRec.Date.Date.ToString() + "日" + DataEventRec.Time.Hours.ToString() + ":" + DataEventRec.Time.Minutes.ToString();
            tStr = "开始于：20" + tFirst.PadRight(27) + "结束于：20" + tSecond;
            TextLineList.Add(tStr);
            tStr = "===========================================================================";
            TextLineList.Add(tStr);
            tStr = "索引#         日期           时间      对象    事件        数据      阈值";
            TextLineList.Add(tStr);
            tStr = "===========================================================================";
            TextLineList.Add(tStr);
            foreach (Alarm_DataTypeDef alarm_DataRecord in DataEventList)
            {
                tStr = null;
                tFirst = alarm_DataRecord.num.ToString();
                tStr += tFirst.PadRight(10);
                // Date parts are not zero-padded, so row widths vary, and PadRight keeps the next
                // columns roughly aligned.
                tFirst = "20" + alarm_DataRecord.Date.Year + "年" + alarm_DataRecord.Date.Month + "月" + alarm_DataRecord.Date.Date + "日";
                tSecond = alarm_DataRecord.Time.Hours + ":" + alarm_DataRecord.Time.Minutes;
                tStr = tStr + tFirst.PadRight(16) + tSecond.PadRight(10);
                switch (alarm_DataRecord.type)
                {
                    case 1:
                        tFirst = "电池    电压低";
                        break;
                    case 2:
                        tFirst = "气泵    故障";
                        break;
                    case 3:
                        tFirst = "气体    高报";
                        break;
                    case 4:
                        tFirst = "气体    低报";
                        break;
                    case 5:
                        tFirst = "传感器  故障";
                        break;
                    default:
                         tFirst="            "; 
                            break;
                }
                tStr += tFirst.PadRight(16);
                // Data and threshold appear only for gas high and low alarms. Other rows get
                // twenty spaces instead.
                if ((alarm_DataRecord.type == 3) || (alarm_DataRecord.type == 4))
                {
                    tFirst = alarm_DataRecord.curData.ToString("f2");
                    tSecond = alarm_DataRecord.setData.ToString();
                    tFirst = tFirst.PadRight(10) + tSecond;
                }
                else
                tFirst = "                    ";
                tStr += tFirst;
                TextLineList.Add(tStr);
            }
            tStr = "===========================================================================";
            TextLineList.Add(tStr);
            textBoxRecEvent.Text = null;
            foreach (string tString1 in TextLineList)
            {
                textBoxRecEvent.AppendText(tString1 + "\r\n");
            }
        }
        
        /// <summary>
        /// Builds the data listing: device, count, sampling period, calibration time, first and
        /// last record time, then one padded row per record in the record's own unit.
        /// </summary>
        private void showDataRec()
        {
            TextLineList.Clear();
            string tStr = "仪器：LANTADEX                                   设备编号："; tStr += DataConfig.addres.ToString();
            TextLineList.Add(tStr);
            string tFirst, tSecond;
            tFirst = DataRecList.Count.ToString();
            tSecond = DataConfig.storetime.ToString();
            tStr = "数据点：" + tFirst.PadRight(40) + "采样周期：" + tSecond+"分";
            TextLineList.Add(tStr);
            tFirst = DataConfig.CalData.Year.ToString();
            tStr = "校准时间：20" + tFirst + "年";
            tFirst = DataConfig.CalData.Month.ToString();
            tStr = tStr + tFirst + "月";
            tFirst = DataConfig.CalData.Date.ToString();
            tStr = tStr + tFirst + "日 ";
            tFirst = DataConfig.CalTime.Hours.ToString();
            tSecond = DataConfig.CalTime.Minutes.ToString();
            tStr = tStr + tFirst + ":" + tSecond;
            TextLineList.Add(tStr);
            Store_DataTypeDef DataStore = DataRecList.First();
            tFirst = DataStore.Date.Year.ToString() + "年" + DataStore.Date.Month.ToString() + "月" + DataStore.Date.Date.ToString() + "日" + DataStore.Time.Hours.ToString() + ":" + DataStore.Time.Minutes.ToString();
            DataStore = DataRecList.Last();
            tSecond = DataStore.Date.Year.ToString() + "年" + DataStore.Date.Month.ToString() + "月" + DataStore.Date.Date.ToString() + "日" + DataStore.Time.Hours.ToString() + ":" + DataStore.Time.Minutes.ToString();
            tStr = "开始于：20" + tFirst.PadRight(35) + "结束于：20" + tSecond;
            TextLineList.Add(tStr);
            tStr = "=====================================================================================";
            TextLineList.Add(tStr);
            tStr = "索引#         日期           时间      气体    测量值      单位   用户编号  现场编号";
            TextLineList.Add(tStr);
            tStr = "=====================================================================================";
            TextLineList.Add(tStr);
            foreach (Store_DataTypeDef DataRec in DataRecList)
            {
                tStr = null;
                tFirst = DataRec.index.ToString();
                tStr += tFirst.PadRight(10);
                tFirst = "20" + DataRec.Date.Year + "年" + DataRec.Date.Month + "月" + DataRec.Date.Date + "日";
                tSecond = DataRec.Time.Hours + ":" + DataRec.Time.Minutes;
                tStr = tStr + tFirst.PadRight(16) + tSecond.PadRight(10);
                // A GasNum at or beyond Gas_CH.Length throws here and fails the load.
                tFirst = Gas_CH[DataRec.GasNum];
                tStr += tFirst.PadRight(10);
                tFirst = DataRec.GasData.ToString("f2");
                tStr += tFirst.PadRight(10);
                if (DataRec.unit == 0)
                    tFirst = "ppm";
                else
                    tFirst = "mg/m3";
                tStr += tFirst.PadRight(10);
                tFirst = DataRec.User_ID.ToString();
                tStr += tFirst.PadRight(10);
                tFirst = DataRec.Site_ID.ToString();
                tStr += tFirst.PadRight(10);
                TextLineList.Add(tStr);
            }
            tStr = "=====================================================================================";
            TextLineList.Add(tStr);
            textBoxRecData.Text = null;
            foreach (string tString1 in TextLineList)
            {
                textBoxRecData.AppendText(tString1 + "\r\n");
            }
        }
        
        /// <summary>
        /// Derives the file-based chart defaults from DataRecList: the gas of the first record, an
        /// hour-aligned time span, and a ppm Y limit. It needs a non-empty list.
        /// </summary>
        private void showChartPara()
        {
            Store_DataTypeDef DataStore = DataRecList.First();
            chartParaLocal.GasNum = DataStore.GasNum;
            chartParaLocal.DataSt = DataStore.Date; chartParaLocal.TimeSt = DataStore.Time;
            // The start is floored to the hour: a first record at 10:37 starts the axis at 10:00.
            chartParaLocal.DataTimeSt = new DateTime(2000 + DataStore.Date.Year, DataStore.Date.Month, DataStore.Date.Date, DataStore.Time.Hours, 0, 0);
            DataStore = DataRecList.Last();
            chartParaLocal.DataEnd = DataStore.Date; chartParaLocal.TimeEnd = DataStore.Time;
            // The end is the last record's hour plus one: a last record at 12:05 ends the axis at
            // 13:00.
            chartParaLocal.DataTimeEnd = new DateTime(2000 + DataStore.Date.Year, DataStore.Date.Month, DataStore.Date.Date, DataStore.Time.Hours, 0, 0).AddHours(1);
            chartParaLocal.AxisYMax = 0;
            foreach (Store_DataTypeDef DataRec in DataRecList)
            {
                float tData;
                // mg/m3 values are turned into ppm first, so the maximum is taken on one scale.
                if (DataRec.unit == 0)
                    tData = DataRec.GasData;
                else
                    tData = (float)(DataRec.GasData * 22.4 / Gas_MW[DataRec.GasNum]);

                // The limit rises to the next multiple of 10 at or above the ppm value. 23.4
                // becomes 30 (ceil(2.34) = 3), and 30.5 then becomes 40.
                if (tData > chartParaLocal.AxisYMax)
                    chartParaLocal.AxisYMax = (int)Math.Ceiling(tData / 10) * 10;
            }
            // AxisYMax is in ppm, so the derived parameters are marked with unit 0.
            chartParaLocal.Unit = 0;
            // The whole derived set replaces transParas.GraphPara, and command 2 later updates its
            // Unit.
            transParas.GraphPara = chartParaLocal;
        }
 

        /// <summary>
        /// Runs after the user zooms or scrolls, and adjusts the tick marks and label spacing to
        /// the visible span.
        /// </summary>
        private void chart1_AxisViewChanged(object sender, System.Windows.Forms.DataVisualization.Charting.ViewEventArgs e)
        {
            // Y minor ticks, 0.1 apart in the designer, appear only when 10 units or fewer are
            // visible.
            double viewSpan = e.ChartArea.AxisY.ScaleView.ViewMaximum - e.ChartArea.AxisY.ScaleView.ViewMinimum;
            if (viewSpan <= 10)
            {
                e.ChartArea.AxisY.MinorTickMark.Enabled = true;
            }
            else
            {
                e.ChartArea.AxisY.MinorTickMark.Enabled = false;
            }
            // X values are OLE dates, measured in days. A span of 0.1 or less (2.4 hours) gets
            // minute labels and minor ticks, a span up to 1 day gets hourly labels, and anything
            // wider gets daily labels.
            viewSpan = e.ChartArea.AxisX.ScaleView.ViewMaximum - e.ChartArea.AxisX.ScaleView.ViewMinimum;
            e.ChartArea.AxisX.MinorTickMark.Enabled = false;
            if (viewSpan <= 0.1)
            {
                e.ChartArea.AxisX.MinorTickMark.Enabled = true;
                e.ChartArea.AxisX.LabelStyle.IntervalType = DateTimeIntervalType.Minutes;
            }
            else if (viewSpan <= 1)
            {
                e.ChartArea.AxisX.LabelStyle.IntervalType = DateTimeIntervalType.Hours;
            }
            else
            {
                e.ChartArea.AxisX.LabelStyle.IntervalType = DateTimeIntervalType.Days;
            }
        }
    }
}
