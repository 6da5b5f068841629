/*
 * Keeps one instance per T, created through reflection so that non-public constructors work. Both
 * methods lock the same object, so creation and replacement do not overlap.
 */
using System;

namespace Cash.Support.Tools
{
    /// <summary>
    /// 单例提供类：每个类型一个实例，首次使用时创建（可用非公开构造函数）
    /// </summary>
    public static class Singleton<T> where T : class
    {
        private static readonly object LockObj = new object();
        private static T _instance;

        public static T GetInstance()
        {
            lock (LockObj)
            {
                return _instance ?? (_instance = (T)Activator.CreateInstance(typeof(T), true));
            }
        }

        /// <summary>
        /// 丢弃当前实例，下次取用时重新创建（数据同步后重新加载缓存）
        /// </summary>
        public static void ReBuildInstance()
        {
            lock (LockObj)
            {
                // Replaces the instance at once with a new one; callers that still hold the old
                // reference keep using it.
                _instance = (T)Activator.CreateInstance(typeof(T), true);
            }
        }
    }
}
