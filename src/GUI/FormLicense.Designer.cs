using System.Drawing;
using System.Windows.Forms;

namespace MonitorForms
{
    partial class LicenseKeyForm
    {
        private System.ComponentModel.IContainer components = null;

        private Label label5;
        private Label label6;
        private Label label8;
        private TextBox txtName;
        private ErrorProvider errorProvider1;
        private Button btnPasteEmailAndSerialNumber;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnGenerateTrial;
        private Label label9;
        private Button btnOK;
        private LinkLabel lnkBuyNow;
        private Label label1;
        private MaskedTextBox txtSerialNumber;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseKeyForm));
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider();
            this.btnPasteEmailAndSerialNumber = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnGenerateTrial = new System.Windows.Forms.Button();
            this.lnkBuyNow = new System.Windows.Forms.LinkLabel();
            this.btnOK = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSerialNumber = new System.Windows.Forms.MaskedTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.errorProvider1.SetError(this.label5, resources.GetString("label5.Error"));
            this.errorProvider1.SetIconAlignment(this.label5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label5.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label5, ((int)(resources.GetObject("label5.IconPadding"))));
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.errorProvider1.SetError(this.label6, resources.GetString("label6.Error"));
            this.errorProvider1.SetIconAlignment(this.label6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label6.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label6, ((int)(resources.GetObject("label6.IconPadding"))));
            this.label6.Name = "label6";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.errorProvider1.SetError(this.label8, resources.GetString("label8.Error"));
            this.errorProvider1.SetIconAlignment(this.label8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label8.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label8, ((int)(resources.GetObject("label8.IconPadding"))));
            this.label8.Name = "label8";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.errorProvider1.SetError(this.txtName, resources.GetString("txtName.Error"));
            this.errorProvider1.SetIconAlignment(this.txtName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtName.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.txtName, ((int)(resources.GetObject("txtName.IconPadding"))));
            this.txtName.Name = "txtName";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            resources.ApplyResources(this.errorProvider1, "errorProvider1");
            // 
            // btnPasteEmailAndSerialNumber
            // 
            resources.ApplyResources(this.btnPasteEmailAndSerialNumber, "btnPasteEmailAndSerialNumber");
            this.errorProvider1.SetError(this.btnPasteEmailAndSerialNumber, resources.GetString("btnPasteEmailAndSerialNumber.Error"));
            this.errorProvider1.SetIconAlignment(this.btnPasteEmailAndSerialNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnPasteEmailAndSerialNumber.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnPasteEmailAndSerialNumber, ((int)(resources.GetObject("btnPasteEmailAndSerialNumber.IconPadding"))));
            this.btnPasteEmailAndSerialNumber.Image = global::MonitorForms.c2bd39239d4969372c48a06c02b0958ab.c5066a4621be7237dd72b3959265c9c27();
            this.btnPasteEmailAndSerialNumber.Name = "btnPasteEmailAndSerialNumber";
            this.btnPasteEmailAndSerialNumber.UseVisualStyleBackColor = true;
            this.btnPasteEmailAndSerialNumber.Click += new System.EventHandler(this.OnNotifyClick);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnGenerateTrial, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnPasteEmailAndSerialNumber, 1, 0);
            this.errorProvider1.SetError(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.Error"));
            this.errorProvider1.SetIconAlignment(this.tableLayoutPanel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tableLayoutPanel1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tableLayoutPanel1, ((int)(resources.GetObject("tableLayoutPanel1.IconPadding"))));
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnGenerateTrial
            // 
            resources.ApplyResources(this.btnGenerateTrial, "btnGenerateTrial");
            this.errorProvider1.SetError(this.btnGenerateTrial, resources.GetString("btnGenerateTrial.Error"));
            this.errorProvider1.SetIconAlignment(this.btnGenerateTrial, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnGenerateTrial.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnGenerateTrial, ((int)(resources.GetObject("btnGenerateTrial.IconPadding"))));
            this.btnGenerateTrial.Image = global::MonitorForms.c2bd39239d4969372c48a06c02b0958ab.cdf721ee4a3e5da5b7b3cc0173ac70dc0();
            this.btnGenerateTrial.Name = "btnGenerateTrial";
            this.btnGenerateTrial.UseVisualStyleBackColor = true;
            this.btnGenerateTrial.Click += new System.EventHandler(this.OnActivateClick);
            // 
            // lnkBuyNow
            // 
            resources.ApplyResources(this.lnkBuyNow, "lnkBuyNow");
            this.errorProvider1.SetError(this.lnkBuyNow, resources.GetString("lnkBuyNow.Error"));
            this.errorProvider1.SetIconAlignment(this.lnkBuyNow, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lnkBuyNow.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lnkBuyNow, ((int)(resources.GetObject("lnkBuyNow.IconPadding"))));
            this.lnkBuyNow.Name = "lnkBuyNow";
            this.lnkBuyNow.TabStop = true;
            this.lnkBuyNow.Tag = "";
            this.lnkBuyNow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnBuyNowLinkClicked);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.errorProvider1.SetError(this.btnOK, resources.GetString("btnOK.Error"));
            this.errorProvider1.SetIconAlignment(this.btnOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnOK.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnOK, ((int)(resources.GetObject("btnOK.IconPadding"))));
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.OnRequestTrialClick);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.errorProvider1.SetError(this.label9, resources.GetString("label9.Error"));
            this.errorProvider1.SetIconAlignment(this.label9, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label9.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label9, ((int)(resources.GetObject("label9.IconPadding"))));
            this.label9.Name = "label9";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.errorProvider1.SetError(this.label1, resources.GetString("label1.Error"));
            this.errorProvider1.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            // 
            // txtSerialNumber
            // 
            resources.ApplyResources(this.txtSerialNumber, "txtSerialNumber");
            this.txtSerialNumber.AllowPromptAsInput = false;
            this.errorProvider1.SetError(this.txtSerialNumber, resources.GetString("txtSerialNumber.Error"));
            this.errorProvider1.SetIconAlignment(this.txtSerialNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtSerialNumber.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.txtSerialNumber, ((int)(resources.GetObject("txtSerialNumber.IconPadding"))));
            this.txtSerialNumber.Name = "txtSerialNumber";
            // 
            // FormLicense
            // 
            this.AcceptButton = this.btnGenerateTrial;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtSerialNumber);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lnkBuyNow);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLicense";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.OnFormActivated);
            this.Load += new System.EventHandler(this.OnFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
