/*
 * Checks the About window's labels, logo and licence notices, and the portable runtime's
 * preparation. PrepareAsync must unpack every manifest file at its listed length and, on a second
 * call, return the same folder without unpacking again. Extract must refuse a wrong hash, and
 * SafeDestination an entry path that leaves the folder. Each test instance uses its own temporary
 * folder, which Dispose removes.
 */
using System.Reflection;

namespace YTPlayer.Tests;

public sealed class AboutAndRuntimeTests : IDisposable
{
    /// <summary>
    /// A new GUID per instance keeps repeated or parallel runs from sharing a runtime folder.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), "YTPlayer.Tests-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        if (Directory.Exists(folder)) Directory.Delete(folder, true);
    }

    [Fact]
    public void About_shows_the_assembly_attributes_and_the_logo_and_Licenses_shows_the_notices() => Ui.Run(() =>
    {
        using AboutForm about = new();
        about.Show();
        string Text(string label) => Ui.Field<Label>(about, label).Text;

        Assert.Equal(("YouTube Video Player", "Version 1.0.0", "EvleVio", "EvleVio", "Copyright © EvleVio"),
            (Text("BrandLabel"), Text("VersionLabel"), Text("CompanyLabel"), Text("AuthorLabel"), Text("CopyrightLabel")));
        Assert.Equal(new Size(120, 120), Ui.Field<PictureBox>(about, "LogoPicture").Image!.Size);

        // The notices open as a modal dialog, so the answer is arranged before the click.
        Func<string> notices = Ui.AnswerMessage("ConfirmBt");
        Ui.Field<GraphiteButton>(about, "LicensesBt").PerformClick();
        Assert.Contains("System.Text.Json", notices());
    });

    [Fact]
    public async Task The_runtime_is_verified_unpacked_and_then_reused()
    {
        string target = await PortableRuntime.PrepareAsync(null, CancellationToken.None, folder);

        RuntimeManifest manifest = PortableRuntime.Manifest;
        Assert.All(manifest.Files, file => Assert.Equal(file.Length, new FileInfo(Path.Combine(target, file.Path)).Length));
        // The package does not contain this file, so it still being there shows that the second
        // call left the folder as it was.
        File.WriteAllText(Path.Combine(target, "kept.txt"), "a reused folder is not unpacked again");
        Assert.Equal(target, await PortableRuntime.PrepareAsync(null, CancellationToken.None, folder));
        Assert.True(File.Exists(Path.Combine(target, "kept.txt")));
    }

    [Fact]
    public void A_package_with_a_wrong_hash_or_an_entry_outside_the_folder_is_refused()
    {
        MethodInfo extract = typeof(PortableRuntime).GetMethod("Extract", BindingFlags.Static | BindingFlags.NonPublic)!;
        // Only the hash is changed. Extract is private, so it is reached by reflection, and its
        // exception arrives wrapped in a TargetInvocationException.
        RuntimeManifest wrong = PortableRuntime.Manifest with { Sha256 = new string('0', 64) };

        var error = Assert.Throws<TargetInvocationException>(() => extract.Invoke(null, [wrong, null, CancellationToken.None, folder]));
        Assert.Equal("The bundled runtime failed SHA-256 verification.", error.InnerException!.Message);
        Assert.Throws<InvalidDataException>(() => PortableRuntime.SafeDestination(folder, "../outside.txt"));
    }
}
