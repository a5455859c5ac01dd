using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace uDlgAPIIntfOp
{
    /// <summary>
    /// Progress of DownloadFile: Done bytes of the file are on disk out of Total (-1 while the server
    /// gives no length). Returns true to go on, false to stop the download (the partial file stays,
    /// so a later call can resume it).
    /// </summary>
    public delegate bool TDownloadProgress(long Done, long Total);

    /// <summary>
    /// The setup runtime's download of web media over HTTP(S), and the two changes the build makes to
    /// a compiled Windows Installer database (through the database API in Msi.Unit).
    /// </summary>
    public static class Unit
    {
        /// <summary>Nothing to open before a download: each request makes its own connection.</summary>
        public static void PrepDownload()
        {
        }

        /// <summary>Nothing to close after a download: DownloadFile closes its request itself.</summary>
        public static void CleanDownload()
        {
        }

        /// <summary>
        /// Downloads URL to the file Local, through the proxy Server:Port when Server is not empty.
        /// With Resume a partial Local is continued from its end (the whole file is fetched again when
        /// the server does not send the rest alone). True when the whole file arrived.
        /// </summary>
        public static bool DownloadFile(string URL, string Local, string Server, string Port, bool Resume, TDownloadProgress Progress)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(URL);
                if (!string.IsNullOrEmpty(Server))
                    request.Proxy = new WebProxy(string.IsNullOrEmpty(Port) ? Server : Server + ":" + Port);
                long done = Resume && File.Exists(Local) ? new FileInfo(Local).Length : 0;
                if (done > 0)
                    request.AddRange(done);
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode != HttpStatusCode.PartialContent)
                        done = 0;
                    long total = response.ContentLength < 0 ? -1 : done + response.ContentLength;
                    using (var source = response.GetResponseStream())
                    using (var target = new FileStream(Local, done > 0 ? FileMode.Append : FileMode.Create))
                    {
                        var buffer = new byte[65536];
                        int n;
                        while ((n = source.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            target.Write(buffer, 0, n);
                            done += n;
                            if (!Progress(done, total))
                                return false;
                        }
                    }
                    return total < 0 || done == total;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Drops the table Table from the database MsiFile.</summary>
        public static void DropMSITable(string MsiFile, string Table)
        {
            int db, view;
            if (Msi.Unit.MsiOpenDatabase(MsiFile, Msi.Unit.MSIDBOPEN_TRANSACT, out db) != Msi.Unit.ERROR_SUCCESS)
                return;
            if (Msi.Unit.MsiDatabaseOpenView(db, "DROP TABLE `" + Table + "`", out view) == Msi.Unit.ERROR_SUCCESS)
            {
                if (Msi.Unit.MsiViewExecute(view, 0) == Msi.Unit.ERROR_SUCCESS)
                    Msi.Unit.MsiDatabaseCommit(db);
                Msi.Unit.MsiViewClose(view);
                Msi.Unit.MsiCloseHandle(view);
            }
            Msi.Unit.MsiCloseHandle(db);
        }

        /// <summary>
        /// Sets the property Name of the database MsiFile to Value, adding the row when it is missing:
        /// the Property table is exported, changed and imported back.
        /// </summary>
        public static void SetMSIProperty(string MsiFile, string Name, string Value)
        {
            int db;
            if (Msi.Unit.MsiOpenDatabase(MsiFile, Msi.Unit.MSIDBOPEN_TRANSACT, out db) != Msi.Unit.ERROR_SUCCESS)
                return;
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            if (Msi.Unit.MsiDatabaseExport(db, "Property", folder, "Property.idt") == Msi.Unit.ERROR_SUCCESS)
            {
                string file = Path.Combine(folder, "Property.idt");
                // Three header lines (column names, column types, table name and key), then one
                // "name<tab>value" line per property.
                var lines = new List<string>(File.ReadAllLines(file));
                int i = lines.FindIndex(3, l => l.Split('\t')[0] == Name);
                if (i < 0)
                    lines.Add(Name + "\t" + Value);
                else
                    lines[i] = Name + "\t" + Value;
                File.WriteAllText(file, string.Join("\r\n", lines) + "\r\n");
                if (Msi.Unit.MsiDatabaseImport(db, folder, "Property.idt") == Msi.Unit.ERROR_SUCCESS)
                    Msi.Unit.MsiDatabaseCommit(db);
            }
            Msi.Unit.MsiCloseHandle(db);
            Directory.Delete(folder, true);
        }
    }
}
