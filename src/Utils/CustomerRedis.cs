using CSRedis;
using System.Threading.Tasks;
using Utils;

namespace Utils
{
    /// <summary>
    /// 类的介绍：redis 客户端
    /// </summary>
    public class CustomerRedis : IRedisClient
    {
        /// <summary>
        /// 获取字符串类型的值
        /// </summary>
        /// <param name="key">键</param>
        /// <returns></returns>
        public string Get(string key)
        {
            // Every member forwards to the static RedisHelper, so instances hold no state and all
            // share whatever RedisHelper was set up with.
            return RedisHelper.Get(key);
        }

        /// <summary>
        /// 获取泛型实体类
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="key">键</param>
        /// <returns></returns>
        public T Get<T>(string key) where T : new()
        {
            // The new() constraint comes from this interface. RedisHelper does the
            // deserialization.
            return RedisHelper.Get<T>(key);
        }

        /// <summary>
        /// 对象序列化存储 
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="t"></param>
        /// <param name="expiresSec">单位秒 </param>
        public void Set(string key, object t, int expiresSec = 0)
        {
            // expiresSec is in seconds. The default 0 is passed to RedisHelper unchanged, and
            // RedisHelper decides what it means.
            RedisHelper.Set(key, t, expiresSec);
        }

        /// <summary>
        /// 异步执行 获取字符串类型的值
        /// </summary>
        /// <param name="key">键</param>
        /// <returns></returns>
        public async Task<string> GetAsync(string key)
        {
            return await RedisHelper.GetAsync(key);
        }

        /// <summary>
        /// 异步执行 获取泛型实体类
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="key">键</param>
        /// <returns></returns>
        public async Task<T> GetAsync<T>(string key) where T : new()
        {
            return await RedisHelper.GetAsync<T>(key);
        }

        /// <summary>
        ///  异步执行 对象序列化存储 
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="t"></param>
        /// <param name="expiresSec">单位秒 </param>
        public async Task SetAsync(string key, object t, int expiresSec = 0)
        {
            // Awaiting here makes RedisHelper's exceptions surface through this method's task.
            await RedisHelper.SetAsync(key, t, expiresSec);
        }
    }
}
