// Stand-in for SQL Server Compact (System.Data.SqlServerCe): turns Entity Framework 6 command
// trees into SQL for the SQLite file. Each relational node becomes a SELECT over its input as a
// named subquery; constants become parameters.
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;

namespace System.Data.SqlServerCe.Entity
{
    internal sealed class SqlCeSqlGenerator
    {
        private readonly Dictionary<string, string> _aliases = new Dictionary<string, string>();
        private int _aliasCount;

        private SqlCeSqlGenerator()
        {
        }

        public List<SqlCeParameter> Parameters { get; } = new List<SqlCeParameter>();

        public static string Generate(DbCommandTree tree, out List<SqlCeParameter> parameters)
        {
            var generator = new SqlCeSqlGenerator();
            string sql;
            switch (tree)
            {
                case DbQueryCommandTree query:
                    sql = generator.Select(query.Query);
                    break;
                case DbInsertCommandTree insert:
                    sql = generator.Insert(insert);
                    break;
                case DbUpdateCommandTree update:
                    sql = generator.Update(update);
                    break;
                case DbDeleteCommandTree delete:
                    sql = generator.Delete(delete);
                    break;
                default:
                    throw new NotSupportedException("This provider does not run " + tree.GetType().Name + ".");
            }
            parameters = generator.Parameters;
            return sql;
        }

        public static string Quote(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        public static string TableName(EntitySetBase set)
        {
            MetadataProperty table = set.MetadataProperties.FirstOrDefault(p => p.Name == "Table");
            return table?.Value as string ?? set.Name;
        }

        #region Modification

        private string Insert(DbInsertCommandTree tree)
        {
            string table = Target(tree.Target);
            var sql = new StringBuilder("INSERT INTO ").Append(table);
            if (tree.SetClauses.Count == 0)
            {
                sql.Append(" DEFAULT VALUES");
            }
            else
            {
                IEnumerable<DbSetClause> clauses = tree.SetClauses.Cast<DbSetClause>();
                sql.Append(" (").Append(string.Join(", ", clauses.Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name))));
                sql.Append(") VALUES (").Append(string.Join(", ", clauses.Select(c => Scalar(c.Value)))).Append(")");
            }
            if (tree.Returning != null)
            {
                // Read-back of returned (store-generated) columns runs as a second statement in
                // the same command text and finds the new row through SQLite's rowid and
                // last_insert_rowid(); SQL Server Compact has neither, so this SQL only runs on
                // SQLite.
                sql.Append(";\nSELECT ").Append(Columns(tree.Returning)).Append(" FROM ").Append(table)
                    .Append(" WHERE rowid = last_insert_rowid()");
            }
            return sql.ToString();
        }

        private string Update(DbUpdateCommandTree tree)
        {
            string table = Target(tree.Target);
            var sql = new StringBuilder("UPDATE ").Append(table).Append(" SET ");
            if (tree.SetClauses.Count == 0)
            {
                string first = Quote(((EntitySetBase)((DbScanExpression)tree.Target.Expression).Target).ElementType.Members[0].Name);
                sql.Append(first).Append(" = ").Append(first);
            }
            else
            {
                sql.Append(string.Join(", ", tree.SetClauses.Cast<DbSetClause>().Select(c =>
                    Quote(((DbPropertyExpression)c.Property).Property.Name) + " = " + Scalar(c.Value))));
            }
            string where = Scalar(tree.Predicate);
            sql.Append(" WHERE ").Append(where);
            if (tree.Returning != null)
            {
                // changes() is SQLite's count of rows touched by the UPDATE just before it, so the
                // read-back yields no row when the predicate matched nothing; SQL Server Compact
                // has no changes() function.
                sql.Append(";\nSELECT ").Append(Columns(tree.Returning)).Append(" FROM ").Append(table)
                    .Append(" WHERE changes() > 0 AND ").Append(where);
            }
            return sql.ToString();
        }

        private string Delete(DbDeleteCommandTree tree)
        {
            string table = Target(tree.Target);
            return "DELETE FROM " + table + " WHERE " + Scalar(tree.Predicate);
        }

        private string Target(DbExpressionBinding target)
        {
            string table = Quote(TableName(((DbScanExpression)target.Expression).Target));
            _aliases[target.VariableName] = table;
            return table;
        }

        #endregion

        #region Relational

