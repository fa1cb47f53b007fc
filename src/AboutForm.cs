using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text;

namespace YTPlayer;

public class AboutForm : GraphiteForm
{
    private IContainer? components = null;
    private Label TitleLabel;
    private GraphiteButton CloseBt;
    private PictureBox LogoPicture;
    private Label BrandLabel;
    private Label ProductLabel;
    private Label VersionLabel;
    private Label CompanyLabel;
    private Label AuthorCaption;
    private Label AuthorLabel;
    private Label CopyrightLabel;
    private GraphiteButton AcceptBt;
    private GraphiteButton LicensesBt;

    public AboutForm()
    {
        InitializeComponent();
        // In the designer, the constructor returns before reflection and resource loading, so the
        // designer's placeholder text stays.
        if (IsInDesigner)
        {
            return;
        }

        Assembly assembly = typeof(AboutForm).Assembly;

        BrandLabel.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? assembly.GetName().Name;
        ProductLabel.Text = "YTPlayer";
        CompanyLabel.Text = assembly.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company ?? string.Empty;
        AuthorLabel.Text = assembly.GetCustomAttributes<AssemblyMetadataAttribute>()
            .FirstOrDefault(attribute => attribute.Key == "Author")?.Value ?? string.Empty;
        CopyrightLabel.Text = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright ?? string.Empty;
        string version = assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion
            ?? assembly.GetName().Version?.ToString()
            ?? string.Empty;
        // Splitting on '+' drops build metadata, so "1.2.0+abc123" shows as "Version 1.2.0".
        VersionLabel.Text = "Version " + version.Split('+')[0];

        using Stream logoStream = assembly.GetManifestResourceStream("YTPlayer.Assets.Logo")
            ?? throw new InvalidOperationException("The embedded YTPlayer logo was not found.");
        using Image embeddedLogo = Image.FromStream(logoStream);
        // The image is copied because embeddedLogo and its stream are disposed when the
        // constructor ends, and an image read from a stream needs that stream to stay open.
        LogoPicture.Image = new Bitmap(embeddedLogo);
    }

