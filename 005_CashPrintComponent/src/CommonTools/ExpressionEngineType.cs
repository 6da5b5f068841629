/*
 * Names the two expression engine kinds, C# and JavaScript.
 */
namespace Cash.PrintComponent.CommonTools
{
    /// <summary>
    /// 表达式引擎类型
    /// </summary>
    internal enum ExpressionEngineType
    {
        CSharp,
        JavaScript
    }
}
