// Stand-in for Microsoft.JScript / Microsoft.JScript.Vsa (the .NET Framework JScript engine, absent under Mono):
// only Eval.JScriptEvaluate and VsaEngine.CreateEngine, which 005's ExpressionEngine calls; Jint does the evaluation.
namespace Microsoft.JScript.Vsa
{
    public class VsaEngine
    {
        internal readonly Jint.Engine Engine = new Jint.Engine();

        public static VsaEngine CreateEngine()
        {
            return new VsaEngine();
        }
    }
}

namespace Microsoft.JScript
{
    public static class Eval
    {
        public static object JScriptEvaluate(object source, Vsa.VsaEngine engine)
        {
            return engine.Engine.Evaluate(source.ToString()).ToObject();
        }
    }
}
