using System.IO.Pipes;

namespace com.ixbenex.launcher.engines
{
    /// <summary>
    /// The pipe server and read buffer passed through its asynchronous connect and read callbacks.
    /// </summary>
    public class PipeState
    {
        public NamedPipeServerStream Pipe { get; set; }
        public byte[] Buffer { get; set; }
        public int Offset { get; set; }
        public int Length { get; set; }
    }
}
