using System;
using Cash.Support.Data;

namespace Cash.DbRepair.Actions
{
   public class Action10:IAction
    {
       public Version TargetVersion { get; set; }

       public int Order => 10;

       public Action10()
       {
           this.TargetVersion=new Version(3,1,2,2);
       }
        public bool CanExecute()
        {
            var dataTable =
                  SqliteQueryRunner.QueryForDataTable(
                      "select * from sqlite_master where name = 't_column';");
            if (dataTable.Rows.Count == 0)
            {
                return true;
            }
            return false;
        }

        public void Execute()
        {
            // There is no if not exists here, so the statement raises an error if the table
            // already exists; Worker logs that as a warning and moves on.
            SqliteQueryRunner.SaveOrUpdate(@"CREATE TABLE t_column (
  id    INTEGER PRIMARY KEY NOT NULL,
  pharmacyId INTEGER,
  formName   TEXT,
  gridIndex    INTEGER,
  columnName    TEXT ,
  visible BOOL,
  [index] INTEGER,
  width INTEGER,
  align INTEGER);");
        }
    }
}