        /// <summary>A complete SELECT whose columns carry the names of the row type's properties.</summary>
        private string Select(DbExpression e)
        {
            switch (e)
            {
                case DbScanExpression scan:
                    return "SELECT " + string.Join(", ", scan.Target.ElementType.Members.Select(m => Quote(m.Name)))
                        + " FROM " + Quote(TableName(scan.Target));
                case DbFilterExpression filter:
                    return "SELECT * FROM " + From(filter.Input) + " WHERE " + Scalar(filter.Predicate);
                case DbProjectExpression project:
                    {
                        string from = From(project.Input);
                        return "SELECT " + Columns(project.Projection) + " FROM " + from;
                    }
                case DbSortExpression sort:
                    return Sorted(sort.Input, sort.SortOrder, null, null);
                case DbSkipExpression skip:
                    return Sorted(skip.Input, skip.SortOrder, null, skip.Count);
                case DbLimitExpression limit when limit.Argument is DbSortExpression sort:
                    return Sorted(sort.Input, sort.SortOrder, limit.Limit, null);
                case DbLimitExpression limit when limit.Argument is DbSkipExpression skip:
                    return Sorted(skip.Input, skip.SortOrder, limit.Limit, skip.Count);
                case DbLimitExpression limit:
                    return "SELECT * FROM (" + Select(limit.Argument) + ") AS " + NewAlias() + " LIMIT " + Scalar(limit.Limit);
                case DbDistinctExpression distinct:
                    return "SELECT DISTINCT * FROM (" + Select(distinct.Argument) + ") AS " + NewAlias();
                case DbGroupByExpression group:
                    return Grouped(group);
                case DbUnionAllExpression union:
                    return SetOperation(union.Left, "UNION ALL", union.Right);
                case DbIntersectExpression intersect:
                    return SetOperation(intersect.Left, "INTERSECT", intersect.Right);
                case DbExceptExpression except:
                    return SetOperation(except.Left, "EXCEPT", except.Right);
                default:
                    throw new NotSupportedException("This provider does not translate " + e.ExpressionKind + " queries.");
            }
        }

        private string From(DbExpressionBinding binding)
        {
            string alias = NewAlias();
            string inner = Select(binding.Expression);
            _aliases[binding.VariableName] = alias;
            return "(" + inner + ") AS " + alias;
        }

        private string Sorted(DbExpressionBinding input, IList<DbSortClause> order, DbExpression limit, DbExpression offset)
        {
            var sql = new StringBuilder("SELECT * FROM ").Append(From(input));
            sql.Append(" ORDER BY ").Append(string.Join(", ", order.Select(c => Scalar(c.Expression) + (c.Ascending ? " ASC" : " DESC"))));
            if (limit != null || offset != null)
            {
                // SQLite needs LIMIT whenever OFFSET is given, and LIMIT -1 means no upper bound,
                // so Skip(5) alone becomes "LIMIT -1 OFFSET 5" and Skip(5).Take(10) becomes "LIMIT
                // 10 OFFSET 5"; SQL Server Compact pages with OFFSET ... FETCH NEXT instead.
                sql.Append(" LIMIT ").Append(limit != null ? Scalar(limit) : "-1");
            }
            if (offset != null)
            {
                sql.Append(" OFFSET ").Append(Scalar(offset));
            }
            return sql.ToString();
        }

        private string Grouped(DbGroupByExpression group)
        {
            string alias = NewAlias();
            string inner = Select(group.Input.Expression);
            _aliases[group.Input.VariableName] = alias;
            _aliases[group.Input.GroupVariableName] = alias;
            var names = ((RowType)((CollectionType)group.ResultType.EdmType).TypeUsage.EdmType).Properties.Select(p => p.Name).ToList();
            var columns = new List<string>();
            var keys = group.Keys.Select(Scalar).ToList();
            for (int i = 0; i < keys.Count; i++)
            {
                columns.Add(keys[i] + " AS " + Quote(names[i]));
            }
            for (int i = 0; i < group.Aggregates.Count; i++)
            {
                columns.Add(Aggregate((DbFunctionAggregate)group.Aggregates[i]) + " AS " + Quote(names[keys.Count + i]));
            }
            string sql = "SELECT " + string.Join(", ", columns) + " FROM (" + inner + ") AS " + alias;
            return keys.Count == 0 ? sql : sql + " GROUP BY " + string.Join(", ", keys);
        }

