using System.Configuration;
using System.IO;

namespace ProjectAutoComplete.Tool
{
	/// <summary>
	/// ActionScript项目的路径
	/// </summary>
	public class PathTool
	{
		// 源码文件夹名
		public const string SRC_FOLDER_NAME = "src";

		// 项目根目录，绝对路径，以分隔符结尾。App.config中的"."即工具启动时所在的文件夹
		public static string ProjectRootPath = Path.GetFullPath(ConfigurationManager.AppSettings["ProjectRootPath"]).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
	}
}
