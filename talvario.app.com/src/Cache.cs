/*
 * Maps two SQLite tables, Cache rows of URL, bytes and content type, and Version rows, and serves
 * lookups from a file under the app's database path. Every file operation in CacheDB takes one
 * static lock, so updateDB's replacement cannot overlap a lookup or the seeding copy. Each read
 * opens its own read-only connection and closes it before releasing the lock.
 */
using Android.Content;
using SQLite;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
namespace talvario.app.com
{
    [Table("Cache")]
    public class Cache
    {
        [AutoIncrement, PrimaryKey, Column("_id")]
        public int Id
        {
            get; set;
        }
        [MaxLength(4000)]
        public string url
        {
            get; set;
        }
        public byte[] content
        {
            get; set;
        }
        [MaxLength(50)]
        public string content_type
        {
            get; set;
        }
    }
    [Table("Version")]
    public class Version
    {
        [AutoIncrement, PrimaryKey, Column("_id")]
        public int Id
        {
            get; set;
        }
        public string version
        {
            get; set;
        }
    }
    /// <summary>
    /// 网页缓存数据库: 首次启动从 Assets 复制, 与服务器版本不同时下载替换, 按网址取缓存内容
    /// </summary>
    public class CacheDB
    {
        const string dbName = "cache.db";
        /// <summary>
        /// Static, so every CacheDB instance in the process serializes on the same file.
        /// </summary>
        static readonly object locker = new object();
        Context context;
        string dbPath;
        public CacheDB(Context context)
        {
            this.context = context;
            dbPath = context.GetDatabasePath(dbName).Path;
            // Seeding runs only when the setting allows it and no file exists, so a database
            // already in place is never overwritten by the bundled copy.
            if (context.copyCacheDB() && !File.Exists(dbPath))
            {
                copyDB();
            }
            if (context.cacheAutoUpdate())
            {
                // A background thread lets the process exit without waiting for the download.
                // Failures are swallowed and the existing file stays.
                new Thread(() =>
                {
                    try
                    {
                        updateDB();
                    }
                    catch
                    {

                    }
                }) { IsBackground = true }.Start();
            }
        }

        void copyDB()
        {
            lock (locker)
            {
                using (var asset = context.Assets.Open(dbName))
                using (var file = File.Create(dbPath))
                {
                    asset.CopyTo(file);
                }
            }
        }

        void updateDB()
        {
            using (WebClient client = new WebClient())
            {
                // Trimmed so a trailing newline in the response does not count as a version
                // change.
                string version = client.DownloadString(context.cacheVersionUrl()).Trim();
                // Any difference, not only a higher value, triggers a download. A missing local
                // file yields null and so always downloads.
                if (version == localVersion())
                    return;
                // Downloading to a side file outside the lock keeps lookups working during the
                // transfer; only the copy over the live file is locked.
                string newPath = dbPath + ".new";
                client.DownloadFile(context.cacheDBUrl(), newPath);
                lock (locker)
                {
                    File.Copy(newPath, dbPath, true);
                    File.Delete(newPath);
                }
            }
        }

        string localVersion()
        {
            lock (locker)
            {
                if (!File.Exists(dbPath))
                    return null;
                using (var db = new SQLiteConnection(dbPath, SQLiteOpenFlags.ReadOnly))
                {
                    // Treats the row with the highest _id as the current version.
                    return db.Query<Version>("select * from Version order by _id desc limit 1").FirstOrDefault()?.version;
                }
            }
        }

        /// <summary>
        /// 缓存中该网址的内容,没有则返回 null
        /// </summary>
        public Cache find(string url)
        {
            // Any failure, such as an unreadable file, returns null, the same result as a cache
            // miss.
            try
            {
                lock (locker)
                {
                    if (!File.Exists(dbPath))
                        return null;
                    using (var db = new SQLiteConnection(dbPath, SQLiteOpenFlags.ReadOnly))
                    {
                        // Uses a parameterized query. When several rows share a URL, the first one
                        // returned is used.
                        return db.Query<Cache>("select * from Cache where url = ?", url).FirstOrDefault();
                    }
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
