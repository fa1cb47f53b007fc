/*
 * Unpacks an embedded, hash-checked runtime archive into a per-user cache and writes an embedded
 * HTML page to disk. PrepareAsync runs Extract on the thread pool. Extract serializes work per
 * cache root with a named mutex and reuses a folder that IsComplete accepts. Otherwise it extracts
 * to a temporary folder, which is renamed into place only after passing the same check.
 * SafeDestination keeps every archive and manifest path inside its root.
 */
using System.IO.Compression;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Text.Json;
namespace YTPlayer;
internal sealed record RuntimeFile(string Path, long Length);
internal sealed record RuntimeManifest(string Version, string Architecture, string Sha256, RuntimeFile[] Files);
internal static class PortableRuntime
{
    internal static string DataRoot => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "EvleVio", "YTPlayer");
    /// <summary>
    /// Each read reopens and deserializes the embedded JSON, and a JSON null throws.
    /// </summary>
    internal static RuntimeManifest Manifest
    { get { using Stream s = OpenResource("YTPlayer.Runtime.json"); using StreamReader r = new(s, Encoding.UTF8, true); return JsonSerializer.Deserialize<RuntimeManifest>(r.ReadToEnd()) ?? throw new InvalidDataException("Invalid runtime manifest."); } }
    internal static Task<string> PrepareAsync(IProgress<string>? progress, CancellationToken token, string? cacheRoot = null) => Task.Run(() => Extract(Manifest, progress, token, cacheRoot ?? Path.Combine(DataRoot, "Runtime")), token);
    private static string Extract(RuntimeManifest manifest, IProgress<string>? progress, CancellationToken token, string root)
    {
        // The folder name ties the cache to the package: version 1.2 on x64 gives "1.2-x64-" plus
        // the first 12 hash characters, so a new package gets a new folder.
        string target = Path.Combine(root, $"{manifest.Version}-{manifest.Architecture}-{manifest.Sha256[..12]}"); Directory.CreateDirectory(root); bool mutexTaken = false;
        // Built from the upper-cased full path, so differently cased spellings of one root share a
        // lock.
        string hash = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(Path.GetFullPath(root).ToUpperInvariant()))).Substring(0, 24);
        using Mutex mutex = new(false, $"Local\\YTPlayer.Runtime.{hash}");
        try
        {
            progress?.Report("Preparing the bundled WebView2 runtime…");
            // Up to 240 waits of 500 ms, about two minutes, with cancellation checked between
            // them.
            for (int i = 0; i < 240; i++)
            {
                token.ThrowIfCancellationRequested();
                try { mutexTaken = mutex.WaitOne(500); }
                catch (AbandonedMutexException) { mutexTaken = true; }
                if (mutexTaken) break;
            }
            if (!mutexTaken) throw new IOException("Another instance is preparing WebView2. Reopen the player.");
            // Checked only after taking the mutex, so a folder another process finished in the
            // meantime is reused.
            if (IsComplete(target, manifest)) return target;
            using Stream zipStream = OpenResource("YTPlayer.Runtime.zip");
            // Hashing reads the stream to its end, which is why it is rewound before unzipping.
            if (!Convert.ToHexString(SHA256.HashData(zipStream)).Equals(manifest.Sha256, StringComparison.OrdinalIgnoreCase)) throw new InvalidDataException("The bundled runtime failed SHA-256 verification.");
            zipStream.Position = 0;
            string temp = Path.Combine(root, ".extract-" + Guid.NewGuid().ToString("N")); Directory.CreateDirectory(temp);
            try
            {
                using ZipArchive archive = new(zipStream, ZipArchiveMode.Read, true); int i = 0;
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    token.ThrowIfCancellationRequested();
                    string destination = SafeDestination(temp, entry.FullName);
                    // An empty Name marks a directory entry. CreateNew makes a duplicate entry
                    // fail instead of overwriting. Only files count toward progress, which is
                    // reported every 12.
                    if (entry.Name.Length == 0) Directory.CreateDirectory(destination);
                    else { Directory.CreateDirectory(Path.GetDirectoryName(destination)!); using Stream input = entry.Open(); using FileStream output = new(destination, FileMode.CreateNew, FileAccess.Write, FileShare.None); byte[] buffer = new byte[128 * 1024]; int read; while ((read = input.Read(buffer, 0, buffer.Length)) > 0) { token.ThrowIfCancellationRequested(); output.Write(buffer, 0, read); } if (++i % 12 == 0) progress?.Report($"Extracting WebView2… {i} / {manifest.Files.Length}"); }
                }
                // Read and execute access is granted to the two well-known AppContainer package
                // SIDs, inherited by everything below. AppContainers exist only on Windows, and
                // elsewhere (Mono) reading the folder's ACL is not supported.
                if (OperatingSystem.IsWindows())
                {
                    DirectoryInfo info = new(temp); DirectorySecurity acl = info.GetAccessControl();
                    foreach (string sid in new[] { "S-1-15-2-1", "S-1-15-2-2" })
                    {
                        SecurityIdentifier identifier = new(sid);
                        acl.AddAccessRule(new FileSystemAccessRule(
                            identifier,
                            FileSystemRights.ReadAndExecute,
                            InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                            PropagationFlags.None,
                            AccessControlType.Allow
                        ));
                    }
                    info.SetAccessControl(acl);
                }
                // Written last and holding the hash that IsComplete compares, so a folder lacking
                // it never counts as finished.
                File.WriteAllText(Path.Combine(temp, ".complete"), manifest.Sha256, new UTF8Encoding(true));
                if (!IsComplete(temp, manifest)) throw new InvalidDataException("Runtime extraction is incomplete.");
                // Directory.Move cannot overwrite a folder, so a stale target is renamed aside
                // first.
                if (Directory.Exists(target)) { string old = target + ".incomplete-" + Guid.NewGuid().ToString("N"); Directory.Move(target, old); }
                Directory.Move(temp, target);
            }
            finally { if (Directory.Exists(temp)) Directory.Delete(temp, true); }
            return target;
        }
        finally { if (mutexTaken) mutex.ReleaseMutex(); }
    }
    internal static string SafeDestination(string root, string relative)
    {
        // GetFullPath resolves ".." before the prefix test, and the trailing separator stops a
        // sibling such as root2 from matching. For example, root C:\r with "..\x" gives C:\x,
        // which throws.
        string full = Path.GetFullPath(Path.Combine(Path.GetFullPath(root).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, relative));
        string expectedRoot = Path.GetFullPath(root).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        if (!full.StartsWith(expectedRoot, StringComparison.OrdinalIgnoreCase)) throw new InvalidDataException("Invalid path in the runtime package.");
        return full;
    }
    internal static bool IsComplete(string folder, RuntimeManifest manifest)
    { try { if (File.ReadAllText(Path.Combine(folder, ".complete"), Encoding.UTF8).Trim() != manifest.Sha256) return false; return manifest.Files.All(entry => { FileInfo info = new(SafeDestination(folder, entry.Path)); return info is { Exists: true } && info.Length == entry.Length; }); } catch (IOException) { return false; } catch (UnauthorizedAccessException) { return false; } }
    internal static string PrepareWebAssets(string? destination = null)
    {
        string folder = destination ?? Path.Combine(DataRoot, "Web", "1.0.0"); Directory.CreateDirectory(folder);
        using Stream resource = OpenResource("YTPlayer.Player.html"); using StreamReader reader = new(resource, Encoding.UTF8, true);
        string content = reader.ReadToEnd().ReplaceLineEndings("\r\n"), target = Path.Combine(folder, "player.html");
        // Rewrites only when the content differs, through a unique temp file moved over the
        // target, so player.html is replaced whole. The finally removes a temp file left by a
        // failed move.
        if (!File.Exists(target) || File.ReadAllText(target, Encoding.UTF8) != content)
        {
            string temp = target + "." + Guid.NewGuid().ToString("N") + ".tmp";
            try { File.WriteAllText(temp, content, new UTF8Encoding(true)); File.Move(temp, target, true); }
            finally { if (File.Exists(temp)) File.Delete(temp); }
        }
        return folder;
    }
    /// <summary>
    /// Throws instead of returning null, so a missing resource surfaces with its name.
    /// </summary>
    internal static Stream OpenResource(string name) => typeof(PortableRuntime).Assembly.GetManifestResourceStream(name) ?? throw new InvalidOperationException("The embedded resource was not found: " + name);
}
