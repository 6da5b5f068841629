/*
 * Evaluates a boolean expression string as either C# or JScript, with one lazily created shared
 * engine per language. The C# path compiles the expression into a small in-memory assembly and
 * calls it by reflection. The JScript path hands the text to a new script engine. TestExpression
 * picks the path from the engine type fixed at construction.
 */
using System;
using System.CodeDom.Compiler;
using System.Text;
using Microsoft.CSharp;
using Microsoft.JScript;
using Microsoft.JScript.Vsa;

namespace Cash.PrintComponent.CommonTools
{
    /// <summary>
    /// 表达式引擎
    /// </summary>
    public class ExpressionEngine
    {
        #region fields

        private readonly ExpressionEngineType _engineType;
        /// <summary>
        /// Set only for the C# engine. The JavaScript engine leaves this field and the compiler
        /// parameters null, and its path never reads them.
        /// </summary>
        private readonly CodeDomProvider _provider;
        private readonly CompilerParameters _compilerParameters;
        /// <summary>
        /// Created on the first request and returned on every later call.
        /// </summary>
        private static ExpressionEngine _csharpEngine;
        private static ExpressionEngine _javascriptEngine;

        #endregion

        #region constructor

        private ExpressionEngine(ExpressionEngineType engineType)
        {
            _engineType = engineType;
            if (engineType == ExpressionEngineType.CSharp)
            {
                _provider = new CSharpCodeProvider();
                _compilerParameters = new CompilerParameters();
                _compilerParameters.ReferencedAssemblies.Add("System.dll");
                // Output stays in memory, so each evaluation loads a new assembly into the current
                // process instead of writing a file.
                _compilerParameters.GenerateInMemory = true;
                _compilerParameters.GenerateExecutable = false;
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// 创建C#表达式解释机
        /// </summary>
        /// <returns>C#表达式解释机</returns>
        public static ExpressionEngine GetCSharpEngine()
        {
            return _csharpEngine ?? (_csharpEngine = new ExpressionEngine(ExpressionEngineType.CSharp));
        }

        /// <summary>
        /// 创建Js表达式解释机
        /// </summary>
        /// <returns>js表达式解释机</returns>
        public static ExpressionEngine GetJavaScriptEngine()
        {
            return _javascriptEngine ?? (_javascriptEngine= new ExpressionEngine(ExpressionEngineType.JavaScript));
        }

        /// <summary>
        /// 测试表达式（返回的必须是布尔表达式）
        /// </summary>
        /// <param name="expression"> C#或JavaScript表达式 </param>
        /// <returns> 表达式结果 </returns>
        public bool TestExpression(string expression)
        {
            switch (_engineType)
            {
                case ExpressionEngineType.CSharp:
                    return TestExpressionCSharp(expression);
                case ExpressionEngineType.JavaScript:
                    return TestExpressionJs(expression);
            }
            // Reached only for an engine type that neither case above handles.
            return false;
        }

        /// <summary>
        /// 测试表达式（返回的必须是布尔表达式） 如1==1
        /// </summary>
        /// <param name="expression">C#表达式</param>
        /// <returns>表达式结果</returns>
        private bool TestExpressionCSharp(string expression)
        {
            StringBuilder cs = new StringBuilder();
            cs.Append("using System;" + Environment.NewLine);
            cs.Append("namespace Expression" + Environment.NewLine);
            cs.Append("{" + Environment.NewLine);
            cs.Append("   public class JudgeExpression" + Environment.NewLine);
            cs.Append("   {" + Environment.NewLine);
            cs.Append("       public bool TestExpression()" + Environment.NewLine);
            cs.Append("       {" + Environment.NewLine);
            // The expression is pasted into a return statement. For "1==1" the method body becomes
            // return 1==1;, and any expression that is not of type bool fails to compile.
            cs.Append("           return " + expression + ";" + Environment.NewLine);
            cs.Append("       }" + Environment.NewLine);
            cs.Append("   }" + Environment.NewLine);
            cs.Append("}" + Environment.NewLine);
            // A new assembly is compiled on every call, and nothing is cached between evaluations.
            var compilerResults = _provider.CompileAssemblyFromSource(_compilerParameters, cs.ToString());
            // Any entry in Errors becomes one generic exception, and the compiler's messages are
            // not passed on.
            if (compilerResults.Errors.Count > 0)
                throw new Exception("表达式存在错误！");
            var obj = compilerResults.CompiledAssembly.CreateInstance("Expression.JudgeExpression");
            return (bool)obj.GetType().GetMethod("TestExpression").Invoke(obj, null);
        }

        /// <summary>
        /// 测试表达式（返回的必须是布尔表达式）
        /// </summary>
        /// <param name="expression">JavaScript表达式</param>
        /// <returns>表达式结果</returns>
        private bool TestExpressionJs(string expression)
        {
            // A new script engine is created on each call. The result is cast to bool, so an
            // expression that yields a number or a string throws InvalidCastException.
            var vsaEngine = VsaEngine.CreateEngine();
            return (bool)Eval.JScriptEvaluate(expression, vsaEngine);
        }

        #endregion
    }
}
