/*
 * Runs a chart-settings dialog: on load it fills the gas list from FormShow.Gas_CH, shows a fixed
 * Y range and a time window read from transParas.GraphPara, and on confirm copies every control's
 * state into GraphParaLocal and hands it to GraphParaChanged listeners. Each "缺省" check box locks
 * or unlocks its matching fields through a CheckedChanged handler. The confirm button does not
 * close the form; only the cancel button does.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace WindowsFormsApplication2
{
    public partial class FormGraph : Form
    {
        /// <summary>
        /// Written field by field in buttonOK_Click and passed to listeners; Load reads its
        /// starting values from transParas.GraphPara, not from this field.
        /// </summary>
        public GraphPara GraphParaLocal;

        public delegate void GraphParaChangedEventHandler(object sender, GraphParaChangedEventArgs e);
        /// <summary>
        /// Raised only through OnGraphParaChanged, from the confirm button.
        /// </summary>
        public event GraphParaChangedEventHandler GraphParaChanged;

        private String[] Gas_CH =
        {
            "VOCs","乙醛","异丁烯","苯",
            "乙酸","丙酮","甲苯","丙烯醛",
            "丙烯酸", "丙烯醇","烯丙基氯","氨",
            "碘","一氧化氮","二氧化氮","磷化氢",
            "肼","三氯化磷","硫化氢","溶剂汽油",
            "苯酚","二溴一氯甲烷","溴甲烷", "三溴甲烷",
            "2,2,4-三甲基戊烷", "三氯硝基甲烷","六氯乙烷","环氧乙烷",
            "环氧氯丙烷","环氧丙烷", "1,2-二氯丙烷","1-硝基丙烷",
            "2-硝基丙烷","1,2-二溴乙烷", "环己烷", "正丁烷",
            "异丁烷", "正戊烷", "异戊烷", "正己烷",
            "正庚烷", "正壬烷", "乙烯", "氯乙烯",
            "1,1-二氯乙烯", "1,2-二氯乙烯", "三氯乙烯", "四氯乙烯",
            "丙烯", "1,3-二氯丙烯", "丁烯", "异戊二烯",
            "氯丁二烯","二聚环戊二烯","正癸烷","正辛烷",
            "1,4-二恶烷","1,3-丁二烯", "甲基环己烷","碘甲烷",
            "三碘甲烷", "溴乙烯", "联苯", "乙苯",
            "1,2-二甲基苯", "1,3-二甲基苯", "1,4-二甲基苯","对氯甲苯",
            "氯苯","1,2,4-三氯苯", "1,3,5-三甲基苯","硝基苯",
            "2,4,6-三硝基甲苯", "1,2-二硝基苯", "乙烯基苯","溴苯",
            "萘", "四氢呋喃", "异丙苯", "苯胺",
            "2-甲基苯胺", "一甲胺", "二甲胺", "三甲胺",
            "乙胺", "二乙胺", "N,N-二乙基乙胺",  "1,2-二氨基乙烷",
            "正丁胺","环己胺","二乙撑三胺", "乙醇胺",
            "N,N-二甲基乙酰胺","己内酰胺", "丙烯酰胺", "N,N-二甲基甲酰胺",
            "二乙醇胺",  "甲基肼","1,1-甲基肼","甲硫醚",
            "乙醚", "异丙醚", "甲基叔丁基醚", "苯基醚",
            "2-氯乙基乙烯醚", "二甲二硫醚","甲酸甲酯","甲酸乙酯",
            "乙酸丙酯", "乙酸甲酯", "乙酸戊酯", "2-乙氧基乙基乙酸酯",
            "丙烯酸甲酯", "甲基丙烯酸甲酯","乙酸乙酯","丙烯酸乙酯",
            "乙酸丁酯", "丙烯酸正丁酯", "乙酸乙烯酯", "硫酸二甲酯",
            "异氰酸甲酯", "2,4-二异酸甲苯酯", "甲硫醇", "乙醇",
            "2-甲氧基乙醇", "乙二醇", "异丙醇","2-乙氧基乙醇",
            "2-丁氧基乙醇", "丁醇", "戊醇", "环己醇",
            "乙硫醇", "二丙酮醇","丙醛","2- 呋喃甲醛",
            "β-甲基丙烯醛", "苯甲醛", "2-丁酮", "环己酮",
            "甲基异丁基甲酮", "双乙烯酮", "1,1,3-三甲基环己烯酮","二硫化碳",
            "2,3-二氯-1-丙烯", "乙酸酐", "过氧化乙酰丙酮","烯丙基缩水甘油醚",
            "乙酸铵", "醋酸另戊酯", "苯甲醚", "胂",
            "硫酸钡", "苯甲腈", "苯甲酰氯", "苯甲醇",
            "苯乙腈", "甲酸苯酯", "双(2-羟乙基)牛油脂肪胺","溴",
            "五氟化溴", "1-溴丙烷", "双环氧丁烷", "乙酸仲丁酯",
            "乙酸叔丁酯", "仲丁醇","叔丁醇","叔丁基过氧化氢",
            "丁硫醇", "氯溴甲烷", "氯二氟甲烷", "2-氯乙基甲基醚",
            "邻氯甲苯", "氯化铬", "氰", "溴化氰",
            "氯化氰", "环己烯", "1,1,1-三氟-2,2-二氯乙烷","1-氟-1,1-二氯乙烷",
            "邻二氯乙炔", "五氟二氯丙烯", "二乙氨基丙胺", "马来酸二乙酯",
            "二异丙胺", "乳酸乙荃", "丙烯酸 2-乙基己酯", "硅酸乙酯",
            "硫化乙烷", "二氯乙烯", "氟", "甲酰胺",
            "戊二醛", "六甲基二硅氮烷", "己醇", "1-己烯",
            "氢碘酸", "氢", "溴化氢", "氧化铁烟雾",
            "醋酸异戊酯", "乙酸异丁酯", "丙烯酸异丁酯", "异丁醇",
            "乙酸异丙酯", "异黄樟素","","",
            "","","","",
            "","","柴油 #1","柴油 #2",
            "汽油 #1", "喷气机燃料，JP-5", "喷气机燃料，JP-8","煤油，火油",
            "甲氧乙氧基乙醇", "甲基醚", "过氧化甲乙酮", "硫代异氰酸甲酯",
            "水杨酸甲酯", "α-甲基苯乙烯", "甲基吡咯烷酮","芥子气",
            "尼古丁", "硝酸", "四氧化锇", "二氟化氧",
            "2-戊酮", "过乙酸", "过乙酸、乙酸混合物","氟氧化氯",
            "石油馏分", "苯乙酸", "复印机油墨", "3-皮考啉",
            "α-蒎烯", "β-蒎烯", "胡椒醛", "间戊二烯",
            "碳酸丙烯酯", "丙二醇", "丙二醇单甲醚", "嘧啶",
            "甲氟膦酸异丙酯", "甲硅烷", "硫磺酸", "塔崩",
            "四乙铅", "1,1,1,2-四氟乙烷", "焦磷酸酐", "铊，可溶性混合物",
            "1,1,2-三氟乙烷", "松脂", "十一（碳）烷", "1-乙烯基-2-吡咯烷酮"
        };

        public FormGraph()
        {
            // The designer ticks every "缺省" box and disables its fields itself, because those
            // Checked assignments come before the handlers are attached, so the handlers do not
            // run here.
            InitializeComponent();

            
        }

        private void FormGraph_Load(object sender, EventArgs e)
        {
            //种类
            // The list is FormShow's gas table, indexed by the device's gas number, so the index
            // picked here is the gas FormShow charts.
            for (int i = 0; i < FormShow.Gas_CH.Count(); i++)
            {
                // Items go in table order, so a combo index equals the table index that
                // buttonOK_Click stores as GasNum.
                this.comboBoxGas.Items.Add(FormShow.Gas_CH[i]);              
            }
            // checkBoxGas starts ticked, so on load the first gas is always selected.
            if(checkBoxGas.Checked) this.comboBoxGas.SelectedIndex = 0;

            if (checkBoxAxisY.Checked)
            {
                // Fixed defaults, not read from transParas, shown while the default range is
                // ticked.
                textBoxYMax.Text = "100";
                textBoxYMin.Text = "0";
            }
            // comboBoxUnit holds two entries, so Unit must be 0 or 1. Any other value makes
            // SelectedIndex throw ArgumentOutOfRangeException.
            this.comboBoxUnit.SelectedIndex= transParas.GraphPara.Unit;//单位


            //X轴
            if (checkBoxAxisX.Checked)
            {
                // The stored year is an offset from 2000, so a stored 24 shows as 2024; the Date
                // field fills the day box.
                textBoxYearSt.Text = (2000 + transParas.GraphPara.DataSt.Year).ToString();
                textBoxMonthSt.Text = transParas.GraphPara.DataSt.Month.ToString();
                textBoxDaySt.Text = transParas.GraphPara.DataSt.Date.ToString();
                // Hours and minutes come from the separate TimeSt value, not from DataSt.
                textBoxHourSt.Text = transParas.GraphPara.TimeSt.Hours.ToString();
                textBoxMinSt.Text = transParas.GraphPara.TimeSt.Minutes.ToString();

                // The end fields mirror the start fields, reading DataEnd and TimeEnd.
                textBoxYearEnd.Text = (2000 + transParas.GraphPara.DataEnd.Year).ToString();
                textBoxMonthEnd.Text = transParas.GraphPara.DataEnd.Month.ToString();
                textBoxDayEnd.Text = transParas.GraphPara.DataEnd.Date.ToString();
                textBoxHourEnd.Text = transParas.GraphPara.TimeEnd.Hours.ToString();
                textBoxMinEnd.Text = transParas.GraphPara.TimeEnd.Minutes.ToString();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            //调用事件更新主图形框
            GraphParaLocal.Show_Gas = checkBoxSerialGas.Checked;
            // The three series flags come straight from the curve-selection boxes.
            GraphParaLocal.Show_AlarmH = checkBoxSerialAlarmH.Checked;
            GraphParaLocal.Show_AlarmL = checkBoxSerialAlarmL.Checked;

            // Show_AxisX and Show_AxisY come from the grid boxes, not from the X and Y range
            // defaults.
            GraphParaLocal.Show_AxisX = checkBoxAxisXDot.Checked;
            GraphParaLocal.Show_AxisY = checkBoxAxisYDot.Checked;

            GraphParaLocal.ChartName = textBoxChartName.Text;

            GraphParaLocal.GasTypeDefault = checkBoxGas.Checked;
            // Stored even when the default gas box is ticked, so GasNum always holds the last
            // selection.
            GraphParaLocal.GasNum = comboBoxGas.SelectedIndex;

            if (!checkBoxAxisY.Checked)
            {
                // The typed range is kept only if both fields hold whole numbers and the maximum is
                // at least the minimum plus 10. For example, min 0 with max 5 is rejected, while
                // min 0 with max 10 is kept, and an empty or non-numeric field is rejected too. On
                // rejection the default box is re-ticked and a message is shown, but the method
                // still goes on and raises the event.
                int tYMax, tYMin;
                if (!int.TryParse(textBoxYMax.Text, out tYMax) || !int.TryParse(textBoxYMin.Text, out tYMin) || tYMax < tYMin + 10)
                {
                    // Re-ticking runs checkBoxAxisY_CheckedChanged, which disables both boxes;
                    // AxisYMax and AxisYMin keep their earlier values.
                    checkBoxAxisY.Checked = true;
                    MessageBox.Show("Y轴最大值无效");
                }
                else
                {
                    GraphParaLocal.AxisYMax = tYMax;
                    GraphParaLocal.AxisYMin = tYMin;
                }
            }
            // Read after the check above, so a rejected range is saved as the default range.
            GraphParaLocal.AxisYRangeDefault = checkBoxAxisY.Checked;
     
            // Index 0 is ppm and 1 is mg/m3, matching the order Load relies on.
            GraphParaLocal.Unit = comboBoxUnit.SelectedIndex;

            //X轴
            GraphParaLocal.AxisXRangeDefault = checkBoxAxisX.Checked;

            // Reverses Load's offset, so "2024" becomes 24. These conversions run whether or not
            // the X default is ticked, and Convert throws on empty or non-numeric text or on a
            // month, day, hour or minute value above 255, in which case the event is not raised.
            GraphParaLocal.DataSt.Year = (System.Byte)(Convert.ToInt16(textBoxYearSt.Text) - 2000);
            GraphParaLocal.DataSt.Month = Convert.ToByte(textBoxMonthSt.Text);
            GraphParaLocal.DataSt.Date = Convert.ToByte(textBoxDaySt.Text);
            GraphParaLocal.TimeSt.Hours = Convert.ToByte(textBoxHourSt.Text);
            GraphParaLocal.TimeSt.Minutes = Convert.ToByte(textBoxMinSt.Text);

            // Same conversion as the start fields, applied to the end date and time.
            GraphParaLocal.DataEnd.Year = (System.Byte)(Convert.ToInt16(textBoxYearEnd.Text) - 2000);
            GraphParaLocal.DataEnd.Month = Convert.ToByte(textBoxMonthEnd.Text);
            GraphParaLocal.DataEnd.Date = Convert.ToByte(textBoxDayEnd.Text);
            GraphParaLocal.TimeEnd.Hours = Convert.ToByte(textBoxHourEnd.Text);
            GraphParaLocal.TimeEnd.Minutes = Convert.ToByte(textBoxMinEnd.Text);



            // Listeners receive GraphParaLocal itself as the new settings.
            GraphParaChangedEventArgs e1 = new GraphParaChangedEventArgs();
            e1.GraphPara = GraphParaLocal;
            OnGraphParaChanged(e1);

        }

        protected virtual void OnGraphParaChanged(GraphParaChangedEventArgs e)
        {
            // With no subscribers the confirm only updates GraphParaLocal.
            if (GraphParaChanged != null)
                GraphParaChanged(this, e);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Closes without raising GraphParaChanged, so edits made since the last confirm are
            // not sent.
            this.Close();
        }

        private void checkBoxAxisY_CheckedChanged(object sender, EventArgs e)
        {
            // Ticked means the default range is used, so the typed limits are locked.
            if (checkBoxAxisY.Checked)
            {
                textBoxYMax.Enabled = false;
                textBoxYMin.Enabled = false;
            }
            else
            {
                textBoxYMax.Enabled = true;
                textBoxYMin.Enabled = true;
            }
        }

        private void checkBoxAxisX_CheckedChanged(object sender, EventArgs e)
        {
            // All ten time boxes are toggled together, so the window can only be edited as a
            // whole.
            if (checkBoxAxisX.Checked)
            {
                textBoxYearSt.Enabled = false;
                textBoxMonthSt.Enabled = false;
                textBoxDaySt.Enabled = false;
                textBoxHourSt.Enabled = false;
                textBoxMinSt.Enabled = false;


                textBoxYearEnd.Enabled = false;
                textBoxMonthEnd.Enabled = false;
                textBoxDayEnd.Enabled = false;
                textBoxHourEnd.Enabled = false;
                textBoxMinEnd.Enabled = false;
            }
            else
            {
                textBoxYearSt.Enabled = true;
                textBoxMonthSt.Enabled = true;
                textBoxDaySt.Enabled = true;
                textBoxHourSt.Enabled = true;
                textBoxMinSt.Enabled = true;


                textBoxYearEnd.Enabled = true;
                textBoxMonthEnd.Enabled = true;
                textBoxDayEnd.Enabled = true;
                textBoxHourEnd.Enabled = true;
                textBoxMinEnd.Enabled = true;

            }
        }

        private void checkBoxGas_CheckedChanged(object sender, EventArgs e)
        {
            // The gas list is editable only while the default gas box is unticked.
            if(checkBoxGas.Checked)
            {
                this.comboBoxGas.Enabled = false;
            }
            else
            {
                this.comboBoxGas.Enabled = true;
            }
        }
    }
}
