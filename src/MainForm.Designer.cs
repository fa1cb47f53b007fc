namespace YTPlayer;

partial class MainForm
{
    private System.ComponentModel.IContainer? components = null;
    private GraphiteTableLayoutPanel RootLayout;
    private GraphiteTableLayoutPanel TitleBar;
    private System.Windows.Forms.Label TitleLabel;
    private GraphiteButton AboutBt;
    private GraphiteButton MinimizeBt;
    private GraphiteButton MaximizeBt;
    private GraphiteButton CloseBt;
    private GraphitePanel HeadingPanel;
    private System.Windows.Forms.Label VideoNameLabel;
    private GraphitePanel VideoHost;
    private Microsoft.Web.WebView2.WinForms.WebView2 Browser;
    private GraphiteTableLayoutPanel TimelineLayout;
    private System.Windows.Forms.Label PositionLabel;
    private GraphiteSeekBar SeekBar;
    private System.Windows.Forms.Label DurationLabel;
    private GraphiteTableLayoutPanel TransportLayout;
    private GraphiteButton PreviousBt;
    private GraphiteButton BackBt;
    private GraphiteButton PlayBt;
    private GraphiteButton StopBt;
    private GraphiteButton ForwardBt;
    private GraphiteButton NextBt;
    private GraphiteButton MuteBt;
    private GraphiteVolumeSlider VolumeSlider;
    private System.Windows.Forms.Label VolumeLabel;
    private GraphiteButton ManageBt;
    private GraphiteTableLayoutPanel FooterLayout;
    private System.Windows.Forms.Label StatusLabel;
    private GraphiteButton RetryBt;
    private System.Windows.Forms.ToolTip ToolTips;

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        RootLayout = new GraphiteTableLayoutPanel();
        TitleBar = new GraphiteTableLayoutPanel();
        TitleLabel = new System.Windows.Forms.Label();
        AboutBt = new GraphiteButton();
        MinimizeBt = new GraphiteButton();
        MaximizeBt = new GraphiteButton();
        CloseBt = new GraphiteButton();
        HeadingPanel = new GraphitePanel();
        VideoNameLabel = new System.Windows.Forms.Label();
        VideoHost = new GraphitePanel();
        Browser = new Microsoft.Web.WebView2.WinForms.WebView2();
        TimelineLayout = new GraphiteTableLayoutPanel();
        PositionLabel = new System.Windows.Forms.Label();
        SeekBar = new GraphiteSeekBar();
        DurationLabel = new System.Windows.Forms.Label();
        TransportLayout = new GraphiteTableLayoutPanel();
        PreviousBt = new GraphiteButton();
        BackBt = new GraphiteButton();
        PlayBt = new GraphiteButton();
        StopBt = new GraphiteButton();
        ForwardBt = new GraphiteButton();
        NextBt = new GraphiteButton();
        MuteBt = new GraphiteButton();
        VolumeSlider = new GraphiteVolumeSlider();
        VolumeLabel = new System.Windows.Forms.Label();
        ManageBt = new GraphiteButton();
        FooterLayout = new GraphiteTableLayoutPanel();
        StatusLabel = new System.Windows.Forms.Label();
        RetryBt = new GraphiteButton();
        ToolTips = new System.Windows.Forms.ToolTip(components);
        RootLayout.SuspendLayout();
        TitleBar.SuspendLayout();
        HeadingPanel.SuspendLayout();
        VideoHost.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)Browser).BeginInit();
        TimelineLayout.SuspendLayout();
        TransportLayout.SuspendLayout();
        FooterLayout.SuspendLayout();
        SuspendLayout();
        // 
        // RootLayout
        // 
        RootLayout.ColumnCount = 1;
        RootLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        RootLayout.Controls.Add(TitleBar, 0, 0);
        RootLayout.Controls.Add(HeadingPanel, 0, 1);
        RootLayout.Controls.Add(VideoHost, 0, 2);
        RootLayout.Controls.Add(TimelineLayout, 0, 3);
        RootLayout.Controls.Add(TransportLayout, 0, 4);
        RootLayout.Controls.Add(FooterLayout, 0, 5);
        RootLayout.Dock = DockStyle.Fill;
        RootLayout.Location = new Point(9, 9);
        RootLayout.Margin = new Padding(4);
        RootLayout.Name = "RootLayout";
        RootLayout.Padding = new Padding(16, 4, 16, 6);
        RootLayout.RowCount = 6;
        RootLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        RootLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
        RootLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        RootLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
        RootLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
        RootLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        RootLayout.Size = new Size(1182, 932);
        RootLayout.TabIndex = 0;
        // 
        // TitleBar
        // 
        TitleBar.ColumnCount = 5;
        TitleBar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        TitleBar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
        TitleBar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
        TitleBar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
        TitleBar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
        TitleBar.Controls.Add(TitleLabel, 0, 0);
        TitleBar.Controls.Add(AboutBt, 1, 0);
        TitleBar.Controls.Add(MinimizeBt, 2, 0);
        TitleBar.Controls.Add(MaximizeBt, 3, 0);
        TitleBar.Controls.Add(CloseBt, 4, 0);
        TitleBar.Dock = DockStyle.Fill;
        TitleBar.Location = new Point(16, 4);
        TitleBar.Margin = new Padding(0);
        TitleBar.Name = "TitleBar";
        TitleBar.RowCount = 1;
        TitleBar.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        TitleBar.Size = new Size(1150, 40);
        TitleBar.TabIndex = 0;
        TitleBar.MouseDown += DragWindow;
        // 
        // TitleLabel
        // 
        TitleLabel.Dock = DockStyle.Fill;
        TitleLabel.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
        TitleLabel.ForeColor = Color.FromArgb(100, 216, 237);
        TitleLabel.Location = new Point(4, 0);
        TitleLabel.Margin = new Padding(4, 0, 4, 0);
        TitleLabel.Name = "TitleLabel";
        TitleLabel.Size = new Size(982, 40);
        TitleLabel.TabIndex = 0;
        TitleLabel.Text = "YouTube Player";
        TitleLabel.TextAlign = ContentAlignment.MiddleLeft;
        TitleLabel.DoubleClick += MaximizeBt_Click;
        TitleLabel.MouseDown += DragWindow;
        // 
        // AboutBt
        // 
        AboutBt.AccessibleName = "About";
        AboutBt.BackColor = Color.FromArgb(17, 25, 35);
        AboutBt.Dock = DockStyle.Fill;
        AboutBt.FlatStyle = FlatStyle.Flat;
        AboutBt.ForeColor = Color.FromArgb(237, 243, 250);
        AboutBt.Glyph = GraphiteGlyph.About;
        AboutBt.Location = new Point(994, 4);
        AboutBt.Margin = new Padding(4);
        AboutBt.Name = "AboutBt";
        AboutBt.Quiet = true;
        AboutBt.Size = new Size(32, 32);
        AboutBt.TabIndex = 1;
        AboutBt.TabStop = false;
        ToolTips.SetToolTip(AboutBt, "About YTPlayer");
        AboutBt.UseVisualStyleBackColor = false;
        AboutBt.Click += AboutBt_Click;
        // 
        // MinimizeBt
        // 
        MinimizeBt.AccessibleName = "Minimize";
        MinimizeBt.BackColor = Color.FromArgb(17, 25, 35);
        MinimizeBt.Dock = DockStyle.Fill;
        MinimizeBt.FlatStyle = FlatStyle.Flat;
        MinimizeBt.ForeColor = Color.FromArgb(237, 243, 250);
        MinimizeBt.Glyph = GraphiteGlyph.Minimize;
        MinimizeBt.Location = new Point(1034, 4);
        MinimizeBt.Margin = new Padding(4);
        MinimizeBt.Name = "MinimizeBt";
        MinimizeBt.Quiet = true;
        MinimizeBt.Size = new Size(32, 32);
        MinimizeBt.TabIndex = 2;
        MinimizeBt.TabStop = false;
        MinimizeBt.UseVisualStyleBackColor = false;
        MinimizeBt.Click += MinimizeBt_Click;
        // 
        // MaximizeBt
        // 
        MaximizeBt.AccessibleName = "Maximize or restore";
        MaximizeBt.BackColor = Color.FromArgb(17, 25, 35);
        MaximizeBt.Dock = DockStyle.Fill;
        MaximizeBt.FlatStyle = FlatStyle.Flat;
        MaximizeBt.ForeColor = Color.FromArgb(237, 243, 250);
        MaximizeBt.Glyph = GraphiteGlyph.Maximize;
        MaximizeBt.Location = new Point(1074, 4);
        MaximizeBt.Margin = new Padding(4);
        MaximizeBt.Name = "MaximizeBt";
        MaximizeBt.Quiet = true;
        MaximizeBt.Size = new Size(32, 32);
        MaximizeBt.TabIndex = 3;
        MaximizeBt.TabStop = false;
        ToolTips.SetToolTip(MaximizeBt, "Maximize / restore (video keeps its 16:9 aspect ratio)");
        MaximizeBt.UseVisualStyleBackColor = false;
        MaximizeBt.Click += MaximizeBt_Click;
        // 
        // CloseBt
        // 
        CloseBt.AccessibleName = "Close YTPlayer";
        CloseBt.BackColor = Color.FromArgb(17, 25, 35);
        CloseBt.Dock = DockStyle.Fill;
        CloseBt.FlatStyle = FlatStyle.Flat;
        CloseBt.ForeColor = Color.FromArgb(237, 243, 250);
        CloseBt.Glyph = GraphiteGlyph.Close;
        CloseBt.Location = new Point(1114, 4);
        CloseBt.Margin = new Padding(4);
        CloseBt.Name = "CloseBt";
        CloseBt.Quiet = true;
        CloseBt.Size = new Size(32, 32);
        CloseBt.TabIndex = 4;
        CloseBt.TabStop = false;
        CloseBt.UseVisualStyleBackColor = false;
        CloseBt.Click += CloseBt_Click;
        // 
        // HeadingPanel
        // 
        HeadingPanel.Controls.Add(VideoNameLabel);
        HeadingPanel.Dock = DockStyle.Fill;
        HeadingPanel.Location = new Point(16, 50);
        HeadingPanel.Margin = new Padding(0, 6, 0, 8);
        HeadingPanel.Name = "HeadingPanel";
        HeadingPanel.Size = new Size(1150, 31);
        HeadingPanel.TabIndex = 1;
        HeadingPanel.MouseDown += DragWindow;
        // 
        // VideoNameLabel
        // 
        VideoNameLabel.AutoEllipsis = true;
        VideoNameLabel.Dock = DockStyle.Top;
        VideoNameLabel.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
        VideoNameLabel.Location = new Point(0, 0);
        VideoNameLabel.Margin = new Padding(4, 0, 4, 0);
        VideoNameLabel.Name = "VideoNameLabel";
        VideoNameLabel.Size = new Size(1150, 35);
        VideoNameLabel.TabIndex = 0;
        VideoNameLabel.Text = "No video selected";
        VideoNameLabel.TextAlign = ContentAlignment.MiddleLeft;
        VideoNameLabel.UseMnemonic = false;
        VideoNameLabel.MouseDown += DragWindow;
        // 
        // VideoHost
        // 
        VideoHost.BackColor = Color.Black;
        VideoHost.Controls.Add(Browser);
        VideoHost.Dock = DockStyle.Fill;
        VideoHost.Location = new Point(16, 89);
        VideoHost.Margin = new Padding(0);
        VideoHost.Name = "VideoHost";
        VideoHost.Size = new Size(1150, 697);
        VideoHost.TabIndex = 2;
        VideoHost.Resize += VideoHost_Resize;
        // 
        // Browser
        // 
        Browser.AccessibleName = "YouTube video";
        Browser.AllowExternalDrop = true;
        Browser.CreationProperties = null;
        Browser.DefaultBackgroundColor = Color.FromArgb(17, 25, 35);
        Browser.Location = new Point(0, 0);
        Browser.Margin = new Padding(4);
        Browser.Name = "Browser";
        Browser.Size = new Size(0, 0);
        Browser.TabIndex = 0;
        Browser.TabStop = false;
        Browser.ZoomFactor = 1D;
        // 
        // TimelineLayout
        // 
        TimelineLayout.ColumnCount = 3;
        TimelineLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 92F));
        TimelineLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        TimelineLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 92F));
        TimelineLayout.Controls.Add(PositionLabel, 0, 0);
        TimelineLayout.Controls.Add(SeekBar, 1, 0);
        TimelineLayout.Controls.Add(DurationLabel, 2, 0);
        TimelineLayout.Dock = DockStyle.Fill;
        TimelineLayout.Location = new Point(16, 792);
        TimelineLayout.Margin = new Padding(0, 6, 0, 0);
        TimelineLayout.Name = "TimelineLayout";
        TimelineLayout.RowCount = 1;
        TimelineLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        TimelineLayout.Size = new Size(1150, 44);
        TimelineLayout.TabIndex = 3;
        // 
        // PositionLabel
        // 
        PositionLabel.Dock = DockStyle.Fill;
        PositionLabel.ForeColor = Color.FromArgb(163, 179, 197);
        PositionLabel.Location = new Point(4, 0);
        PositionLabel.Margin = new Padding(4, 0, 4, 0);
        PositionLabel.Name = "PositionLabel";
        PositionLabel.Size = new Size(84, 44);
        PositionLabel.TabIndex = 0;
        PositionLabel.Text = "00:00";
        PositionLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // SeekBar
        // 
        SeekBar.Dock = DockStyle.Fill;
        SeekBar.Enabled = false;
        SeekBar.Location = new Point(96, 4);
        SeekBar.Margin = new Padding(4);
        SeekBar.Name = "SeekBar";
        SeekBar.Size = new Size(958, 36);
        SeekBar.TabIndex = 1;
        SeekBar.TabStop = false;
        SeekBar.SeekRequested += SeekBar_SeekRequested;
        // 
        // DurationLabel
        // 
        DurationLabel.Dock = DockStyle.Fill;
        DurationLabel.ForeColor = Color.FromArgb(163, 179, 197);
        DurationLabel.Location = new Point(1062, 0);
        DurationLabel.Margin = new Padding(4, 0, 4, 0);
        DurationLabel.Name = "DurationLabel";
        DurationLabel.Size = new Size(84, 44);
        DurationLabel.TabIndex = 2;
        DurationLabel.Text = "--:--";
        DurationLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // TransportLayout
        // 
        TransportLayout.ColumnCount = 11;
        TransportLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
        TransportLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
        TransportLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 172F));
        TransportLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
        TransportLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
        TransportLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
        TransportLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        TransportLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
        TransportLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
        TransportLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 58F));
        TransportLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 138F));
        TransportLayout.Controls.Add(PreviousBt, 0, 0);
        TransportLayout.Controls.Add(BackBt, 1, 0);
        TransportLayout.Controls.Add(PlayBt, 2, 0);
        TransportLayout.Controls.Add(StopBt, 3, 0);
        TransportLayout.Controls.Add(ForwardBt, 4, 0);
        TransportLayout.Controls.Add(NextBt, 5, 0);
        TransportLayout.Controls.Add(MuteBt, 7, 0);
        TransportLayout.Controls.Add(VolumeSlider, 8, 0);
        TransportLayout.Controls.Add(VolumeLabel, 9, 0);
        TransportLayout.Controls.Add(ManageBt, 10, 0);
        TransportLayout.Dock = DockStyle.Fill;
        TransportLayout.Location = new Point(16, 842);
        TransportLayout.Margin = new Padding(0, 6, 0, 0);
        TransportLayout.Name = "TransportLayout";
        TransportLayout.RowCount = 1;
        TransportLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 16F));
        TransportLayout.Size = new Size(1150, 44);
        TransportLayout.TabIndex = 4;
        // 
        // PreviousBt
        // 
        PreviousBt.AccessibleName = "Previous video in the list";
        PreviousBt.BackColor = Color.FromArgb(28, 39, 52);
        PreviousBt.Dock = DockStyle.Fill;
        PreviousBt.FlatStyle = FlatStyle.Flat;
        PreviousBt.ForeColor = Color.FromArgb(237, 243, 250);
        PreviousBt.Glyph = GraphiteGlyph.Previous;
        PreviousBt.Location = new Point(4, 4);
        PreviousBt.Margin = new Padding(4);
        PreviousBt.Name = "PreviousBt";
        PreviousBt.Quiet = true;
        PreviousBt.Size = new Size(37, 36);
        PreviousBt.TabIndex = 0;
        PreviousBt.TabStop = false;
        ToolTips.SetToolTip(PreviousBt, "Previous video in the saved list");
        PreviousBt.UseVisualStyleBackColor = false;
        PreviousBt.Click += PreviousBt_Click;
        // 
        // BackBt
        // 
        BackBt.AccessibleName = "Skip back ten seconds";
        BackBt.BackColor = Color.FromArgb(28, 39, 52);
        BackBt.Dock = DockStyle.Fill;
        BackBt.FlatStyle = FlatStyle.Flat;
        BackBt.ForeColor = Color.FromArgb(237, 243, 250);
        BackBt.Location = new Point(49, 4);
        BackBt.Margin = new Padding(4);
        BackBt.Name = "BackBt";
        BackBt.Quiet = true;
        BackBt.Size = new Size(52, 36);
        BackBt.TabIndex = 1;
        BackBt.TabStop = false;
        BackBt.Text = "−10";
        ToolTips.SetToolTip(BackBt, "Skip back 10 seconds");
        BackBt.UseVisualStyleBackColor = false;
        BackBt.Click += BackBt_Click;
        // 
        // PlayBt
        // 
        PlayBt.BackColor = Color.FromArgb(28, 39, 52);
        PlayBt.Dock = DockStyle.Fill;
        PlayBt.Enabled = false;
        PlayBt.FlatStyle = FlatStyle.Flat;
        PlayBt.ForeColor = Color.FromArgb(237, 243, 250);
        PlayBt.Glyph = GraphiteGlyph.Play;
        PlayBt.Location = new Point(109, 4);
        PlayBt.Margin = new Padding(4);
        PlayBt.Name = "PlayBt";
        PlayBt.Primary = true;
        PlayBt.Size = new Size(164, 36);
        PlayBt.TabIndex = 2;
        PlayBt.TabStop = false;
        PlayBt.Text = "Play";
        ToolTips.SetToolTip(PlayBt, "Play / pause");
        PlayBt.UseVisualStyleBackColor = false;
        PlayBt.Click += PlayBt_Click;
        // 
        // StopBt
        // 
        StopBt.AccessibleName = "Stop";
        StopBt.BackColor = Color.FromArgb(28, 39, 52);
        StopBt.Dock = DockStyle.Fill;
        StopBt.FlatStyle = FlatStyle.Flat;
        StopBt.ForeColor = Color.FromArgb(237, 243, 250);
        StopBt.Glyph = GraphiteGlyph.Stop;
        StopBt.Location = new Point(281, 4);
        StopBt.Margin = new Padding(4);
        StopBt.Name = "StopBt";
        StopBt.Quiet = true;
        StopBt.Size = new Size(37, 36);
        StopBt.TabIndex = 3;
        StopBt.TabStop = false;
        ToolTips.SetToolTip(StopBt, "Stop; Play restarts at the link's start time");
        StopBt.UseVisualStyleBackColor = false;
        StopBt.Click += StopBt_Click;
        // 
        // ForwardBt
        // 
        ForwardBt.AccessibleName = "Skip forward ten seconds";
        ForwardBt.BackColor = Color.FromArgb(28, 39, 52);
        ForwardBt.Dock = DockStyle.Fill;
        ForwardBt.FlatStyle = FlatStyle.Flat;
        ForwardBt.ForeColor = Color.FromArgb(237, 243, 250);
        ForwardBt.Location = new Point(326, 4);
        ForwardBt.Margin = new Padding(4);
        ForwardBt.Name = "ForwardBt";
        ForwardBt.Quiet = true;
        ForwardBt.Size = new Size(52, 36);
        ForwardBt.TabIndex = 4;
        ForwardBt.TabStop = false;
        ForwardBt.Text = "+10";
        ToolTips.SetToolTip(ForwardBt, "Skip forward 10 seconds");
        ForwardBt.UseVisualStyleBackColor = false;
        ForwardBt.Click += ForwardBt_Click;
        // 
        // NextBt
        // 
        NextBt.AccessibleName = "Next video in the list";
        NextBt.BackColor = Color.FromArgb(28, 39, 52);
        NextBt.Dock = DockStyle.Fill;
        NextBt.FlatStyle = FlatStyle.Flat;
        NextBt.ForeColor = Color.FromArgb(237, 243, 250);
        NextBt.Glyph = GraphiteGlyph.Next;
        NextBt.Location = new Point(386, 4);
        NextBt.Margin = new Padding(4);
        NextBt.Name = "NextBt";
        NextBt.Quiet = true;
        NextBt.Size = new Size(37, 36);
        NextBt.TabIndex = 5;
        NextBt.TabStop = false;
        ToolTips.SetToolTip(NextBt, "Next video in the saved list");
        NextBt.UseVisualStyleBackColor = false;
        NextBt.Click += NextBt_Click;
        // 
        // MuteBt
        // 
        MuteBt.AccessibleName = "Mute or unmute audio";
        MuteBt.BackColor = Color.FromArgb(28, 39, 52);
        MuteBt.Dock = DockStyle.Fill;
        MuteBt.FlatStyle = FlatStyle.Flat;
        MuteBt.ForeColor = Color.FromArgb(237, 243, 250);
        MuteBt.Glyph = GraphiteGlyph.Volume;
        MuteBt.Location = new Point(758, 4);
        MuteBt.Margin = new Padding(4);
        MuteBt.Name = "MuteBt";
        MuteBt.Quiet = true;
        MuteBt.Size = new Size(42, 36);
        MuteBt.TabIndex = 6;
        MuteBt.TabStop = false;
        ToolTips.SetToolTip(MuteBt, "Mute / unmute audio");
        MuteBt.UseVisualStyleBackColor = false;
        MuteBt.Click += MuteBt_Click;
        // 
        // VolumeSlider
        // 
        VolumeSlider.BackColor = Color.FromArgb(17, 25, 35);
        VolumeSlider.Dock = DockStyle.Fill;
        VolumeSlider.Location = new Point(808, 8);
        VolumeSlider.Margin = new Padding(4, 8, 4, 8);
        VolumeSlider.Name = "VolumeSlider";
        VolumeSlider.Size = new Size(142, 28);
        VolumeSlider.TabIndex = 7;
        VolumeSlider.TabStop = false;
        ToolTips.SetToolTip(VolumeSlider, "Playback volume");
        VolumeSlider.Volume = 0.8F;
        VolumeSlider.VolumeChanged += VolumeSlider_VolumeChanged;
        // 
        // VolumeLabel
        // 
        VolumeLabel.Dock = DockStyle.Fill;
        VolumeLabel.Font = new Font("Segoe UI", 9F);
        VolumeLabel.ForeColor = Color.FromArgb(163, 179, 197);
        VolumeLabel.Location = new Point(958, 0);
        VolumeLabel.Margin = new Padding(4, 0, 4, 0);
        VolumeLabel.Name = "VolumeLabel";
        VolumeLabel.Size = new Size(50, 44);
        VolumeLabel.TabIndex = 8;
        VolumeLabel.Text = "80%";
        VolumeLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // ManageBt
        // 
        ManageBt.AccessibleName = "Manage YouTube URLs";
        ManageBt.BackColor = Color.FromArgb(28, 39, 52);
        ManageBt.Dock = DockStyle.Fill;
        ManageBt.FlatStyle = FlatStyle.Flat;
        ManageBt.ForeColor = Color.FromArgb(237, 243, 250);
        ManageBt.Glyph = GraphiteGlyph.Manage;
        ManageBt.Location = new Point(1016, 4);
        ManageBt.Margin = new Padding(4);
        ManageBt.Name = "ManageBt";
        ManageBt.Size = new Size(130, 36);
        ManageBt.TabIndex = 9;
        ManageBt.TabStop = false;
        ManageBt.Text = "Videos";
        ToolTips.SetToolTip(ManageBt, "Add, edit, remove, and select YouTube links");
        ManageBt.UseVisualStyleBackColor = false;
        ManageBt.Click += ManageBt_Click;
        // 
        // FooterLayout
        // 
        FooterLayout.ColumnCount = 2;
        FooterLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        FooterLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 138F));
        FooterLayout.Controls.Add(StatusLabel, 0, 0);
        FooterLayout.Controls.Add(RetryBt, 1, 0);
        FooterLayout.Dock = DockStyle.Fill;
        FooterLayout.Location = new Point(16, 892);
        FooterLayout.Margin = new Padding(0, 6, 0, 0);
        FooterLayout.Name = "FooterLayout";
        FooterLayout.RowCount = 1;
        FooterLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        FooterLayout.Size = new Size(1150, 34);
        FooterLayout.TabIndex = 5;
        // 
        // StatusLabel
        // 
        StatusLabel.AutoEllipsis = true;
        StatusLabel.Dock = DockStyle.Fill;
        StatusLabel.Font = new Font("Segoe UI", 9F);
        StatusLabel.ForeColor = Color.FromArgb(163, 179, 197);
        StatusLabel.Location = new Point(4, 0);
        StatusLabel.Margin = new Padding(4, 0, 4, 0);
        StatusLabel.Name = "StatusLabel";
        StatusLabel.Size = new Size(1004, 34);
        StatusLabel.TabIndex = 0;
        StatusLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // RetryBt
        // 
        RetryBt.BackColor = Color.FromArgb(28, 39, 52);
        RetryBt.Dock = DockStyle.Fill;
        RetryBt.FlatStyle = FlatStyle.Flat;
        RetryBt.ForeColor = Color.FromArgb(237, 243, 250);
        RetryBt.Location = new Point(1016, 4);
        RetryBt.Margin = new Padding(4);
        RetryBt.Name = "RetryBt";
        RetryBt.Size = new Size(130, 26);
        RetryBt.TabIndex = 1;
        RetryBt.TabStop = false;
        RetryBt.Text = "Retry";
        RetryBt.UseVisualStyleBackColor = false;
        RetryBt.Visible = false;
        RetryBt.Click += RetryBt_Click;
        // 
        // MainForm
        // 
        AutoScaleDimensions = new SizeF(120F, 120F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(1200, 950);
        Controls.Add(RootLayout);
        Margin = new Padding(4);
        MinimumSize = new Size(975, 250);
        Name = "MainForm";
        Padding = new Padding(9);
        Text = "YTPlayer — YouTube Video Player";
        FormClosing += MainForm_FormClosing;
        Load += MainForm_Load;
        RootLayout.ResumeLayout(false);
        TitleBar.ResumeLayout(false);
        HeadingPanel.ResumeLayout(false);
        VideoHost.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)Browser).EndInit();
        TimelineLayout.ResumeLayout(false);
        TransportLayout.ResumeLayout(false);
        FooterLayout.ResumeLayout(false);
        ResumeLayout(false);
    }
}
