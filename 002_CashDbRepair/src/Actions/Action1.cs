using System;
using Cash.Support.Data;

namespace Cash.DbRepair.Actions
{
   public class Action1:IAction
    {
       public Version TargetVersion { get; set; }

       public int Order => 1;

       public Action1()
       {
           this.TargetVersion=new Version(2,1,11,7);
       }
        public bool CanExecute()
        {
            var dataTable =
                     SqliteQueryRunner.QueryForDataTable(
                         "select * from sqlite_master where name = 't_recommend_medicine';");
            // Zero rows means the table is missing. Any row, even a non-table object with that
            // name, makes this action skip.
            if (dataTable.Rows.Count == 0)
            {
                return true;
            }
            return false;
        }

        public void Execute()
        {
            // The if not exists clause keeps this statement harmless if the table appears between
            // the check and execution, since Worker checks every action before running any.
            SqliteQueryRunner.SaveOrUpdate(@"CREATE TABLE if not exists t_recommend_medicine
                           (
                             id TEXT PRIMARY KEY NOT NULL,
                             pharmacyId   INT,
                             pharmacyName TEXT,
                             matid        INT,
                             matCode TEXT,
                             barCode      TEXT,
                             matName TEXT,
                             commonName   TEXT,
                             dosage TEXT,
                             spec         TEXT,
                             unitId INT,
                             manufName    TEXT,
                             productArea TEXT,
                             licenseNum   TEXT,
                             headid TEXT
                            );");
        }
    }
}
