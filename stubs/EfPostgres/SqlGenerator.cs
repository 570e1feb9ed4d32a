// Stand-in: turns the command trees that EF6 hands to the provider stand-in (see
// PostgresProviderServices) into PostgreSQL commands. It knows only the tree and expression kinds
// that PcInventory's initializer and queries send; any other kind throws NotSupportedException.
// Every value goes into the command as a parameter.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using Npgsql;

namespace EfPostgres
{
    class SqlGenerator
    {
        readonly NpgsqlCommand command = new NpgsqlCommand();

        public static NpgsqlCommand Generate(DbCommandTree tree)
        {
            var generator = new SqlGenerator();
            foreach (var parameter in tree.Parameters)
                generator.command.Parameters.Add(new NpgsqlParameter(parameter.Key, DbTypeOf(parameter.Value)));
            // Only query and insert trees are translated here; update, delete and function trees,
            // which a full EF6 provider translates for SaveChanges and store functions, throw
            // NotSupportedException.
            if (tree is DbQueryCommandTree query)
                generator.command.CommandText = generator.Select(query.Query);
            else if (tree is DbInsertCommandTree insert)
                generator.command.CommandText = generator.Insert(insert);
            else
                throw new NotSupportedException(tree.CommandTreeKind.ToString());
            return generator.command;
        }

        public static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        public static string Table(EntitySetBase set) => Quote(set.Schema) + "." + Quote(set.Table ?? set.Name);

        static DbType DbTypeOf(TypeUsage type)
        {
            var kind = ((PrimitiveType)type.EdmType).PrimitiveTypeKind;
            return kind == PrimitiveTypeKind.DateTime ? DbType.DateTime2 : (DbType)Enum.Parse(typeof(DbType), kind.ToString());
        }

        // RETURNING is read by name, so the returned columns keep their own names.
        string Insert(DbInsertCommandTree insert)
        {
            var clauses = insert.SetClauses.Cast<DbSetClause>().ToList();
            var sql = $"INSERT INTO {Table(((DbScanExpression)insert.Target.Expression).Target)} AS {Quote(insert.Target.VariableName)} "
                + $"({string.Join(", ", clauses.Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name)))}) "
                + $"VALUES ({string.Join(", ", clauses.Select(c => Scalar(c.Value)))})";
            return insert.Returning == null ? sql : sql + " RETURNING " + Columns(insert.Returning);
        }

        // Each relational node is a SELECT of its own; results are read by position, so every
        // projection names its columns in the order of its row type.
        string Select(DbExpression expression)
        {
            // Only five relational shapes are handled, grouping only without keys; a full provider
            // also translates joins, skips, keyed grouping, unions and other kinds, which throw
            // here.
            switch (expression)
            {
                case DbFilterExpression filter:
                    return $"SELECT * FROM {From(filter.Input.Expression, filter.Input.VariableName)} WHERE {Scalar(filter.Predicate)}";
                case DbProjectExpression project:
                    return $"SELECT {Columns(project.Projection)} FROM {From(project.Input.Expression, project.Input.VariableName)}";
                case DbSortExpression sort:
                    return $"SELECT * FROM {From(sort.Input.Expression, sort.Input.VariableName)} ORDER BY "
                        + string.Join(", ", sort.SortOrder.Select(s => Scalar(s.Expression) + (s.Ascending ? " ASC" : " DESC")));
                case DbLimitExpression limit:
                    return $"{Select(limit.Argument)} LIMIT {Scalar(limit.Limit)}";
                case DbGroupByExpression groupBy when groupBy.Keys.Count == 0:
                    var names = Row(groupBy.ResultType);
                    var aggregates = groupBy.Aggregates.Select((a, i) => a is DbFunctionAggregate f && f.Function.Name == "Count" && !f.Distinct
                        ? $"COUNT({Scalar(f.Arguments[0])}) AS {Quote(names[i].Name)}"
                        : throw new NotSupportedException("aggregate " + a.ResultType));
                    return $"SELECT {string.Join(", ", aggregates)} FROM {From(groupBy.Input.Expression, groupBy.Input.VariableName)}";
                default:
                    throw new NotSupportedException(expression.ExpressionKind.ToString());
            }
        }

        string From(DbExpression input, string variable)
            => (input is DbScanExpression scan ? Table(scan.Target) : "(" + Select(input) + ")") + " AS " + Quote(variable);

        static ReadOnlyMetadataCollection<EdmProperty> Row(TypeUsage collection)
            => ((RowType)((CollectionType)collection.EdmType).TypeUsage.EdmType).Properties;

        string Columns(DbExpression projection)
        {
            var row = projection as DbNewInstanceExpression ?? throw new NotSupportedException(projection.ExpressionKind.ToString());
            var names = ((RowType)row.ResultType.EdmType).Properties;
            return string.Join(", ", row.Arguments.Select((a, i) => Scalar(a) + " AS " + Quote(names[i].Name)));
        }

        string Scalar(DbExpression expression)
        {
            switch (expression)
            {
                case DbPropertyExpression property:
                    return Scalar(property.Instance) + "." + Quote(property.Property.Name);
                case DbVariableReferenceExpression variable:
                    return Quote(variable.VariableName);
                case DbParameterReferenceExpression parameter:
                    return "@" + parameter.ParameterName;
                case DbConstantExpression constant:
                    var name = "p" + command.Parameters.Count;
                    command.Parameters.Add(new NpgsqlParameter(name, DbTypeOf(constant.ResultType)) { Value = constant.Value });
                    return "@" + name;
                case DbNullExpression _:
                    return "NULL";
                case DbIsNullExpression isNull:
                    return $"({Scalar(isNull.Argument)} IS NULL)";
                // Only =, >, AND and OR are mapped; other comparisons and arithmetic, which a full
                // provider translates, fall to the default case and throw.
                case DbBinaryExpression binary when Operators.ContainsKey(binary.ExpressionKind):
                    return $"({Scalar(binary.Left)} {Operators[binary.ExpressionKind]} {Scalar(binary.Right)})";
                default:
                    throw new NotSupportedException(expression.ExpressionKind.ToString());
            }
        }

        static readonly Dictionary<DbExpressionKind, string> Operators =
            new Dictionary<DbExpressionKind, string>
            {
                [DbExpressionKind.Equals] = "=",
                [DbExpressionKind.GreaterThan] = ">",
                [DbExpressionKind.And] = "AND",
                [DbExpressionKind.Or] = "OR",
            };
    }
}
