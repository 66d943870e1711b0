/*
 * Stand-in for the SQL Server distributed cache (AddDistributedSqlServerCache), since no SQL Server
 * runs here: an IDistributedCache keeping its entries in the table SchemaName.TableName (Id, Value,
 * ExpiresAtTime, SlidingExpirationInSeconds, AbsoluteExpiration, times in UTC) through the SQL
 * Server stand-in beside it. An entry with neither expiration slides for 20 minutes.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Caching.Distributed;
using Microsoft.Extensions.Caching.SqlServer;

namespace Microsoft.Extensions.Caching.SqlServer
{
    public class SqlServerCacheOptions
    {
        public string ConnectionString { get; set; }
        public string SchemaName { get; set; }
        public string TableName { get; set; }
    }

    /// <summary>
    /// Expired rows stay until they are overwritten or removed, whereas SqlServerCache also deletes
    /// them in a periodic scan.
    /// </summary>
    public class SqlServerCache : IDistributedCache
    {
        private readonly SqlServerCacheOptions options;

        public SqlServerCache(SqlServerCacheOptions options) => this.options = options;

        private SqlCommand Command(SqlConnection conn, string sql, string key)
        {
            SqlCommand cmd = new(sql.Replace("{table}", $"{options.SchemaName}.{options.TableName}"), conn);
            cmd.Parameters.AddWithValue("@Id", key);
            cmd.Parameters.AddWithValue("@Now", DateTime.UtcNow);
            return cmd;
        }

        private void Execute(string sql, string key, Action<SqlParameterCollection> bind = null)
        {
            using SqlConnection conn = new(options.ConnectionString);
            SqlCommand cmd = Command(conn, sql, key);
            bind?.Invoke(cmd.Parameters);
            conn.Open();
            cmd.ExecuteNonQuery();
        }

        private const string RefreshSql = @"
UPDATE {table}
SET ExpiresAtTime = CASE
    WHEN AbsoluteExpiration < DATE_ADD(@Now, INTERVAL SlidingExpirationInSeconds SECOND) THEN AbsoluteExpiration
    ELSE DATE_ADD(@Now, INTERVAL SlidingExpirationInSeconds SECOND) END
WHERE Id = @Id AND ExpiresAtTime > @Now AND SlidingExpirationInSeconds IS NOT NULL";

        /// <summary>
        /// Slides the entry's expiration and reads it on one connection.
        /// </summary>
        public byte[] Get(string key)
        {
            using SqlConnection conn = new(options.ConnectionString);
            conn.Open();
            Command(conn, RefreshSql, key).ExecuteNonQuery();
            using SqlDataReader reader = Command(conn, "SELECT Value FROM {table} WHERE Id = @Id AND ExpiresAtTime > @Now", key).ExecuteReader();
            return reader.Read() ? (byte[])reader["Value"] : null;
        }

        public void Refresh(string key) => Execute(RefreshSql, key);

        public void Remove(string key) => Execute("DELETE FROM {table} WHERE Id = @Id", key);

        public void Set(string key, byte[] value, DistributedCacheEntryOptions entry)
        {
            DateTime now = DateTime.UtcNow;
            // There is no check that the absolute expiration lies in the future: a past one is
            // stored as an already expired entry, where SqlServerCache throws
            // InvalidOperationException.
            DateTime? absolute = entry.AbsoluteExpiration?.UtcDateTime ?? now + entry.AbsoluteExpirationRelativeToNow;
            TimeSpan? sliding = entry.SlidingExpiration ?? (absolute == null ? TimeSpan.FromMinutes(20) : null);
            DateTime expires = sliding == null || absolute < now + sliding ? absolute.Value : now + sliding.Value;
            Execute(@"
REPLACE INTO {table} (Id, Value, ExpiresAtTime, SlidingExpirationInSeconds, AbsoluteExpiration)
VALUES (@Id, @Value, @ExpiresAtTime, @Sliding, @Absolute)", key, parameters =>
            {
                parameters.AddWithValue("@Value", value);
                parameters.AddWithValue("@ExpiresAtTime", expires);
                parameters.AddWithValue("@Sliding", (long?)sliding?.TotalSeconds);
                parameters.AddWithValue("@Absolute", absolute);
            });
        }

        /// <summary>
        /// These async members run the synchronous code and ignore the token, unlike
        /// SqlServerCache, which queries asynchronously.
        /// </summary>
        public Task<byte[]> GetAsync(string key, CancellationToken token = default) => Task.FromResult(Get(key));

        public Task RefreshAsync(string key, CancellationToken token = default)
        {
            Refresh(key);
            return Task.CompletedTask;
        }

        public Task RemoveAsync(string key, CancellationToken token = default)
        {
            Remove(key);
            return Task.CompletedTask;
        }

        public Task SetAsync(string key, byte[] value, DistributedCacheEntryOptions options, CancellationToken token = default)
        {
            Set(key, value, options);
            return Task.CompletedTask;
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class SqlServerCachingServicesExtensions
    {
        public static IServiceCollection AddDistributedSqlServerCache(this IServiceCollection services, Action<SqlServerCacheOptions> setupAction)
        {
            SqlServerCacheOptions options = new();
            setupAction(options);
            // The options go unchecked, while SqlServerCache rejects an empty connection string,
            // schema or table name.
            return services.AddSingleton<IDistributedCache>(new SqlServerCache(options));
        }
    }
}
