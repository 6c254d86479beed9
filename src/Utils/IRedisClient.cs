using System.Threading.Tasks;

namespace Utils
{
    /// <summary>
    /// 接口的介绍：redis 客户端
    /// </summary>
    public interface IRedisClient
    {
        /// <summary>
        /// 获取字符串类型的值
        /// </summary>
        string Get(string key);

        /// <summary>
        /// 获取泛型实体类
        /// </summary>
        T Get<T>(string key) where T : new();

        /// <summary>
        /// 对象序列化存储，expiresSec 单位秒
        /// </summary>
        void Set(string key, object t, int expiresSec = 0);

        /// <summary>
        /// 异步执行 获取字符串类型的值
        /// </summary>
        Task<string> GetAsync(string key);

        /// <summary>
        /// 异步执行 获取泛型实体类
        /// </summary>
        Task<T> GetAsync<T>(string key) where T : new();

        /// <summary>
        /// 异步执行 对象序列化存储，expiresSec 单位秒
        /// </summary>
        Task SetAsync(string key, object t, int expiresSec = 0);
    }
}
