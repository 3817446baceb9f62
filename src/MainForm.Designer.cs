namespace ProjectAutoComplete
{
	partial class MainForm
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.labelPackageName = new System.Windows.Forms.Label();
			this.textBoxPackageName = new System.Windows.Forms.TextBox();
			this.labelWindowName = new System.Windows.Forms.Label();
			this.textBoxWindowName = new System.Windows.Forms.TextBox();
			this.labelParentWindow = new System.Windows.Forms.Label();
			this.radioButtonFixedWindow = new System.Windows.Forms.RadioButton();
			this.radioButtonDraggableWindow = new System.Windows.Forms.RadioButton();
			this.checkBoxCommandHeader = new System.Windows.Forms.CheckBox();
			this.checkBoxResReq = new System.Windows.Forms.CheckBox();
			this.checkBoxEvent = new System.Windows.Forms.CheckBox();
			this.buttonCreate = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelPackageName
			// 
			this.labelPackageName.Location = new System.Drawing.Point(12, 15);
			this.labelPackageName.Name = "labelPackageName";
			this.labelPackageName.Size = new System.Drawing.Size(80, 20);
			this.labelPackageName.TabIndex = 0;
			this.labelPackageName.Text = "包名：";
			// 
			// textBoxPackageName
			// 
			this.textBoxPackageName.Location = new System.Drawing.Point(100, 12);
			this.textBoxPackageName.Name = "textBoxPackageName";
			this.textBoxPackageName.Size = new System.Drawing.Size(260, 21);
			this.textBoxPackageName.TabIndex = 1;
			// 
			// labelWindowName
			// 
			this.labelWindowName.Location = new System.Drawing.Point(12, 45);
			this.labelWindowName.Name = "labelWindowName";
			this.labelWindowName.Size = new System.Drawing.Size(80, 20);
			this.labelWindowName.TabIndex = 2;
			this.labelWindowName.Text = "窗体名：";
			// 
			// textBoxWindowName
			// 
			this.textBoxWindowName.Location = new System.Drawing.Point(100, 42);
			this.textBoxWindowName.Name = "textBoxWindowName";
			this.textBoxWindowName.Size = new System.Drawing.Size(260, 21);
			this.textBoxWindowName.TabIndex = 3;
			// 
			// labelParentWindow
			// 
			this.labelParentWindow.Location = new System.Drawing.Point(12, 75);
			this.labelParentWindow.Name = "labelParentWindow";
			this.labelParentWindow.Size = new System.Drawing.Size(80, 20);
			this.labelParentWindow.TabIndex = 4;
			this.labelParentWindow.Text = "父窗体类型：";
			// 
			// radioButtonFixedWindow
			// 
			this.radioButtonFixedWindow.Location = new System.Drawing.Point(100, 73);
			this.radioButtonFixedWindow.Name = "radioButtonFixedWindow";
			this.radioButtonFixedWindow.Size = new System.Drawing.Size(120, 20);
			this.radioButtonFixedWindow.TabIndex = 5;
			this.radioButtonFixedWindow.Text = FileTemplate.FIXEDWINDOW;
			this.radioButtonFixedWindow.Checked = true;
			// 
			// radioButtonDraggableWindow
			// 
			this.radioButtonDraggableWindow.Location = new System.Drawing.Point(230, 73);
			this.radioButtonDraggableWindow.Name = "radioButtonDraggableWindow";
			this.radioButtonDraggableWindow.Size = new System.Drawing.Size(130, 20);
			this.radioButtonDraggableWindow.TabIndex = 6;
			this.radioButtonDraggableWindow.Text = FileTemplate.DRAGGABLEWINDOW;
			// 
			// checkBoxCommandHeader
			// 
			this.checkBoxCommandHeader.Location = new System.Drawing.Point(12, 105);
			this.checkBoxCommandHeader.Name = "checkBoxCommandHeader";
			this.checkBoxCommandHeader.Size = new System.Drawing.Size(110, 20);
			this.checkBoxCommandHeader.TabIndex = 7;
			this.checkBoxCommandHeader.Text = "命令头文件";
			// 
			// checkBoxResReq
			// 
			this.checkBoxResReq.Location = new System.Drawing.Point(130, 105);
			this.checkBoxResReq.Name = "checkBoxResReq";
			this.checkBoxResReq.Size = new System.Drawing.Size(110, 20);
			this.checkBoxResReq.TabIndex = 8;
			this.checkBoxResReq.Text = "请求/响应";
			// 
			// checkBoxEvent
			// 
			this.checkBoxEvent.Location = new System.Drawing.Point(250, 105);
			this.checkBoxEvent.Name = "checkBoxEvent";
			this.checkBoxEvent.Size = new System.Drawing.Size(110, 20);
			this.checkBoxEvent.TabIndex = 9;
			this.checkBoxEvent.Text = "事件";
			// 
			// buttonCreate
			// 
			this.buttonCreate.Location = new System.Drawing.Point(285, 135);
			this.buttonCreate.Name = "buttonCreate";
			this.buttonCreate.Size = new System.Drawing.Size(75, 25);
			this.buttonCreate.TabIndex = 10;
			this.buttonCreate.Text = "创建";
			this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(374, 172);
			this.Controls.Add(this.labelPackageName);
			this.Controls.Add(this.textBoxPackageName);
			this.Controls.Add(this.labelWindowName);
			this.Controls.Add(this.textBoxWindowName);
			this.Controls.Add(this.labelParentWindow);
			this.Controls.Add(this.radioButtonFixedWindow);
			this.Controls.Add(this.radioButtonDraggableWindow);
			this.Controls.Add(this.checkBoxCommandHeader);
			this.Controls.Add(this.checkBoxResReq);
			this.Controls.Add(this.checkBoxEvent);
			this.Controls.Add(this.buttonCreate);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "窗体文件生成";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label labelPackageName;
		private System.Windows.Forms.TextBox textBoxPackageName;
		private System.Windows.Forms.Label labelWindowName;
		private System.Windows.Forms.TextBox textBoxWindowName;
		private System.Windows.Forms.Label labelParentWindow;
		private System.Windows.Forms.RadioButton radioButtonFixedWindow;
		private System.Windows.Forms.RadioButton radioButtonDraggableWindow;
		private System.Windows.Forms.CheckBox checkBoxCommandHeader;
		private System.Windows.Forms.CheckBox checkBoxResReq;
		private System.Windows.Forms.CheckBox checkBoxEvent;
		private System.Windows.Forms.Button buttonCreate;
	}
}
