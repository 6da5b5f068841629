/*
 * Contract for each repair step: version gate, run order, check, execute.
 */
using System;

namespace Cash.DbRepair
{
   public interface IAction
    {
        Version TargetVersion { get; set; }

        int Order { get; }

        bool CanExecute();

        void Execute();
    }
}
