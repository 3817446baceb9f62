/*
 * Builds the text of the ActionScript sources for a new window: interface, window class, window
 * manager, event class, and the command, request and response classes. Each public method clears
 * one shared static StringBuilder and writes a package line, imports, the common header comment
 * and a class skeleton. It then closes the class and package and returns the buffer as a string.
 * Window files get their package from createWindowPackage, the others straight from ConfigHelper
 * paths. Indents are four-space steps, and addTabSpaceWithBrace keeps class and member braces past
 * column 0, leaving only the package brace at column 0.
 */
using ProjectAutoComplete.Tool;
using System;
using System.Text;

namespace ProjectAutoComplete
{
	public class FileTemplate
	{
		#region ConstValue
		public const string NEW_LINE = "\n";
		public const string TAB_SPACE = "    ";
		public const string BRACE_LEFT = "{";
		public const string BRACE_RIGHT = "}";
		public const string NEW_LINE_WITH_LEFT_BRACE = "\n{\n";
		/// <summary>
		/// Every template ends with this, so the package's closing brace always sits at column 0.
		/// </summary>
		public const string NEW_LINE_WITH_RIGHT_BRACE = "\n}\n";

		/// <summary>
		/// Selects the brace for addTabSpaceWithBrace; any value other than LEFT writes a right
		/// brace, and only RIGHT adds the trailing blank line.
		/// </summary>
		public const int LEFT = 1;
		public const int RIGHT = 2;

		// 类后缀字符串
		public const string AS_FILE_EXTENSION = ".as";

		// FixedWindow
		public const string FIXEDWINDOW = "FixedWindow";
		public const string DRAGGABLEWINDOW = "DraggableWindow";

		// FixedWindowManager
		public const string FIXEDWINDOW_MANAGER = "FixedWindowManager";
		public const string DRAGGABLEWINDOW_MANAGER = "DraggableWindowManager";

		// 窗体类型标识符
		public const int FIXEDWINDOW_TYPE = 1;
		/// <summary>
		/// Only FIXEDWINDOW_TYPE is tested; every other value, not just this one, selects the
		/// draggable window and manager.
		/// </summary>
		public const int DRAGGABLEWINDOW_TYPE = 2;
		#endregion

		// 缓冲器
		private static StringBuilder sb = new StringBuilder();

		// 创建窗体接口
		public static string CreateWinInterfaceTemplate(string packageName, string interfaceName)
		{
			// All templates share this buffer, so it is cleared on entry, and each result is taken
			// with ToString before another template runs.
			sb.Clear();
			createWindowPackage(packageName, interfaceName, sb);

			addTabSpace(1, sb);
			sb.Append("import ");
			sb.Append(ConfigHelper.IWindowPackPath);
			sb.Append(";");
			sb.Append(NEW_LINE);
			sb.Append(NEW_LINE);

			createComments(sb);

			addTabSpace(1, sb);
			sb.Append("public interface IUI");
			sb.Append(interfaceName);
			sb.Append(" extends IWindow");

			addTabSpaceWithBrace(1, LEFT, sb);

			// notificationHandler
			sb.Append(NEW_LINE);
			// The interface body is left empty, with only two blank lines between its braces.
			sb.Append(NEW_LINE);

			// endClass
			addTabSpaceWithBrace(1, RIGHT, sb);

			// 末尾换行
			sb.Append(NEW_LINE_WITH_RIGHT_BRACE);

			return sb.ToString();
		}

