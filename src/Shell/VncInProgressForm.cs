/*
 * Shows one shared, always-on-top window telling the user their computer is being remotely
 * controlled, with Hide and Disconnect buttons. Callers control it only through the static
 * ShowStatus method. A static flag records that the user dismissed the window, so later show
 * requests are ignored until a hide request clears the flag. Clicking Disconnect raises the static
 * Disconnected event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace AlveNix.Mellalio.Tray.Shell
{
  public class VncInProgressForm : Form
  {
    private static VncInProgressForm _vncInProgressForm;
    private static Mellalio.Core.Agent.GuiService _csLinkTaskManage;
    /// <summary>
    /// Set by Hide or by a user close. ShowStatus(true) honours it, and ShowStatus(false) clears
    /// it.
    /// </summary>
    private static bool _hidden;

    private IContainer components;
    private Button btnHide;
    private Button btnDisconnect;
    private Label lblDescription;

    private VncInProgressForm()
    {
      InitializeComponent();
    }

    private static VncInProgressForm GetInstance()
    {
      if (_vncInProgressForm == null)
        Interlocked.CompareExchange(ref _vncInProgressForm, new VncInProgressForm(), null);

      return _vncInProgressForm;
    }

    public static event EventHandler Disconnected;

    public static void ShowStatus(bool visible)
    {
		var wasVisible = GetInstance().Visible;

        if (visible == false)
        {
            _hidden = false;
            GetInstance().Visible = false;
        }
        else
        {
            if (!_hidden)
            {
                GetInstance().Visible = visible;
            }
        }

        // The Disconnect button is refreshed from PrivacyModeSetting only when the window goes
        // from hidden to shown. Without a GuiService, the button keeps its previous visibility.
        if (wasVisible == false && GetInstance().Visible)
        {
            if (_csLinkTaskManage != null)
            {
				GetInstance().btnDisconnect.Visible = _csLinkTaskManage.PrivacyModeSetting;
            }
        }
    }

    public static Mellalio.Core.Agent.GuiService CsLinkTaskManage
    {
      set { _csLinkTaskManage = value; }
    }

    private void btnHide_Click(object sender, EventArgs e)
    {
        _hidden = true;
        GetInstance().Visible = false;
    }

    private void VncInProgressForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (e.CloseReason == CloseReason.UserClosing)
      {
          _hidden = true;
          GetInstance().Visible = false;
          // Cancelling turns the user's close into a hide, so the shared form is not disposed and
          // can be shown again.
          e.Cancel = true;
      }
    }

    private void btnDisconnect_Click(object sender, EventArgs e)
    {
      // With no subscribers, the click does nothing.
      if (Disconnected != null)
        Disconnected(sender, e);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      var resources = new ComponentResourceManager(typeof(VncInProgressForm));
      this.btnHide = new Button();
      this.btnDisconnect = new Button();
      this.lblDescription = new Label();
      this.SuspendLayout();
      // 
      // btnHide
      // 
      this.btnHide.Location = new Point(12, 12);
      this.btnHide.Name = "btnHide";
      this.btnHide.Size = new Size(75, 23);
      this.btnHide.TabIndex = 0;
      this.btnHide.Text = "Hide";
      this.btnHide.UseVisualStyleBackColor = true;
      this.btnHide.Click += new EventHandler(this.btnHide_Click);
      // 
      // btnDisconnect
      // 
      this.btnDisconnect.Location = new Point(12, 42);
      this.btnDisconnect.Name = "btnDisconnect";
      this.btnDisconnect.Size = new Size(75, 23);
      this.btnDisconnect.TabIndex = 1;
      this.btnDisconnect.Text = "Disconnect";
      this.btnDisconnect.UseVisualStyleBackColor = true;
      this.btnDisconnect.Click += new EventHandler(this.btnDisconnect_Click);
      // 
      // lblDescription
      // 
      this.lblDescription.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.lblDescription.Location = new Point(93, 12);
      this.lblDescription.Name = "lblDescription";
      this.lblDescription.Size = new Size(122, 53);
      this.lblDescription.TabIndex = 2;
      this.lblDescription.Text = "Your computer is being remote controlled.";
      // 
      // VncInProgressForm
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(217, 77);
      this.Controls.Add(this.lblDescription);
      this.Controls.Add(this.btnDisconnect);
      this.Controls.Add(this.btnHide);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "VncInProgressForm";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = SizeGripStyle.Hide;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = " AlveNix™";
      this.TopMost = true;
      this.FormClosing += new FormClosingEventHandler(this.VncInProgressForm_FormClosing);
      this.ResumeLayout(false);
    }
  }
}
