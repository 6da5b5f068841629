// Example plug-in: a stand-in for the Beijing medical-insurance provider DLL. The real one drives a card reader and the
// insurance server; this one reads no card and settles nothing, so the loader has a provider to find.
using Cash.MedIns.Core.Provider;
using Cash.MedIns.Model;

namespace BeiJingMedIns
{
    public class BeiJingMedInsProvider : AbstractMedInsProvider
    {
        public override Policyolder ReadMedInsCardInfo()
        {
            return new Policyolder();
        }
    }
}