        private string Aggregate(DbFunctionAggregate aggregate)
        {
            string name = aggregate.Function.Name.ToUpperInvariant();
            string argument = string.Join(", ", aggregate.Arguments.Select(Scalar));
            switch (name)
            {
                case "COUNT":
                case "BIGCOUNT":
                    name = "COUNT";
                    break;
                case "AVG":
                case "SUM":
                case "MIN":
                case "MAX":
                    break;
                default:
                    throw new NotSupportedException("This provider does not translate the aggregate " + aggregate.Function.Name + ".");
            }
            return name + "(" + (aggregate.Distinct ? "DISTINCT " : string.Empty) + argument + ")";
        }

        private string SetOperation(DbExpression left, string op, DbExpression right)
        {
            return "SELECT * FROM (" + Select(left) + ") " + op + " SELECT * FROM (" + Select(right) + ")";
        }

        private string Columns(DbExpression projection)
        {
            if (projection is DbNewInstanceExpression row && row.ResultType.EdmType is RowType rowType)
            {
                return string.Join(", ", row.Arguments.Select((a, i) => Scalar(a) + " AS " + Quote(rowType.Properties[i].Name)));
            }
            if (projection is DbVariableReferenceExpression variable)
            {
                return _aliases[variable.VariableName] + ".*";
            }
            return Scalar(projection) + " AS [value]";
        }

        private string NewAlias()
        {
            return "[t" + (_aliasCount++).ToString(CultureInfo.InvariantCulture) + "]";
        }

        #endregion

        #region Scalar

        private string Scalar(DbExpression e)
        {
            switch (e)
            {
                case DbConstantExpression constant:
                    return Constant(constant.Value, constant.ResultType);
                case DbNullExpression _:
                    return "NULL";
                case DbParameterReferenceExpression parameter:
                    return "@" + parameter.ParameterName;
                case DbPropertyExpression property:
                    return Property(property);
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
                case DbArithmeticExpression arithmetic:
                    return Arithmetic(arithmetic);
                case DbCaseExpression @case:
                    {
                        var sql = new StringBuilder("CASE");
                        for (int i = 0; i < @case.When.Count; i++)
                        {
                            sql.Append(" WHEN ").Append(Scalar(@case.When[i])).Append(" THEN ").Append(Scalar(@case.Then[i]));
                        }
                        return sql.Append(" ELSE ").Append(Scalar(@case.Else)).Append(" END").ToString();
                    }
                case DbCastExpression cast:
                    return "CAST(" + Scalar(cast.Argument) + " AS " + StorageClass(cast.ResultType) + ")";
                case DbLikeExpression like:
                    return "(" + Scalar(like.Argument) + " LIKE " + Scalar(like.Pattern)
                        + (like.Escape is DbNullExpression ? string.Empty : " ESCAPE " + Scalar(like.Escape)) + ")";
                case DbInExpression @in:
                    return "(" + Scalar(@in.Item) + " IN (" + string.Join(", ", @in.List.Select(Scalar)) + "))";
                case DbFunctionExpression function:
                    return Function(function);
                case DbElementExpression element:
                    return "(" + Select(element.Argument) + ")";
                case DbIsEmptyExpression isEmpty:
                    return "(NOT EXISTS (" + Select(isEmpty.Argument) + "))";
                default:
                    throw new NotSupportedException("This provider does not translate " + e.ExpressionKind + " expressions.");
            }
        }

        private string Property(DbPropertyExpression property)
        {
            switch (property.Instance)
            {
                case DbVariableReferenceExpression variable:
                    return _aliases[variable.VariableName] + "." + Quote(property.Property.Name);
                case DbNewInstanceExpression row:
                    int index = ((RowType)row.ResultType.EdmType).Properties.IndexOf((EdmProperty)property.Property);
                    return Scalar(row.Arguments[index]);
                default:
                    throw new NotSupportedException("This provider does not translate nested property access.");
            }
        }

        private string Constant(object value, TypeUsage type)
        {
            switch (value)
            {
                case null:
                    return "NULL";
                case bool b:
                    return b ? "1" : "0";
                case int _:
                case long _:
                case short _:
                case byte _:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            string name = "p" + Parameters.Count.ToString(CultureInfo.InvariantCulture);
            var parameter = new SqlCeParameter(name, value);
            Parameters.Add(parameter);
            return "@" + name;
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
                default: throw new NotSupportedException(kind.ToString());
            }
        }

