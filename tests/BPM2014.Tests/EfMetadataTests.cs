/*
 * Checks the EF model embedded in the entity assembly against the entity classes as EF's object
 * layer loads them, the context's ObjectSet properties, and the CREATE TABLE statements of the SQL
 * script beside the tests. Conceptual entities and associations are matched one by one with the
 * loaded O-space. Each set is then followed from the conceptual container through its mapping
 * fragment to the store entity type, and on to the script's table and columns. Schema() parses the
 * script into lowercased names. Most asserts join a member's name into both compared strings, so a
 * failure names the member.
 */
using System;
using System.Collections.Generic;
using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using WELVIVO;
using Xunit;

namespace BPM2014.Tests
{
    // Every EF job (players loaded, results saved, draft, interviews, newspaper, European standings)
    // opens BM_databaseEntities on res://*/BM_database.csdl|ssdl|msl. EF4 loads no model under Mono,
    // so the metadata is checked here against what EF4 would hold it to: the entity classes as EF4
    // reads them (O-space from the attributes), the context's sets, and the shipped schema.
    public class EfMetadataTests
    {
        static XElement Res(Assembly a, string nom)
        {
            // The stream is disposed once parsed; the returned tree no longer needs it.
            using (var s = a.GetManifestResourceStream(nom)) return XElement.Load(s);
        }

        /// <summary>
        /// ToDictionary throws on two siblings with one Name, so a duplicated entity, property or
        /// set fails here; a lookup of an absent name throws KeyNotFoundException.
        /// </summary>
        static Dictionary<string, XElement> Par(XElement e, XName n) => e.Elements(n).ToDictionary(x => (string)x.Attribute("Name"));

