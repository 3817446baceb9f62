/*
 * Holds settings read from the appSettings section of the application config, as static fields
 * that are filled once when the class is first used. Each key has the same name as its field, and
 * a missing key leaves that field null. The groups differ in format: folders under src separated
 * by backslashes, folders ending in a backslash that file names are appended to directly, package
 * names, and full class names written into import lines. Code that joins these values relies on
 * that format, so a value without its trailing separator joins folder and file name with nothing
 * between them.
 */
using System.Configuration;

namespace ProjectAutoComplete.Tool
{
	/// <summary>
	/// App.config中appSettings的配置，键名与字段名相同
	/// </summary>
	public class ConfigHelper
	{
		// 包以此文件夹结尾时，窗体类放在窗体名同名的子文件夹下
		public static string WindowFolderChecker = ConfigurationManager.AppSettings["WindowFolderChecker"];
		// 识别import行
		public static string ImportChecker = ConfigurationManager.AppSettings["ImportChecker"];

		// src下的文件夹，以\分隔
		public static string CommandHeaderFolder = ConfigurationManager.AppSettings["CommandHeaderFolder"];
		public static string RequestFolder = ConfigurationManager.AppSettings["RequestFolder"];
		public static string ResponseFolder = ConfigurationManager.AppSettings["ResponseFolder"];

		// src下的文件夹，以\结尾，后面直接拼文件名
		public static string UIManagerPath = ConfigurationManager.AppSettings["UIManagerPath"];
		public static string NetWorkManagerPath = ConfigurationManager.AppSettings["NetWorkManagerPath"];
		public static string ResponseConfigPath = ConfigurationManager.AppSettings["ResponseConfigPath"];

		// 包名
		public static string CommandClassPath = ConfigurationManager.AppSettings["CommandClassPath"];
		public static string RequestClassPath = ConfigurationManager.AppSettings["RequestClassPath"];
		public static string ResponseClassPath = ConfigurationManager.AppSettings["ResponseClassPath"];

		// 完整类名，写入import行
		public static string IWindowPackPath = ConfigurationManager.AppSettings["IWindowPackPath"];
		/// <summary>
		/// Each fixed/draggable pair has one entry for each of the two parent window types the form
		/// offers.
		/// </summary>
		public static string FixedWindowClassPath = ConfigurationManager.AppSettings["FixedWindowClassPath"];
		public static string DraggableWindowClassPath = ConfigurationManager.AppSettings["DraggableWindowClassPath"];
		public static string FixedWindowManagerClassPath = ConfigurationManager.AppSettings["FixedWindowManagerClassPath"];
		public static string DraggableWindowManagerClassPath = ConfigurationManager.AppSettings["DraggableWindowManagerClassPath"];
		public static string NetworkConstantsClassPath = ConfigurationManager.AppSettings["NetworkConstantsClassPath"];
	}
}
