namespace MonitorForms
{
	sealed partial class MacroHelpForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel macroTable;
		private System.Windows.Forms.Label dirPathLabel;
		private System.Windows.Forms.LinkLabel dirPathLink;
		private System.Windows.Forms.LinkLabel fileLink;
		private System.Windows.Forms.LinkLabel fullDirLink;
		private System.Windows.Forms.Label fullFileLabel;
		private System.Windows.Forms.LinkLabel fullFileLink;
		private System.Windows.Forms.Label fullDirLabel;
		private System.Windows.Forms.Label fileLabel;
		private System.Windows.Forms.LinkLabel dirLink;
		private System.Windows.Forms.LinkLabel oldFullFileLink;
		private System.Windows.Forms.Label dirLabel;
		private System.Windows.Forms.Label oldFullFileLabel;
		private System.Windows.Forms.TextBox formatTextBox;
		private System.Windows.Forms.TableLayoutPanel buttonPanel;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Label previewLabel;
		private System.Windows.Forms.LinkLabel userNameLink;
		private System.Windows.Forms.Label userNameLabel;
		private System.Windows.Forms.Label eventLabel;
		private System.Windows.Forms.LinkLabel eventLink;
		private System.Windows.Forms.LinkLabel userProcessLink;
		private System.Windows.Forms.Label userProcessLabel;
		private System.Windows.Forms.Label timeLabel;
		private System.Windows.Forms.LinkLabel dateLink;
		private System.Windows.Forms.LinkLabel timeLink;
		private System.Windows.Forms.Label dateLabel;
		private System.Windows.Forms.LinkLabel userLink;
		private System.Windows.Forms.Label userLabel;
		private System.Windows.Forms.Label hintLabel;
		private System.Windows.Forms.LinkLabel oldFileLink;
		private System.Windows.Forms.Label oldFileLabel;
		private System.Windows.Forms.Label countLabel;
		private System.Windows.Forms.LinkLabel countLink;
		private System.Windows.Forms.LinkLabel sizeLink;
		private System.Windows.Forms.Label sizeLabel;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager h = new System.ComponentModel.ComponentResourceManager(typeof(MacroHelpForm));
			this.macroTable = new System.Windows.Forms.TableLayoutPanel();
			this.sizeLink = new System.Windows.Forms.LinkLabel();
			this.dirPathLabel = new System.Windows.Forms.Label();
			this.dirPathLink = new System.Windows.Forms.LinkLabel();
			this.fileLink = new System.Windows.Forms.LinkLabel();
			this.fullDirLink = new System.Windows.Forms.LinkLabel();
			this.fullFileLabel = new System.Windows.Forms.Label();
			this.fullFileLink = new System.Windows.Forms.LinkLabel();
			this.fullDirLabel = new System.Windows.Forms.Label();
			this.fileLabel = new System.Windows.Forms.Label();
			this.dirLink = new System.Windows.Forms.LinkLabel();
			this.oldFullFileLink = new System.Windows.Forms.LinkLabel();
			this.dirLabel = new System.Windows.Forms.Label();
			this.oldFullFileLabel = new System.Windows.Forms.Label();
			this.timeLabel = new System.Windows.Forms.Label();
			this.dateLabel = new System.Windows.Forms.Label();
			this.dateLink = new System.Windows.Forms.LinkLabel();
			this.eventLabel = new System.Windows.Forms.Label();
			this.eventLink = new System.Windows.Forms.LinkLabel();
			this.userProcessLink = new System.Windows.Forms.LinkLabel();
			this.userProcessLabel = new System.Windows.Forms.Label();
			this.userNameLabel = new System.Windows.Forms.Label();
			this.userNameLink = new System.Windows.Forms.LinkLabel();
			this.userLabel = new System.Windows.Forms.Label();
			this.userLink = new System.Windows.Forms.LinkLabel();
			this.oldFileLink = new System.Windows.Forms.LinkLabel();
			this.oldFileLabel = new System.Windows.Forms.Label();
			this.sizeLabel = new System.Windows.Forms.Label();
			this.countLink = new System.Windows.Forms.LinkLabel();
			this.timeLink = new System.Windows.Forms.LinkLabel();
			this.countLabel = new System.Windows.Forms.Label();
			this.formatTextBox = new System.Windows.Forms.TextBox();
			this.buttonPanel = new System.Windows.Forms.TableLayoutPanel();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.previewLabel = new System.Windows.Forms.Label();
			this.hintLabel = new System.Windows.Forms.Label();
			this.macroTable.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			h.ApplyResources(this.macroTable, "tableLayoutPanel1");
			this.macroTable.Controls.Add(this.sizeLink, 2, 19);
			this.macroTable.Controls.Add(this.dirPathLabel, 1, 0);
			this.macroTable.Controls.Add(this.dirPathLink, 2, 1);
			this.macroTable.Controls.Add(this.fileLink, 2, 2);
			this.macroTable.Controls.Add(this.fullDirLink, 2, 3);
			this.macroTable.Controls.Add(this.fullFileLabel, 1, 4);
			this.macroTable.Controls.Add(this.fullFileLink, 2, 5);
			this.macroTable.Controls.Add(this.fullDirLabel, 1, 6);
			this.macroTable.Controls.Add(this.fileLabel, 1, 7);
			this.macroTable.Controls.Add(this.dirLink, 2, 8);
			this.macroTable.Controls.Add(this.oldFullFileLink, 2, 9);
			this.macroTable.Controls.Add(this.dirLabel, 1, 10);
			this.macroTable.Controls.Add(this.oldFullFileLabel, 1, 11);
			this.macroTable.Controls.Add(this.timeLabel, 1, 12);
			this.macroTable.Controls.Add(this.dateLabel, 1, 13);
			this.macroTable.Controls.Add(this.dateLink, 2, 14);
			this.macroTable.Controls.Add(this.eventLabel, 1, 15);
			this.macroTable.Controls.Add(this.eventLink, 2, 16);
			this.macroTable.Controls.Add(this.userProcessLink, 2, 17);
			this.macroTable.Controls.Add(this.userProcessLabel, 1, 18);
			this.macroTable.Controls.Add(this.userNameLabel, 1, 20);
			this.macroTable.Controls.Add(this.userNameLink, 2, 21);
			this.macroTable.Controls.Add(this.userLabel, 1, 22);
			this.macroTable.Controls.Add(this.userLink, 2, 23);
			this.macroTable.Controls.Add(this.oldFileLink, 2, 24);
			this.macroTable.Controls.Add(this.oldFileLabel, 1, 25);
			this.macroTable.Controls.Add(this.sizeLabel, 1, 26);
			this.macroTable.Controls.Add(this.countLink, 2, 27);
			this.macroTable.Controls.Add(this.timeLink, 2, 28);
			this.macroTable.Controls.Add(this.countLabel, 1, 29);
			this.macroTable.Name = "tableLayoutPanel1";
			// 
			// linkLabel18
			// 
			h.ApplyResources(this.sizeLink, "linkLabel18");
			this.sizeLink.Name = "linkLabel18";
			this.sizeLink.TabStop = false;
			this.sizeLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MacroLink_LinkClicked);
			// 
			// label16
			// 
			h.ApplyResources(this.dirPathLabel, "label16");
			this.dirPathLabel.AutoEllipsis = true;
			this.dirPathLabel.Name = "label16";
			// 
			// linkLabel17
			// 
			h.ApplyResources(this.dirPathLink, "linkLabel17");
			this.dirPathLink.Name = "linkLabel17";
			this.dirPathLink.TabStop = false;
			this.dirPathLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MacroLink_LinkClicked);
			// 
			// linkLabel16
			// 
			h.ApplyResources(this.fileLink, "linkLabel16");
			this.fileLink.Name = "linkLabel16";
			this.fileLink.TabStop = false;
			this.fileLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MacroLink_LinkClicked);
			// 
			// linkLabel15
			// 
			h.ApplyResources(this.fullDirLink, "linkLabel15");
			this.fullDirLink.Name = "linkLabel15";
			this.fullDirLink.TabStop = false;
			this.fullDirLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MacroLink_LinkClicked);
			// 
			// label14
			// 
			h.ApplyResources(this.fullFileLabel, "label14");
			this.fullFileLabel.AutoEllipsis = true;
			this.fullFileLabel.Name = "label14";
			// 
			// linkLabel14
			// 
			h.ApplyResources(this.fullFileLink, "linkLabel14");
			this.fullFileLink.Name = "linkLabel14";
			this.fullFileLink.TabStop = false;
			this.fullFileLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MacroLink_LinkClicked);
			// 
			// label13
			// 
			h.ApplyResources(this.fullDirLabel, "label13");
			this.fullDirLabel.AutoEllipsis = true;
			this.fullDirLabel.Name = "label13";
			// 
			// label12
			// 
			h.ApplyResources(this.fileLabel, "label12");
			this.fileLabel.AutoEllipsis = true;
			this.fileLabel.Name = "label12";
			// 
			// linkLabel13
			// 
			h.ApplyResources(this.dirLink, "linkLabel13");
			this.dirLink.Name = "linkLabel13";
			this.dirLink.TabStop = false;
			this.dirLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MacroLink_LinkClicked);
			// 
			// linkLabel12
			// 
			h.ApplyResources(this.oldFullFileLink, "linkLabel12");
			this.oldFullFileLink.Name = "linkLabel12";
			this.oldFullFileLink.TabStop = false;
			this.oldFullFileLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MacroLink_LinkClicked);
			// 
			// label11
			// 
			h.ApplyResources(this.dirLabel, "label11");
			this.dirLabel.AutoEllipsis = true;
			this.dirLabel.Name = "label11";
			// 
			// label10
			// 
			h.ApplyResources(this.oldFullFileLabel, "label10");
			this.oldFullFileLabel.AutoEllipsis = true;
			this.oldFullFileLabel.Name = "label10";
			// 
			// label8
			// 
			h.ApplyResources(this.timeLabel, "label8");
			this.timeLabel.AutoEllipsis = true;
			this.timeLabel.Name = "label8";
			// 
			// label7
			// 
			h.ApplyResources(this.dateLabel, "label7");
			this.dateLabel.AutoEllipsis = true;
			this.dateLabel.Name = "label7";
			// 
			// linkLabel10
			// 
			h.ApplyResources(this.dateLink, "linkLabel10");
			this.dateLink.Name = "linkLabel10";
			this.dateLink.TabStop = false;
			this.dateLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MacroLink_LinkClicked);
			// 
			// label6
			// 
			h.ApplyResources(this.eventLabel, "label6");
			this.eventLabel.AutoEllipsis = true;
			this.eventLabel.Name = "label6";
			// 
			// linkLabel9
			// 
			h.ApplyResources(this.eventLink, "linkLabel9");
			this.eventLink.Name = "linkLabel9";
			this.eventLink.TabStop = false;
			this.eventLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MacroLink_LinkClicked);
			// 
			// linkLabel8
			// 
			h.ApplyResources(this.userProcessLink, "linkLabel8");
			this.userProcessLink.Name = "linkLabel8";
			this.userProcessLink.TabStop = false;
			this.userProcessLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MacroLink_LinkClicked);
			// 
			// label5
			// 
			h.ApplyResources(this.userProcessLabel, "label5");
			this.userProcessLabel.AutoEllipsis = true;
			this.userProcessLabel.Name = "label5";
			// 
			// label4
			// 
			h.ApplyResources(this.userNameLabel, "label4");
			this.userNameLabel.AutoEllipsis = true;
			this.userNameLabel.Name = "label4";
			// 
			// linkLabel7
			// 
			h.ApplyResources(this.userNameLink, "linkLabel7");
			this.userNameLink.Name = "linkLabel7";
			this.userNameLink.TabStop = false;
			this.userNameLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MacroLink_LinkClicked);
			// 
			// label3
			// 
			h.ApplyResources(this.userLabel, "label3");
			this.userLabel.AutoEllipsis = true;
			this.userLabel.Name = "label3";
			// 
			// linkLabel6
			// 
			h.ApplyResources(this.userLink, "linkLabel6");
			this.userLink.Name = "linkLabel6";
			this.userLink.TabStop = false;
			this.userLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MacroLink_LinkClicked);
			// 
			// linkLabel5
			// 
			h.ApplyResources(this.oldFileLink, "linkLabel5");
			this.oldFileLink.Name = "linkLabel5";
			this.oldFileLink.TabStop = false;
			// 
			// label1
			// 
			h.ApplyResources(this.oldFileLabel, "label1");
			this.oldFileLabel.AutoEllipsis = true;
			this.oldFileLabel.Name = "label1";
			// 
			// label2
			// 
			h.ApplyResources(this.sizeLabel, "label2");
			this.sizeLabel.AutoEllipsis = true;
			this.sizeLabel.Name = "label2";
			// 
			// linkLabel4
			// 
			h.ApplyResources(this.countLink, "linkLabel4");
			this.countLink.Name = "linkLabel4";
			this.countLink.TabStop = false;
			// 
			// linkLabel3
			// 
			h.ApplyResources(this.timeLink, "linkLabel3");
			this.timeLink.Name = "linkLabel3";
			this.timeLink.TabStop = false;
			this.timeLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MacroLink_LinkClicked);
			// 
			// label9
			// 
			h.ApplyResources(this.countLabel, "label9");
			this.countLabel.AutoEllipsis = true;
			this.countLabel.Name = "label9";
			// 
			// textBox1
			// 
			h.ApplyResources(this.formatTextBox, "textBox1");
			this.formatTextBox.Name = "textBox1";
			this.formatTextBox.TextChanged += new System.EventHandler(this.FormatTextBox_TextChanged);
			// 
			// tableLayoutPanel2
			// 
			this.buttonPanel.CausesValidation = false;
			h.ApplyResources(this.buttonPanel, "tableLayoutPanel2");
			this.buttonPanel.Controls.Add(this.cancelButton, 0, 0);
			this.buttonPanel.Controls.Add(this.okButton, 0, 0);
			this.buttonPanel.Name = "tableLayoutPanel2";
			// 
			// button2
			// 
			h.ApplyResources(this.cancelButton, "button2");
			this.cancelButton.CausesValidation = false;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "button2";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// button1
			// 
			h.ApplyResources(this.okButton, "button1");
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Name = "button1";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// label17
			// 
			h.ApplyResources(this.previewLabel, "label17");
			this.previewLabel.AutoEllipsis = true;
			this.previewLabel.Name = "label17";
			// 
			// linkLabel2
			// 
			h.ApplyResources(this.hintLabel, "linkLabel2");
			this.hintLabel.Name = "linkLabel2";
			// 
			// SendFileTest
			// 
			h.ApplyResources(this, "$this");
			this.AcceptButton = this.okButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.Controls.Add(this.hintLabel);
			this.Controls.Add(this.previewLabel);
			this.Controls.Add(this.buttonPanel);
			this.Controls.Add(this.formatTextBox);
			this.Controls.Add(this.macroTable);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SendFileTest";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.MacroHelpForm_Load);
			this.macroTable.ResumeLayout(false);
			this.macroTable.PerformLayout();
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
