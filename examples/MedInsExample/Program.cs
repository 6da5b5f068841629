using System;
using Cash.MedIns.Core.Provider;
using Cash.MedIns.Utils;

namespace MedInsExample
{
    /// <summary>
    /// Lists the insurance regions, loads each region's provider DLL from this folder and reads a card with it.
    /// Only BeiJingMedIns.dll is beside this example, so the other regions report their missing provider.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            foreach (var region in MedInsUtils.GetMedInsRegions())
            {
                try
                {
                    var provider = MedInsProviderFactory.GetMedInsProvider(region.Key);
                    Console.WriteLine($"{region.Value.Province}{region.Value.City}: {provider.GetType().FullName}, 读卡: {provider.ReadMedInsCardInfo() != null}, 结算: {provider.Settlement()}");
                }
                catch (DllNotFoundException ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }
    }
}
