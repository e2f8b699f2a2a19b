/*
 * Supplies Chinese interface text by numeric position. A caller creates a Chinese instance and
 * asks GetMessage for an index. The only state is the private array, which is filled when the
 * instance is created. The index is the whole contract between caller and table, so the order of
 * entries is what ties each number to its text. Some entries carry embedded line breaks, or a
 * trailing ": " so that a value can follow directly.
 */
using System.Windows.Forms;

namespace DL5c
{
    /// <summary>
    /// Holds no state beyond the message array. That array is an instance field with an
    /// initializer, so every new Chinese object builds its own copy of all 192 strings before any
    /// constructor code runs. Creating one object and reusing it avoids repeating that work.
    /// </summary>
    public class Chinese
    {
        /// <summary>
        /// Looks up by zero-based position with no range check of its own. Valid indices run from 0
        /// to 191; a negative index, or one of 192 or more, makes the array access throw
        /// IndexOutOfRangeException. For example, GetMessage(0) yields "菜单", GetMessage(168) yields
        /// "Fuse To Pipe: ", and GetMessage(191) yields the empty string that ends the table.
        /// </summary>
        public string GetMessage(int Inx)
        {
            // The result is an element of the table itself, but strings are immutable, so a caller
            // cannot change the table through what it receives. Repeated calls with the same index
            // return the same text for the life of the instance.
            return strMessage[Inx];
        }
        /// <summary>
        /// Positions are fixed by order alone. Counting from 0, the MenuForm group fills 0 to 14
        /// and WeldingForm 15 to 44, and the count runs on to the numbers written beside entries
        /// 168 to 190. Inserting or removing a line shifts every later index and silently changes
        /// what callers receive, so new text belongs at the end. Duplicates such as "证号:" at 12 and
        /// 16 are separate slots. Entry 54 stops mid-sentence after an opening quotation mark, and
        /// 55 carries on from it, so they form one message only when joined in that order.
        /// </summary>
        string[] strMessage = new string[] {
            "菜单",				                // MenuForm.lb0
		    "退出",				                // MenuForm.lb1
		    "设置",				                // MenuForm.lb2
		    "保存",				                // MenuForm.lb3

		    "取消",				                // MenuForm.lb4
		    "语言",				                // MenuForm.lb5
		    "设定...",				            // MenuForm.lb6
            "操作人员",                          // MenuForm.lb7
            "<< 上一步",                         // MenuForm.lb8
            "下一步 >>",                         // MenuForm.lb9

            "允许英语切换", 	                // MenuForm.lb10
		    "修改日期和时间",		                // MenuForm.lb11
		    "证号:", 			                // MenuForm.lb12
		    "工序号:", 			                // MenuForm.lb13
		    "焊接号:", 			                // MenuForm.lb14

		    "机器", 				            // WeldingForm.lb0
		    "证号:", 				            // WeldingForm.lb1
		    "型号:",				            // WeldingForm.lb2
		    "活塞面积:",                         // WeldingForm.lb3
		    "未列的", 				            // WeldingForm.lb4

		    "程序",                              // WeldingForm.lb5
		    "焊接类型:",                          // WeldingForm.lb6
		    "规格:",                             // WeldingForm.lb7
		    "加热器温度", 			            // WeldingForm.lb8
		    "平对焊接", 			            // WeldingForm.lb9

		    "鞍式焊接", 			            // WeldingForm.lb10
		    "双层焊接", 			            // WeldingForm.lb11
		    "ASTM F2620规格",                    // WeldingForm.lb12
		    "ISO 21307 单 高压",		            // WeldingForm.lb13
		    "ISO 21307 单 低压", 	            // WeldingForm.lb14

		    "ISO 21307 双 低压", 	            // WeldingForm.lb15
		    "英国天然气 PE100/PE80", 	        // WeldingForm.lb16
		    "英国Profuse",			            // WeldingForm.lb17
	        "英国水力 PE100/PE80",   	        // WeldingForm.lb18
		    "压力单位:", 			            // WeldingForm.lb19

		    "温度单位:",				        // WeldingForm.lb20
		    "材料:", 				            // WeldingForm.lb21
		    "尺寸:", 				            // WeldingForm.lb22
		    "壁厚:", 				            // WeldingForm.lb23
            "界面压力",                          // WeldingForm.lb24

		    "加热",				                // WeldingForm.lb25
		    "吸热",				                // WeldingForm.lb26
		    "溶合",				                // WeldingForm.lb27
		    "冷却",				                // WeldingForm.lb28
		    "管子",				                // WeldingForm.lb29

		    "即将来临...",			            // ParentForm.lb0
		    "此功能在开发中.",			        // ParentForm.lb1
		    "备注 (可选)",			            // ParentForm.lb2
		    "焊接后可以添加备注",   		        // ParentForm.lb3
		    "可输入的字数: ", 	                // ParentForm.lb4

		    "拖拽压力",				            // SystemForm.lb0
		    "设定拖拽压力", 			        // SystemForm.lb1
		    "为",				                // SystemForm.lb2
		    "为显示中的压力", 	                // SystemForm.lb3
		    "按照正确的程序测量拖拽压力\n然后按\n“设定拖拽压力：为", // SystemForm.lb4
		    "“\n的默认拖拽压力“\n或按\n“设定拖拽压力：为显示中的压力”",			    // SystemForm.lb5

		    "准备",				                // RecordForm.lb0
		    "加热:\n吸热:\n溶合:\n冷却:",		    // RecordForm.lb1
		    "按“记录 > 开始”\n然后合拢机架开始管子加热",	// RecordForm.lb2
		    "记录中...",			            // RecordForm.lb3
		    "已过时间 ",			            // RecordForm.lb4

	        "重设计时",                          // RecordForm.lb5
		    "停止",			                    // RecordForm.lb6
		    "是", 				                // RecordForm.lb7
		    " 数据点", 			                // RecordForm.lb8
		    "记录...",			                // RecordForm.lb9

		    "开始",				                // PrintForm.lb0
            "焊接报告", 			            // PrintForm.lb1
		    "报告", 				            // PrintForm.lb2

            "软件使用证",                        // RegisterForm.lb0
		    "请在以下输入20字母的软件使用证号\n每一行输入5个字母:",	// RegisterForm.lb1
		    "如果你没有软件使用证，请联系并提供AlreTix系列号: ",	    // RegisterForm.lb2

		    "关于", 				            // AboutForm.lb0
		    "版权所有",				            // AboutForm.lb1

		    "焊接报告", 			            // MycroPrint.lb00
		    "机架开关:", 			            // MycroPrint.lb01
		    "工序", 				            // MycroPrint.lb02
		    "接头", 				            // MycroPrint.lb03
		    "员工", 				            // MycroPrint.lb04

	        "日期",				                // MycroPrint.lb05
	        "时间",				                // MycroPrint.lb06
	        "日期和时间: ", 				    // MycroPrint.lb07
		    "接头号: ", 			            // MycroPrint.lb08
		    "工序号: ", 			            // MycroPrint.lb09

		    "员工: ", 				            // MycroPrint.lb10
		    "机器号: ", 			            // MycroPrint.lb11
		    "机型: ", 			                // MycroPrint.lb12
		    "活塞面积: ", 			            // MycroPrint.lb13
		    "管材: ", 			                // MycroPrint.lb14

		    "页", 				                // MycroPrint.lb15
            "备注",				                // MycroPrint.lb16
		    "压力",				                // MycroPrint.lb17
	        " 和时间",				            // MycroPrint.lb18
	        "界压",				                // MycroPrint.lb19

            "推荐的压力",                        // MycroPrint.lb20
		    "电脑系列号: ",			            // MycroPrint.lb21
		    "操作软件: ",			            // MycroPrint.lb22
		    "系统软件: ", 			            // MycroPrint.lb23
		    "校准日期: ", 			            // MycroPrint.lb24

	        "前部分图",				            // MycroPrint.lb25
		    "寻找范围",				            // MycroPrint.lb26

		    "加热器取出图 (大约位置)",		        // MycroPrint.lb27
		    "全图", 				            // MycroPrint.lb28

		    "数据点",				            // ReportForm.lb0
		    "分钟",				                // ReportForm.lb1
		    "秒钟",				                // ReportForm.lb2
            "打开...",				            // ReportForm.lb3
		    "结束",				                // ReportForm.lb4
		    "添加备注",				            // ReportForm.lb5
		    "备注添加之后不能更改或删除.",	            // ReportForm.lb6
		    "最多添加",				            // ReportForm.lb7
		    "个字",				                // ReportForm.lb8

		    "您确定要放弃新添的备注吗?",		        // ReportForm.lb9
            "请确认",                            // ReportForm.lb10

		    "与时间",				            // CloneForm.lb0
		    "下一个焊接使用同样的数据吗?",		        // CloneForm.lb1
		    "下一个焊接",			            // CloneForm.lb2
		    "否",				                // CloneForm.lb3

		    "接头", 				            // EditFrom.lb0
		    "小鞍接", 				            // EditFrom.lb1
		    "自开口气三通", 			            // EditFrom.lb2
		    "大鞍接", 				            // EditFrom.lb3
		    "自开口水三通", 			            // EditFrom.lb4

		    "主管", 				            // EditFrom.lb5
		    "出口", 				            // EditFrom.lb6
		    "底座", 				            // EditFrom.lb7
		    "圆形", 				            // EditFrom.lb8
		    "长方形", 			                // EditFrom.lb9

	        "输入接头标志上的力",	                // FilterForm.lb0
	        "计算压力",	                        // FilterForm.lb1
		    "接头底座", 			            // FilterForm.lb2
		    "参数", 				            // FilterForm.lb3
		    "接头标志上推荐的力", 		        // FilterForm.lb4

	        "外径",				                // FilterForm.lb5
	        "底座孔径",				            // FilterForm.lb6
	        "底座长度",				            // FilterForm.lb7
	        "底座宽度",				            // FilterForm.lb8
	        "英寸",				                // FilterForm.lb9

	        "接头标志上推荐的力",	                // FilterForm.lb10
	        "无数据",				            // FilterForm.lb11
	        "数据错误", 			            // FilterForm.lb12
	        "需要校正", 			            // FilterForm.lb13
	        "连接错误", 		                // FilterForm.lb14

            "外层管",                           // FilterForm.lb15
            "内层管",                           // FilterForm.lb16    
            "类型",                             // FilterForm.lb17
	        "校准数据无效", 			        // FilterForm.lb18
	        "尚未校准",				            // FilterForm.lb19

	        "错误不详",				            // FilterForm.lb20
	        "CRC 错误",				            // FilterForm.lb21

	        "准备记录",				            // WeldFrom.lb0

		    "按照以上计算结果准备机器.",		        // WeldFrom.lb1
		    "使用键盘或上下键记录加热器温度.",	        // WeldFrom.lb2

 	        "外部温度测量器",			        // ParentForm.lb5

		    "分析",				                // EditFrom.lb0
		    "要一次移动一个数据点，先单击以选中滑块，然后使用键盘上的箭头键。",	// ReportForm.lb10

		    "打印",				                // ReportForm.lb11

		    "于",				                // PrintForm.lb2

		    "差距", 				            // MycroPrint.lb29
		    "批量打印", 			            // MycroPrint.lb30

		    "界面压力", 			            // ReportForm.lb15
		    "不正确的数据版本",		            // FilterForm.lb22
            "焊道形成",                          // SystemForm.lb6 
            "加热、吸热",                        // SystemForm.lb7 
            "最小焊道",                          // SystemForm.lb8 
            "溶合、冷却",                        // SystemForm.lb9 
            "焊道形成",                          // SystemForm.lb10
            "拖拽压力",                          // SystemForm.lb11
            "Fuse To Pipe: ",                   // 168
            "Project Name: ",                   // 169
            "Aborted Joint: ",                  // 170
            "Project Number: ",                 // 171
            "Pull Number: ",                    // 172
            "Jobsite: ",                        // 173
            "Ambient Temperature: ",            // 174
            "Pipe Temperature: ",               // 175
            "Weather Conditions: ",             // 176
            "Wind: ",                           // 177
            "Debeading Required: ",             // 178
            "Intermediate Fusion: ",            // 179
            "Final Pipe Temperature: ",         // 180
            "Production Data",                  // 181
            "Left Pipe: ",                      // 182
            "Lot Number: ",                     // 183
            "Production Date: ",                // 184
            "Production Time: ",                // 185
            "Pipe Length: ",                    // 186
            "Right Pipe: ",                     // 187
            "Facing Pressure: ",                // 188
            "Vehicle Serial: ",                 // 189
            "Carriage Serial: ",                // 190
            ""
        };
    }
}
