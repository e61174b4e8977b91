// Stands in for the provider manifest of a served Entity Framework 6 provider for PostgreSQL:
// maps the EDM types to the PostgreSQL store types listed in ProviderManifest.xml.
using System;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.Xml;

namespace EfPostgres
{
    internal sealed class PgProviderManifest : DbXmlEnabledProviderManifest
    {
        public PgProviderManifest()
            : base(XmlReader.Create(typeof(PgProviderManifest).Assembly.GetManifestResourceStream("EfPostgres.ProviderManifest.xml")))
        {
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Unlike the Npgsql EF6 provider, which supplies the store schema definition and
            // mapping, this stub throws for every information type.
            throw new ProviderIncompatibleException("The PostgreSQL stand-in provider offers no schema information (" + informationType + ").");
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            string name = storeType.EdmType.Name;
            PrimitiveType edm = StoreTypeNameToEdmPrimitiveType[name];
            switch (name)
            {
                case "varchar":
                    int? length = FacetInt(storeType, "MaxLength");
                    return length.HasValue
                        ? TypeUsage.CreateStringTypeUsage(edm, true, false, length.Value)
                        : TypeUsage.CreateStringTypeUsage(edm, true, false);
                case "text":
                    return TypeUsage.CreateStringTypeUsage(edm, true, false);
                case "numeric":
                    int? precision = FacetInt(storeType, "Precision");
                    int? scale = FacetInt(storeType, "Scale");
                    return precision.HasValue && scale.HasValue
                        ? TypeUsage.CreateDecimalTypeUsage(edm, (byte)precision.Value, (byte)scale.Value)
                        : TypeUsage.CreateDecimalTypeUsage(edm);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var primitive = edmType.EdmType as PrimitiveType;
            if (primitive == null)
                throw new NotSupportedException("No PostgreSQL type for " + edmType.EdmType.Name);
            switch (primitive.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: return Store("bool");
                case PrimitiveTypeKind.Int16: return Store("smallint");
                case PrimitiveTypeKind.Int32: return Store("int");
                case PrimitiveTypeKind.Int64: return Store("bigint");
                case PrimitiveTypeKind.DateTime: return Store("timestamp");
                case PrimitiveTypeKind.Decimal:
                    int? precision = FacetInt(edmType, "Precision");
                    int? scale = FacetInt(edmType, "Scale");
                    return precision.HasValue && scale.HasValue
                        ? TypeUsage.CreateDecimalTypeUsage(StoreTypeNameToStorePrimitiveType["numeric"], (byte)precision.Value, (byte)scale.Value)
                        : Store("numeric");
                case PrimitiveTypeKind.String:
                    int? length = FacetInt(edmType, "MaxLength");
                    return length.HasValue && length.Value <= 10485760
                        ? TypeUsage.CreateStringTypeUsage(StoreTypeNameToStorePrimitiveType["varchar"], true, false, length.Value)
                        : Store("text");
                // Double, Single, Guid and Binary fall through to this branch and throw in this
                // stub, whereas the Npgsql EF6 provider maps them to PostgreSQL types.
                // CreateParameter in PgProviderServices does give those kinds a parameter type.
                default:
                    throw new NotSupportedException("No PostgreSQL type for " + primitive.PrimitiveTypeKind);
            }
        }

        private TypeUsage Store(string name)
        {
            return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType[name]);
        }

        private static int? FacetInt(TypeUsage type, string facetName)
        {
            Facet facet;
            if (type.Facets.TryGetValue(facetName, false, out facet) && !facet.IsUnbounded && facet.Value != null)
                return Convert.ToInt32(facet.Value);
            return null;
        }
    }
}
