namespace Cash.MedIns.Model
{
    /// <summary>
    /// 参保人员
    /// </summary>
    public class Policyolder
    {
    }
}
