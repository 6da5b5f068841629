using System;
using Cash.Support.Data;

namespace Cash.DbRepair.Actions
{
   public class Action2:IAction
    {
       public Version TargetVersion { get; set; }

       public int Order => 2;

       public Action2()
       {
           this.TargetVersion=new Version(2,1,11,7);
       }
        public bool CanExecute()
        {
            var dataTable =
                     SqliteQueryRunner.QueryForDataTable(
                         "select * from sqlite_master where name = 't_recommend_sell_medicine';");
            // Rows.Count is the only signal used; the row contents are never read.
            if (dataTable.Rows.Count == 0)
            {
                return true;
            }
            return false;
        }

        public void Execute()
        {
            // The id column is a TEXT primary key, not an integer rowid alias, so SQLite does not
            // generate it and every insert must supply a non-null value. The if not exists clause
            // makes a repeated run a no-op.
            SqliteQueryRunner.SaveOrUpdate(@"CREATE TABLE if not exists t_recommend_sell_medicine
                           (
                                id              TEXT PRIMARY KEY NOT NULL,
                                describe        TEXT,
                                recommendReason TEXT,
                                recommender     TEXT,
                                recommendDate   DATETIME,
                                createUserId    TEXT,
                                createDate      DATETIME,
                                updateUserId    TEXT,
                                updateDate      DATETIME,
                                pharmacyId      INT,
                                pharmacyName    TEXT,
                                orderNum        TEXT
                            );");
        }
    }
}