    private void CloseBt_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.OK;
        Close();
    }

    private void LicensesBt_Click(object sender, EventArgs e)
    {
        using Stream stream = PortableRuntime.OpenResource("YTPlayer.Licenses.txt");
        using StreamReader reader = new(stream, Encoding.UTF8, true);
        GraphiteMessageDialog.ShowMessage(this, reader.ReadToEnd(), MessageBoxIcon.Information, false);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The bitmap is disposed first and the reference cleared afterwards.
            LogoPicture?.Image?.Dispose();
            if (LogoPicture is not null)
            {
                LogoPicture.Image = null;
            }
            components?.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        TitleLabel = new Label();
        CloseBt = new GraphiteButton();
        LogoPicture = new PictureBox();
        BrandLabel = new Label();
        ProductLabel = new Label();
        VersionLabel = new Label();
        CompanyLabel = new Label();
        AuthorCaption = new Label();
        AuthorLabel = new Label();
        CopyrightLabel = new Label();
        AcceptBt = new GraphiteButton();
        LicensesBt = new GraphiteButton();
        ((System.ComponentModel.ISupportInitialize)LogoPicture).BeginInit();
        SuspendLayout();
        TitleLabel.Font = new System.Drawing.Font("Segoe UI", 11F, FontStyle.Bold);
        TitleLabel.Location = new System.Drawing.Point(30, 12);
        TitleLabel.Margin = new Padding(4, 0, 4, 0);
        TitleLabel.Name = "TitleLabel";
        TitleLabel.Size = new System.Drawing.Size(462, 32);
        TitleLabel.TabIndex = 0;
        TitleLabel.Text = "About…";
        TitleLabel.TextAlign = ContentAlignment.MiddleLeft;
        TitleLabel.MouseDown += DragWindow;
        CloseBt.AccessibleName = "Close About";
        CloseBt.BackColor = System.Drawing.Color.FromArgb(17, 25, 35);
        CloseBt.FlatStyle = FlatStyle.Flat;
        CloseBt.ForeColor = System.Drawing.Color.FromArgb(163, 179, 197);
        CloseBt.Glyph = GraphiteGlyph.Close;
        CloseBt.Location = new System.Drawing.Point(527, 12);
        CloseBt.Margin = new Padding(4);
        CloseBt.Name = "CloseBt";
        CloseBt.Quiet = true;
        CloseBt.Size = new System.Drawing.Size(32, 32);
        CloseBt.TabIndex = 1;
        CloseBt.TabStop = false;
        CloseBt.UseVisualStyleBackColor = false;
        CloseBt.Click += CloseBt_Click;
        LogoPicture.AccessibleName = "YTPlayer logo";
        LogoPicture.Location = new System.Drawing.Point(30, 75);
        LogoPicture.Margin = new Padding(4);
        LogoPicture.Name = "LogoPicture";
        LogoPicture.Size = new System.Drawing.Size(120, 120);
        LogoPicture.SizeMode = PictureBoxSizeMode.Zoom;
        LogoPicture.TabIndex = 2;
        LogoPicture.TabStop = false;
        LogoPicture.MouseDown += DragWindow;
        BrandLabel.Font = new System.Drawing.Font("Segoe UI", 17F, FontStyle.Bold);
        BrandLabel.Location = new System.Drawing.Point(175, 71);
        BrandLabel.Margin = new Padding(4, 0, 4, 0);
        BrandLabel.Name = "BrandLabel";
        BrandLabel.Size = new System.Drawing.Size(370, 48);
        BrandLabel.TabIndex = 3;
        BrandLabel.Text = "YouTube Video Player";
        BrandLabel.UseMnemonic = false;
        BrandLabel.MouseDown += DragWindow;
        ProductLabel.Font = new System.Drawing.Font("Segoe UI", 10F);
        ProductLabel.Location = new System.Drawing.Point(175, 122);
        ProductLabel.Margin = new Padding(4, 0, 4, 0);
        ProductLabel.Name = "ProductLabel";
        ProductLabel.Size = new System.Drawing.Size(370, 28);
        ProductLabel.TabIndex = 4;
        ProductLabel.UseMnemonic = false;
        VersionLabel.Font = new System.Drawing.Font("Segoe UI", 9F);
        VersionLabel.ForeColor = System.Drawing.Color.FromArgb(100, 216, 237);
        VersionLabel.Location = new System.Drawing.Point(175, 154);
        VersionLabel.Margin = new Padding(4, 0, 4, 0);
        VersionLabel.Name = "VersionLabel";
        VersionLabel.Size = new System.Drawing.Size(370, 25);
        VersionLabel.TabIndex = 5;
        CompanyLabel.Font = new System.Drawing.Font("Segoe UI", 9F);
        CompanyLabel.ForeColor = System.Drawing.Color.FromArgb(163, 179, 197);
        CompanyLabel.Location = new System.Drawing.Point(175, 184);
        CompanyLabel.Margin = new Padding(4, 0, 4, 0);
        CompanyLabel.Name = "CompanyLabel";
        CompanyLabel.Size = new System.Drawing.Size(370, 28);
        CompanyLabel.TabIndex = 6;
        CompanyLabel.UseCompatibleTextRendering = true;
        CompanyLabel.UseMnemonic = false;
        AuthorCaption.Font = new System.Drawing.Font("Segoe UI", 8F);
        AuthorCaption.ForeColor = System.Drawing.Color.FromArgb(163, 179, 197);
        AuthorCaption.Location = new System.Drawing.Point(30, 229);
        AuthorCaption.Margin = new Padding(4, 0, 4, 0);
        AuthorCaption.Name = "AuthorCaption";
        AuthorCaption.Size = new System.Drawing.Size(515, 22);
        AuthorCaption.TabIndex = 7;
        AuthorCaption.Text = "DEVELOPED BY";
        AuthorLabel.Font = new System.Drawing.Font("Segoe UI", 11F, FontStyle.Bold);
        AuthorLabel.Location = new System.Drawing.Point(30, 255);
        AuthorLabel.Margin = new Padding(4, 0, 4, 0);
        AuthorLabel.Name = "AuthorLabel";
        AuthorLabel.Size = new System.Drawing.Size(515, 30);
        AuthorLabel.TabIndex = 8;
        AuthorLabel.UseMnemonic = false;
        CopyrightLabel.Font = new System.Drawing.Font("Segoe UI", 9F);
        CopyrightLabel.ForeColor = System.Drawing.Color.FromArgb(163, 179, 197);
        CopyrightLabel.Location = new System.Drawing.Point(30, 291);
        CopyrightLabel.Margin = new Padding(4, 0, 4, 0);
        CopyrightLabel.Name = "CopyrightLabel";
        CopyrightLabel.Size = new System.Drawing.Size(515, 25);
        CopyrightLabel.TabIndex = 9;
        CopyrightLabel.UseMnemonic = false;
        AcceptBt.BackColor = System.Drawing.Color.FromArgb(28, 39, 52);
        AcceptBt.FlatStyle = FlatStyle.Flat;
        AcceptBt.ForeColor = System.Drawing.Color.FromArgb(237, 243, 250);
        AcceptBt.Location = new System.Drawing.Point(412, 330);
        AcceptBt.Margin = new Padding(4);
        AcceptBt.Name = "AcceptBt";
        AcceptBt.Primary = true;
        AcceptBt.Size = new System.Drawing.Size(132, 42);
        AcceptBt.TabIndex = 10;
        AcceptBt.TabStop = false;
        AcceptBt.Text = "Close";
        AcceptBt.UseVisualStyleBackColor = false;
        AcceptBt.Click += CloseBt_Click;
        LicensesBt.Location = new System.Drawing.Point(30, 330);
        LicensesBt.Name = "LicensesBt";
        LicensesBt.Size = new System.Drawing.Size(132, 42);
        LicensesBt.TabStop = false;
        LicensesBt.Text = "Licenses";
        LicensesBt.Click += LicensesBt_Click;
        AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new System.Drawing.Size(575, 392);
        Controls.Add(TitleLabel);
        Controls.Add(CloseBt);
        Controls.Add(LogoPicture);
        Controls.Add(BrandLabel);
        Controls.Add(ProductLabel);
        Controls.Add(VersionLabel);
        Controls.Add(CompanyLabel);
        Controls.Add(AuthorCaption);
        Controls.Add(AuthorLabel);
        Controls.Add(CopyrightLabel);
        Controls.Add(AcceptBt);
        Controls.Add(LicensesBt);
        Margin = new Padding(4);
        Name = "AboutForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "About YTPlayer";
        MouseDown += DragWindow;
        ((System.ComponentModel.ISupportInitialize)LogoPicture).EndInit();
        ResumeLayout(false);
    }
}
