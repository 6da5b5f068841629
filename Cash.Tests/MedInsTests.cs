using System;
using System.IO;
using System.Reflection;
using Cash.MedIns.Core.Provider;
using Cash.MedIns.Enum;
using Xunit;

namespace Cash.Tests
{
    public class MedInsTests
    {
        [Fact]
        public void LoaderFindsTheRegionsProviderAndReportsAMissingOne()
        {
            // BeiJingMedIns.dll (the example plug-in) is copied beside the tests; the ZiBo one is not there. The loader
            // appends the file name to the base directory, which ends with a separator in an installed program.
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var provider = MedInsProviderFactory.GetMedInsProvider(MedInsRegion.BeiJing);
            Assert.Equal("BeiJingMedIns.BeiJingMedInsProvider", provider.GetType().FullName);
            Assert.Same(provider, MedInsProviderFactory.GetMedInsProvider(MedInsRegion.BeiJing));

            var ex = Assert.Throws<DllNotFoundException>(() => MedInsProviderFactory.GetMedInsProvider(MedInsRegion.ShanDongZiBo));
            Assert.Equal("山东省淄博医保Provider缺失，请更新程序并重新设置医保地区后重新尝试。", ex.Message);
        }
    }
}