		// 创建窗体类
		public static string CreateWinClassTemplate(string packageName, string className, int parentClassType)
		{
			sb.Clear();
			createWindowPackage(packageName, className, sb);

			addTabSpace(1, sb);
			sb.Append("import ");
			// The import and the base class below use the same type test, so they always name the
			// same window kind.
			if (parentClassType == FIXEDWINDOW_TYPE) sb.Append(ConfigHelper.FixedWindowClassPath);
			else sb.Append(ConfigHelper.DraggableWindowClassPath);
			sb.Append(";\n");

			addTabSpace(1, sb);
			sb.Append("import flash.events.MouseEvent;");
			sb.Append(NEW_LINE);
			sb.Append(NEW_LINE);

			createComments(sb);

			addTabSpace(1, sb);
			sb.Append("public class UI");
			sb.Append(className);
			sb.Append(" extends ");
			if (parentClassType == FIXEDWINDOW_TYPE) sb.Append(FIXEDWINDOW);
			else sb.Append(DRAGGABLEWINDOW);
			sb.Append(" implements IUI");
			sb.Append(className);

			addTabSpaceWithBrace(1, LEFT, sb);

			// function
			addTabSpace(2, sb);
			sb.Append("public function UI");
			sb.Append(className);
			// The generated constructor forwards both the class name and the content data to the
			// base window.
			sb.Append("(clazName:String, contentData:Object)");

			addTabSpaceWithBrace(2, LEFT, sb);

			addTabSpace(3, sb);
			sb.Append("super(clazName, contentData);");

			addTabSpaceWithBrace(2, RIGHT, sb);

			// public
			addTabSpace(2, sb);
			sb.Append("//public ////\n");

			addTabSpace(2, sb);
			sb.Append("override public function reOpen(value:Object):void");

			addTabSpaceWithBrace(2, LEFT, sb);

			addTabSpace(3, sb);
			sb.Append("super.reOpen(value);\n\n");

			addTabSpace(3, sb);
			sb.Append("fillData();");

			addTabSpaceWithBrace(2, RIGHT, sb);

			addTabSpace(2, sb);
			sb.Append("override public function clear():void");

			addTabSpaceWithBrace(2, LEFT, sb);

			addTabSpace(3, sb);
			sb.Append("super.clear();");

			addTabSpaceWithBrace(2, RIGHT, sb);

			// protected
			addTabSpace(2, sb);
			sb.Append("// protected ////\n");

			addTabSpace(2, sb);
			sb.Append("override protected function init():void");

			addTabSpaceWithBrace(2, LEFT, sb);

			addTabSpace(3, sb);
			sb.Append("super.init();\n\n");

			addTabSpace(3, sb);
			sb.Append("// 此处添加窗体内组件的初始化等\n\n");

			addTabSpace(3, sb);
			// Both init and reOpen call fillData, so the window fills its data on first open and
			// on every reopen.
			sb.Append("fillData();");

			addTabSpaceWithBrace(2, RIGHT, sb);

			addTabSpace(2, sb);
			sb.Append("override protected function addEvt():void");

			addTabSpaceWithBrace(2, LEFT, sb);

			addTabSpace(3, sb);
			sb.Append("super.addEvt();");

			addTabSpaceWithBrace(2, RIGHT, sb);

			addTabSpace(2, sb);
			sb.Append("override protected function removeEvt():void");

			addTabSpaceWithBrace(2, LEFT, sb);

			addTabSpace(3, sb);
			sb.Append("super.removeEvt();");

			addTabSpaceWithBrace(2, RIGHT, sb);

			// eventHandler
			addTabSpace(2, sb);
			sb.Append("// event handler ////\n");

			addTabSpace(2, sb);
			sb.Append("private function mouseEvtHandler(event:MouseEvent):void");

			addTabSpaceWithBrace(2, LEFT, sb);

			// An empty handler body: a left brace directly followed by a right brace.
			addTabSpaceWithBrace(2, RIGHT, sb);

			// private
			addTabSpace(2, sb);
			sb.Append("// private ////\n");

			addTabSpace(2, sb);
			sb.Append("private function fillData():void");

			addTabSpaceWithBrace(2, LEFT, sb);

			addTabSpaceWithBrace(2, RIGHT, sb);

			addTabSpaceWithBrace(1, RIGHT, sb);
			sb.Append(NEW_LINE_WITH_RIGHT_BRACE);

			return sb.ToString();
		}

		// 创建窗体管理器类
		public static string CreateWinManagerTemplate(string packageName, string className, int parentClassType)
		{
			sb.Clear();
			createWindowPackage(packageName, className, sb);

			addTabSpace(1, sb);
			sb.Append("import ");
			if (parentClassType == FIXEDWINDOW_TYPE) sb.Append(ConfigHelper.FixedWindowManagerClassPath);
			else sb.Append(ConfigHelper.DraggableWindowManagerClassPath);
			sb.Append(";");
			sb.Append(NEW_LINE);
			sb.Append(NEW_LINE);

			createComments(sb);

			addTabSpace(1, sb);
			sb.Append("public class UI");
			sb.Append(className);
			sb.Append("Manager extends ");
			if (parentClassType == FIXEDWINDOW_TYPE) sb.Append(FIXEDWINDOW_MANAGER);
			else sb.Append(DRAGGABLEWINDOW_MANAGER);

			addTabSpaceWithBrace(1, LEFT, sb);

			// function
			addTabSpace(2, sb);
			sb.Append("public function UI");
			sb.Append(className);
			sb.Append("Manager()");

			addTabSpaceWithBrace(2, LEFT, sb);

			addTabSpace(3, sb);
			// Passes the window class itself to the base manager, e.g. super(UIBag);
			sb.Append("super(UI");
			sb.Append(className);
			sb.Append(");");

			addTabSpaceWithBrace(2, RIGHT, sb);

			// public
			addTabSpace(2, sb);
			sb.Append("//public ////\n\n");

			// protected
			addTabSpace(2, sb);
			sb.Append("// protected ////\n");

			addTabSpace(2, sb);
			sb.Append("override protected function onWindowCreated():void");

			addTabSpaceWithBrace(2, LEFT, sb);

			addTabSpace(3, sb);
			sb.Append("super.onWindowCreated();");

			addTabSpaceWithBrace(2, RIGHT, sb);

			addTabSpace(2, sb);
			sb.Append("override protected function onClosed():void");

			addTabSpaceWithBrace(2, LEFT, sb);

			addTabSpaceWithBrace(2, RIGHT, sb);

			// private
			addTabSpace(2, sb);
			sb.Append("// private ////\n");

			addTabSpace(2, sb);
			// A getter named after the lower-cased class, e.g. get bag():IUIBag, which casts the
			// base _window to the window's interface.
			sb.Append("private function get ");
			sb.Append(className.ToLower());
			sb.Append("():IUI");
			sb.Append(className);

			addTabSpaceWithBrace(2, LEFT, sb);

			addTabSpace(3, sb);
			sb.Append("return IUI");
			sb.Append(className);
			sb.Append("(_window);");

			addTabSpaceWithBrace(2, RIGHT, sb);

			// evtHandler
			addTabSpace(2, sb);
			sb.Append("// buzi handler ////\n");

			addTabSpace(2, sb);
			sb.Append("override protected function winBuziEvtHandler(evtType:String, data:*= null):void");

			addTabSpaceWithBrace(2, LEFT, sb);

			addTabSpaceWithBrace(2, RIGHT, sb);

			// The class brace is indented one step and the package brace lands at column 0. The
			// brace scans in AsFileCreator depend on this so they skip the package brace.
			addTabSpaceWithBrace(1, RIGHT, sb);
			sb.Append(NEW_LINE_WITH_RIGHT_BRACE);

			return sb.ToString();
		}

