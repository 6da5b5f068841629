using System;
using Cash.Support.Data;

namespace Cash.DbRepair.Actions
{
   public class Action8:IAction
    {
       public Version TargetVersion { get; set; }

       public int Order => 8;

       public Action8()
       {
           this.TargetVersion=new Version(3,1,1,3);
       }
        public bool CanExecute()
        {
            var dataTable =
                      SqliteQueryRunner.QueryForDataTable(
                          "select * from sqlite_master where name = 't_vip' and sql like '%evipId%';");
            // The check keys on evipId alone, the last of the four columns Execute adds.
            if (dataTable.Rows.Count == 0)
            {
                return true;
            }
            return false;
        }

        public void Execute()
        {
            SqliteQueryRunner.SaveOrUpdate(@"ALTER TABLE t_vip ADD COLUMN isEvip integer;
ALTER TABLE t_vip ADD COLUMN isMigrate integer;
ALTER TABLE t_vip ADD COLUMN vipuuid text;
ALTER TABLE t_vip ADD COLUMN evipId text;");
        }
    }
}
