using System;
using Cash.Support.Data;

namespace Cash.DbRepair.Actions
{
   public class Action0:IAction
    {
       public Version TargetVersion { get; set; }

       public int Order => 0;

       public Action0()
       {
           this.TargetVersion=new Version(2,1,11,7);
       }
        public bool CanExecute()
        {
            var dataTable =
                     SqliteQueryRunner.QueryForDataTable(
                         "select * from sqlite_master where name = 't_payment_type';");
            // An empty result from sqlite_master means no object of that name exists yet, so the
            // create statement is needed.
            if (dataTable.Rows.Count == 0)
            {
                return true;
            }
            return false;
        }

        public void Execute()
        {
            SqliteQueryRunner.SaveOrUpdate(@"CREATE TABLE t_payment_type (
id integer primary key not null,
pharmacyId integer not null,
[name] text,
hide  bool,
[system] bool,
[delete] bool,
createDate datetime,
createUser integer,
updateDate datetime,
updateUser integer
);");

        }
    }
}