		// 创建事件类
		public static string CreateWinEventTemplate(string packageName, string className)
		{
			sb.Clear();
			createWindowPackage(packageName, className, sb);

			createComments(sb);

			addTabSpace(1, sb);
			sb.Append("public class ");
			sb.Append(className);
			sb.Append("Event");

			addTabSpaceWithBrace(1, LEFT, sb);

			addTabSpace(2, sb);
			sb.Append("public static const DO_SOMETHING:String = \"do_something\";");

			// end class
			addTabSpaceWithBrace(1, RIGHT, sb);

			sb.Append(NEW_LINE_WITH_RIGHT_BRACE);

			return sb.ToString();
		}

		// 创建命令头文件
		public static string CreateCommandTemplate(string className)
		{
			// Command classes are not window files, so the package comes from
			// ConfigHelper.CommandClassPath and not from createWindowPackage.
			sb.Clear();

			sb.Append("package ");
			sb.Append(ConfigHelper.CommandClassPath);

			sb.Append(NEW_LINE_WITH_LEFT_BRACE);

			createComments(sb);

			addTabSpace(1, sb);
			sb.Append("public class ");
			// The name is upper-cased, e.g. Bag becomes BAG. The response template's import and
			// the ResponseConfig entry use the same upper-cased form.
			sb.Append(className.ToUpper());

			// 起始结构体
			addTabSpaceWithBrace(1, LEFT, sb);
			
			addTabSpace(2, sb);
			sb.Append("/**\n");
			
			addTabSpace(2, sb);
			sb.Append(" *功能类别000\n");
			
			addTabSpace(2, sb);
			sb.Append(" */\n");
			
			addTabSpace(2, sb);
			// ResponseConfig entries refer to this constant as NAME.TYPE.
			sb.Append("public static const TYPE:int = 000;");
			
			// 结束结构体
			addTabSpaceWithBrace(1, RIGHT, sb);


			// 末尾换行
			sb.Append(NEW_LINE_WITH_RIGHT_BRACE);

			return sb.ToString();
		}

		// 创建请求头文件
		public static string CreateRequestTemplate(string className)
		{
			sb.Clear();

			sb.Append("package ");
			sb.Append(ConfigHelper.RequestClassPath);

			sb.Append(NEW_LINE_WITH_LEFT_BRACE);

			addTabSpace(1, sb);

			sb.Append("import ");
			sb.Append(ConfigHelper.NetworkConstantsClassPath);
			sb.Append(";");
			sb.Append(NEW_LINE);
			sb.Append(NEW_LINE);

			createComments(sb);

			addTabSpace(1, sb);
			sb.Append("public class ");
			sb.Append(className);
			sb.Append("Request extends RequestBase");

			// 起始结构体
			addTabSpaceWithBrace(1, LEFT, sb);

			addTabSpace(2, sb);
			sb.Append("public function ");
			sb.Append(className);
			// These parameters match the arguments in the getter that AsFileCreator inserts into
			// NetWorkManager.
			sb.Append("Request(sendFun:Function, clubId:int, sendingStateHandler:Function=null)");

			addTabSpaceWithBrace(2, LEFT, sb);

			addTabSpace(3, sb);
			sb.Append("super(sendFun, clubId, sendingStateHandler);\n\n");

			addTabSpace(3, sb);
			sb.Append("formatProtcolHeader(NetWrokConstants.SYSTEM, NetWrokConstants.SYSTEM);");

			addTabSpaceWithBrace(2, RIGHT, sb);

			// 结束class
			addTabSpaceWithBrace(1, RIGHT, sb);

			// 末尾换行
			sb.Append(NEW_LINE_WITH_RIGHT_BRACE);

			return sb.ToString();
		}

