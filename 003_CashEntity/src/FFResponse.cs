using System;
using Newtonsoft.Json;

namespace Cash.Entity
{
    /// <summary>
    /// 范围外部查询接口的默认返回信息
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class FFResponse<T>
    {
        /// <summary>
        /// 返回码 成功时返回0 其他时为非0
        /// </summary>
        [JsonProperty("code")]
        public String Code { get; set; }

        /// <summary>
        /// 返回的描述信息，成功时为“提示信息”,为非0时为错误信息
        /// </summary>
        [JsonProperty("message")]
        public String Message { get; set; }

        /// <summary>
        /// 返回的数据正文
        /// </summary>
        [JsonProperty("data")]
        public T Data { get; set; }

    }
}
