using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace YTPlayer;

public partial class GraphiteMessageDialog
{
    private IContainer? components = null;

    private Label TitleLabel;
    private GraphiteButton CloseBt;
    private TextBox MessageText;
    private FlowLayoutPanel ButtonsPanel;
    private GraphiteButton ConfirmBt;
    private GraphiteButton CancelBt;

    protected override void Dispose(bool disposing)
    {
        if (disposing) components?.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        TitleLabel = new Label();
        CloseBt = new GraphiteButton();
        MessageText = new TextBox();
        ButtonsPanel = new FlowLayoutPanel();
        ConfirmBt = new GraphiteButton();
        CancelBt = new GraphiteButton();
        ButtonsPanel.SuspendLayout();
        SuspendLayout();
        // 
        // TitleLabel
        // 
        TitleLabel.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
        TitleLabel.Location = new Point(30, 20);
        TitleLabel.Margin = new Padding(4, 0, 4, 0);
        TitleLabel.Name = "TitleLabel";
        TitleLabel.Size = new Size(512, 38);
        TitleLabel.TabIndex = 0;
        TitleLabel.Text = "YTPlayer";
        TitleLabel.TextAlign = ContentAlignment.MiddleLeft;
        TitleLabel.MouseDown += DragWindow;
        // 
        // CloseBt
        // 
        CloseBt.AccessibleName = "Close";
        CloseBt.BackColor = Color.FromArgb(17, 25, 35);
        CloseBt.FlatStyle = FlatStyle.Flat;
        CloseBt.ForeColor = Color.FromArgb(163, 179, 197);
        CloseBt.Glyph = GraphiteGlyph.Close;
        CloseBt.Location = new Point(586, 12);
        CloseBt.Margin = new Padding(4);
        CloseBt.Name = "CloseBt";
        CloseBt.Quiet = true;
        CloseBt.Size = new Size(32, 32);
        CloseBt.TabIndex = 1;
        CloseBt.TabStop = false;
        CloseBt.UseVisualStyleBackColor = false;
        CloseBt.Click += CloseBt_Click;
        // 
        // MessageText
        // 
        MessageText.BackColor = Color.FromArgb(17, 25, 35);
        MessageText.BorderStyle = BorderStyle.None;
        MessageText.ForeColor = Color.FromArgb(237, 243, 250);
        MessageText.Location = new Point(30, 71);
        MessageText.Margin = new Padding(4);
        MessageText.Multiline = true;
        MessageText.Name = "MessageText";
        MessageText.ReadOnly = true;
        MessageText.ScrollBars = ScrollBars.Vertical;
        MessageText.Size = new Size(590, 125);
        MessageText.TabIndex = 2;
        MessageText.TabStop = false;
        // 
        // ButtonsPanel
        // 
        ButtonsPanel.Controls.Add(ConfirmBt);
        ButtonsPanel.Controls.Add(CancelBt);
        ButtonsPanel.FlowDirection = FlowDirection.RightToLeft;
        ButtonsPanel.Location = new Point(30, 212);
        ButtonsPanel.Margin = new Padding(4);
        ButtonsPanel.Name = "ButtonsPanel";
        ButtonsPanel.Size = new Size(590, 50);
        ButtonsPanel.TabIndex = 3;
        // 
        // ConfirmBt
        // 
        ConfirmBt.BackColor = Color.FromArgb(28, 39, 52);
        ConfirmBt.DialogResult = DialogResult.OK;
        ConfirmBt.FlatStyle = FlatStyle.Flat;
        ConfirmBt.ForeColor = Color.FromArgb(237, 243, 250);
        ConfirmBt.Location = new Point(461, 4);
        ConfirmBt.Margin = new Padding(4);
        ConfirmBt.Name = "ConfirmBt";
        ConfirmBt.Primary = true;
        ConfirmBt.Size = new Size(125, 42);
        ConfirmBt.TabIndex = 0;
        ConfirmBt.TabStop = false;
        ConfirmBt.Text = "OK";
        ConfirmBt.UseVisualStyleBackColor = false;
        // 
        // CancelBt
        // 
        CancelBt.BackColor = Color.FromArgb(28, 39, 52);
        CancelBt.DialogResult = DialogResult.Cancel;
        CancelBt.FlatStyle = FlatStyle.Flat;
        CancelBt.ForeColor = Color.FromArgb(237, 243, 250);
        CancelBt.Location = new Point(328, 4);
        CancelBt.Margin = new Padding(4);
        CancelBt.Name = "CancelBt";
        CancelBt.Size = new Size(125, 42);
        CancelBt.TabIndex = 1;
        CancelBt.TabStop = false;
        CancelBt.Text = "Cancel";
        CancelBt.UseVisualStyleBackColor = false;
        // 
        // GraphiteMessageDialog
        // 
        AutoScaleDimensions = new SizeF(120F, 120F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(650, 280);
        Controls.Add(TitleLabel);
        Controls.Add(CloseBt);
        Controls.Add(MessageText);
        Controls.Add(ButtonsPanel);
        Margin = new Padding(4);
        Name = "GraphiteMessageDialog";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "YTPlayer";
        MouseDown += DragWindow;
        ButtonsPanel.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}
