/*
 * Supplies the two values CipherHelper's forwarding calls need: a new ReflectionInvoker over one
 * lazily created, shared ItemRegistry, and the embedded resource stream, which is opened once per
 * thread and then reused.
 */
using System;
using System.Runtime.CompilerServices;
internal sealed partial class RuntimeBridge
{
    /// <summary>
    /// 实例缓存
    /// </summary>
    private static ItemRegistry m_Registry = null;
    /// <summary>
    /// ThreadStatic, so each thread opens and keeps its own stream. If the resource is missing, the
    /// lookup returns null, and it is retried on the next call.
    /// </summary>
    [ThreadStatic()]
    private static System.IO.Stream m_Stream = null;
    /// <summary>
    /// 获取调用会话实例
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public static ReflectionInvoker AcquireSession()
    {
        if (m_Registry != null)
        {
            return new ReflectionInvoker(m_Registry);
        }
        m_Registry = new ItemRegistry();
        return new ReflectionInvoker(m_Registry);
    }
    /// <summary>
    /// 获取程序集内嵌的资源流
    /// </summary>
    public static System.IO.Stream GetResourceStream()
    {
        if (m_Stream != null)
        {
            return m_Stream;
        }
        m_Stream = typeof(RuntimeBridge).Assembly.GetManifestResourceStream("d01efb34596b4a97b03748cd8896a14a");
        return m_Stream;
    }
}
