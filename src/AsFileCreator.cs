/*
 * Generates the ActionScript source files for a new window and registers the window in existing
 * manager classes. Create asks FileTemplate for each file's text, keyed by target path, and writes
 * them all. It then patches UIManager and, when request and response classes are wanted,
 * NetWorkManager and ResponseConfig. Each patch reads the target file into a list of lines that
 * keep their CRLF endings, finds insertion points by scanning the text, inserts generated snippets
 * and rewrites the whole file. The new files are written before the patches, and the application
 * exits once the user confirms.
 */
using ProjectAutoComplete.Tool;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ProjectAutoComplete
{
	public class AsFileCreator
	{
		/// <summary>
		/// parentWindowType is only compared with FileTemplate.FIXEDWINDOW_TYPE; any other value
		/// selects the draggable base classes.
		/// </summary>
		public static void Create(string packageName, string windowName, int parentWindowType, bool needCommandHeader, bool needResReq, bool needEvent)
		{
			string filePath = PathTool.ProjectRootPath + PathTool.SRC_FOLDER_NAME + '\\' + packageName.Replace(".", "\\") + '\\';

			// 如果包是以窗体文件夹结尾，为了统一将窗体类都放于窗体名同名文件夹下，所以这里自动加入窗体名作为文件夹
			if (filePath.EndsWith(ConfigHelper.WindowFolderChecker + '\\')) filePath += windowName.ToLower();

			// Only the window folder is created here; the command header, request and response
			// folders must already exist or writing into them throws.
			if (!Directory.Exists(filePath)) Directory.CreateDirectory(filePath);
			// Maps each output path to its generated source; Add throws if a path repeats.
			Dictionary<string, string> dic = new Dictionary<string, string>();

			// 创建文件
			dic.Add(filePath + "\\IUI" + windowName + ".as", FileTemplate.CreateWinInterfaceTemplate(packageName, windowName));
			dic.Add(filePath + "\\UI" + windowName + ".as", FileTemplate.CreateWinClassTemplate(packageName, windowName, parentWindowType));
			dic.Add(filePath + "\\UI" + windowName + "Manager.as", FileTemplate.CreateWinManagerTemplate(packageName, windowName, parentWindowType));
			if (needEvent) dic.Add(filePath + "\\" + windowName + "Event.as", FileTemplate.CreateWinEventTemplate(packageName, windowName));
			if (needCommandHeader) dic.Add(PathTool.ProjectRootPath + PathTool.SRC_FOLDER_NAME + '\\' + ConfigHelper.CommandHeaderFolder + '\\' + windowName.ToUpper() + ".as", FileTemplate.CreateCommandTemplate(windowName));
			if (needResReq)
			{
				dic.Add(PathTool.ProjectRootPath + PathTool.SRC_FOLDER_NAME + '\\' + ConfigHelper.RequestFolder + '\\' + windowName + "Request.as", FileTemplate.CreateRequestTemplate(windowName));
				dic.Add(PathTool.ProjectRootPath + PathTool.SRC_FOLDER_NAME + '\\' + ConfigHelper.ResponseFolder + '\\' + windowName + "Response.as", FileTemplate.CreateResponseTemplate(windowName));
			}

			// 写入文件
			foreach (KeyValuePair<string, string> item in dic)
			{
				// writeFile opens with FileMode.Create, so an existing file of the same name is
				// overwritten.
				writeFile(item.Key, item.Value);
			}

			// 修改UIManager
			modifyUIManager(packageName, windowName);

			// These two patches insert code that refers to the Request class and command class, so
			// they run only when those files were generated.
			if (needResReq)
			{
				// 修改NetWorkManager
				modifyNetWorkManager(packageName, windowName);

				// 修改ResponseConfig
				modifyResponseConfig(packageName, windowName);
			}

			// Application.Exit runs after the user dismisses the box with its single OK button.
			if (MessageBox.Show("文件创建完成！", "提示", MessageBoxButtons.OK) == DialogResult.OK)
			{
				Application.Exit();
			}
		}

		#region 修改相关类
		/// <summary>
		/// 修改UIManager类
		/// </summary>
		private static void modifyUIManager(string packName, string windowName)
		{
			// 获得UIManager类路径
			string path = PathTool.ProjectRootPath + PathTool.SRC_FOLDER_NAME + '\\' + ConfigHelper.UIManagerPath + "UIManager.as";

			// 读取文件到缓冲区
			List<string> contents = readFile(path);

			// 找到最后一个窗体包含的位置
			bool hasPast = false;
			// A line counts as an import once it contains ImportChecker past column 0; the
			// insertion point is the first line after the first run of such lines. If nothing
			// matches, lastImpIndex stays 0 and the import goes to the top of the file.
			int lastImpIndex = 0;
			int i = 0;
			for (i = 0; i < contents.Count; i++)
			{
				if (!hasPast && contents[i].IndexOf(ConfigHelper.ImportChecker) > 0) hasPast = true;
				if (hasPast && contents[i].IndexOf(ConfigHelper.ImportChecker) == -1 && lastImpIndex == 0)
				{
					lastImpIndex = i;
					break;
				}
			}

			// 找到类最后的大括号
			int lastRightBraceIndex = 0;
			// Scanning from the bottom, only a '}' past column 0 counts, so a column-0 package
			// brace is skipped. In a file laid out like FileTemplate's output, the first hit is
			// the class brace and the second is the last member's closing brace.
			int rightBraceCount = 0;
			for (i = contents.Count - 1; i >= 0; i--)
			{
				if (contents[i].IndexOf("}") > 0) rightBraceCount++;
				if (rightBraceCount == 2)
				{
					lastRightBraceIndex = i;
					break;
				}
			}
			// Repeats the package rule of createWindowPackage so the import names the package the
			// manager was generated in.
			packName = packName.EndsWith(ConfigHelper.WindowFolderChecker) ? packName + "." + windowName.ToLower() : packName;
			string imp = StrTool.AddTabSpace(1) + "import " + packName + ".UI" + windowName + "Manager;\n";
			// The import goes in first and shifts every later line down by one, hence +2: one for
			// the shift and one to land after the brace. E.g. a brace at 80 moves to 81, and the
			// getter goes in at 82, above the class brace. This needs the import point to lie
			// above the brace.
			contents.Insert(lastImpIndex, imp);
			contents.Insert(lastRightBraceIndex + 2, addGetMethodForNewWinMgr(windowName));

			// 写入文件
			writeFile(path, contents);
		}

		/// <summary>
		/// 修改NetWorkManager类，添加getXXXXReq方法
		/// </summary>
		private static void modifyNetWorkManager(string packName, string windowName)
		{
			// 读取NetWorkManager相对路径
			string path = PathTool.ProjectRootPath + PathTool.SRC_FOLDER_NAME + '\\' + ConfigHelper.NetWorkManagerPath + "NetWorkManager.as";

			// 读取文件到缓冲区
			List<string> contents = readFile(path);

			// 找到上一个requestType包含的位置
			bool hasPast = false;
			// The import point and the brace position are found with the same scans as in
			// modifyUIManager.
			int lastImpIndex = 0;
			int i = 0;
			for (i = 0; i < contents.Count; i++)
			{
				if (!hasPast && contents[i].IndexOf(ConfigHelper.ImportChecker) > 0) hasPast = true;
				if (hasPast && contents[i].IndexOf(ConfigHelper.ImportChecker) == -1 && lastImpIndex == 0)
				{
					lastImpIndex = i;
					break;
				}
			}

			// 找到getXXXXReq方法最后一方法的大括号
			int rightBraceCount = 0;
			int lastRightBraceIndex = 0;
			for (i = contents.Count - 1; i >= 0; i--)
			{
				if (contents[i].IndexOf("}") > 0) rightBraceCount++;
				if (rightBraceCount == 2)
				{
					lastRightBraceIndex = i;
					break;
				}
			}
			// Imports from ConfigHelper.RequestClassPath, the package that CreateRequestTemplate
			// declares.
			string imp = StrTool.AddTabSpace(1) + "import " + ConfigHelper.RequestClassPath + "." + windowName + "Request;\n";
			contents.Insert(lastImpIndex, imp);
			contents.Insert(lastRightBraceIndex + 2, addGetMethodForNewRequest(windowName));

			// 写入文件
			writeFile(path, contents);
		}

		/// <summary>
		/// 修改ResponseConfig类，添加响应处理
		/// </summary>
		private static void modifyResponseConfig(string packName, string windowName)
		{
			// 读取ResponseConfig相对路径
			string path = PathTool.ProjectRootPath + PathTool.SRC_FOLDER_NAME + '\\' + ConfigHelper.ResponseConfigPath + "ResponseConfig.as";

			// 读取文件到缓冲区
			List<string> contents = readFile(path);

			// 找到上一个responseType包含的位置
			bool hasPast = false;
			int lastImpIndex = 0;
			int i = 0;
			for (i = 0; i < contents.Count; i++)
			{
				if (!hasPast && contents[i].IndexOf(ConfigHelper.ImportChecker) > 0) hasPast = true;
				if (hasPast && contents[i].IndexOf(ConfigHelper.ImportChecker) == -1 && lastImpIndex == 0)
				{
					lastImpIndex = i;
					break;
				}
			}

			// 找到_responseTypeList中最后一个元素
			int lastElementIndex = 0;
			// The last line holding '];' past column 0 is taken as the end of the response list.
			// If there is none, lastElementIndex stays 0 and the next step indexes -1 and throws.
			for (i = contents.Count - 1; i >= 0; i--)
			{
				if (contents[i].IndexOf("];") > 0)
				{
					lastElementIndex = i;
					break;
				}
			}
			// Adds a comma after the current last entry, which works only because readFile kept
			// each CRLF. This uses unshifted indices, so it must run before the import is
			// inserted.
			contents[lastElementIndex - 1] = contents[lastElementIndex - 1].Replace("\r\n", ",\r\n");
			string imp = StrTool.AddTabSpace(1) + "import " + ConfigHelper.CommandClassPath + "." + windowName.ToUpper() + ";\n";
			contents.Insert(lastImpIndex, imp);
			// After the import insert, '];' sits at lastElementIndex + 1, so the new entry goes
			// just before it. E.g. '];' at 41 moves to 42, and the entry is placed at 42.
			contents.Insert(lastElementIndex + 1, addNewResponseToHandlerList(windowName));

			// 写入文件
			writeFile(path, contents);
		}
		#endregion

		#region 生成代码段
		/// <summary>
		/// Emits a lazy getter, e.g. for Bag: get bagMgr():UIBagManager. It stores a new
		/// UIBagManager in _winMgrDic on first access and returns the stored one afterwards.
		/// </summary>
		private static string addGetMethodForNewWinMgr(string className)
		{
			string tabSpace = StrTool.AddTabSpace(2);
			return "\n" + tabSpace + "/**\n" + tabSpace + " * " + className + "窗体管理器\n" + tabSpace + " **/\n" + tabSpace +
							"public function get " + className.ToLower() + "Mgr():UI" + className + "Manager" + StrTool.AddTabSpaceWithBrace(2, FileTemplate.LEFT) +
							StrTool.AddTabSpace(3) + "if (!_winMgrDic[UI" + className + "Manager])\n" + StrTool.AddTabSpace(4) +
							"_winMgrDic[UI" + className + "Manager] = new UI" + className + "Manager();\n" + StrTool.AddTabSpace(3) +
							"return _winMgrDic[UI" + className + "Manager];" + StrTool.AddTabSpaceWithBrace(2, FileTemplate.RIGHT);
		}

		/// <summary>
		/// Same lazy pattern keyed in _requestDic. The constructor arguments match the signature
		/// that CreateRequestTemplate generates.
		/// </summary>
		private static string addGetMethodForNewRequest(string className)
		{
			string tabSpace = StrTool.AddTabSpace(2);
			return "\n" + tabSpace + "/**\n" + tabSpace + " * " + className + "模块请求类\n" + tabSpace + " **/\n" + tabSpace +
							"public function get " + className.ToLower() + "Req():" + className + "Request" + StrTool.AddTabSpaceWithBrace(2, FileTemplate.LEFT) +
							StrTool.AddTabSpace(3) + "if (!_requestDic[" + className + "Request])\n" + StrTool.AddTabSpace(4) +
							"_requestDic[" + className + "Request] = new " + className + "Request(_gameSocketMgr.sendString, _clubId, sendingStateHandler);\n" + StrTool.AddTabSpace(3) +
							"return _requestDic[" + className + "Request];" + StrTool.AddTabSpaceWithBrace(2, FileTemplate.RIGHT);
		}

		private static string addNewResponseToHandlerList(string className)
		{
			string tabSpace = StrTool.AddTabSpace(3);
			// Produces e.g. [BAG.TYPE, BagResponse] with no trailing comma, so it becomes the last
			// element; a later run's comma step in modifyResponseConfig extends it.
			return tabSpace + "// " + className + "响应类\n" + tabSpace + "[" + className.ToUpper() + ".TYPE, " + className + "Response]\n";
		}
		#endregion

		#region 读写相关
		// 写入文件
		private static void writeFile(string path, List<string> contents)
		{
			// Lines are joined without separators because readFile left each one ending in CRLF.
			StringBuilder sb = new StringBuilder();
			foreach (string item in contents)
			{
				sb.Append(item);
			}

			writeFile(path, sb.ToString());
		}

		// 写入文件
		private static void writeFile(string path, string content)
		{
			FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);
			StreamWriter sw = new StreamWriter(fs);

			// WriteLine appends one more line break after the content, so each rewrite ends the
			// file with an extra line break.
			sw.WriteLine(content);

			// Closing the writer flushes its buffered text into the file.
			sw.Close();
			fs.Close();
		}

		// 读取文件
		private static List<string> readFile(string path)
		{
			List<string> contents = new List<string>();

			FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
			StreamReader sr = new StreamReader(fs, Encoding.UTF8);

			string line;
			// ReadLine strips the CR, LF or CRLF terminator, and CRLF is re-appended to every
			// entry. writeFile and the comma Replace rely on this, and files with LF endings are
			// written back with CRLF.
			while ((line = sr.ReadLine()) != null)
			{
				contents.Add(line + "\r\n");
			}

			sr.Close();
			fs.Close();

			return contents;
		}
		#endregion
	}
}
