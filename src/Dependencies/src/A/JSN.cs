/*
 * Holds small helper classes nested in the main form JSN, each with one captured field and a D
 * method used as a callback, plus the field declarations of the options dialog KSN. Three helpers
 * run a lazily cached action over every monitor in a list. The other three match a monitor to a
 * tree row by comparing Guids.
 */
namespace A
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using SyroNor.Core.Monitoring;
    using SyroNor.Core.Plugin.Contracts;
    using SyroNor.Core.Plugin.Contracts.Views;

    using SyroNor.DirectoryMonitor.Common.UI;

    using CG.Controls.Grid.Data;

    /// <summary>
    /// This is the main form.
    /// </summary>
    public sealed partial class JSN : Form, IMonitoringPluginHost
    {
        private sealed partial class IRN
        {
            /// <summary>
            /// Creates the action on first use and stores it in c.oc, so later calls reuse the same
            /// delegate; each monitor in pc receives it in list order.
            /// </summary>
            internal void D()
            {
                List<FileSystemMonitor> monitors = this.pc;
                Action<FileSystemMonitor> action = c.oc;
                if (action == null)
                {
                    action = new Action<FileSystemMonitor>(c.nq.A);
                    c.oc = action;
                }

                monitors.ForEach(action);
            }
        }

        private sealed class VRN
        {
            public TreeListRow pd;

            public VRN()
            {
            }

            /// <summary>
            /// Matches when the monitor Id equals the Guid parsed from the text of the row's Tag. A
            /// Tag whose text is not a Guid makes the Guid constructor throw a FormatException.
            /// </summary>
            internal bool D(FileSystemMonitor monitor)
            {
                Guid id = monitor.Id;
                return id.Equals(new Guid(((object)this.pd.Tag).ToString()));
            }
        }

        private sealed class DSN
        {
            public List<FileSystemMonitor> pe;

            public DSN()
            {
            }

            /// <summary>
            /// Same lazy caching as IRN.D, using c.od and c.nq.U; the ??= form creates the delegate
            /// only when c.od is still null.
            /// </summary>
            internal void D()
            {
                this.pe.ForEach(c.od ?? (c.od = new Action<FileSystemMonitor>(c.nq.U)));
            }
        }

        private sealed class ASN
        {
            public TreeListRow pf;

            public ASN()
            {
            }

            /// <summary>
            /// Same text-parsed Guid comparison as VRN.D, here against row pf.
            /// </summary>
            internal bool D(FileSystemMonitor monitor)
            {
                Guid id = monitor.Id;
                return id.Equals(new Guid(((object)this.pf.Tag).ToString()));
            }
        }

        private sealed class USN
        {
            public List<FileSystemMonitor> pg;

            /// <summary>
            /// Same pattern again, caching c.nq.N in c.oe before applying it to every monitor in
            /// pg.
            /// </summary>
            internal void D()
            {
                List<FileSystemMonitor> monitors = this.pg;
                Action<FileSystemMonitor> action = c.oe;
                if (action == null)
                {
                    action = new Action<FileSystemMonitor>(c.nq.N);
                    c.oe = action;
                }

                monitors.ForEach(action);
            }
        }

        private sealed class NSN
        {
            public FileSystemMonitor ph;

            public NSN()
            {
            }

            /// <summary>
            /// Unlike VRN and ASN, this compares the Id with the Tag object itself. It matches only
            /// when Tag holds a boxed Guid of equal value, so a Tag storing the Guid as text never
            /// matches here.
            /// </summary>
            internal bool D(TreeListRow row)
            {
                Guid id = this.ph.Id;
                return id.Equals((object)row.Tag);
            }
        }
    }

    public sealed partial class KSN : Form
    {
        /// <summary>
        /// Each entry is validated in btnOk_Click before anything is saved, and a failing entry's
        /// page is selected. It starts empty, and with no entries that check passes at once.
        /// </summary>
        private IDictionary<TabPage, UserControl> optionPages = new Dictionary<TabPage, UserControl>();

        private static string jq;

        /// <summary>
        /// Set once in the constructor from the views argument.
        /// </summary>
        private readonly IEnumerable<IOptionsView> optionsViews;

        // ===========================================================================
        // Controls
        // ===========================================================================
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TableLayoutPanel tlpButtons;

        private System.Windows.Forms.Button btnCancel;

        private System.Windows.Forms.Button btnOk;

        private System.Windows.Forms.TabPage tabGeneral;

        private System.Windows.Forms.GroupBox grpLists;

        private System.Windows.Forms.TableLayoutPanel tlpLists;

        private TextBox txtSecondList;

        private TextBox txtFirstList;

        private System.Windows.Forms.Label lblSecondList;

        private System.Windows.Forms.Label lblFirstList;

        private System.Windows.Forms.GroupBox grpGeneral;

        private System.Windows.Forms.ComboBox cmbLogLevel;

        private System.Windows.Forms.Label lblLogLevel;

        private System.Windows.Forms.PictureBox picUac;

        private System.Windows.Forms.CheckBox chkShellContextMenu;

        private System.Windows.Forms.CheckBox chkOptionA;

        private System.Windows.Forms.CheckBox chkOptionB;

        private System.Windows.Forms.CheckBox chkOptionC;

        private System.Windows.Forms.NumericUpDown nudFirstLimit;

        private System.Windows.Forms.Label lblFirstLimit;

        private System.Windows.Forms.CheckBox chkFirstLimit;

        private System.Windows.Forms.GroupBox grpAdvanced;

        private System.Windows.Forms.CheckBox chkAdvancedOption;

        private System.Windows.Forms.NumericUpDown nudSecondLimit;

        private System.Windows.Forms.Label lblSecondLimit;

        private System.Windows.Forms.CheckBox chkSecondLimit;

        private System.Windows.Forms.TabControl tabOptions;

        private System.Windows.Forms.TabPage tabProxy;

        /// <summary>
        /// Its SaveProxySettings is called from btnOk_Click after the config call.
        /// </summary>
        private ProxyForm proxyForm;

        private System.Windows.Forms.TabPage tabSettings;

        /// <summary>
        /// Checked first by D() in btnOk_Click, which reselects tabSettings on failure; qd() runs
        /// after the proxy settings are saved.
        /// </summary>
        private TRN settingsControl;
    }
}
