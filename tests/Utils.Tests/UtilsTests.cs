/*
 * Checks the Utils helpers against fixed expected values: the uppercase hex MD5 string, truncation
 * that HTML-encodes text and returns a count through an out parameter, and reading appsettings
 * keys. Also runs a CustomerRedis round trip against a live Redis server at the configured
 * address.
 */
using System;
using System.Threading.Tasks;
using CSRedis;
using Xunit;

namespace Utils.Tests
{
    public class Item
    {
        public string Name { get; set; }
        public int Count { get; set; }
    }

    public class UtilsTests
    {
        [Fact]
        public void UserMd5GivesUppercaseHex()
        {
            Assert.Equal("21232F297A57A5A743894A0E4A801FC3", GetMD5String.UserMd5("admin"));
        }

        [Fact]
        public void StringTruncatEncodesAndCuts()
        {
            // Here "中文abc" with limit 5 is expected to keep "中文a", add the suffix and report 3.
            Assert.Equal("中文a...", StringOpertor.StringTruncat("中文abc", 5, "...", out int n));
            Assert.Equal(3, n);
            Assert.Equal("&lt;b&gt;...", StringOpertor.StringTruncat("<b>中a文</b>", 10, "...", out n));
            Assert.Equal(9, n);
            Assert.Equal("abc...", StringOpertor.StringTruncat("abcdef", 3, "...", out n));
            // Text that is not cut gets no suffix, yet is still HTML-encoded.
            Assert.Equal("a&lt;b&gt;", StringOpertor.StringTruncat("a<b>", 10, "...", out n));
            Assert.Equal(10, n);
        }

        [Fact]
        public void ConfigHelperReadsAppsettings()
        {
            Assert.Equal("127.0.0.1:6379", ConfigHelper.GetValue("Redis:ConnectionString"));
            Assert.Null(ConfigHelper.GetValue("Redis:Missing"));
        }

        [Fact]
        public async Task CustomerRedisSetsAndGets()
        {
            RedisHelper.Initialization(new CSRedisClient(ConfigHelper.GetValue("Redis:ConnectionString")));
            Utils.IRedisClient redis = new CustomerRedis();
            // A fresh GUID prefix keeps keys from colliding with other runs.
            var key = "utils-test:" + Guid.NewGuid();

            redis.Set(key + ":s", "v1", 60);
            Assert.Equal("v1", redis.Get(key + ":s"));
            // A TTL from 1 to 60 shows the 60-second expiry was applied.
            Assert.InRange(RedisHelper.Ttl(key + ":s"), 1, 60);
            redis.Set(key + ":o", new Item { Name = "a", Count = 3 });
            var item = redis.Get<Item>(key + ":o");
            Assert.Equal(("a", 3), (item.Name, item.Count));
            // Redis reports -1 for a key with no expiry, as with the default expiresSec of 0.
            Assert.Equal(-1, RedisHelper.Ttl(key + ":o"));

            await redis.SetAsync(key + ":as", "v2");
            Assert.Equal("v2", await redis.GetAsync(key + ":as"));
            await redis.SetAsync(key + ":ao", new Item { Name = "b", Count = 4 });
            item = await redis.GetAsync<Item>(key + ":ao");
            Assert.Equal(("b", 4), (item.Name, item.Count));

            // A key that was never set reads back as null.
            Assert.Null(redis.Get(key + ":none"));
            // Cleanup runs only if every earlier assertion passed.
            RedisHelper.Del(key + ":s", key + ":o", key + ":as", key + ":ao");
        }
    }
}
