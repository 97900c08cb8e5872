/*
 * Opens a sqlite-net connection to PrivoMexDB.db3 in the app's personal folder.
 */
using System;
using System.IO;
using SQLite;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace PrivoMex
{
    public class DBClass
    {
        private SQLiteConnection database;
        static object locker = new object();
        private string DatabasePath
        {
            get
            {
                var sqliteFilename = "PrivoMexDB.db3";
                // The path is rebuilt on every read; nothing is cached.
                var documentufolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                var databasePath = System.IO.Path.Combine(documentufolder, sqliteFilename);
                return databasePath;
            }
        }//////Формирование пути до базы данны///////////

        public SQLiteConnection DBClass_conn()//////Подключение к БД///////////
        {
            // Each call makes a new connection and replaces the stored field; in sqlite-net the
            // true argument stores DateTime values as ticks.
            database = new SQLiteConnection(DatabasePath, true);
            return database;
        }
    }
}
