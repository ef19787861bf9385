/*
 * Builds the dialog's controls: four account radio buttons and a masked password box inside a
 * group box, plus Cancel and OK buttons in a two-column table. Each control's event is wired to a
 * handler in the other part of the class. Text and layout come from resources, keyed by the
 * strings passed to ApplyResources.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DirectoryMonitor
{
    public partial class SelectionInvoker
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox optionsGroup;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.RadioButton currentUserRadioButton;
        private System.Windows.Forms.RadioButton networkServiceRadioButton;
        private System.Windows.Forms.RadioButton localSystemRadioButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.RadioButton userRadioButton;
        private System.Windows.Forms.TableLayoutPanel buttonLayout;

        /// <summary>
        /// Layout is suspended while children are added and resumed once at the end, so layout runs
        /// a single time; the current-user option starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionInvoker));

            this.optionsGroup = new System.Windows.Forms.GroupBox();
            this.userRadioButton = new System.Windows.Forms.RadioButton();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.currentUserRadioButton = new System.Windows.Forms.RadioButton();
            this.networkServiceRadioButton = new System.Windows.Forms.RadioButton();
            this.localSystemRadioButton = new System.Windows.Forms.RadioButton();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.buttonLayout = new System.Windows.Forms.TableLayoutPanel();
            this.optionsGroup.SuspendLayout();
            this.buttonLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // optionsGroup
            // 
            resources.ApplyResources(this.optionsGroup, "optionsGroup");
            this.optionsGroup.Controls.Add(this.userRadioButton);
            this.optionsGroup.Controls.Add(this.passwordLabel);
            this.optionsGroup.Controls.Add(this.passwordTextBox);
            this.optionsGroup.Controls.Add(this.currentUserRadioButton);
            this.optionsGroup.Controls.Add(this.networkServiceRadioButton);
            this.optionsGroup.Controls.Add(this.localSystemRadioButton);
            this.optionsGroup.Name = "optionsGroup";
            this.optionsGroup.TabStop = false;
            // 
            // loadPluginsRadioButton
            // 
            resources.ApplyResources(this.userRadioButton, "loadPluginsRadioButton");
            this.userRadioButton.Name = "loadPluginsRadioButton";
            this.userRadioButton.UseVisualStyleBackColor = true;
            this.userRadioButton.CheckedChanged += new System.EventHandler(this.OnAccountOptionCheckedChanged);
            // 
            // pluginsIndexLabel
            // 
            resources.ApplyResources(this.passwordLabel, "pluginsIndexLabel");
            this.passwordLabel.Name = "pluginsIndexLabel";
            // 
            // pluginsIndexTextBox
            // 
            resources.ApplyResources(this.passwordTextBox, "pluginsIndexTextBox");
            this.passwordTextBox.Name = "pluginsIndexTextBox";
            this.passwordTextBox.UseSystemPasswordChar = true;
            // 
            // copyConfigRadioButton
            // 
            resources.ApplyResources(this.currentUserRadioButton, "copyConfigRadioButton");
            this.currentUserRadioButton.Checked = true;
            this.currentUserRadioButton.Name = "copyConfigRadioButton";
            this.currentUserRadioButton.TabStop = true;
            this.currentUserRadioButton.UseVisualStyleBackColor = true;
            this.currentUserRadioButton.CheckedChanged += new System.EventHandler(this.OnCurrentUserCheckedChanged);
            // 
            // compileSourceRadioButton
            // 
            resources.ApplyResources(this.networkServiceRadioButton, "compileSourceRadioButton");
            this.networkServiceRadioButton.Name = "compileSourceRadioButton";
            this.networkServiceRadioButton.UseVisualStyleBackColor = true;
            this.networkServiceRadioButton.CheckedChanged += new System.EventHandler(this.OnAccountOptionCheckedChanged);
            // 
            // installServiceRadioButton
            // 
            resources.ApplyResources(this.localSystemRadioButton, "installServiceRadioButton");
            this.localSystemRadioButton.Name = "installServiceRadioButton";
            this.localSystemRadioButton.UseVisualStyleBackColor = true;
            this.localSystemRadioButton.CheckedChanged += new System.EventHandler(this.OnAccountOptionCheckedChanged);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.OnCancelButtonClick);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OnOkButtonClick);
            // 
            // buttonLayout
            // 
            resources.ApplyResources(this.buttonLayout, "buttonLayout");
            this.buttonLayout.Controls.Add(this.cancelButton, 0, 0);
            this.buttonLayout.Controls.Add(this.okButton, 1, 0);
            this.buttonLayout.Name = "buttonLayout";
            // 
            // ConfigForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.buttonLayout);
            this.Controls.Add(this.optionsGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.optionsGroup.ResumeLayout(false);
            this.optionsGroup.PerformLayout();
            this.buttonLayout.ResumeLayout(false);
            this.ResumeLayout(true);
        }

        #endregion
    }
}
