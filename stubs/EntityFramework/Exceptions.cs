// Stand-in for Entity Framework 6 / SQL Server over SQLite: the exception types the program catches.
using System.Collections.Generic;
using System.Linq;

namespace System.Data.Entity.Infrastructure
{
    /// <summary>A write in SaveChanges failed; the SQLite error is the inner exception.</summary>
    public class DbUpdateException : DataException
    {
        public DbUpdateException() { }
        public DbUpdateException(string message) : base(message) { }
        public DbUpdateException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>An UPDATE or DELETE in SaveChanges found no row with the entity's key.</summary>
    public class DbUpdateConcurrencyException : DbUpdateException
    {
        public DbUpdateConcurrencyException() { }
        public DbUpdateConcurrencyException(string message) : base(message) { }
        public DbUpdateConcurrencyException(string message, Exception innerException) : base(message, innerException) { }
    }
}

namespace System.Data.Entity.Validation
{
    /// <summary>Never raised here (there is no validation); the type exists for the program's catch blocks.</summary>
    public class DbEntityValidationException : DataException
    {
        public DbEntityValidationException() : this("Validation failed for one or more entities.") { }
        public DbEntityValidationException(string message) : this(message, Enumerable.Empty<DbEntityValidationResult>()) { }

        public DbEntityValidationException(string message, IEnumerable<DbEntityValidationResult> entityValidationResults)
            : base(message)
        {
            EntityValidationErrors = entityValidationResults.ToList();
        }

        public IEnumerable<DbEntityValidationResult> EntityValidationErrors { get; }
    }

    public class DbEntityValidationResult
    {
        public DbEntityValidationResult(Infrastructure.DbEntityEntry entry, IEnumerable<DbValidationError> validationErrors)
        {
            Entry = entry;
            ValidationErrors = validationErrors.ToList();
        }

        public Infrastructure.DbEntityEntry Entry { get; }

        public ICollection<DbValidationError> ValidationErrors { get; }

        public bool IsValid => ValidationErrors.Count == 0;
    }

    public class DbValidationError
    {
        public DbValidationError(string propertyName, string errorMessage)
        {
            PropertyName = propertyName;
            ErrorMessage = errorMessage;
        }

        public string PropertyName { get; }

        public string ErrorMessage { get; }
    }
}

namespace System.Data.Entity.Infrastructure
{
    /// <summary>The entity a validation result speaks of.</summary>
    public class DbEntityEntry
    {
        public DbEntityEntry(object entity)
        {
            Entity = entity;
        }

        public object Entity { get; }
    }
}
