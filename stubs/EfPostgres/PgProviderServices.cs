// Stands in for a served Entity Framework 6 provider for PostgreSQL (the NuGet registry serves
// none). It turns EF's command trees into PostgreSQL SQL and hands connections and commands to
// Npgsql.
using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using Npgsql;
using NpgsqlTypes;

namespace EfPostgres
{
    /// <summary>Registered in App.config under the invariant name "Npgsql".</summary>
    public sealed class PgProviderServices : DbProviderServices
    {
        public static readonly PgProviderServices Instance = new PgProviderServices();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            command.CommandText = new PgSqlGenerator(command).Generate(commandTree);
            foreach (var p in commandTree.Parameters)
            {
                if (!command.Parameters.Contains(p.Key))
                    command.Parameters.Add(CreateParameter(p.Key, p.Value, null));
            }
            return CreateCommandDefinition(command);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // The token is fixed, whatever the connection; the Npgsql EF6 provider derives it from
            // the server version instead.
            return "15";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            // The token is ignored here, so one manifest serves every server version.
            return new PgProviderManifest();
        }

        /// <summary>A parameter typed after the EDM type; the value may be set later by EF.</summary>
        internal static NpgsqlParameter CreateParameter(string name, TypeUsage type, object value)
        {
            var parameter = new NpgsqlParameter { ParameterName = name, Value = value ?? DBNull.Value };
            var primitive = type.EdmType as PrimitiveType;
            if (primitive != null)
            {
                switch (primitive.PrimitiveTypeKind)
                {
                    case PrimitiveTypeKind.Boolean: parameter.NpgsqlDbType = NpgsqlDbType.Boolean; break;
                    case PrimitiveTypeKind.Int16: parameter.NpgsqlDbType = NpgsqlDbType.Smallint; break;
                    case PrimitiveTypeKind.Int32: parameter.NpgsqlDbType = NpgsqlDbType.Integer; break;
                    case PrimitiveTypeKind.Int64: parameter.NpgsqlDbType = NpgsqlDbType.Bigint; break;
                    case PrimitiveTypeKind.Decimal: parameter.NpgsqlDbType = NpgsqlDbType.Numeric; break;
                    case PrimitiveTypeKind.String: parameter.NpgsqlDbType = NpgsqlDbType.Text; break;
                    case PrimitiveTypeKind.DateTime: parameter.NpgsqlDbType = NpgsqlDbType.Timestamp; break;
                    case PrimitiveTypeKind.Double: parameter.NpgsqlDbType = NpgsqlDbType.Double; break;
                    case PrimitiveTypeKind.Single: parameter.NpgsqlDbType = NpgsqlDbType.Real; break;
                    case PrimitiveTypeKind.Guid: parameter.NpgsqlDbType = NpgsqlDbType.Uuid; break;
                    case PrimitiveTypeKind.Binary: parameter.NpgsqlDbType = NpgsqlDbType.Bytea; break;
                }
            }
            return parameter;
        }
    }
}
