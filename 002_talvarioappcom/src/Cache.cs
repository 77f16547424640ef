using Android.Content;
using SQLite;
using System;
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
}
