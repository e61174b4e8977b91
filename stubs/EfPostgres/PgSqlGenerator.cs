// Stands in for the SQL generation of a served Entity Framework 6 provider for PostgreSQL. It
// covers the query and update command trees the bank jobs produce: filters, comparisons, null
// tests, AND/OR/NOT, casts, CASE, string functions, LIMIT, ORDER BY, [NOT] EXISTS, COUNT,
// projections, and INSERT ... RETURNING, UPDATE, DELETE. Every value goes into a parameter.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;
using Npgsql;

namespace EfPostgres
{
    internal sealed class PgSqlGenerator
    {
        private readonly NpgsqlCommand _command;
        private readonly Dictionary<string, string> _variableAliases = new Dictionary<string, string>();
        private int _parameterCount;
        private int _aliasCount;

        public PgSqlGenerator(NpgsqlCommand command)
        {
            _command = command;
        }

        public string Generate(DbCommandTree tree)
        {
            if (tree is DbQueryCommandTree query)
                return Query(query.Query);
            if (tree is DbInsertCommandTree insert)
                return Insert(insert);
            if (tree is DbUpdateCommandTree update)
                return Update(update);
            if (tree is DbDeleteCommandTree delete)
                return "DELETE FROM " + Table(delete.Target) + " WHERE " + Scalar(delete.Predicate);
            throw new NotSupportedException("Command tree not supported: " + tree.GetType().Name);
        }

        // ---- modification commands ------------------------------------------------------------

