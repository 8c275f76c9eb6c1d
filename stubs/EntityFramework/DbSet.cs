// Stand-in for Entity Framework 6 / SQL Server over SQLite: DbSet<T> and its LINQ support.
// Queries run as LINQ to objects over the table's rows: the whole expression, with any DbSet used inside
// another query's lambda, is turned from Queryable calls into Enumerable calls and compiled once.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;

namespace System.Data.Entity
{
    public class DbSet<T> : IQueryable<T> where T : class
    {
        private readonly DbContext context;
        private readonly EntityMap map = EntityMap.For(typeof(T));

        internal DbSet(DbContext context)
        {
            this.context = context;
        }

        public T Add(T entity)
        {
            context.AddEntity(entity, map);
            return entity;
        }

        public IEnumerable<T> AddRange(IEnumerable<T> entities)
        {
            var list = entities.ToList();
            foreach (var e in list) Add(e);
            return list;
        }

        public T Remove(T entity)
        {
            context.RemoveEntity(entity, map);
            return entity;
        }

        public IEnumerable<T> RemoveRange(IEnumerable<T> entities)
        {
            var list = entities.ToList(); // the argument is often a query over this same set
            foreach (var e in list) Remove(e);
            return list;
        }

        /// <summary>Starts tracking the entity as unchanged (as it is in the database).</summary>
        public T Attach(T entity)
        {
            context.AttachEntity(entity, map);
            return entity;
        }

        public T Find(params object[] keyValues) => context.Find<T>(map, keyValues);

        public IEnumerator<T> GetEnumerator() => context.Rows<T>(map).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        Type IQueryable.ElementType => typeof(T);

        Expression IQueryable.Expression => Expression.Constant(this);

        IQueryProvider IQueryable.Provider => LinqProvider.Instance;
    }

    /// <summary>
    /// One LINQ query, from its start to its last row, is a scope: each context reads the database's version once
    /// in it, so a DbSet enumerated once per outer row reuses its loaded rows without asking SQLite again.
    /// </summary>
    internal static class QueryScope
    {
        [ThreadStatic] private static int depth;
        [ThreadStatic] private static long epoch;
        private static long next;

        /// <summary>0 outside any query.</summary>
        public static long Epoch => depth > 0 ? epoch : 0;

        public static IDisposable Enter()
        {
            if (depth++ == 0) epoch = Interlocked.Increment(ref next);
            return Exit.Instance;
        }

        private sealed class Exit : IDisposable
        {
            public static readonly Exit Instance = new Exit();
            public void Dispose() => depth--;
        }
    }

    internal sealed class LinqQuery<T> : IOrderedQueryable<T>
    {
        public LinqQuery(Expression expression)
        {
            Expression = expression;
        }

        public Expression Expression { get; }

        public Type ElementType => typeof(T);

        public IQueryProvider Provider => LinqProvider.Instance;

        /// <summary>The rows are all read here, inside one query scope.</summary>
        public IEnumerator<T> GetEnumerator()
        {
            using (QueryScope.Enter()) return LinqProvider.Run<IEnumerable<T>>(Expression).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    internal sealed class LinqProvider : IQueryProvider
    {
        public static readonly LinqProvider Instance = new LinqProvider();

        public IQueryable<TElement> CreateQuery<TElement>(Expression expression) => new LinqQuery<TElement>(expression);

        public IQueryable CreateQuery(Expression expression)
        {
            var element = expression.Type.GetInterfaces().Concat(new[] { expression.Type })
                .First(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)).GetGenericArguments()[0];
            return (IQueryable)Activator.CreateInstance(typeof(LinqQuery<>).MakeGenericType(element), expression);
        }

        public TResult Execute<TResult>(Expression expression)
        {
            using (QueryScope.Enter()) return Run<TResult>(expression);
        }

        public object Execute(Expression expression) => Execute<object>(expression);

        internal static TResult Run<TResult>(Expression expression)
        {
            var body = new ToObjects().Visit(expression);
            if (body.Type != typeof(TResult)) body = Expression.Convert(body, typeof(TResult));
            return Expression.Lambda<Func<TResult>>(body).Compile()();
        }

        /// <summary>Rewrites every Queryable.X(...) call, nested ones too, as Enumerable.X(...) with plain delegates.</summary>
        private sealed class ToObjects : ExpressionVisitor
        {
            protected override Expression VisitMethodCall(MethodCallExpression call)
            {
                if (call.Method.DeclaringType != typeof(Queryable)) return base.VisitMethodCall(call);
                var args = call.Arguments.Select(a => Visit(a.NodeType == ExpressionType.Quote ? ((UnaryExpression)a).Operand : a)).ToArray();
                var method = EnumerableTwin(call.Method, args);
                return method == null ? call : Expression.Call(method, args); // no twin (e.g. AsQueryable): left to run as it is
            }

            private static MethodInfo EnumerableTwin(MethodInfo queryable, Expression[] args)
            {
                var typeArgs = queryable.IsGenericMethod ? queryable.GetGenericArguments() : Type.EmptyTypes;
                foreach (var m in typeof(Enumerable).GetMethods(BindingFlags.Public | BindingFlags.Static))
                {
                    if (m.Name != queryable.Name || m.GetParameters().Length != args.Length) continue;
                    if (m.IsGenericMethod ? m.GetGenericArguments().Length != typeArgs.Length : typeArgs.Length != 0) continue;
                    var candidate = m.IsGenericMethod ? m.MakeGenericMethod(typeArgs) : m;
                    if (candidate.GetParameters().Select((p, i) => p.ParameterType.IsAssignableFrom(args[i].Type)).All(ok => ok))
                        return candidate;
                }
                return null;
            }
        }
    }
}
