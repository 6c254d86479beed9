/*
 * Reads the Redis connection string from configuration and initializes RedisHelper with it. Stores
 * args[0] → args[1] with a 60-second expiry through the sync and async IRedisClient calls,
 * printing each read-back. Then prints the MD5 string of args[1] and args[2] truncated to 10 plus
 * its out count.
 */
using CSRedis;
using System;
using System.Threading.Tasks;
using Utils;

namespace Demo
{
    public class Program
    {
        /// <summary>
        /// 示例：Demo &lt;key&gt; &lt;value&gt; &lt;text&gt;
        /// </summary>
        public static async Task Main(string[] args)
        {
            RedisHelper.Initialization(new CSRedisClient(ConfigHelper.GetValue("Redis:ConnectionString")));
            Utils.IRedisClient redis = new CustomerRedis();

            // Needs at least three arguments, or the args access throws.
            redis.Set(args[0], args[1], 60);
            Console.WriteLine(redis.Get(args[0]));
            await redis.SetAsync(args[0], args[1], 60);
            Console.WriteLine(await redis.GetAsync(args[0]));
            Console.WriteLine(GetMD5String.UserMd5(args[1]));
            Console.WriteLine(StringOpertor.StringTruncat(args[2], 10, "...", out int n) + " " + n);
        }
    }
}