        private string Insert(DbInsertCommandTree tree)
        {
            var sql = new StringBuilder("INSERT INTO ").Append(Table(tree.Target));
            var clauses = tree.SetClauses.Cast<DbSetClause>().ToList();
            if (clauses.Count == 0)
                sql.Append(" DEFAULT VALUES");
            else
                sql.Append(" (").Append(string.Join(", ", clauses.Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name))))
                   .Append(") VALUES (").Append(string.Join(", ", clauses.Select(c => Scalar(c.Value)))).Append(")");
            return sql.Append(Returning(tree.Returning)).ToString();
        }

        private string Update(DbUpdateCommandTree tree)
        {
            var clauses = tree.SetClauses.Cast<DbSetClause>().ToList();
            if (clauses.Count == 0)
                throw new NotSupportedException("UPDATE without SET clauses");
            return "UPDATE " + Table(tree.Target) + " SET "
                + string.Join(", ", clauses.Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name) + " = " + Scalar(c.Value)))
                + " WHERE " + Scalar(tree.Predicate) + Returning(tree.Returning);
        }

        private string Returning(DbExpression returning)
        {
            if (returning == null)
                return "";
            // EF reads the returned values by column name, so each keeps the model's spelling.
            var row = (DbNewInstanceExpression)returning;
            var properties = ((RowType)row.ResultType.EdmType).Properties;
            return " RETURNING " + string.Join(", ", row.Arguments.Select((a, i) => Scalar(a) + " AS \"" + properties[i].Name.Replace("\"", "\"\"") + "\""));
        }

        /// <summary>Target table of a modification, aliased with the tree's variable.</summary>
        private string Table(DbExpressionBinding target)
        {
            return TableName(((DbScanExpression)target.Expression).Target) + " AS " + Quote(target.VariableName);
        }

        // ---- relational expressions (each gives a whole SELECT) ---------------------------------

        private string Query(DbExpression e)
        {
            switch (e)
            {
                case DbScanExpression scan:
                    return "SELECT * FROM " + TableName(scan.Target);
                case DbFilterExpression filter:
                    return "SELECT * FROM " + Source(filter.Input) + " WHERE " + Scalar(filter.Predicate);
                case DbProjectExpression project when project.Input.Expression is DbSortExpression sortInput:
                    // Projects the sorted rows in the same SELECT, so the ORDER BY holds for the result.
                    _variableAliases[project.Input.VariableName] = sortInput.Input.VariableName;
                    return "SELECT " + Columns(project.Projection) + " FROM " + Source(sortInput.Input) + OrderBy(sortInput.SortOrder);
                case DbProjectExpression project:
                    return "SELECT " + Columns(project.Projection) + " FROM " + Source(project.Input);
                case DbSortExpression sort:
                    return "SELECT * FROM " + Source(sort.Input) + OrderBy(sort.SortOrder);
                case DbLimitExpression limit:
                    if (limit.Argument is DbSortExpression sorted)
                        return "SELECT * FROM " + Source(sorted.Input) + OrderBy(sorted.SortOrder) + " LIMIT " + Scalar(limit.Limit);
                    return "SELECT * FROM (" + Query(limit.Argument) + ") AS " + NewAlias() + " LIMIT " + Scalar(limit.Limit);
                case DbGroupByExpression group:
                    return GroupBy(group);
                case DbNewInstanceExpression collection when collection.ResultType.EdmType is CollectionType:
                    // A collection constructor, e.g. EF's single-row table { 1 }.
                    return string.Join(" UNION ALL ", collection.Arguments.Select(a => "SELECT " + (a is DbNewInstanceExpression row ? Columns(row) : Scalar(a) + " AS " + Quote("value"))));
                default:
                    // Joins, Skip, Distinct, UnionAll and the other relational kinds not listed
                    // above throw here; the Npgsql EF6 provider translates them into SQL.
                    throw new NotSupportedException("Relational expression not supported: " + e.ExpressionKind);
            }
        }

        private string Source(DbExpressionBinding binding)
        {
            return From(binding.Expression) + " AS " + Quote(binding.VariableName);
        }

        private string From(DbExpression e)
        {
            var scan = e as DbScanExpression;
            return scan != null ? TableName(scan.Target) : "(" + Query(e) + ")";
        }

        private string Columns(DbExpression projection)
        {
            var row = projection as DbNewInstanceExpression;
            if (row == null || !(row.ResultType.EdmType is RowType))
                return Scalar(projection) + " AS " + Quote("value");
            var properties = ((RowType)row.ResultType.EdmType).Properties;
            return string.Join(", ", row.Arguments.Select((a, i) => Scalar(a) + " AS " + Quote(properties[i].Name)));
        }

        private string OrderBy(IList<DbSortClause> keys)
        {
            return " ORDER BY " + string.Join(", ", keys.Select(k => Scalar(k.Expression) + (k.Ascending ? " ASC" : " DESC")));
        }

        private string GroupBy(DbGroupByExpression group)
        {
            _variableAliases[group.Input.GroupVariableName] = group.Input.VariableName;
            var properties = ((RowType)((CollectionType)group.ResultType.EdmType).TypeUsage.EdmType).Properties;
            var columns = new List<string>();
            var keys = group.Keys.Select(Scalar).ToList();
            for (int i = 0; i < keys.Count; i++)
                columns.Add(keys[i] + " AS " + Quote(properties[i].Name));
            for (int i = 0; i < group.Aggregates.Count; i++)
                columns.Add(Aggregate(group.Aggregates[i]) + " AS " + Quote(properties[keys.Count + i].Name));
            var sql = "SELECT " + string.Join(", ", columns) + " FROM " + From(group.Input.Expression) + " AS " + Quote(group.Input.VariableName);
            return keys.Count == 0 ? sql : sql + " GROUP BY " + string.Join(", ", keys);
        }

        private string Aggregate(DbAggregate aggregate)
        {
            var function = aggregate as DbFunctionAggregate;
            if (function == null)
                throw new NotSupportedException("Aggregate not supported: " + aggregate.GetType().Name);
            string distinct = function.Distinct ? "DISTINCT " : "";
            string argument = function.Arguments.Count == 1 && function.Arguments[0] is DbConstantExpression && !function.Distinct
                ? "*" : distinct + string.Join(", ", function.Arguments.Select(Scalar));
            switch (function.Function.Name)
            {
                case "Count": return "CAST(COUNT(" + argument + ") AS int)";
                case "BigCount": return "COUNT(" + argument + ")";
                case "Sum": return "SUM(" + distinct + Scalar(function.Arguments[0]) + ")";
                case "Min": return "MIN(" + Scalar(function.Arguments[0]) + ")";
                case "Max": return "MAX(" + Scalar(function.Arguments[0]) + ")";
                case "Avg": return "AVG(" + distinct + Scalar(function.Arguments[0]) + ")";
                default: throw new NotSupportedException("Aggregate not supported: " + function.Function.Name);
            }
        }

        // ---- scalar expressions -------------------------------------------------------------

        private string Scalar(DbExpression e)
        {
            switch (e)
            {
                case DbPropertyExpression property:
                    if (property.Instance is DbVariableReferenceExpression instance)
                        return Variable(instance.VariableName) + "." + Quote(property.Property.Name);
                    throw new NotSupportedException("Nested property access not supported: " + property.Property.Name);
                case DbVariableReferenceExpression variable:
                    return Variable(variable.VariableName) + "." + Quote("value");
                case DbConstantExpression constant:
                    return Parameter(constant.ResultType, constant.Value);
                case DbParameterReferenceExpression parameter:
                    return "@" + parameter.ParameterName;
                case DbNullExpression _:
                    return "CAST(NULL AS " + StoreTypeName(e.ResultType) + ")";
                case DbComparisonExpression comparison:
                    return "(" + Scalar(comparison.Left) + " " + ComparisonOperator(comparison.ExpressionKind) + " " + Scalar(comparison.Right) + ")";
                case DbAndExpression and:
                    return "(" + Scalar(and.Left) + " AND " + Scalar(and.Right) + ")";
                case DbOrExpression or:
                    return "(" + Scalar(or.Left) + " OR " + Scalar(or.Right) + ")";
                case DbNotExpression not:
                    return "(NOT " + Scalar(not.Argument) + ")";
                case DbIsNullExpression isNull:
                    return "(" + Scalar(isNull.Argument) + " IS NULL)";
                case DbCastExpression cast:
                    return "CAST(" + Scalar(cast.Argument) + " AS " + StoreTypeName(cast.ResultType) + ")";
                case DbCaseExpression caseExpression:
                    var sql = new StringBuilder("CASE");
                    for (int i = 0; i < caseExpression.When.Count; i++)
                        sql.Append(" WHEN ").Append(Scalar(caseExpression.When[i])).Append(" THEN ").Append(Scalar(caseExpression.Then[i]));
                    return sql.Append(" ELSE ").Append(Scalar(caseExpression.Else)).Append(" END").ToString();
                case DbArithmeticExpression arithmetic:
                    if (arithmetic.ExpressionKind == DbExpressionKind.UnaryMinus)
                        return "(-" + Scalar(arithmetic.Arguments[0]) + ")";
                    return "(" + Scalar(arithmetic.Arguments[0]) + " " + ArithmeticOperator(arithmetic.ExpressionKind) + " " + Scalar(arithmetic.Arguments[1]) + ")";
                case DbLikeExpression like:
                    return "(" + Scalar(like.Argument) + " LIKE " + Scalar(like.Pattern)
                        + (like.Escape is DbNullExpression ? "" : " ESCAPE " + Scalar(like.Escape)) + ")";
                case DbInExpression inExpression:
                    return "(" + Scalar(inExpression.Item) + " IN (" + string.Join(", ", inExpression.List.Select(Scalar)) + "))";
                case DbIsEmptyExpression isEmpty:
                    return "(NOT EXISTS (" + Query(isEmpty.Argument) + "))";
                case DbElementExpression element:
                    return "(" + Query(element.Argument) + ")";
                case DbFunctionExpression function:
                    return Function(function);
                default:
                    throw new NotSupportedException("Expression not supported: " + e.ExpressionKind);
            }
        }

        private string Function(DbFunctionExpression e)
        {
            if (e.Function.NamespaceName != "Edm")
                throw new NotSupportedException("Function not supported: " + e.Function.FullName);
            var a = e.Arguments.Select(Scalar).ToList();
            switch (e.Function.Name)
            {
                case "Length": return "CAST(CHAR_LENGTH(" + a[0] + ") AS int)";
                case "Trim": return "BTRIM(" + a[0] + ")";
                case "LTrim": return "LTRIM(" + a[0] + ")";
                case "RTrim": return "RTRIM(" + a[0] + ")";
                case "ToUpper": return "UPPER(" + a[0] + ")";
                case "ToLower": return "LOWER(" + a[0] + ")";
                case "Concat": return "(" + a[0] + " || " + a[1] + ")";
                case "Contains": return "(STRPOS(" + a[0] + ", " + a[1] + ") > 0)";
                case "StartsWith": return "STARTS_WITH(" + a[0] + ", " + a[1] + ")";
                case "EndsWith": return "(RIGHT(" + a[0] + ", CHAR_LENGTH(" + a[1] + ")) = " + a[1] + ")";
                case "Reverse": return "REVERSE(" + a[0] + ")";
                case "IndexOf": return "CAST(STRPOS(" + a[1] + ", " + a[0] + ") AS int)";
                case "Substring": return "SUBSTRING(" + a[0] + " FROM " + a[1] + " FOR " + a[2] + ")";
                case "CurrentDateTime": return "LOCALTIMESTAMP";
                // Canonical date and math functions other than CurrentDateTime, such as Year,
                // AddDays or Round, throw here; the Npgsql EF6 provider translates them.
                default: throw new NotSupportedException("Function not supported: Edm." + e.Function.Name);
            }
        }

        private static string ComparisonOperator(DbExpressionKind kind)
        {
            switch (kind)
            {
                case DbExpressionKind.Equals: return "=";
                case DbExpressionKind.NotEquals: return "<>";
                case DbExpressionKind.LessThan: return "<";
                case DbExpressionKind.LessThanOrEquals: return "<=";
                case DbExpressionKind.GreaterThan: return ">";
                case DbExpressionKind.GreaterThanOrEquals: return ">=";
                default: throw new NotSupportedException("Comparison not supported: " + kind);
            }
        }

        private static string ArithmeticOperator(DbExpressionKind kind)
        {
            switch (kind)
            {
                case DbExpressionKind.Plus: return "+";
                case DbExpressionKind.Minus: return "-";
                case DbExpressionKind.Multiply: return "*";
                case DbExpressionKind.Divide: return "/";
                case DbExpressionKind.Modulo: return "%";
                default: throw new NotSupportedException("Arithmetic not supported: " + kind);
            }
        }

        // ---- names, types and parameters ------------------------------------------------------

        private string Parameter(TypeUsage type, object value)
        {
            string name = "ep" + (_parameterCount++).ToString(CultureInfo.InvariantCulture);
            _command.Parameters.Add(PgProviderServices.CreateParameter(name, type, value));
            return "@" + name;
        }

        private string Variable(string name)
        {
            string alias;
            return Quote(_variableAliases.TryGetValue(name, out alias) ? alias : name);
        }

        private string NewAlias()
        {
            return Quote("sub" + (++_aliasCount).ToString(CultureInfo.InvariantCulture));
        }

        private static string TableName(EntitySetBase set)
        {
            return Quote(string.IsNullOrEmpty(set.Table) ? set.Name : set.Table);
        }

        private static string StoreTypeName(TypeUsage type)
        {
            var primitive = type.EdmType as PrimitiveType;
            if (primitive == null)
                throw new NotSupportedException("No PostgreSQL type for " + type.EdmType.Name);
            switch (primitive.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: return "boolean";
                case PrimitiveTypeKind.Int16: return "smallint";
                case PrimitiveTypeKind.Int32: return "int";
                case PrimitiveTypeKind.Int64: return "bigint";
                case PrimitiveTypeKind.Decimal: return "numeric";
                case PrimitiveTypeKind.String: return "text";
                case PrimitiveTypeKind.DateTime: return "timestamp";
                case PrimitiveTypeKind.Double: return "double precision";
                case PrimitiveTypeKind.Single: return "real";
                default: throw new NotSupportedException("No PostgreSQL type for " + primitive.PrimitiveTypeKind);
            }
        }

        /// <summary>
        /// Quoted identifier in the lower case PostgreSQL gives unquoted names. Only ASCII letters
        /// are lowered, as PostgreSQL does; a culture ToLower would turn I into ı under tr-TR.
        /// </summary>
        internal static string Quote(string name)
        {
            // The Npgsql EF6 provider keeps a name's case inside the quotes. A model property Id
            // therefore maps to the column "Id" there but to "id" here.
            var sql = new StringBuilder(name.Length + 2).Append('"');
            foreach (char c in name)
            {
                if (c >= 'A' && c <= 'Z')
                    sql.Append((char)(c + 32));
                else if (c == '"')
                    sql.Append("\"\"");
                else
                    sql.Append(c);
            }
            return sql.Append('"').ToString();
        }
    }
}
