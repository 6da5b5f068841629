/*
 * Generic reply envelope pairing a code and message with a typed data payload.
 */
namespace Cash.Entity
{
    public class EvipReturnObject<T>
    {
        public string code { get; set; }
        public string message { get; set; }
        public T data { get; set; }
    }
}
