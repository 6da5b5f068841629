using System;
using Cash.Support.Data;

namespace Cash.DbRepair.Actions
{
   public class Action6:IAction
    {
       public Version TargetVersion { get; set; }

       public int Order => 6;

       public Action6()
       {
           this.TargetVersion=new Version(3,1,1,3);
       }
        public bool CanExecute()
        {
            var dataTable =
                      SqliteQueryRunner.QueryForDataTable(
                          "select * from sqlite_master where name = 't_sales' and sql like '%evipId%';");
            if (dataTable.Rows.Count == 0)
            {
                return true;
            }
            return false;
        }

        public void Execute()
        {
            // The three ALTER statements go in one call. CanExecute looks only for evipId, so that
            // one column decides whether all three are added.
            SqliteQueryRunner.SaveOrUpdate(@"ALTER TABLE t_sales ADD COLUMN evipId text;
ALTER TABLE t_sales ADD COLUMN evipActivityId text;
ALTER TABLE t_sales ADD COLUMN evipCardCode text;");
        }
    }
}