		// 创建响应头文件
		public static string CreateResponseTemplate(string className)
		{
			sb.Clear();

			sb.Append("package ");
			sb.Append(ConfigHelper.ResponseClassPath);

			sb.Append(NEW_LINE_WITH_LEFT_BRACE);

			addTabSpace(1, sb);
			sb.Append("import ");
			sb.Append(ConfigHelper.CommandClassPath);
			sb.Append(".");
			// Imports the upper-cased command class so that a NAME.XXXX key in createHandler can
			// refer to it.
			sb.Append(className.ToUpper());
			sb.Append(";");
			sb.Append(NEW_LINE);
			sb.Append(NEW_LINE);

			createComments(sb);

			addTabSpace(1, sb);
			sb.Append("public class ");
			sb.Append(className);
			sb.Append("Response extends ResponseBase");

			// 起始结构体
			addTabSpaceWithBrace(1, LEFT, sb);


			// func
			addTabSpace(2, sb);
			sb.Append("public function ");
			sb.Append(className);
			sb.Append("Response()");

			addTabSpaceWithBrace(2, LEFT, sb);

			addTabSpace(3, sb);
			sb.Append("super();");

			addTabSpaceWithBrace(2, RIGHT, sb);


			addTabSpace(2, sb);
			sb.Append("override protected  function createHandler():void");

			addTabSpaceWithBrace(2, LEFT, sb);

			addTabSpace(3, sb);
			sb.Append("super.createHandler();\n\n");

			addTabSpace(3, sb);
			// Emitted as a comment, so the handler map entry has no effect until it is edited.
			sb.Append("//_funDic[");
			sb.Append(className.ToUpper());
			sb.Append(".XXXX] = methodNameHere;");

			addTabSpaceWithBrace(2, RIGHT, sb);


			// 结束class
			addTabSpaceWithBrace(1, RIGHT, sb);

			// 末尾换行
			sb.Append(NEW_LINE_WITH_RIGHT_BRACE);

			return sb.ToString();
		}

		#region 辅助方法

		// 空格
		private static void addTabSpace(int count, StringBuilder sb)
		{
			// Writes count four-space steps; a count of 0 or less writes nothing.
			for (int i = 0; i < count; i++)
			{
				sb.Append(TAB_SPACE);
			}
		}

		// 加入空格的大括弧
		private static void addTabSpaceWithBrace(int count, int direction, StringBuilder sb)
		{
			// Writes a line break, the indent, the brace and a line break; a right brace gets one
			// more, leaving a blank line after it. E.g. count 2 with LEFT adds a line break, eight
			// spaces, '{' and a line break.
			sb.Append(NEW_LINE);
			for (int i = 0; i < count; i++)
			{
				sb.Append(TAB_SPACE);
			}
			sb.Append(direction == LEFT ? BRACE_LEFT : BRACE_RIGHT);
			sb.Append(NEW_LINE);

			if (direction == RIGHT)
				sb.Append(NEW_LINE);
		}


		// 公共注释 
		private static void createComments(StringBuilder sb)
		{
			addTabSpace(1, sb);
			sb.Append("/**\n");
			addTabSpace(1, sb);
			sb.Append(" * @author: nobody\n");
			addTabSpace(1, sb);
			sb.Append(" * @E-mail: \n");
			addTabSpace(1, sb);
			sb.Append(" * @version 1.0.0\n");
			addTabSpace(1, sb);
			sb.Append(" * create-time: ");
			// Stamps the current local time in the machine's culture format, so the header text
			// changes from run to run.
			sb.Append(DateTime.Now.ToString());
			sb.Append("\n");
			addTabSpace(1, sb);
			sb.Append(" * description: \n");
			addTabSpace(1, sb);
			sb.Append(" * */\n");
		}

		// 窗体类的package
		private static void createWindowPackage(string packageName, string className, StringBuilder sb)
		{
			sb.Append("package ");
			sb.Append(packageName);

			// 如果包是以窗体文件夹结尾
			if (packageName.EndsWith(ConfigHelper.WindowFolderChecker))
			{
				// 拼上类名
				sb.Append(".");
				sb.Append(className.ToLower());
			}

			sb.Append(NEW_LINE_WITH_LEFT_BRACE);
		}
		#endregion
	}
}