        private string Arithmetic(DbArithmeticExpression e)
        {
            if (e.ExpressionKind == DbExpressionKind.UnaryMinus)
            {
                return "(-" + Scalar(e.Arguments[0]) + ")";
            }
            string op;
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Plus: op = "+"; break;
                case DbExpressionKind.Minus: op = "-"; break;
                case DbExpressionKind.Multiply: op = "*"; break;
                case DbExpressionKind.Divide: op = "/"; break;
                case DbExpressionKind.Modulo: op = "%"; break;
                default: throw new NotSupportedException(e.ExpressionKind.ToString());
            }
            return "(" + Scalar(e.Arguments[0]) + " " + op + " " + Scalar(e.Arguments[1]) + ")";
        }

        /// <summary>
        /// CAST targets are SQLite type names rather than SQL Server Compact types such as int or
        /// nvarchar; every kind not listed, dates and GUIDs included, becomes TEXT.
        /// </summary>
        private static string StorageClass(TypeUsage type)
        {
            switch (((PrimitiveType)type.EdmType).PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean:
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16:
                case PrimitiveTypeKind.Int32:
                case PrimitiveTypeKind.Int64:
                    return "INTEGER";
                case PrimitiveTypeKind.Single:
                case PrimitiveTypeKind.Double:
                    return "REAL";
                case PrimitiveTypeKind.Decimal:
                    return "NUMERIC";
                case PrimitiveTypeKind.Binary:
                    return "BLOB";
                default:
                    return "TEXT";
            }
        }

        /// <summary>The canonical functions that LINQ queries on the consumption data produce.</summary>
        private string Function(DbFunctionExpression f)
        {
            List<string> a = f.Arguments.Select(Scalar).ToList();
            switch (f.Function.Name)
            {
                // SQLite joins strings with ||, where SQL Server Compact uses +.
                case "Concat": return "(" + a[0] + " || " + a[1] + ")";
                case "Length": return "LENGTH(" + a[0] + ")";
                case "ToUpper": return "UPPER(" + a[0] + ")";
                case "ToLower": return "LOWER(" + a[0] + ")";
                case "Trim": return "TRIM(" + a[0] + ")";
                case "LTrim": return "LTRIM(" + a[0] + ")";
                case "RTrim": return "RTRIM(" + a[0] + ")";
                case "Substring": return "SUBSTR(" + a[0] + ", " + a[1] + ", " + a[2] + ")";
                // The canonical IndexOf takes the text to find first, but SQLite's INSTR takes the
                // searched text first, hence a[1] before a[0]; SQL Server Compact's CHARINDEX
                // keeps the canonical order. Both count from 1 and give 0 when not found.
                case "IndexOf": return "INSTR(" + a[1] + ", " + a[0] + ")";
                case "Contains": return "(INSTR(" + a[0] + ", " + a[1] + ") > 0)";
                case "StartsWith": return "(SUBSTR(" + a[0] + ", 1, LENGTH(" + a[1] + ")) = " + a[1] + ")";
                case "EndsWith": return "(SUBSTR(" + a[0] + ", -LENGTH(" + a[1] + ")) = " + a[1] + ")";
                case "Abs": return "ABS(" + a[0] + ")";
                case "Round": return "ROUND(" + string.Join(", ", a) + ")";
                // strftime parses the ISO 8601 text dates that
                // SqlCeConnection.SqliteConnectionString asks SQLite to store; SQL Server Compact
                // reads date parts with DATEPART.
                case "Year": return "CAST(strftime('%Y', " + a[0] + ") AS INTEGER)";
                case "Month": return "CAST(strftime('%m', " + a[0] + ") AS INTEGER)";
                case "Day": return "CAST(strftime('%d', " + a[0] + ") AS INTEGER)";
                // SQLite's 'now' is UTC, and 'localtime' shifts it to the machine's zone; %f gives
                // seconds with milliseconds.
                case "CurrentDateTime": return "strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime')";
                case "CurrentUtcDateTime": return "strftime('%Y-%m-%d %H:%M:%f', 'now')";
                default:
                    throw new NotSupportedException("This provider does not translate the function " + f.Function.FullName + ".");
            }
        }

        #endregion
    }
}
