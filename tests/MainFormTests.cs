/*
 * xUnit tests that build a small ActionScript project in a fresh temp folder, point
 * PathTool.ProjectRootPath at it, fill in and click MainForm through its controls, then check the
 * generated files and the edits to the seeded manager files. Each test gets a new instance, so the
 * constructor and Dispose run once per test. Expected text mixes \r\n from the seeded files with
 * \n on the inserted lines.
 */
using ProjectAutoComplete.Tool;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ProjectAutoComplete.Tests
{
	/// <summary>
	/// 在临时文件夹中建一个小的ActionScript项目，通过主窗体创建窗体文件
	/// </summary>
	public class MainFormTests : IDisposable
	{
		/// <summary>
		/// A new GUID for each instance gives each test its own folder. The trailing slash lets
		/// paths below be joined by plain concatenation.
		/// </summary>
		private readonly string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()) + "/";

		/// <summary>
		/// Kept as constants so the option-free test can compare these files byte for byte and
		/// confirm they were not changed.
		/// </summary>
		private const string NET_WORK_MANAGER = "package com.game.net\r\n{\r\n    import flash.utils.Dictionary;\r\n\r\n    public class NetWorkManager\r\n    {\r\n        public function get loginReq():LoginRequest\r\n        {\r\n            return _requestDic[LoginRequest];\r\n        }\r\n    }\r\n}\r\n";
		private const string RESPONSE_CONFIG = "package com.game.net.response\r\n{\r\n    import com.game.net.command.LOGIN;\r\n\r\n    public class ResponseConfig\r\n    {\r\n        private var _responseTypeList:Array = [\r\n            [LOGIN.TYPE, LoginResponse]\r\n        ];\r\n    }\r\n}\r\n";

		/// <summary>
		/// Creates the four source folders the generator writes into and seeds the three manager
		/// files it edits.
		/// </summary>
		public MainFormTests()
		{
			Directory.CreateDirectory(root + "src/com/game/ui");
			Directory.CreateDirectory(root + "src/com/game/net/command");
			Directory.CreateDirectory(root + "src/com/game/net/request");
			Directory.CreateDirectory(root + "src/com/game/net/response");
			// UIManager has one import and one getter, so the tests can check that the new import
			// follows the import block and the new getter follows this last method.
			File.WriteAllText(root + "src/com/game/ui/UIManager.as", "package com.game.ui\r\n{\r\n    import flash.utils.Dictionary;\r\n\r\n    public class UIManager\r\n    {\r\n        public function get loginMgr():UILoginManager\r\n        {\r\n            return _winMgrDic[UILoginManager];\r\n        }\r\n    }\r\n}\r\n");
			File.WriteAllText(root + "src/com/game/net/NetWorkManager.as", NET_WORK_MANAGER);
			File.WriteAllText(root + "src/com/game/net/response/ResponseConfig.as", RESPONSE_CONFIG);
			// The field is static, so the value lasts for the rest of the process; each test's
			// constructor sets it again to its own folder.
			PathTool.ProjectRootPath = root;
		}

		public void Dispose()
		{
			// A recursive delete removes both the seeded and the generated files.
			Directory.Delete(root, true);
		}

		// 填写并点击显示中的主窗体，用定时器关掉弹出的对话框
		private static void clickCreate(string packageName, string windowName, bool draggable, bool options)
		{
			// The form must be shown so the button can be selected and PerformClick raises Click;
			// disposing the form closes it.
			using (MainForm form = new MainForm())
			{
				form.Show();
				// Searches child controls recursively by Name and takes the first match; a name
				// that is not found throws IndexOutOfRangeException.
				Func<string, Control> find = name => form.Controls.Find(name, true)[0];
				find("textBoxPackageName").Text = packageName;
				find("textBoxWindowName").Text = windowName;
				((RadioButton)find("radioButtonDraggableWindow")).Checked = draggable;
				((CheckBox)find("checkBoxCommandHeader")).Checked = options;
				((CheckBox)find("checkBoxResReq")).Checked = options;
				((CheckBox)find("checkBoxEvent")).Checked = options;

				// This is the Windows Forms timer, whose Tick runs on the UI thread while a modal
				// loop started by the click pumps messages.
				Timer timer = new Timer { Interval = 200 };
				timer.Tick += (s, e) =>
				{
					// Takes a snapshot of OpenForms first, so forms that close during the loop do
					// not change the list being walked. Setting DialogResult closes a modal form.
					foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
						if (f != form) f.DialogResult = DialogResult.OK;
				};
				timer.Start();
				((Button)find("buttonCreate")).PerformClick();
				// Stopped once PerformClick returns, so later ticks cannot touch other forms.
				timer.Stop();
			}
		}

		private string read(string path)
		{
			// Paths are relative to src with forward slashes: read("com/game/ui/UIManager.as")
			// opens root + "src/com/game/ui/UIManager.as".
			return File.ReadAllText(root + "src/" + path);
		}

		[Fact]
		public void FixedWindowInWindowFolderWithAllOptions()
		{
			// The package ends in window, so the expected window files sit in a subfolder named
			// after the lowercased window name, shopmain.
			clickCreate("com.game.ui.window", "ShopMain", false, true);

			string dir = "com/game/ui/window/shopmain/";
			// Generated files end lines with \n only, so the package line is matched with \n.
			Assert.Contains("package com.game.ui.window.shopmain\n", read(dir + "IUIShopMain.as"));
			Assert.Contains("public interface IUIShopMain extends IWindow", read(dir + "IUIShopMain.as"));
			Assert.Contains("import com.game.ui.core.FixedWindow;", read(dir + "UIShopMain.as"));
			Assert.Contains("public class UIShopMain extends FixedWindow implements IUIShopMain", read(dir + "UIShopMain.as"));
			Assert.Contains("import com.game.ui.core.FixedWindowManager;", read(dir + "UIShopMainManager.as"));
			Assert.Contains("public class UIShopMainManager extends FixedWindowManager", read(dir + "UIShopMainManager.as"));
			Assert.Contains("public class ShopMainEvent", read(dir + "ShopMainEvent.as"));
			// The command class is the window name in upper case, placed in the command package
			// folder.
			Assert.Contains("package com.game.net.command\n", read("com/game/net/command/SHOPMAIN.as"));
			Assert.Contains("public class SHOPMAIN", read("com/game/net/command/SHOPMAIN.as"));
			Assert.Contains("import com.game.net.NetWrokConstants;", read("com/game/net/request/ShopMainRequest.as"));
			Assert.Contains("public class ShopMainRequest extends RequestBase", read("com/game/net/request/ShopMainRequest.as"));
			Assert.Contains("import com.game.net.command.SHOPMAIN;", read("com/game/net/response/ShopMainResponse.as"));
			Assert.Contains("public class ShopMainResponse extends ResponseBase", read("com/game/net/response/ShopMainResponse.as"));

			// import在原import块末尾，getter在最后一个方法之后、类的大括号之前
			Assert.Contains("    import flash.utils.Dictionary;\r\n    import com.game.ui.window.shopmain.UIShopMainManager;\n\r\n", read("com/game/ui/UIManager.as"));
			// After the original \r\n-ended closing brace of the last getter, the regex expects
			// three new lines, the shopmainMgr getter signature, five more lines, and a blank line
			// right before the class brace.
			Assert.Matches(@"return _winMgrDic\[UILoginManager\];\r\n        }\r\n\n(.*\n){3}        public function get shopmainMgr\(\):UIShopMainManager\n(.*\n){5}\n    }\r\n}", read("com/game/ui/UIManager.as"));
			Assert.Contains("    import flash.utils.Dictionary;\r\n    import com.game.net.request.ShopMainRequest;\n\r\n", read("com/game/net/NetWorkManager.as"));
			Assert.Matches(@"return _requestDic\[LoginRequest\];\r\n        }\r\n\n(.*\n){3}        public function get shopmainReq\(\):ShopMainRequest\n(.*\n){5}\n    }\r\n}", read("com/game/net/NetWorkManager.as"));
			// 原最后一个元素加逗号，新元素在"];"之前
			Assert.Contains("    import com.game.net.command.LOGIN;\r\n    import com.game.net.command.SHOPMAIN;\n\r\n", read("com/game/net/response/ResponseConfig.as"));
			// The old last element gets a comma, and a comment plus the new [SHOPMAIN.TYPE,
			// ShopMainResponse] entry go in before the closing ];.
			Assert.Contains("            [LOGIN.TYPE, LoginResponse],\r\n            // ShopMain响应类\n            [SHOPMAIN.TYPE, ShopMainResponse]\n        ];\r\n", read("com/game/net/response/ResponseConfig.as"));
		}

		[Fact]
		public void DraggableWindowWithoutOptions()
		{
			// The package does not end in window, so the files are expected directly in
			// com/game/ui/bag.
			clickCreate("com.game.ui.bag", "Bag", true, false);

			// An ordinal sort makes the check independent of GetFiles order and culture; only the
			// three window files exist, with no event class.
			Assert.Equal(new[] { "IUIBag.as", "UIBag.as", "UIBagManager.as" }, Directory.GetFiles(root + "src/com/game/ui/bag").Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
			Assert.Contains("package com.game.ui.bag\n", read("com/game/ui/bag/UIBag.as"));
			Assert.Contains("public class UIBag extends DraggableWindow implements IUIBag", read("com/game/ui/bag/UIBag.as"));
			Assert.Contains("import com.game.ui.core.DraggableWindowManager;", read("com/game/ui/bag/UIBagManager.as"));
			Assert.Contains("public class UIBagManager extends DraggableWindowManager", read("com/game/ui/bag/UIBagManager.as"));
			Assert.Contains("public function get bagMgr():UIBagManager", read("com/game/ui/UIManager.as"));
			// With every option off the net folders get no new files: response keeps only the
			// seeded ResponseConfig, and both net files stay byte-identical.
			Assert.Empty(Directory.GetFiles(root + "src/com/game/net/command"));
			Assert.Empty(Directory.GetFiles(root + "src/com/game/net/request"));
			Assert.Single(Directory.GetFiles(root + "src/com/game/net/response"));
			Assert.Equal(NET_WORK_MANAGER, read("com/game/net/NetWorkManager.as"));
			Assert.Equal(RESPONSE_CONFIG, read("com/game/net/response/ResponseConfig.as"));
		}

		[Fact]
		public void EmptyWindowNameWritesNothing()
		{
			// Read before the click so the file can be compared afterwards.
			string uiManager = read("com/game/ui/UIManager.as");

			// An empty window name fails the form's check, so AsFileCreator.Create is never
			// reached.
			clickCreate("com.game.ui.window", "", false, true);

			// Only the seeded UIManager remains, and no subfolder was created.
			Assert.Equal(new[] { "UIManager.as" }, Directory.GetFiles(root + "src/com/game/ui").Select(Path.GetFileName));
			Assert.Empty(Directory.GetDirectories(root + "src/com/game/ui"));
			Assert.Equal(uiManager, read("com/game/ui/UIManager.as"));
		}
	}
}
