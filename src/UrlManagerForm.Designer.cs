using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace YTPlayer;

public partial class UrlManagerForm
{
    private IContainer? components = null;

    private Label TitleLabel;
    private GraphiteButton CloseBt;
    private ListBox VideoList;
    private Label NameCaption;
    private TextBox NameBox;
    private Label UrlCaption;
    private TextBox UrlBox;
    private FlowLayoutPanel EditPanel;
    private GraphiteButton AddBt;
    private GraphiteButton SaveBt;
    private GraphiteButton RemoveBt;
    private FlowLayoutPanel ButtonsPanel;
    private GraphiteButton OkBt;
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
        VideoList = new ListBox();
        NameCaption = new Label();
        NameBox = new TextBox();
        UrlCaption = new Label();
        UrlBox = new TextBox();
        EditPanel = new FlowLayoutPanel();
        AddBt = new GraphiteButton();
        SaveBt = new GraphiteButton();
        RemoveBt = new GraphiteButton();
        ButtonsPanel = new FlowLayoutPanel();
        OkBt = new GraphiteButton();
        CancelBt = new GraphiteButton();
        EditPanel.SuspendLayout();
        ButtonsPanel.SuspendLayout();
        SuspendLayout();
        // 
        // TitleLabel
        // 
        TitleLabel.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
        TitleLabel.Location = new Point(30, 20);
        TitleLabel.Margin = new Padding(4, 0, 4, 0);
        TitleLabel.Name = "TitleLabel";
        TitleLabel.Size = new Size(640, 38);
        TitleLabel.TabIndex = 0;
        TitleLabel.Text = "Videos";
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
        CloseBt.Location = new Point(716, 12);
        CloseBt.Margin = new Padding(4);
        CloseBt.Name = "CloseBt";
        CloseBt.Quiet = true;
        CloseBt.Size = new Size(32, 32);
        CloseBt.TabIndex = 1;
        CloseBt.TabStop = false;
        CloseBt.UseVisualStyleBackColor = false;
        CloseBt.Click += CloseBt_Click;
        // 
        // VideoList
        // 
        VideoList.AccessibleName = "Saved videos";
        VideoList.BackColor = Color.FromArgb(28, 39, 52);
        VideoList.BorderStyle = BorderStyle.None;
        VideoList.ForeColor = Color.FromArgb(237, 243, 250);
        VideoList.IntegralHeight = false;
        VideoList.Location = new Point(30, 71);
        VideoList.Margin = new Padding(4);
        VideoList.Name = "VideoList";
        VideoList.Size = new Size(320, 350);
        VideoList.TabIndex = 2;
        VideoList.SelectedIndexChanged += VideoList_SelectedIndexChanged;
        // 
        // NameCaption
        // 
        NameCaption.ForeColor = Color.FromArgb(163, 179, 197);
        NameCaption.Location = new Point(380, 71);
        NameCaption.Margin = new Padding(4, 0, 4, 0);
        NameCaption.Name = "NameCaption";
        NameCaption.Size = new Size(370, 25);
        NameCaption.TabIndex = 3;
        NameCaption.Text = "Name";
        // 
        // NameBox
        // 
        NameBox.AccessibleName = "Name";
        NameBox.BackColor = Color.FromArgb(28, 39, 52);
        NameBox.BorderStyle = BorderStyle.FixedSingle;
        NameBox.ForeColor = Color.FromArgb(237, 243, 250);
        NameBox.Location = new Point(380, 100);
        NameBox.Margin = new Padding(4);
        NameBox.Name = "NameBox";
        NameBox.Size = new Size(370, 31);
        NameBox.TabIndex = 4;
        // 
        // UrlCaption
        // 
        UrlCaption.ForeColor = Color.FromArgb(163, 179, 197);
        UrlCaption.Location = new Point(380, 146);
        UrlCaption.Margin = new Padding(4, 0, 4, 0);
        UrlCaption.Name = "UrlCaption";
        UrlCaption.Size = new Size(370, 25);
        UrlCaption.TabIndex = 5;
        UrlCaption.Text = "YouTube link";
        // 
        // UrlBox
        // 
        UrlBox.AccessibleName = "YouTube link";
        UrlBox.BackColor = Color.FromArgb(28, 39, 52);
        UrlBox.BorderStyle = BorderStyle.FixedSingle;
        UrlBox.ForeColor = Color.FromArgb(237, 243, 250);
        UrlBox.Location = new Point(380, 175);
        UrlBox.Margin = new Padding(4);
        UrlBox.Name = "UrlBox";
        UrlBox.Size = new Size(370, 31);
        UrlBox.TabIndex = 6;
        // 
        // EditPanel
        // 
        EditPanel.Controls.Add(AddBt);
        EditPanel.Controls.Add(SaveBt);
        EditPanel.Controls.Add(RemoveBt);
        EditPanel.Location = new Point(376, 225);
        EditPanel.Margin = new Padding(4);
        EditPanel.Name = "EditPanel";
        EditPanel.Size = new Size(378, 50);
        EditPanel.TabIndex = 7;
        // 
        // AddBt
        // 
        AddBt.Location = new Point(4, 4);
        AddBt.Margin = new Padding(4);
        AddBt.Name = "AddBt";
        AddBt.Size = new Size(110, 42);
        AddBt.TabIndex = 0;
        AddBt.Text = "Add";
        AddBt.Click += AddBt_Click;
        // 
        // SaveBt
        // 
        SaveBt.Enabled = false;
        SaveBt.Location = new Point(122, 4);
        SaveBt.Margin = new Padding(4);
        SaveBt.Name = "SaveBt";
        SaveBt.Size = new Size(110, 42);
        SaveBt.TabIndex = 1;
        SaveBt.Text = "Save";
        SaveBt.Click += SaveBt_Click;
        // 
        // RemoveBt
        // 
        RemoveBt.Enabled = false;
        RemoveBt.Location = new Point(240, 4);
        RemoveBt.Margin = new Padding(4);
        RemoveBt.Name = "RemoveBt";
        RemoveBt.Size = new Size(110, 42);
        RemoveBt.TabIndex = 2;
        RemoveBt.Text = "Remove";
        RemoveBt.Click += RemoveBt_Click;
        // 
        // ButtonsPanel
        // 
        ButtonsPanel.Controls.Add(OkBt);
        ButtonsPanel.Controls.Add(CancelBt);
        ButtonsPanel.FlowDirection = FlowDirection.RightToLeft;
        ButtonsPanel.Location = new Point(30, 446);
        ButtonsPanel.Margin = new Padding(4);
        ButtonsPanel.Name = "ButtonsPanel";
        ButtonsPanel.Size = new Size(720, 50);
        ButtonsPanel.TabIndex = 8;
        // 
        // OkBt
        // 
        OkBt.DialogResult = DialogResult.OK;
        OkBt.Location = new Point(591, 4);
        OkBt.Margin = new Padding(4);
        OkBt.Name = "OkBt";
        OkBt.Primary = true;
        OkBt.Size = new Size(125, 42);
        OkBt.TabIndex = 0;
        OkBt.Text = "OK";
        // 
        // CancelBt
        // 
        CancelBt.DialogResult = DialogResult.Cancel;
        CancelBt.Location = new Point(458, 4);
        CancelBt.Margin = new Padding(4);
        CancelBt.Name = "CancelBt";
        CancelBt.Size = new Size(125, 42);
        CancelBt.TabIndex = 1;
        CancelBt.Text = "Cancel";
        // 
        // UrlManagerForm
        // 
        AutoScaleDimensions = new SizeF(120F, 120F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(780, 516);
        Controls.Add(TitleLabel);
        Controls.Add(CloseBt);
        Controls.Add(VideoList);
        Controls.Add(NameCaption);
        Controls.Add(NameBox);
        Controls.Add(UrlCaption);
        Controls.Add(UrlBox);
        Controls.Add(EditPanel);
        Controls.Add(ButtonsPanel);
        Margin = new Padding(4);
        Name = "UrlManagerForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Videos";
        MouseDown += DragWindow;
        EditPanel.ResumeLayout(false);
        ButtonsPanel.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}
