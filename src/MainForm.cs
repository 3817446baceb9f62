/*
 * Checks that both name boxes are filled, then turns the radio choice into a FileTemplate window
 * type and passes the names and the three checkbox flags to AsFileCreator.Create.
 */
using System;
using System.Windows.Forms;

namespace ProjectAutoComplete
{
	public partial class MainForm : Form
	{
		public MainForm()
		{
			InitializeComponent();
		}

		// 创建文件
		private void buttonCreate_Click(object sender, EventArgs e)
		{
			// Only exactly empty text is rejected here; names made only of spaces pass through.
			if (textBoxPackageName.Text == "" || textBoxWindowName.Text == "")
			{
				MessageBox.Show("包名和窗体名不能为空！", "提示", MessageBoxButtons.OK);
				return;
			}

			int parentWindowType = radioButtonFixedWindow.Checked ? FileTemplate.FIXEDWINDOW_TYPE : FileTemplate.DRAGGABLEWINDOW_TYPE;
			AsFileCreator.Create(textBoxPackageName.Text, textBoxWindowName.Text, parentWindowType, checkBoxCommandHeader.Checked, checkBoxResReq.Checked, checkBoxEvent.Checked);
		}
	}
}
