// Stand-in for the Windows Installer database functions of msi.dll: open or create a database,
// import and export tables in the text-archive (.idt) format, run statements that carry no values,
// commit, and the summary information stream. Hands on to Debian's msitools: msibuild writes,
// msiinfo reads. A database opened transacted or created works on a copy that MsiDatabaseCommit
// writes back; closing it without a commit leaves the file as it was.
namespace Msi
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.InteropServices.ComTypes;

    public static class Unit
    {
        public const uint ERROR_SUCCESS = 0;
        public const uint ERROR_ACCESS_DENIED = 5;
        public const uint ERROR_INVALID_HANDLE = 6;
        public const uint ERROR_OPEN_FAILED = 110;
        public const uint ERROR_FUNCTION_FAILED = 1627;
        public const uint ERROR_CREATE_FAILED = 1631;

        public const int MSIDBOPEN_READONLY = 0;
        public const int MSIDBOPEN_TRANSACT = 1;
        public const int MSIDBOPEN_DIRECT = 2;
        public const int MSIDBOPEN_CREATE = 3;
        public const int MSIDBOPEN_CREATEDIRECT = 4;

        public const uint PID_TITLE = 2, PID_SUBJECT = 3, PID_AUTHOR = 4, PID_KEYWORDS = 5, PID_COMMENTS = 6,
            PID_TEMPLATE = 7, PID_LASTAUTHOR = 8, PID_REVNUMBER = 9, PID_CREATE_DTM = 12, PID_LASTSAVE_DTM = 13,
            PID_PAGECOUNT = 14, PID_WORDCOUNT = 15, PID_APPNAME = 18, PID_SECURITY = 19;
        public const uint VT_I2 = 2, VT_I4 = 3, VT_LPSTR = 30, VT_FILETIME = 64;

        class TDatabase { public string Path, Work; public bool ReadOnly; }
        class TView { public TDatabase Db; public string Query; }
        class TSummary { public TDatabase Db; public SortedDictionary<uint, string> Values = new SortedDictionary<uint, string>(); }

        static readonly Dictionary<int, object> Handles = new Dictionary<int, object>();
        static int LastHandle;

        static int NewHandle(object Item)
        {
            lock (Handles) { Handles[++LastHandle] = Item; return LastHandle; }
        }

        static T Get<T>(int Handle) where T : class
        {
            object item;
            lock (Handles) Handles.TryGetValue(Handle, out item);
            return item as T;
        }

        static string TempName(string Ext) => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Ext);

        /// <summary>
        /// Runs a msitools program (arguments quoted one by one, so none is split or read by a shell)
        /// and returns its exit code; when Output is given, its standard output goes to that file on success.
        /// </summary>
        static int Run(string Tool, string Dir, string Output, params string[] Args)
        {
            try
            {
                var psi = new ProcessStartInfo(Tool, string.Join(" ", Array.ConvertAll(Args, a => "'" + a.Replace("'", "'\\''") + "'")))
                    { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
                if (Dir != null) psi.WorkingDirectory = Dir.Replace('\\', '/');
                using (var p = Process.Start(psi))
                {
                    p.StandardError.ReadToEndAsync();
                    var buf = new MemoryStream();
                    p.StandardOutput.BaseStream.CopyTo(buf);
                    p.WaitForExit();
                    if (p.ExitCode == 0 && Output != null) File.WriteAllBytes(Output, buf.ToArray());
                    return p.ExitCode;
                }
            }
            catch (Exception) { return -1; }
        }

        /// <summary>szPersist is one of the MSIDBOPEN_* modes.</summary>
        public static uint MsiOpenDatabase(string szDatabasePath, int szPersist, out int phDatabase)
        {
            phDatabase = 0;
            string path = Path.GetFullPath(szDatabasePath.Replace('\\', '/'));
            var db = new TDatabase { Path = path, Work = path, ReadOnly = szPersist == MSIDBOPEN_READONLY };
            if (szPersist == MSIDBOPEN_CREATE || szPersist == MSIDBOPEN_CREATEDIRECT)
            {
                if (szPersist == MSIDBOPEN_CREATE) db.Work = TempName(".msi");
                else if (File.Exists(path)) File.Delete(path);
                // msibuild makes a new, empty database when its file is missing; reading the table list starts it.
                if (Run("msibuild", null, null, db.Work, "-q", "SELECT `Name` FROM `_Tables`") != 0) return ERROR_CREATE_FAILED;
            }
            else
            {
                if (!File.Exists(path)) return ERROR_OPEN_FAILED;
                if (szPersist == MSIDBOPEN_TRANSACT)
                {
                    db.Work = TempName(".msi");
                    File.Copy(path, db.Work);
                }
            }
            phDatabase = NewHandle(db);
            return ERROR_SUCCESS;
        }

        /// <summary>Imports the table file szFileName (.idt) of the folder szFolderPath; an existing table is replaced.
        /// A file of the table "_SummaryInformation" sets summary information properties.</summary>
        public static uint MsiDatabaseImport(int hDatabase, string szFolderPath, string szFileName)
        {
            var db = Get<TDatabase>(hDatabase);
            if (db == null) return ERROR_INVALID_HANDLE;
            if (db.ReadOnly) return ERROR_ACCESS_DENIED;
            return Run("msibuild", szFolderPath, null, db.Work, "-i", szFileName) == 0 ? ERROR_SUCCESS : ERROR_FUNCTION_FAILED;
        }

        /// <summary>Writes the table szTableName as the table file szFileName (.idt) into the folder szFolderPath.</summary>
        public static uint MsiDatabaseExport(int hDatabase, string szTableName, string szFolderPath, string szFileName)
        {
            var db = Get<TDatabase>(hDatabase);
            if (db == null) return ERROR_INVALID_HANDLE;
            string file = Path.Combine(szFolderPath.Replace('\\', '/'), szFileName);
            return Run("msiinfo", null, file, "export", db.Work, szTableName) == 0 ? ERROR_SUCCESS : ERROR_FUNCTION_FAILED;
        }

        /// <summary>A statement that carries no values and returns no rows (such as DROP TABLE).</summary>
        public static uint MsiDatabaseOpenView(int hDatabase, string szQuery, out int phView)
        {
            phView = 0;
            var db = Get<TDatabase>(hDatabase);
            if (db == null) return ERROR_INVALID_HANDLE;
            phView = NewHandle(new TView { Db = db, Query = szQuery });
            return ERROR_SUCCESS;
        }

        /// <summary>hRecord must be 0: there are no records here, values go in by imported table files.</summary>
        public static uint MsiViewExecute(int hView, int hRecord)
        {
            var view = Get<TView>(hView);
            if (view == null || hRecord != 0) return ERROR_INVALID_HANDLE;
            if (view.Db.ReadOnly) return ERROR_ACCESS_DENIED;
            return Run("msibuild", null, null, view.Db.Work, "-q", view.Query) == 0 ? ERROR_SUCCESS : ERROR_FUNCTION_FAILED;
        }

        public static uint MsiViewClose(int hView) => Get<TView>(hView) == null ? ERROR_INVALID_HANDLE : ERROR_SUCCESS;

        public static uint MsiDatabaseCommit(int hDatabase)
        {
            var db = Get<TDatabase>(hDatabase);
            if (db == null) return ERROR_INVALID_HANDLE;
            try
            {
                if (db.Work != db.Path) File.Copy(db.Work, db.Path, true);
                return ERROR_SUCCESS;
            }
            catch (Exception) { return ERROR_FUNCTION_FAILED; }
        }

        public static uint MsiCloseHandle(int hAny)
        {
            object item;
            lock (Handles)
            {
                if (!Handles.TryGetValue(hAny, out item)) return ERROR_INVALID_HANDLE;
                Handles.Remove(hAny);
            }
            var db = item as TDatabase;
            if (db != null && db.Work != db.Path && File.Exists(db.Work)) File.Delete(db.Work);
            return ERROR_SUCCESS;
        }

        /// <summary>The summary information of an open database (szDatabasePath is not used here).</summary>
        public static uint MsiGetSummaryInformation(int hDatabase, string szDatabasePath, uint uiUpdateCount, out int phSummaryInfo)
        {
            phSummaryInfo = 0;
            var db = Get<TDatabase>(hDatabase);
            if (db == null) return ERROR_INVALID_HANDLE;
            phSummaryInfo = NewHandle(new TSummary { Db = db });
            return ERROR_SUCCESS;
        }

        /// <summary>Sets one PID_* property: szValue for VT_LPSTR, pftValue for VT_FILETIME, iValue for VT_I2/VT_I4.</summary>
        public static uint MsiSummaryInfoSetProperty(int hSummaryInfo, uint uiProperty, uint uiDataType, int iValue, ref FILETIME pftValue, string szValue)
        {
            var si = Get<TSummary>(hSummaryInfo);
            if (si == null) return ERROR_INVALID_HANDLE;
            si.Values[uiProperty] = uiDataType == VT_LPSTR ? szValue
                : uiDataType == VT_FILETIME ? DateTime.FromFileTimeUtc(((long)(uint)pftValue.dwHighDateTime << 32) | (uint)pftValue.dwLowDateTime).ToString("yyyy/MM/dd HH:mm:ss")
                : iValue.ToString();
            return ERROR_SUCCESS;
        }

        /// <summary>Writes the properties set so far into the database, as an imported "_SummaryInformation" table.</summary>
        public static uint MsiSummaryInfoPersist(int hSummaryInfo)
        {
            var si = Get<TSummary>(hSummaryInfo);
            if (si == null) return ERROR_INVALID_HANDLE;
            if (si.Db.ReadOnly) return ERROR_ACCESS_DENIED;
            string file = TempName(".idt");
            var text = new System.Text.StringBuilder("PropertyId\tValue\r\ni2\tl255\r\n_SummaryInformation\tPropertyId\r\n");
            foreach (var pair in si.Values) text.Append(pair.Key + "\t" + pair.Value + "\r\n");
            File.WriteAllText(file, text.ToString());
            int rc = Run("msibuild", null, null, si.Db.Work, "-i", file);
            File.Delete(file);
            return rc == 0 ? ERROR_SUCCESS : ERROR_FUNCTION_FAILED;
        }
    }
}
