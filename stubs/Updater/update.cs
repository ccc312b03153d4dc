// Stand-in for the outside live-update library (static class update: getUpdateInfo2, installUpdateRestart,
// updateMe) that FormLiveUpdate and FormSetting call. It does the work over the program's own Janus.JanusFTP
// client: the version file named by the caller is fetched from the FTP folder of the update address (the first
// line of UPPATH.pth, e.g. "ftp://host/folder/") and its lines are handed back; the callers compare line 1 with
// their own version and pass lines 3 and 4 (package folder and package file) to installUpdateRestart, which
// fetches the package into the Update folder and starts the updater program that replaces and restarts the
// application.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

public static class update
{
    /// <summary>
    /// Downloads fileName from the FTP folder at url into localDir and returns its lines (line 1 is the version
    /// on the server). Returns null when the server, the folder or the file cannot be reached.
    /// </summary>
    public static List<string> getUpdateInfo2(string url, string fileName, string localDir, int type)
    {
        try
        {
            string localFile = Path.Combine(localDir, fileName);
            if (!Scarica(url, fileName, localFile, type))
                return null;
            List<string> info = new List<string>(File.ReadAllLines(localFile));
            return info.Count > 1 ? info : null;
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Fetches packageFile from the FTP folder packageUrl into appDir\Update\ and starts updaterExe with the
    /// package, the application folder, the process to end, the program to start afterwards and the extra
    /// arguments. The updater ends processToEnd itself, so the caller only closes its window.
    /// </summary>
    public static void installUpdateRestart(string packageUrl, string packageFile, string appDir, string processToEnd, string postProcess, string arguments, string updaterExe)
    {
        string updateDir = Path.Combine(appDir, "Update");
        string package = Path.Combine(updateDir, packageFile);
        if (!Scarica(packageUrl, packageFile, package, Janus.JanusFTP.FILE_BIN))
            throw new IOException("Update package " + packageFile + " not found at " + packageUrl);
        if (!File.Exists(updaterExe))
            throw new FileNotFoundException("Updater not found", updaterExe);
        string args = "\"" + package + "\" \"" + appDir.TrimEnd('\\', '/') + "\" \"" + processToEnd + "\" \"" + postProcess + "\"";
        if (!string.IsNullOrEmpty(arguments))
            args += " " + arguments;
        Process.Start(new ProcessStartInfo(updaterExe, args) { WorkingDirectory = updateDir, UseShellExecute = false });
    }

    /// <summary>
    /// Finishes a self-update: every file of appDir whose name starts with prefix was left there by the updater
    /// and replaces the file of the same name without the prefix. With an empty prefix nothing is pending.
    /// </summary>
    public static void updateMe(string prefix, string appDir)
    {
        if (string.IsNullOrEmpty(prefix) || !Directory.Exists(appDir))
            return;
        foreach (string file in Directory.GetFiles(appDir, prefix + "*"))
        {
            string target = Path.Combine(Path.GetDirectoryName(file), Path.GetFileName(file).Substring(prefix.Length));
            try
            {
                File.Copy(file, target, true);
                File.Delete(file);
            }
            catch (Exception)
            {
            }
        }
    }

    // url is "ftp://host[:port]/folder/" (the scheme may be left out); the file goes to localFile.
    private static bool Scarica(string url, string fileName, string localFile, int type)
    {
        string address = url.Trim();
        int scheme = address.IndexOf("://", StringComparison.Ordinal);
        if (scheme >= 0)
            address = address.Substring(scheme + 3);
        int slash = address.IndexOf('/');
        string host = slash >= 0 ? address.Substring(0, slash) : address;
        string dir = slash >= 0 ? address.Substring(slash) : "/";
        if (host == "")
            return false;
        Directory.CreateDirectory(Path.GetDirectoryName(localFile));
        Janus.JanusFTP ftp = new Janus.JanusFTP(host);
        ftp.janus_user = "anonymous";
        ftp.janus_pass = "anonymous@";
        if (ftp.open() != 0)
            return false;
        try
        {
            return ftp.getfile(fileName, dir, localFile, type) == 0 && File.Exists(localFile);
        }
        finally
        {
            ftp.close();
        }
    }
}
