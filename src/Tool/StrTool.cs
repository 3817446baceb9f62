/*
 * Builds indentation and brace lines as strings from FileTemplate's constants, so that inserted
 * code lines up with template output.
 */
using System.Linq;

namespace ProjectAutoComplete.Tool
{
	/// <summary>
	/// 生成代码段用的字符串，格式与FileTemplate一致
	/// </summary>
	public class StrTool
	{
		// 空格
		public static string AddTabSpace(int count)
		{
			// A count of 0 gives an empty string, and a negative count makes Enumerable.Repeat
			// throw.
			return string.Concat(Enumerable.Repeat(FileTemplate.TAB_SPACE, count));
		}

		// 加入空格的大括弧，同FileTemplate.addTabSpaceWithBrace：右括弧后多一个空行
		public static string AddTabSpaceWithBrace(int count, int direction)
		{
			// With count 1 and LEFT: newline, one tab unit, left brace, newline. With RIGHT, a
			// second newline adds a blank line. Any other value gets a right brace with no blank
			// line.
			return FileTemplate.NEW_LINE + AddTabSpace(count) + (direction == FileTemplate.LEFT ? FileTemplate.BRACE_LEFT : FileTemplate.BRACE_RIGHT) +
				FileTemplate.NEW_LINE + (direction == FileTemplate.RIGHT ? FileTemplate.NEW_LINE : "");
		}
	}
}