        [Fact]
        public void LesMetadonneesCorrespondentAuxEntitesEtAuSchema()
        {
            var asm = typeof(BM_databaseEntities).Assembly;
            XElement csdl = Res(asm, "BM_database.csdl"), ssdl = Res(asm, "BM_database.ssdl"), msl = Res(asm, "BM_database.msl");
            XNamespace c = csdl.Name.Namespace, s = ssdl.Name.Namespace, m = msl.Name.Namespace;
            Assert.Equal("BM_databaseModel", (string)csdl.Attribute("Namespace"));
            Assert.Equal("System.Data.SqlServerCe.4.0", (string)ssdl.Attribute("Provider"));
            var oc = new ObjectItemCollection();
            oc.LoadFromAssembly(asm); // throws on a navigation property whose relationship is not declared
            var types = Par(csdl, c + "EntityType");
            // Indexed by RelationshipMultiplicity (ZeroOrOne 0, One 1, Many 2), giving the CSDL
            // spelling of each end.
            var mult = new[] { "0..1", "1", "*" };
            foreach (var o in oc.GetItems<EntityType>())
            {
                // Only classes EF loads are checked; a CSDL entity with no class is not.
                var t = types[o.Name];
                // Both key lists are sorted, so declaration order does not matter.
                Assert.Equal(o.KeyMembers.Select(k => k.Name).OrderBy(x => x), t.Element(c + "Key").Elements().Select(k => (string)k.Attribute("Name")).OrderBy(x => x));
                var props = Par(t, c + "Property");
                // Equal counts plus the per-name lookup below mean both sides hold the same
                // property names.
                Assert.Equal(o.Properties.Count, props.Count);
                foreach (var p in o.Properties)
                {
                    // The PrimitiveType cast requires every scalar to be primitive; the bool cast
                    // throws if the CSDL property has no Nullable attribute.
                    Assert.Equal(o.Name + "." + p.Name + " " + ((PrimitiveType)p.TypeUsage.EdmType).PrimitiveTypeKind + " " + p.Nullable,
                        o.Name + "." + p.Name + " " + props[p.Name].Attribute("Type").Value + " " + (bool)props[p.Name].Attribute("Nullable"));
                }
                var navs = Par(t, c + "NavigationProperty");
                Assert.Equal(o.NavigationProperties.Count, navs.Count);
                // A navigation property must name the same relationship and target role on both
                // sides.
                foreach (var n in o.NavigationProperties)
                    Assert.Equal(n.RelationshipType.FullName + "/" + n.ToEndMember.Name, navs[n.Name].Attribute("Relationship").Value + "/" + navs[n.Name].Attribute("ToRole").Value);
            }
            var assocs = Par(csdl, c + "Association");
            var container = csdl.Element(c + "EntityContainer");
            foreach (var a in oc.GetItems<AssociationType>())
            {
                // Each end becomes "role:entity:multiplicity", the CSDL type stripped of its
                // namespace, and both lists are sorted.
                Assert.Equal(a.AssociationEndMembers.Select(e => e.Name + ":" + ((RefType)e.TypeUsage.EdmType).ElementType.Name + ":" + mult[(int)e.RelationshipMultiplicity]).OrderBy(x => x),
                    assocs[a.Name].Elements(c + "End").Select(e => e.Attribute("Role").Value + ":" + e.Attribute("Type").Value.Split('.').Last() + ":" + e.Attribute("Multiplicity").Value).OrderBy(x => x));
                // Every association also needs an AssociationSet in the container.
                Assert.Contains(container.Elements(c + "AssociationSet"), x => (string)x.Attribute("Association") == a.FullName);
            }

            // Each set of the context, mapped to a table of the SSDL, and that table in the shipped schema.
            var schema = Schema();
            var sets = Par(container, c + "EntitySet");
            var maps = Par(msl.Element(m + "EntityContainerMapping"), m + "EntitySetMapping");
            var storeSets = Par(ssdl.Element(s + "EntityContainer"), s + "EntitySet");
            var storeTypes = Par(ssdl, s + "EntityType");
            var objectSets = typeof(BM_databaseEntities).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(ObjectSet<>)).ToList();
            // Pins the set count, so adding or removing an ObjectSet property needs this number
            // changed.
            Assert.Equal(86, objectSets.Count);
            foreach (var os in objectSets)
            {
                // The CSDL EntitySet must carry the property's name and its generic argument's
                // type.
                Assert.Equal("BM_databaseModel." + os.PropertyType.GetGenericArguments()[0].Name, (string)sets[os.Name].Attribute("EntityType"));
                // Single throws unless the set mapping has exactly one fragment.
                var frag = maps[os.Name].Descendants(m + "MappingFragment").Single();
                // From the fragment's store set to its SSDL entity type, namespace stripped.
                var table = storeTypes[storeSets[(string)frag.Attribute("StoreEntitySet")].Attribute("EntityType").Value.Split('.').Last()];
                var cols = Par(table, s + "Property");
                var scalars = frag.Elements(m + "ScalarProperty").ToList();
                // Every conceptual property must be mapped, and nothing else.
                Assert.Equal(Par(types[os.PropertyType.GetGenericArguments()[0].Name], c + "Property").Keys.OrderBy(x => x), scalars.Select(x => (string)x.Attribute("Name")).OrderBy(x => x));
                // Schema keys are lowercased, so table names match ignoring case.
                Assert.True(schema.ContainsKey(table.Attribute("Name").Value.ToLower()), "table absente du schéma : " + table.Attribute("Name").Value);
                var sql = schema[table.Attribute("Name").Value.ToLower()];
                foreach (var col in scalars.Select(x => cols[(string)x.Attribute("ColumnName")]))
                {
                    string nom = table.Attribute("Name").Value + "." + col.Attribute("Name").Value;
                    Assert.True(sql.ContainsKey(col.Attribute("Name").Value.ToLower()), "colonne absente du schéma : " + nom);
                    // The SSDL type is compared with the script's lowercased type: Type="int" with
                    // StoreGeneratedPattern="Identity" matches "[id] INT IDENTITY(1,1) NOT NULL"
                    // as "int identity", but "INT" would not.
                    Assert.Equal(nom + " " + col.Attribute("Type").Value + ((string)col.Attribute("StoreGeneratedPattern") == "Identity" ? " identity" : ""), nom + " " + sql[col.Attribute("Name").Value.ToLower()]);
                }
            }
        }

        // table -> column -> "type[ identity]" of BPM2014/database/BM_Database.sql, which the build puts beside the tests
        static Dictionary<string, Dictionary<string, string>> Schema()
        {
            var sql = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "database", "BM_Database.sql"));
            var r = new Dictionary<string, Dictionary<string, string>>();
            // A table is found only if its closing parenthesis stands on its own line before the
            // semicolon; a table declared twice keeps its last definition.
            foreach (Match t in Regex.Matches(sql, @"CREATE\s+TABLE\s+\[?(\w+)\]?\s*\((.*?)\n\s*\)\s*;", RegexOptions.Singleline | RegexOptions.IgnoreCase))
                r[t.Groups[1].Value.ToLower()] = Regex.Matches(t.Groups[2].Value, @"^\s*\[?(\w+)\]?\s+(\w+)(.*)$", RegexOptions.Multiline)
                    .Cast<Match>().Where(x => !Regex.IsMatch(x.Groups[1].Value, "^(CONSTRAINT|PRIMARY|FOREIGN|UNIQUE|CHECK)$", RegexOptions.IgnoreCase))
                    .ToDictionary(x => x.Groups[1].Value.ToLower(), x => x.Groups[2].Value.ToLower() + (x.Groups[3].Value.ToUpper().Contains("IDENTITY") ? " identity" : ""));
            return r;
        }
    }
}
