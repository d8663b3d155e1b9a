// 替身(stand-in)：代替厂商的 OBLALOR.Utils、OBLALOR.Entities 和 OBLALOR.Web 库，
// 只含本程序调用的成员；数据保存在 appSettings "DbFile" 指定的 SQLite 文件中。
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;
using KernelUtils;
using Mono.Data.Sqlite;
using OBLALOR.Entities;

namespace OBLALOR.Utils
{
    /// <summary>宿主程序登录后设置的当前用户信息</summary>
    public static class Statics
    {
        public static string EM_ID;
        public static string EI_NAME;
        public static string UserName;
        /// <summary>界面线程的同步上下文</summary>
        public static SynchronizationContext SynContext;
    }

    public static class Helper
    {
        public static string MakeGuid()
        {
            return Guid.NewGuid().ToString();
        }
    }
}

namespace OBLALOR.Entities
{
    /// <summary>打开数据库，新文件时建表；不加入环境事务(WCF 回调线程上会有)，由 UnitOfWork 自己提交</summary>
    public static class Db
    {
        public static SqliteConnection Open()
        {
            string file = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DbFile"]);
            SqliteConnection conn = new SqliteConnection("Data Source=" + file + ";Version=3;Enlist=N");
            conn.Open();
            Execute(conn, "CREATE TABLE IF NOT EXISTS BS_ENTERPRISE_INFO (EM_ID TEXT, EI_NAME TEXT, EI_BR_NO TEXT, EI_ORG_NO TEXT, DEPT_CODE TEXT, DEPT_NAME TEXT);" +
                "CREATE TABLE IF NOT EXISTS MSG_USER_FRIEND (ID TEXT PRIMARY KEY, EM_ID TEXT, FRIEND_ID TEXT, FRIEND_NAME TEXT, STATUS INTEGER, CREATEDATE DATETIME)");
            return conn;
        }

        public static void Execute(SqliteConnection conn, string sql, params object[] values)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                foreach (object v in values)
                {
                    cmd.Parameters.Add(new SqliteParameter { Value = v });
                }
                cmd.ExecuteNonQuery();
            }
        }
    }

    public class BS_ENTERPRISE_INFO
    {
        public string EM_ID { get; set; }
        public string EI_NAME { get; set; }
        /// <summary>营业执照</summary>
        public string EI_BR_NO { get; set; }
        /// <summary>组织机构代码</summary>
        public string EI_ORG_NO { get; set; }
        /// <summary>所属公安机关</summary>
        public string DEPT_CODE { get; set; }
        public string DEPT_NAME { get; set; }
    }

    public class MSG_USER_FRIEND
    {
        private readonly UnitOfWork unit;

        public MSG_USER_FRIEND(UnitOfWork unit)
        {
            this.unit = unit;
        }

        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string FRIEND_ID { get; set; }
        public string FRIEND_NAME { get; set; }
        public int STATUS { get; set; }
        public DateTime CREATEDATE { get; set; }

        public void Save()
        {
            unit.Saved.Add(this);
        }

        /// <summary>emid 的好友</summary>
        public static List<MSG_USER_FRIEND> GetFriends(UnitOfWork unit, string emid)
        {
            List<MSG_USER_FRIEND> list = new List<MSG_USER_FRIEND>();
            using (SqliteConnection conn = Db.Open())
            using (SqliteCommand cmd = new SqliteCommand("SELECT ID, FRIEND_ID, FRIEND_NAME, STATUS, CREATEDATE FROM MSG_USER_FRIEND WHERE EM_ID = ? ORDER BY CREATEDATE", conn))
            {
                cmd.Parameters.Add(new SqliteParameter { Value = emid });
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        list.Add(new MSG_USER_FRIEND(unit) { ID = r.GetString(0), EM_ID = emid, FRIEND_ID = r.GetString(1), FRIEND_NAME = r.GetString(2), STATUS = r.GetInt32(3), CREATEDATE = r.GetDateTime(4) });
                    }
                }
            }
            return list;
        }
    }

    /// <summary>保存的对象在 CommitChanges 时一次写入</summary>
    public class UnitOfWork : IDisposable
    {
        internal readonly List<MSG_USER_FRIEND> Saved = new List<MSG_USER_FRIEND>();

        public void CommitChanges()
        {
            using (SqliteConnection conn = Db.Open())
            using (SqliteTransaction tran = conn.BeginTransaction())
            {
                foreach (MSG_USER_FRIEND o in Saved)
                {
                    Db.Execute(conn, "INSERT INTO MSG_USER_FRIEND (ID, EM_ID, FRIEND_ID, FRIEND_NAME, STATUS, CREATEDATE) VALUES (?, ?, ?, ?, ?, ?)",
                        o.ID, o.EM_ID, o.FRIEND_ID, o.FRIEND_NAME, o.STATUS, o.CREATEDATE);
                }
                tran.Commit();
            }
            Saved.Clear();
        }

        public void Dispose()
        {
            Saved.Clear();
        }
    }
}

namespace OBLALOR.Web
{
    public class EnterPriseHelper
    {
        /// <summary>查询结束，在调用线程上触发</summary>
        public event QueryEnd OnQueryEnd;

        /// <summary>查询满足 filter 条件的单位</summary>
        public void GetBaseInfo(string filter)
        {
            List<object> result = new List<object>();
            using (SqliteConnection conn = Db.Open())
            using (SqliteCommand cmd = new SqliteCommand("SELECT EM_ID, EI_NAME, EI_BR_NO, EI_ORG_NO, DEPT_CODE, DEPT_NAME FROM BS_ENTERPRISE_INFO WHERE " + filter, conn))
            using (SqliteDataReader r = cmd.ExecuteReader())
            {
                while (r.Read())
                {
                    result.Add(new BS_ENTERPRISE_INFO { EM_ID = r[0] as string, EI_NAME = r[1] as string, EI_BR_NO = r[2] as string, EI_ORG_NO = r[3] as string, DEPT_CODE = r[4] as string, DEPT_NAME = r[5] as string });
                }
            }
            if (OnQueryEnd != null)
            {
                OnQueryEnd(result);
            }
        }
    }
}
