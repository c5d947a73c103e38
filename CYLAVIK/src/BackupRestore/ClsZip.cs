/*
 * Packs the files of one folder into a zip archive and unpacks such an archive into a folder.
 * After each file it advances a progress bar and pumps the message loop. Archives are flat:
 * entries carry only the file name, and unpacking drops any folder part of an entry's name.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

namespace CYLAVIK.BackupRestore
{
    /// <summary>Packs the backup folder into a .UPV archive (a zip file) and unpacks it.</summary>
    public class ClsZip
    {
        public void ZipFiles(string SrcDir, string ZipPath, string Password, string Pattern, ProgressBar PB, Label LB)
        {
            // GetFiles does not recurse, so only files lying directly in SrcDir and matching
            // Pattern are packed.
            string[] Files = Directory.GetFiles(SrcDir, Pattern);
            // The maximum is one above the file count, so after the last file the bar stops one
            // step short of full.
            PB.Maximum = Files.Length + 1;
            PB.Value = 0;
            using (ZipOutputStream Zs = new ZipOutputStream(File.Create(ZipPath)))
            {
                // An empty Password leaves the entries unencrypted, and the backup form passes an
                // empty one.
                if (Password != "") Zs.Password = Password;
                foreach (string FName in Files)
                {
                    LB.Text = Path.GetFileName(FName);
                    Zs.PutNextEntry(new ZipEntry(Path.GetFileName(FName)) { DateTime = File.GetLastWriteTime(FName) });
                    using (FileStream Fs = File.OpenRead(FName))
                        Fs.CopyTo(Zs);
                    Zs.CloseEntry();
                    PB.Value++;
                    Application.DoEvents();
                }
            }
        }

        /// <summary>Unpacks ZipPath into DestDir (overwriting files when Overwrite) and returns the files' paths.</summary>
        public ArrayList UnzipFile(string ZipPath, string DestDir, bool Overwrite, ProgressBar PB)
        {
            ArrayList Files = new ArrayList();
            if (!Directory.Exists(DestDir)) Directory.CreateDirectory(DestDir);
            using (ZipFile Zf = new ZipFile(ZipPath))
            {
                // Zf.Count counts every entry, folders included, but skipped folders never advance
                // the bar.
                PB.Maximum = (int)Zf.Count + 1;
                PB.Value = 0;
                foreach (ZipEntry Entry in Zf)
                {
                    if (!Entry.IsFile) continue;
                    string Target = Path.Combine(DestDir, Path.GetFileName(Entry.Name));
                    // With Overwrite false an existing file is kept, yet its path still goes into
                    // the returned list.
                    if (Overwrite || !File.Exists(Target))
                        using (Stream Zs = Zf.GetInputStream(Entry))
                        using (FileStream Fs = File.Create(Target))
                            Zs.CopyTo(Fs);
                    Files.Add(Target);
                    PB.Value++;
                    Application.DoEvents();
                }
            }
            return Files;
        }
    }
}
