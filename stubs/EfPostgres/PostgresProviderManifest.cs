// Stand-in: the store types of the EF6 provider stand-in (see PostgresProviderServices), only those
// that PcInventory's model and EF's migration history table use.
using System;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Xml;

namespace EfPostgres
{
    public class PostgresProviderManifest : DbXmlEnabledProviderManifest
    {
        const string Manifest = @"<ProviderManifest Namespace=""PostgreSQL"" xmlns=""http://schemas.microsoft.com/ado/2006/04/edm/providermanifest"">
  <Types>
    <Type Name=""int4"" PrimitiveTypeKind=""Int32"" />
    <Type Name=""bool"" PrimitiveTypeKind=""Boolean"" />
    <Type Name=""float4"" PrimitiveTypeKind=""Single"" />
    <Type Name=""float8"" PrimitiveTypeKind=""Double"" />
    <Type Name=""numeric"" PrimitiveTypeKind=""Decimal"">
      <FacetDescriptions>
        <Precision Minimum=""1"" Maximum=""1000"" DefaultValue=""18"" Constant=""false"" />
        <Scale Minimum=""0"" Maximum=""1000"" DefaultValue=""2"" Constant=""false"" />
      </FacetDescriptions>
    </Type>
    <Type Name=""timestamp"" PrimitiveTypeKind=""DateTime"">
      <FacetDescriptions>
        <Precision DefaultValue=""6"" Constant=""true"" />
      </FacetDescriptions>
    </Type>
    <Type Name=""varchar"" PrimitiveTypeKind=""String"">
      <FacetDescriptions>
        <MaxLength Minimum=""1"" Maximum=""10485760"" DefaultValue=""10485760"" Constant=""false"" />
        <Unicode DefaultValue=""true"" Constant=""true"" />
        <FixedLength DefaultValue=""false"" Constant=""true"" />
      </FacetDescriptions>
    </Type>
    <Type Name=""bytea"" PrimitiveTypeKind=""Binary"">
      <FacetDescriptions>
        <MaxLength DefaultValue=""2147483647"" Constant=""true"" />
        <FixedLength DefaultValue=""false"" Constant=""true"" />
      </FacetDescriptions>
    </Type>
  </Types>
</ProviderManifest>";

        public PostgresProviderManifest() : base(XmlReader.Create(new StringReader(Manifest))) { }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Every information type throws in this stub, whereas a full EF6 provider manifest
            // returns readers for the store schema definition and mapping that schema tools ask
            // for.
            throw new NotSupportedException(informationType);
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
            => TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToEdmPrimitiveType[storeType.EdmType.Name]);

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            switch (kind)
            {
                case PrimitiveTypeKind.Int32: return Store("int4");
                case PrimitiveTypeKind.Boolean: return Store("bool");
                case PrimitiveTypeKind.Single: return Store("float4");
                case PrimitiveTypeKind.Double: return Store("float8");
                case PrimitiveTypeKind.DateTime: return Store("timestamp");
                case PrimitiveTypeKind.Binary: return Store("bytea");
                case PrimitiveTypeKind.Decimal:
                    return TypeUsage.CreateDecimalTypeUsage(StoreTypeNameToStorePrimitiveType["numeric"],
                        (byte)(Facet(edmType, "Precision") ?? (byte)18), (byte)(Facet(edmType, "Scale") ?? (byte)2));
                case PrimitiveTypeKind.String:
                    var maxLength = Facet(edmType, "MaxLength");
                    return maxLength == null
                        ? TypeUsage.CreateStringTypeUsage(StoreTypeNameToStorePrimitiveType["varchar"], true, false)
                        : TypeUsage.CreateStringTypeUsage(StoreTypeNameToStorePrimitiveType["varchar"], true, false, (int)maxLength);
                // Kinds other than these eight throw here; a full PostgreSQL provider also maps
                // others, such as Int64 to int8 and Guid to uuid.
                default: throw new NotSupportedException(kind.ToString());
            }
        }

        TypeUsage Store(string name) => TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType[name]);

        // A bounded facet's value, or null where the facet is missing or unbounded.
        static object Facet(TypeUsage type, string name)
            => type.Facets.TryGetValue(name, false, out var facet) && !facet.IsUnbounded ? facet.Value : null;
    }
}
